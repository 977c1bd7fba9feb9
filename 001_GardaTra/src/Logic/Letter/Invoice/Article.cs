namespace GardaTra.Logic.Letter.Invoice
{
    /// <summary>
    /// One invoice line. Numbers and prices are kept as text, formatted by the caller.
    /// </summary>
    public class Article
    {   
        /// <summary>
        /// Positionsnummer
        /// </summary>
        public string PositionNumber { get; set; }
        /// <summary>
        /// Artikelnummer
        /// </summary>
        public string ArticleNumber { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Menge
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// Einheit
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Einzelpreis
        /// </summary>
        public string UnitPrice { get; set; }
        /// <summary>
        /// Gesamtpreis
        /// </summary>
        public string TotalPrice { get; set; }
        /// <summary>
        /// Steuer
        /// </summary>
        public string Tax { get; set; }
        /// <summary>
        /// Steuerbetrag
        /// </summary>
        public string TaxMoney { get; set; }
    }
}
