namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 身份证读卡器工厂类
    /// </summary>
    public class clsIDCardReaderFactory
    {
        /// <summary>
        /// 创建身份证读卡器
        /// </summary>
        /// <returns>身份证读卡器</returns>
        public static infIDCardReader CreateReader()
        {
            // This always returns the JL reader.
            return new clsIDCardReader_JL();
        }
    }
}
