/*
 * Handles the viral hepatitis suspected-case form by forwarding record selection, insert and
 * update to the domain object created in the constructor. Insert and update results are reduced to
 * 1 for success or -1 for failure. The dictionary and employee tables are loaded into fields for
 * the form to read, with a message box when the domain reports zero or below.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 病毒性肝炎疑似
    /// </summary>
    public class clsCtl_VirusHepatitisRecord:jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_VirusHepatitisRecord m_objDomain;
        public clsCtl_VirusHepatitisRecord()
        {
            m_objDomain = new clsDcl_VirusHepatitisRecord();
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmVirusHepatitisRecord)frmMDI_Child_Base_in;

        }

        internal void m_mthGetVirusHepatitisRecord(string p_strPatientId, DateTime p_dtRecordDat, int p_intStatus, out clsVirusHepatitisRecord_VO p_objRecord)
        {
            // The domain's return code is discarded, so a caller can judge the lookup only from
            // what p_objRecord holds.
            m_objDomain.m_lngSelectVirusReport(p_strPatientId, p_dtRecordDat, p_intStatus, out p_objRecord);
        }
        private frmVirusHepatitisRecord m_objViewer;

       public long m_mthSaveVirusRepord(clsVirusHepatitisRecord_VO p_objVO, out long p_lngSeqid)
        {
            long lngRes = 0;
            lngRes = m_objDomain.m_lngInsertVirusRepord(p_objVO,out p_lngSeqid);
            // Any domain result of zero or below becomes -1, any positive one becomes 1, e.g. 37
            // gives 1; p_lngSeqid is returned as the domain set it.
            if (lngRes <= 0) { lngRes = -1; return lngRes; }
            lngRes = 1;
            return lngRes;
        }

       public long m_lngUpdateVirusRepord(clsVirusHepatitisRecord_VO objVO) {
            long lngRes = 0;
            // Same reduction as the insert: zero or below gives -1, positive gives 1.
            lngRes = m_objDomain.m_lngUpdateVirusRepord(objVO);
            if (lngRes <= 0) { lngRes = -1; return lngRes; }
            lngRes = 1;
            return lngRes;
        }
       /// <summary>
       /// Dictionary kinds sent by m_mthGetDictSet; the form depends on rows of these kinds being
       /// in m_dtDictSet.
       /// </summary>
       internal int[] _m_intDictKindArr = new int[] { 31, 133, 136 };
        internal DataTable m_dtDictSet;

        internal void m_mthGetDictSet()
        {
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet, _m_intDictKindArr) <= 0)
            {
                MessageBox.Show("获取字典设置失败！", "麻疹疑似病例", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        internal DataTable m_dtEmployee;
        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtEmployee);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "疑似麻疹病例");
            }
        }
       
    }
}
