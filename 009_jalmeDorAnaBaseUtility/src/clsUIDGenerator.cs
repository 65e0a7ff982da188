namespace jalmeDor.Ana.Base.Utility
{
    /// <summary>
    /// 唯一ID生成器(单实例)
    /// </summary>
    public class clsUIDGenerator
    {
        private static clsUIDGenerator s_objInstance;
        private static readonly object s_objLock = new object();

        private clsUIDGenerator()
        {
        }

        /// <summary>
        /// 获取单实例
        /// </summary>
        public static clsUIDGenerator m_objGetInstance()
        {
            lock (s_objLock)
            {
                if (s_objInstance == null) s_objInstance = new clsUIDGenerator();
                return s_objInstance;
            }
        }
    }
}
