namespace GardaTra.Logic.Letter
{
    /// <summary>
    /// Postal and contact data for one party of a letter. The receiver block uses company, name and
    /// department only when they are non-empty.
    /// </summary>
    public class Address
    {
        #region Properties
        /// <summary>
        /// Sets the company name.
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// Sets receivers person name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Sets the department name.
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// Sets the street name.
        /// </summary>
        public string Street { get; set; }
        /// <summary>
        /// Sets the street number.
        /// </summary>
        public string StreetNo { get; set; }
        /// <summary>
        /// Sets the postal code.
        /// </summary>
        public string PostalCode { get; set; }
        /// <summary>
        /// Sets the city name.
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Sets the country name.
        /// </summary>
        public string Country { get; set; }
        /// <summary>
        /// Sets the phone number.
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// Sets the fax number.
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// Sets the email adress.
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Sets the www adress.
        /// </summary>
        public string Homepage { get; set; }
        public BankAccount BankAccount { get; set; }
        #endregion

        /// <summary>
        /// A struct property: assigning to a field of the returned copy does not change the stored
        /// value; replace the whole pair instead.
        /// </summary>
        public TextValuePair ExecutiveDirector { get; set; }
        #region Constructors
        /// <summary>
        /// Strings start empty rather than null so the drawing code can concatenate street and city
        /// parts without null checks.
        /// </summary>
        public Address()
        {
            Company = "";
            Name = "";
            Department = "";
            Street = "";
            StreetNo = "";
            PostalCode = "";
            City = "";
            Country = "";
            Phone = "";
            Fax = "";
            Email = "";
            Homepage = "";
            // A fresh BankAccount is created so callers can set its fields without a null check.
            BankAccount = new BankAccount();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Address-Klasse.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="name">The name.</param>
        /// <param name="street">The street.</param>
        /// <param name="streetno">The streetno.</param>
        /// <param name="postalcode">The postalcode.</param>
        /// <param name="city">The city.</param>
        /// <param name="department">The department.</param>
        /// <param name="country">The country.</param>
        /// <param name="phone">The phone.</param>
        /// <param name="fax">The fax.</param>
        /// <param name="email">The email.</param>
        /// <param name="homepage">The homepage.</param>
        public Address(string company, string name, string street, string streetno, string postalcode, string city,
            string department = "", string country = "", string phone = "", string fax = "", string email = "", string homepage = "")
        {
            Company = company;
            Name = name;
            Department = department;
            Street = street;
            StreetNo = streetno;
            PostalCode = postalcode;
            City = city;
            Country = country;
            Phone = phone;
            Fax = fax;
            Email = email;
            Homepage = homepage;
            BankAccount = new BankAccount();
        }
        #endregion
    }
}
