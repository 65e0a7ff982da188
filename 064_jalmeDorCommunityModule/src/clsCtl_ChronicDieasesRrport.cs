/*
 * Handles the chronic disease report card form by passing its requests to a
 * clsDcl_ChronicDieasesRrport domain object and returning the domain's long result, where a value
 * above zero counts as success. Set_GUI_Apperance must run before m_lngSaveUnReportChronic,
 * because that method builds its record from the patient and login data on the stored form.
 * Dictionary and employee tables are kept in fields for the form to read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_ChronicDieasesRrport : clsController_Base
    {
        private frmChronicDiseasesReportcard m_objView;
        private clsDcl_ChronicDieasesRrport m_objDomain;
        /// <summary>
        /// Filled by m_mthGetDictSet from the domain's dictionary read.
        /// </summary>
        public DataTable m_dtDictSet;
        /// <summary>
        /// Stays null until m_lngGetEmployee fills it through the domain call's out parameter.
        /// </summary>
        internal DataTable m_dtEmployee;
        internal int m_iNeedSendMessage;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmChronicDiseasesReportcard.
            m_objView = (frmChronicDiseasesReportcard)frmMDI_Child_Base_in;
        }

        public clsCtl_ChronicDieasesRrport()
        {
            m_objDomain = new clsDcl_ChronicDieasesRrport();
            m_dtEmployee = null;
            m_iNeedSendMessage = 0;
        }

        internal long m_lngGetEmployee()
        {
            return m_objDomain.m_lngGetEmployee(out m_dtEmployee);
        }

        internal void m_mthGetDictSet()
        {
            // Only a result above zero counts as success, so both zero and negative results show
            // the message. The table is left as the domain set it.
            if (!(m_objDomain.m_lngGetDictSet(out m_dtDictSet) > 0))
            {
                MessageBox.Show("获取基本内容失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 保存慢病报告卡
        /// </summary>
        internal long m_lngSaveChronicDieasescard(clsChronicDiseasescard_VO p_objRecord, int p_intStatus, out long p_lngSeqid)
        {
            long m_lngRes = 0;
            p_lngSeqid = 0;
            // Only status 1 reaches the domain. Any other status returns 0 with p_lngSeqid at 0
            // and stores nothing.
            if (p_intStatus == 1)
            {
                m_lngRes = m_objDomain.m_lngSaveChronicDieases(p_objRecord, out p_lngSeqid);
            }

            return m_lngRes;
        }

        /// <summary>
        /// 更新慢病报告卡
        /// </summary>
        internal long m_lngUpdateChronicDieasescard(clsChronicDiseasescard_VO p_objRecord)
        {
            long m_lngRes = 0;

            m_lngRes = m_objDomain.m_lngUpdateChronicDieases(p_objRecord);

            return m_lngRes;
        }

        /// <summary>
        /// 保存慢病报卡回退的病人资料到病人慢病表
        /// </summary>
        internal long m_lngSaveUnReportChronic()
        {
            clsNotInfection_VO m_objVo = null;
            m_mthGetUnReportChronicVO(out m_objVo);
            // A null record means the form has no patient info. In that case the method returns 0
            // and makes no domain call.
            if (m_objVo != null)
                return m_objDomain.m_lngSaveUnReportChronic(m_objVo);
            return 0;
        }

        private void m_mthGetUnReportChronicVO(out clsNotInfection_VO p_objNotInfectionVO)
        {
            p_objNotInfectionVO = null;
            clsInfectPatientInfo_VO m_objInfectPatientInfo = m_objView.m_objPatientInfo;
            if (m_objInfectPatientInfo == null)
                return;
            p_objNotInfectionVO = new clsNotInfection_VO();
            // An empty patient id leaves m_strPatientID unset on the new record.
            if (!string.IsNullOrEmpty(m_objInfectPatientInfo.m_strPatientId))
                p_objNotInfectionVO.m_strPatientID = m_objInfectPatientInfo.m_strPatientId;
            p_objNotInfectionVO.m_dtmRecordDate = DateTime.Now;
            p_objNotInfectionVO.m_strReportDoctor = m_objView.LoginInfo.m_strEmpID;
            if (!string.IsNullOrEmpty(m_objInfectPatientInfo.m_strDeseaseDict))
                p_objNotInfectionVO.m_intInfectionID = Convert.ToInt32(m_objInfectPatientInfo.m_strDeseaseDict);
            p_objNotInfectionVO.m_strDiagnoses = "";
            // Every record built here gets status 2 and an empty diagnosis, and is stamped with
            // the current time and the logged-in employee as reporting doctor.
            p_objNotInfectionVO.m_intStatus = 2;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        internal void m_mthSendMessage()
        {
        }

        /// <summary>
        /// 读取系统设置“单个用户查看慢病报卡的权限”
        /// 0未打开,1打开
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
    }
}
