namespace solnonor
{
    /// <summary>
    /// The site's edit error codes, which the payment pages compare a business method's result with. No file of the
    /// tree held it; written from those callers. intErrOldData is the answer for data changed since the page showed it;
    /// no business method written here returns it, so a failure shows as 服务器出错了.
    /// </summary>
    public static class DruggedClass
    {
        public enum EditErrors : long
        {
            intErrOldData = -10
        }
    }
}
