namespace GardaTra.Logic.Letter.Invoice
{
  /// <summary>
  /// If this enum is reordered or other items are added to it, make sure, that you also adapt the property 
  /// listbox which contains a col definition which relies on the order of the items!
  /// </summary>
  public enum ArticleProperties
  {
    /// <summary>
    /// Values run from 0 to 9 in this order: PositionNumber is 0 and TaxMoney is 9.
    /// </summary>
    PositionNumber,
    ArticleNumber,
    Name,
    Description,
    Amount,
    Unit,
    UnitPrice,
    TotalPrice,
    Tax,
    TaxMoney
  };
}
