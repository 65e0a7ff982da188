using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 体检计划报表(计划总表/体检通知单)控制类，视图为 ctlCheckSchemeReport
    /// </summary>
    internal class clsCtl_CheckSchemeReport
    {
        private ctlCheckSchemeReport m_objView;
        private clsDcl_CheckSchemeReport m_objDomain;
        /// <summary>当前体检计划</summary>
        internal clsCheckScheme_VO m_objCheckSchemeVO;
        /// <summary>计划总表人员</summary>
        internal DataTable m_dtTotalMember;
        /// <summary>通知单人员</summary>
        internal DataTable m_dtCheckNotify;
        /// <summary>体检计划编号下拉列表数据</summary>
        internal DataTable m_dtCheckSchame;
        /// <summary>报表抬头(医院名称)</summary>
        internal string m_strHjalririaTitle;

        public clsCtl_CheckSchemeReport(ctlCheckSchemeReport p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_CheckSchemeReport();
            m_strHjalririaTitle = clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 获取体检计划列表(一年前至一个月后)
        /// </summary>
        internal void m_mthGetCheckScheme()
        {
            DateTime dtStart = DateTime.Now.AddYears(-1);
            DateTime dtEnd = DateTime.Now.AddMonths(1);
            if (m_objDomain.m_lngGetCheckScheme(dtStart, dtEnd, out m_dtCheckSchame) <= 0)
            {
                m_dtCheckSchame = null;
            }
        }

        /// <summary>
        /// 依据体检计划编号获取体检计划，不存在时为 null
        /// </summary>
        internal void m_mthGetCheckScheme(string p_strCheckSchemeId)
        {
            clsCheckScheme_VO objVO;
            if (m_objDomain.m_lngGetCheckScheme(p_strCheckSchemeId.Trim(), out objVO) <= 0)
            {
                objVO = null;
            }
            m_objCheckSchemeVO = objVO;
        }

        /// <summary>
        /// 获取计划总表人员(全部人员)
        /// </summary>
        internal void m_lngGetCheckSchemeMemberForPrint(string p_strCheckSchemeId)
        {
            if (m_objDomain.m_lngGetCheckSchemeMemberForPrint(p_strCheckSchemeId.Trim(), "", out m_dtTotalMember) <= 0)
            {
                MessageBox.Show("获取体检计划人员失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取体检通知单人员
        /// </summary>
        internal void m_mthGetCheckSchemeMemberForNotify(string p_strCheckSchemeId)
        {
            if (m_objDomain.m_lngGetCheckSchemeMemberForNotify(p_strCheckSchemeId.Trim(), out m_dtCheckNotify) <= 0)
            {
                MessageBox.Show("获取体检通知人员失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
