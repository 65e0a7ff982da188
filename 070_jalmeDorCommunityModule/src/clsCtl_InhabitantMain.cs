/*
 * Loads a resident's health-record data through clsDcl_InhabitantMain. The main record is kept in
 * m_dtRecord for later reads, while the disease and follow-up lookups give their tables back
 * through out parameters. Each method returns the domain's result code as it is.
 */
using System.Data;
using jalmeDor.CommunityModule.Domain;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 说明：健康居民健康档案合并补录维护控制层
    /// 摘要：
    /// 修改时间：2011-5-16
    /// </summary>
    public class clsCtl_InhabitantMain : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 领域
        /// </summary>
        private clsDcl_InhabitantMain m_objDomain;

        /// <summary>
        /// 健康档案
        /// </summary>
        internal DataTable m_dtRecord;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_InhabitantMain()
        {
            m_objDomain = new clsDcl_InhabitantMain();
        }

        #region 显示居民健康档案

        /// <summary>
        /// 显示居民健康档案
        /// </summary>
        /// <param name="p_strID">居民id</param>
        /// <returns>>0获取成功,<0获取失败</returns>
        internal long m_lngGetRecordMainInfo(string p_strID)
        {
            // Every call overwrites m_dtRecord with whatever the domain writes to its out
            // parameter, even when the result is not positive. Callers should check the return
            // value before they read the table.
            return m_objDomain.m_lngRecordMainInfo(p_strID, out m_dtRecord);
        }
        #endregion

        #region 检索重症疾病是否已经录入病历卡中

        /// <summary>
        /// 检索重症疾病是否已经录入病历卡中
        /// </summary>
        /// <param name="m_strINHABITANTCODE">病人ID</param>
        /// <param name="dtDiseRecode">表</param>
        /// <returns></returns>
        public long m_mthGetDiseRecode(string m_strINHABITANTCODE, out DataTable dtDiseRecode)
        {
            long lngRes = 0;

            // The domain's result is returned unchanged; its first value of 0 is always
            // overwritten by this call.
            lngRes = m_objDomain.m_lngGetDiseCodeByInhabitantcode(m_strINHABITANTCODE, out dtDiseRecode);

            return lngRes;
        }

        #endregion


        #region 随访疾病检查记录信息
        /// <summary>
        /// The follow-up disease table goes back to the caller through the out parameter and is not
        /// kept in any field of this controller.
        /// </summary>
        internal long m_lngGetSFBS(string p_strInhabitantcode, out DataTable p_dtDiseRecode)
        {
            return m_objDomain.m_lngGetSFBS(p_strInhabitantcode, out p_dtDiseRecode);
        }

        #endregion
    }
}
