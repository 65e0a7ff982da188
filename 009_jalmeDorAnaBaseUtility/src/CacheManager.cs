using System;

namespace jalmeDor.Ana.Base.Utility
{
    /// <summary>
    /// 本地缓存项：数据库不可用时，麻醉模块从本地缓存读取基础数据（按名称取，DataSource 为缓存的对象）
    /// </summary>
    [Serializable]
    public class CacheManager
    {
        /// <summary>
        /// 缓存名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 缓存的数据（数组或DataTable，须可序列化）
        /// </summary>
        public object DataSource;
    }
}
