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
            // Setting the property resets Approtion to the default for that column, overwriting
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
        /// Gets or sets the approtion.
        /// </summary>
        public double Approtion { get; set; }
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
        /// <param name="approtion">The approtion.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">approtion - The value for approtion must be between 0 and 1</exception>
        public ArticleColumnHeader(ArticleProperties articleProperty, string text, double approtion)
            : this(articleProperty, text)
        {
            // Valid shares run from 0 to 1 inclusive; the default share has already been set and
            // is replaced only if the check passes.
            if (approtion > 1 || approtion < 0)
            {
                throw new ArgumentOutOfRangeException("approtion", "The value for approtion must be between 0 and 1");
            }
            Approtion = approtion;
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
                    Approtion = wPositionNumber;
                    break;
                case ArticleProperties.ArticleNumber:
                    Approtion = wArticleNumber;
                    break;
                case ArticleProperties.Name:
                    Approtion = wName;
                    break;
                case ArticleProperties.Description:
                    Approtion = wDescription;
                    break;
                case ArticleProperties.Amount:
                    Approtion = wAmount;
                    break;
                case ArticleProperties.Unit:
                    Approtion = wUnit;
                    break;
                case ArticleProperties.UnitPrice:
                    Approtion = wUnitPrice;
                    break;
                case ArticleProperties.TotalPrice:
                    Approtion = wTotalPrice;
                    break;
                case ArticleProperties.Tax:
                    Approtion = wTax;
                    break;
                case ArticleProperties.TaxMoney:
                    Approtion = wTaxMoney;
                    break;
                // Unknown values leave Approtion unchanged, which is 0 on a new instance.
                default:
                    break;
            }
        }
    }
}
