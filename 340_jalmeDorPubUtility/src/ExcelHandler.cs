namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Declares no members and, being sealed, cannot be derived from.
    /// </summary>
    public sealed class ExcelHandler
    {
    }
}
