namespace GardaTra.Logic
{
  /// <summary>
  /// Contains all the known DIN types.
  /// </summary>
  public enum DINType
  {
    /// <summary>
    /// This is the first member, so an unset DINType field holds none.
    /// </summary>
    none,
    A4TypeA,
    A4TypeB,
  };
}
