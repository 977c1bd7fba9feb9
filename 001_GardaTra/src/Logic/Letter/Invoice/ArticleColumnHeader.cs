using System;

namespace GardaTra.Logic.Letter.Invoice
{
    /// <summary>
    /// One invoice table column: its header text and the share of the table width it takes.
    /// </summary>
    public class ArticleColumnHeader
    {
        public ArticleProperties articleProperty;

        /// <summary>
        /// Default width shares. The listed columns add up to 1.00; description is 0, so it gets no
        /// width by default.
        /// </summary>
        private const double wPositionNumber = 0.05;
        private const double wArticleNumber = 0.10;
        private const double wName = 0.30;
        private const double wDescription = 0.00;
        private const double wAmount = 0.05;
        private const double wUnit = 0.10;
        private const double wUnitPrice = 0.10;
        private const double wTotalPrice = 0.10;
        private const double wTax = 0.10;
        private const double wTaxMoney = 0.10;

        /// <summary>
        /// Gets or sets the article property.
        /// </summary>
        public ArticleProperties ArticleProperty
        {
            get { return articleProperty; }
            // Setting the property resets Apportion to the default for that column, overwriting
            // any custom share.
            set
            {
                articleProperty = value;
                SetColumnApportion(value);
            }
        }
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the apportion.
        /// </summary>
        public double Apportion { get; set; }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der ArticleColumnHeader-Klasse.
        /// </summary>
        /// <param name="articleProperty">The article property.</param>
        /// <param name="text">The text.</param>
        public ArticleColumnHeader(ArticleProperties articleProperty, string text)
        {
            ArticleProperty = articleProperty;
            Text = text;
            // Repeats the setter's call; the result is the same.
            SetColumnApportion(ArticleProperty);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der ArticleColumnHeader-Klasse.
        /// </summary>
        /// <param name="articleProperty">The article property.</param>
        /// <param name="text">The text.</param>
        /// <param name="apportion">The apportion.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">apportion - The value for apportion must be between 0 and 1</exception>
        public ArticleColumnHeader(ArticleProperties articleProperty, string text, double apportion)
            : this(articleProperty, text)
        {
            // Valid shares run from 0 to 1 inclusive; the default share has already been set and
            // is replaced only if the check passes.
            if (apportion > 1 || apportion < 0)
            {
                throw new ArgumentOutOfRangeException("apportion", "The value for apportion must be between 0 and 1");
            }
            Apportion = apportion;
        }

        /// <summary>
        /// Sets the width for a column by the given ArticleProperty.
        /// </summary>
        /// <param name="articleProperties">The article properties.</param>
        private void SetColumnApportion(ArticleProperties articleProperties)
        {
            switch (articleProperties)
            {
                case ArticleProperties.PositionNumber:
                    Apportion = wPositionNumber;
                    break;
                case ArticleProperties.ArticleNumber:
                    Apportion = wArticleNumber;
                    break;
                case ArticleProperties.Name:
                    Apportion = wName;
                    break;
                case ArticleProperties.Description:
                    Apportion = wDescription;
                    break;
                case ArticleProperties.Amount:
                    Apportion = wAmount;
                    break;
                case ArticleProperties.Unit:
                    Apportion = wUnit;
                    break;
                case ArticleProperties.UnitPrice:
                    Apportion = wUnitPrice;
                    break;
                case ArticleProperties.TotalPrice:
                    Apportion = wTotalPrice;
                    break;
                case ArticleProperties.Tax:
                    Apportion = wTax;
                    break;
                case ArticleProperties.TaxMoney:
                    Apportion = wTaxMoney;
                    break;
                // Unknown values leave Apportion unchanged, which is 0 on a new instance.
                default:
                    break;
            }
        }
    }
}
