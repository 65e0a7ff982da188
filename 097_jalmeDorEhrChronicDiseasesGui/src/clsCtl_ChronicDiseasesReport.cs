/*
 * Controller for the chronic-disease report card form. The constructor creates a domain object,
 * and the controller forwards dictionary, employee, save and update requests to it. Fetched tables
 * are kept in its own fields for the form to read. Set_GUI_Apperance must run before anything that
 * reads m_objView, because building an unreported-case record takes the patient and the login from
 * that form. Saving an unreported case first builds a record from the form's patient info and
 * sends it only when one was built.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ChronicDiseases.Gui;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.InfectionDiseases.Gui;

namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    public class clsCtl_ChronicDiseasesReport : clsController_Base
    {
        private frmChronicDiseasesReportcard m_objView;//窗体接口
        private clsDcl_ChronicDieasesReport m_objDomain;
        #region 变量
        public DataTable m_dtDictSet;
        internal DataTable m_dtEmployee;//员工信息
        internal int m_iNeedSendMessage;//是否需要发送短信
      
        #endregion
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is of any other type.
            this.m_objView = (frmChronicDiseasesReportcard)frmMDI_Child_Base_in;
        }
        public clsCtl_ChronicDiseasesReport()
        {
            m_objDomain = new clsDcl_ChronicDieasesReport();
            m_dtEmployee = null;
            m_iNeedSendMessage = 0;
        }
        internal long m_lngGetEmployee()
        {
            // Fills m_dtEmployee through the out parameter and returns the service's result code
            // unchanged.
            return m_objDomain.m_lngGetEmployee(out m_dtEmployee);
        }
        internal void m_mthGetDictSet()
        {
            long lngRes = m_objDomain.m_lngGetDictSet(out m_dtDictSet);
            // A non-positive result counts as failure; the user only gets a message, and
            // m_dtDictSet keeps whatever the call left in it.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取基本内容失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        internal long m_lngSaveChronicDieasescard(clsChronicDiseasescard_VO p_objRecord, int p_intStatus, out long p_lngSeqid)
        {
            long lngRes = 0;
            p_lngSeqid = 0;
            // Only status 1 reaches the service; for any other status the method returns 0 and
            // p_lngSeqid stays 0.
            if (p_intStatus == 1)
            {
                lngRes = m_objDomain.m_lngSaveChronicDieases(p_objRecord, out p_lngSeqid);
            }
            return lngRes;

        }
        internal long m_lngUpdateChronicDieasescard(clsChronicDiseasescard_VO p_objRecord)
        {
            return m_objDomain.m_lngUpdateChronicDieases(p_objRecord);
        }
        internal long m_lngSaveUnReportChronic()
        {
            clsNotInfection_VO m_objNotInfectionVO = null;
            this.m_mthGetUnReportChronicVO(out m_objNotInfectionVO);
            if (m_objNotInfectionVO != null)
            {
                return this.m_objDomain.m_lngSaveUnReportChronic(m_objNotInfectionVO);
            }
            // Returns 0 when the form has no patient info, so nothing is sent.
            return 0;
        }
        private void m_mthGetUnReportChronicVO(out clsNotInfection_VO p_objNotInfectionVO)
        {
            p_objNotInfectionVO = null;
            clsInfectPatientInfo_VO patientInfo = m_objView.m_objPatientInfo;
            if (patientInfo == null)
            {
                return;
            }
            p_objNotInfectionVO = new clsNotInfection_VO();
            if (!String.IsNullOrEmpty(patientInfo.m_strPatientId))
            {
                p_objNotInfectionVO.m_strPatientID = patientInfo.m_strPatientId;
            }
            p_objNotInfectionVO.m_dtmRecordDate = DateTime.Now;
            p_objNotInfectionVO.m_strReportDoctor = m_objView.LoginInfo.m_strEmpID;
            if (!String.IsNullOrEmpty(patientInfo.m_strDeseaseDict))
            {
               // Convert.ToInt32 throws FormatException if the disease dictionary value is not
               // numeric text.
               p_objNotInfectionVO.m_intInfectionID = Convert.ToInt32(patientInfo.m_strDeseaseDict);
            }
            p_objNotInfectionVO.m_strDiagnoses = "";
            // Every record built here has status 2 and an empty diagnosis, and its record date
            // comes from the client clock.
            p_objNotInfectionVO.m_intStatus = 2;
        }
        internal void m_mthSendMessage()
        {
        }
    }
}
