/*
 * Backs the STD report card form by forwarding saves, updates and lookups of report VOs to the
 * domain object made in the constructor, and by loading dictionary and employee tables into fields
 * the form reads afterwards. Set_GUI_Apperance stores the form as frmSTDRecord. The pass-through
 * methods return the domain's long result unchanged. The two loaders only show a message box when
 * that result is zero or below, and leave their table field as the domain set it.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_STDRecord:jalmeDor.Base.Gui.clsController_Base
    {
        public clsCtl_STDRecord()
        {
            m_objDomain = new clsDcl_STDRecord();
        }
        private frmSTDRecord m_objView;
        internal DataTable m_dtDictSet;
        /// <summary>
        /// Dictionary kinds sent by m_mthGetDictSet; changing this array changes which rows end up
        /// in m_dtDictSet.
        /// </summary>
        internal int[] m_intDictKindArr = new int[] { 133, 20, 138, 51, 57, 139, 50 };
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a frmSTDRecord.
            m_objView = (frmSTDRecord)frmMDI_Child_Base_in;            
        }
        
        clsDcl_STDRecord m_objDomain;
        internal long m_lngSaveSTDReport(clsSTDRecord_VO m_objSTDVO,out long p_lngSeqId) 
        {
            return m_objDomain.m_lngInsertSTDReport(m_objSTDVO,out p_lngSeqId);
        }
        
        internal long m_lngUpdateSTDRecords(clsSTDRecord_VO p_objStdVO) 
        {
            return this.m_objDomain.m_lngUpdateSTDRecords(p_objStdVO);
        }

        internal long m_lngGetStdVoByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus,out clsSTDRecord_VO p_objSTDVO) 
        {
            // Note the controller method and the domain method differ only in the case of
            // "VO"/"Vo" in their names.
            return m_objDomain.m_lngGetStdVOByPatientIdAndRecordDate(p_strPatientID,p_datRecordDate,p_intStatus,out p_objSTDVO);
        }

        internal void m_mthGetDictSet()
        {
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet, m_intDictKindArr) <= 0)
            {
                MessageBox.Show("获取基本内容失败!", "STD报告卡", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        public DataTable m_dtEmployee;
        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            // The domain result is only checked for failure; m_dtEmployee keeps whatever the
            // domain wrote, even when the message is shown.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtEmployee);
            if (lngRes <= 0)
            {
                 MessageBox.Show("获取员工信息失败！", "STD报告卡");
            }
        }



    }
}
