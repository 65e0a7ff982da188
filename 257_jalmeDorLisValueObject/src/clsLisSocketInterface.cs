using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///仪器联机接口对应表VO 对应表LIS_SOCKET_INTERFACE
	/// </summary>
    [Serializable]
    public class clsLisSocketInterface : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 仪器编码
        /// </summary>
        public string m_strDevice_Model_Id_chr;
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string m_strDeviceModelName;
        /// <summary>
        /// 是否服务端（1 IS 0 NO）
        /// </summary>
        public string m_strDevice_Is_Server_chr;
        /// <summary>
        /// 服务端IP
        /// </summary>
        public string m_strServer_IP_vchr;
        /// <summary>
        /// 端口号
        /// </summary>
        public string m_strServer_Port_vchr;
        /// <summary>
        /// 仪器图片地址
        /// </summary>
        public string m_strPic_Path_vchr;
        /// <summary>
        /// 其它参数
        /// </summary>
        public string m_strOther_Pram_vchr;


        /// <summary>
        /// The library name pairs with m_strDataanalysisnamespace_vchr below. Both are plain text,
        /// and nothing here checks that they belong together.
        /// </summary>
        public string m_strDataanalysisdll_vchr;
        /// <summary>
        /// 数据解析类空间
        /// </summary>
        public string m_strDataanalysisnamespace_vchr;
        #endregion
    }
}
