/*
 * Passes a lookup of residents by status from the UI layer straight to a domain object that the
 * constructor creates once. The long result code and the filled DataTable come back unchanged.
 */
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_InHabitantStatus : clsController_Base
    {
        //获取domail对象
        private clsDcl_InHabitantStatus m_objDomain;
        //实例化
        public clsCtl_InHabitantStatus()
        {
            m_objDomain = new clsDcl_InHabitantStatus();
        }
        /// <summary>
        /// 根据居民的状态获得居民信息
        /// </summary>
        /// <param name="p_strInhabitantCode">居民身份证号</param>
        /// <param name="p_strLastName">姓</param>
        /// <param name="m_strStatus">新纳入为0，已纳入为1，已取消为2</param>
        /// <param name="p_dtStatusMainInfo">存储执行的结果</param>
        /// <returns></returns>
        internal long m_lngGetInhabitangByStatus(string p_strInhabitantCode, string p_strLastName, int m_strStatus, out DataTable p_dtStatusMainInfo)
        {
            // Nothing is checked and no message is shown here, so the caller must read the
            // returned code to know whether the out table holds usable rows.
            return m_objDomain.m_lngGetInhabitangByStatus(p_strInhabitantCode, p_strLastName, m_strStatus, out p_dtStatusMainInfo);
        }
    }
}
