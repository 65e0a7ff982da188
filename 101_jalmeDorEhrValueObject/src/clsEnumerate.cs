namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 枚举
    /// </summary>
    internal class clsEnumerate
    {
    }
}
