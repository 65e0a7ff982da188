namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 数值型布尔值,用于 intIsGraphResult 等以整数表示是否的字段
    /// </summary>
    public static class NumberBool
    {
        public const int True = 1;
    }
}
