/*
 * Groups bank and payment details, each as a TextValuePair. Because that is a struct, a new
 * instance holds pairs whose Text and Value stay null until set.
 */
namespace GardaTra.Logic.Letter
{
    public class BankAccount
    {
        #region Properties
        public TextValuePair BankName { get; set; }
        public TextValuePair BankCode { get; set; }
        public TextValuePair AccountNumber { get; set; }
        public TextValuePair IBAN { get; set; }
        public TextValuePair BIC { get; set; }
        public TextValuePair Paypal { get; set; }
        public TextValuePair PaypalURL { get; set; }
        #endregion

        #region Constructors
        public BankAccount()
        {
        }
        #endregion
    }
}
