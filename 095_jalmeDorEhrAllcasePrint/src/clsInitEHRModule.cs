/*
 * Builds the ordered set of health-record print sections for one resident. Two hjalriria-level
 * settings are read first: a "1" flag that is passed to almost every section, and a setting string
 * that both goes to many constructors and picks the middle group. Each section is linked to the
 * next through SubClassOBJ, starting from p_obj, and is appended to p_arlCls in that same order. A
 * fixed head of eight sections comes first, then one of three middle groups, then a fixed tail of
 * four sections. The tail hangs off the last section of whichever middle group was built.
 */
using System.Collections;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Allcase.Print;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// Carries no state used by m_mthAddToNodes; the section chain depends only on the two settings
    /// it reads.
    /// </summary>
    public class clsInitEHRModule
    {
        private clsParameter_VO m_objParam;
        /// <summary>
        /// Write-only. A null value is replaced by a default parameter object with empty patient,
        /// card and register IDs and both dates set to "1900-1-1 00:00:00", so the stored value is
        /// never null once the setter has run.
        /// </summary>
        public clsParameter_VO ObjParam
        {
            set
            {
                if (value != null)
                {
                    this.m_objParam = value;
                }
                else
                {
                    this.m_objParam = new clsParameter_VO();
                    this.m_objParam.strBegionDate = "1900-1-1 00:00:00";
                    this.m_objParam.strCardID = "";
                    this.m_objParam.strEndDate = "1900-1-1 00:00:00";
                    this.m_objParam.strPatientID = "";
                    this.m_objParam.strRegisterID = "";
                }
            }
        }
        public clsInitEHRModule()
        {
        }
        /// <summary>
        /// p_obj becomes the parent of the first section. p_arlCls is only appended to, never
        /// reassigned, and any items it already holds stay in front. The finished list has 27, 18
        /// or 19 new sections for the "0", "2" and other branches: 8 head plus 15, 6 or 7, plus 4
        /// tail.
        /// </summary>
        public void m_mthAddToNodes(ref ArrayList p_arlCls, clsDataBase p_obj)
        {

            bool blnQF = false;
            // Only the exact string "1" turns the flag on; any other value, including null or
            // empty, leaves it false.
            string strQFPara = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strQFPara == "1")
            {
                blnQF = true;
            }

            //儿保医生
            string strChildDoctorID = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1703", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


            /*基本信息*/
            clsEHR_InhabitantBaseInfo EHR_InhabitantBaseInfo_obj = new clsEHR_InhabitantBaseInfo(strChildDoctorID, blnQF);
            // Attaching the first section to p_obj is what joins this whole chain to the caller's
            // node.
            p_obj.SubClassOBJ = EHR_InhabitantBaseInfo_obj;
            /*健康体检*/
            clsEHR_InhabitantCheckUpRecord EHR_InhabitantCheckUpRecord_obj = new clsEHR_InhabitantCheckUpRecord(strChildDoctorID,blnQF);
            EHR_InhabitantBaseInfo_obj.SubClassOBJ = EHR_InhabitantCheckUpRecord_obj;
            /*接诊记录*/
            clsEHR_InhabitantReceiveExamineRecord EHR_InhabitantReceiveExamineRecord_obj = new clsEHR_InhabitantReceiveExamineRecord(blnQF);
            EHR_InhabitantCheckUpRecord_obj.SubClassOBJ = EHR_InhabitantReceiveExamineRecord_obj;
            /*会诊记录*/
            clsEHR_InhabitantConsultationRecord EHR_InhabitantConsultationRecord_obj = new clsEHR_InhabitantConsultationRecord(strChildDoctorID,blnQF);
            EHR_InhabitantReceiveExamineRecord_obj.SubClassOBJ = EHR_InhabitantConsultationRecord_obj;
            /*转诊记录——转出*/
            clsEHR_InhabitantTransferDiagnosisOutRecord EHR_InhabitantTransferDiagnosisOutRecord_obj = new clsEHR_InhabitantTransferDiagnosisOutRecord(blnQF);
            EHR_InhabitantConsultationRecord_obj.SubClassOBJ = EHR_InhabitantTransferDiagnosisOutRecord_obj;
            /*转诊记录——转入*/
            clsEHR_InhabitantTransferDiagnosisInRecord EHR_InhabitantTransferDiagnosisInRecord_obj = new clsEHR_InhabitantTransferDiagnosisInRecord(blnQF);
            EHR_InhabitantTransferDiagnosisOutRecord_obj.SubClassOBJ = EHR_InhabitantTransferDiagnosisInRecord_obj;
            /*新生儿随访*/
            clsEHR_NewBabyVisitRecord EHR_NewBabyVisitRecord_obj = new clsEHR_NewBabyVisitRecord(strChildDoctorID, blnQF);
            EHR_InhabitantTransferDiagnosisInRecord_obj.SubClassOBJ = EHR_NewBabyVisitRecord_obj;
            /*儿童健康检查*/
            clsEHR_ChildHealCheckRecord EHR_ChildHealCheckRecord_obj = new clsEHR_ChildHealCheckRecord(strChildDoctorID, blnQF);
            EHR_NewBabyVisitRecord_obj.SubClassOBJ = EHR_ChildHealCheckRecord_obj;
            // The add order matches the SubClassOBJ link order, so list position and chain
            // position agree.
            p_arlCls.Add(EHR_InhabitantBaseInfo_obj);
            p_arlCls.Add(EHR_InhabitantCheckUpRecord_obj);
            p_arlCls.Add(EHR_InhabitantReceiveExamineRecord_obj);
            p_arlCls.Add(EHR_InhabitantConsultationRecord_obj);
            p_arlCls.Add(EHR_InhabitantTransferDiagnosisOutRecord_obj);
            p_arlCls.Add(EHR_InhabitantTransferDiagnosisInRecord_obj);
            p_arlCls.Add(EHR_NewBabyVisitRecord_obj);
            p_arlCls.Add(EHR_ChildHealCheckRecord_obj);

            // Holds the last section of the chosen branch, so the shared tail below can be linked
            // to it whichever branch ran.
            clsDataBase obj;
            // Worked example: with "0", ChildHealCheck is followed by nine maternal and child
            // records, then the chronic disease group ending in clsEHR_GXBVisitRecord. This is the
            // only branch that adds no clsEHR_DisabledFollowUpRecord.
            if (strChildDoctorID == "0")
            {
                /*产前随访记录*/
                clsEHR_BeforeBirthCheckRecord EHR_BeforeBirthCheckRecord_obj = new clsEHR_BeforeBirthCheckRecord( blnQF);
                EHR_ChildHealCheckRecord_obj.SubClassOBJ = EHR_BeforeBirthCheckRecord_obj;
                clsEHR_BeforeBirthCounterCheckRecord EHR_BeforeBirthCounterCheckRecord_obj = new clsEHR_BeforeBirthCounterCheckRecord(blnQF);
                EHR_BeforeBirthCheckRecord_obj.SubClassOBJ = EHR_BeforeBirthCounterCheckRecord_obj;
                clsEHR_ChildBirthRecord EHR_ChildBirthRecord_obj = new clsEHR_ChildBirthRecord(blnQF);
                EHR_BeforeBirthCounterCheckRecord_obj.SubClassOBJ = EHR_ChildBirthRecord_obj;
                clsEHR_AfterBirthInterviewWomanRecord EHR_AfterBirthInterviewWomanRecord_obj = new clsEHR_AfterBirthInterviewWomanRecord(blnQF);
                EHR_ChildBirthRecord_obj.SubClassOBJ = EHR_AfterBirthInterviewWomanRecord_obj;
                clsEHR_NewBabyInterviewRecord EHR_NewBabyInterviewRecord_obj = new clsEHR_NewBabyInterviewRecord(blnQF);
                EHR_AfterBirthInterviewWomanRecord_obj.SubClassOBJ = EHR_NewBabyInterviewRecord_obj;
                clsEHR_AfterBirth42DaysInterviewRecord EHR_AfterBirth42DaysInterviewRecord_obj = new clsEHR_AfterBirth42DaysInterviewRecord(blnQF);
                EHR_NewBabyInterviewRecord_obj.SubClassOBJ = EHR_AfterBirth42DaysInterviewRecord_obj;
                clsEHR_HighDangerRecord EHR_HighDangerRecord_obj = new clsEHR_HighDangerRecord(blnQF);
                EHR_AfterBirth42DaysInterviewRecord_obj.SubClassOBJ = EHR_HighDangerRecord_obj;
                clsEHR_AnomalyRecord EHR_AnomalyRecord_obj = new clsEHR_AnomalyRecord(blnQF);
                EHR_HighDangerRecord_obj.SubClassOBJ = EHR_AnomalyRecord_obj;
                clsEHR_HealCareRecord EHR_HealCareRecord_obj = new clsEHR_HealCareRecord( blnQF);
                EHR_AnomalyRecord_obj.SubClassOBJ = EHR_HealCareRecord_obj;

                /*慢病管理*/
                clsEHR_ChronicDiseasesManagement EHR_ChronicDiseasesManagement_obj = new clsEHR_ChronicDiseasesManagement();
                EHR_HealCareRecord_obj.SubClassOBJ = EHR_ChronicDiseasesManagement_obj;
                /*高血压随访*/
                clsEHR_HypertensionVisitRecord EHR_HypertensionVisitRecord_obj = new clsEHR_HypertensionVisitRecord(strChildDoctorID, blnQF);
                EHR_ChronicDiseasesManagement_obj.SubClassOBJ = EHR_HypertensionVisitRecord_obj;
                clsEHR_DiabetesVisitRecord EHR_DiabetesVisitRecord_obj = new clsEHR_DiabetesVisitRecord(strChildDoctorID,blnQF);
                EHR_HypertensionVisitRecord_obj.SubClassOBJ = EHR_DiabetesVisitRecord_obj;
                clsEHR_ZLVisitRecord EHR_ZLVisitRecord_obj = new clsEHR_ZLVisitRecord(blnQF);
                EHR_DiabetesVisitRecord_obj.SubClassOBJ = EHR_ZLVisitRecord_obj;
                clsEHR_NZZVisitRecord EHR_NZZVisitRecord_obj = new clsEHR_NZZVisitRecord(blnQF);
                EHR_ZLVisitRecord_obj.SubClassOBJ = EHR_NZZVisitRecord_obj;

                // Assigned to obj, so the mental-illness section in the tail follows this section.
                obj = new clsEHR_GXBVisitRecord(blnQF);
                EHR_NZZVisitRecord_obj.SubClassOBJ = obj;


                p_arlCls.Add(EHR_BeforeBirthCheckRecord_obj);
                p_arlCls.Add(EHR_BeforeBirthCounterCheckRecord_obj);
                p_arlCls.Add(EHR_ChildBirthRecord_obj);
                p_arlCls.Add(EHR_AfterBirthInterviewWomanRecord_obj);
                p_arlCls.Add(EHR_NewBabyInterviewRecord_obj);
                p_arlCls.Add(EHR_AfterBirth42DaysInterviewRecord_obj);
                p_arlCls.Add(EHR_HighDangerRecord_obj);
                p_arlCls.Add(EHR_AnomalyRecord_obj);
                p_arlCls.Add(EHR_HealCareRecord_obj);
                p_arlCls.Add(EHR_ChronicDiseasesManagement_obj);
                p_arlCls.Add(EHR_HypertensionVisitRecord_obj);
                p_arlCls.Add(EHR_DiabetesVisitRecord_obj);
                p_arlCls.Add(EHR_ZLVisitRecord_obj);
                p_arlCls.Add(EHR_NZZVisitRecord_obj);
                p_arlCls.Add(obj);
            }
            else if (strChildDoctorID == "2")
            {
                // The _CS constructors take only the flag, not the setting string.
                clsEHR_FirstInterviewRecord_CS EHR_FirstInterviewRecord_obj = new clsEHR_FirstInterviewRecord_CS(blnQF);
                EHR_ChildHealCheckRecord_obj.SubClassOBJ = EHR_FirstInterviewRecord_obj;
                clsEHR_AgainInterviewRecord_CS EHR_AgainInterviewRecord_obj = new clsEHR_AgainInterviewRecord_CS(blnQF);
                EHR_FirstInterviewRecord_obj.SubClassOBJ = EHR_AgainInterviewRecord_obj;
                clsEHR_PostpartumInterviewRecord_CS EHR_PostpartumInterviewRecord_obj = new clsEHR_PostpartumInterviewRecord_CS(blnQF);
                EHR_AgainInterviewRecord_obj.SubClassOBJ = EHR_PostpartumInterviewRecord_obj;
                clsEHR_HypertensionVisitRecord EHR_HypertensionVisitRecord_obj = new clsEHR_HypertensionVisitRecord(strChildDoctorID, blnQF);
                EHR_PostpartumInterviewRecord_obj.SubClassOBJ = EHR_HypertensionVisitRecord_obj;
                clsEHR_DiabetesVisitRecord EHR_DiabetesVisitRecord_obj = new clsEHR_DiabetesVisitRecord(strChildDoctorID, blnQF);
                EHR_HypertensionVisitRecord_obj.SubClassOBJ = EHR_DiabetesVisitRecord_obj;
                // The disabled follow-up section becomes obj, so the tail chain continues from it.
                obj = new clsEHR_DisabledFollowUpRecord(blnQF);
                EHR_DiabetesVisitRecord_obj.SubClassOBJ = obj;

                p_arlCls.Add(EHR_FirstInterviewRecord_obj);
                p_arlCls.Add(EHR_AgainInterviewRecord_obj);
                p_arlCls.Add(EHR_PostpartumInterviewRecord_obj);
                p_arlCls.Add(EHR_HypertensionVisitRecord_obj);
                p_arlCls.Add(EHR_DiabetesVisitRecord_obj);
                p_arlCls.Add(obj);
            }
            else
            {
                clsEHR_FirstInterviewRecord EHR_FirstInterviewRecord_obj = new clsEHR_FirstInterviewRecord(strChildDoctorID, blnQF);
                EHR_ChildHealCheckRecord_obj.SubClassOBJ = EHR_FirstInterviewRecord_obj;
                clsEHR_AgainInterviewRecord EHR_AgainInterviewRecord_obj = new clsEHR_AgainInterviewRecord(strChildDoctorID, blnQF);
                EHR_FirstInterviewRecord_obj.SubClassOBJ = EHR_AgainInterviewRecord_obj;
                clsEHR_PostpartumInterviewRecord EHR_PostpartumInterviewRecord_obj = new clsEHR_PostpartumInterviewRecord(strChildDoctorID, blnQF);
                EHR_AgainInterviewRecord_obj.SubClassOBJ = EHR_PostpartumInterviewRecord_obj;
                clsEHR_Postpartum42InterviewRecord EHR_Postpartum42InterviewRecord_obj = new clsEHR_Postpartum42InterviewRecord(strChildDoctorID, blnQF);
                EHR_PostpartumInterviewRecord_obj.SubClassOBJ = EHR_Postpartum42InterviewRecord_obj;
                clsEHR_HypertensionVisitRecord EHR_HypertensionVisitRecord_obj = new clsEHR_HypertensionVisitRecord(strChildDoctorID, blnQF);
                EHR_Postpartum42InterviewRecord_obj.SubClassOBJ = EHR_HypertensionVisitRecord_obj;
                clsEHR_DiabetesVisitRecord EHR_DiabetesVisitRecord_obj = new clsEHR_DiabetesVisitRecord(strChildDoctorID, blnQF);
                EHR_HypertensionVisitRecord_obj.SubClassOBJ = EHR_DiabetesVisitRecord_obj;
                // As in the "2" branch, obj ends on the disabled follow-up section before the tail
                // is attached.
                obj = new clsEHR_DisabledFollowUpRecord(blnQF);
                EHR_DiabetesVisitRecord_obj.SubClassOBJ = obj;

                p_arlCls.Add(EHR_FirstInterviewRecord_obj);
                p_arlCls.Add(EHR_AgainInterviewRecord_obj);
                p_arlCls.Add(EHR_PostpartumInterviewRecord_obj);
                p_arlCls.Add(EHR_Postpartum42InterviewRecord_obj);
                p_arlCls.Add(EHR_HypertensionVisitRecord_obj);
                p_arlCls.Add(EHR_DiabetesVisitRecord_obj);
                p_arlCls.Add(obj);
            }

            /*精神病管理*/
            clsEHR_MentalIllnessAdditionInfo EHR_MentalIllnessAdditionInfo_obj = new clsEHR_MentalIllnessAdditionInfo( blnQF);
            // obj is assigned on every branch above, so this link always reaches the last
            // middle-group section.
            obj.SubClassOBJ = EHR_MentalIllnessAdditionInfo_obj;
            clsEHR_JSBVisitRecord EHR_JSBVisitRecord_obj = new clsEHR_JSBVisitRecord(strChildDoctorID, blnQF);
            EHR_MentalIllnessAdditionInfo_obj.SubClassOBJ = EHR_JSBVisitRecord_obj;
            /*老年人管理*/
            clsEHR_OldPeapleManagement EHR_OldPeapleManagement_obj = new clsEHR_OldPeapleManagement(strChildDoctorID, blnQF);
            EHR_JSBVisitRecord_obj.SubClassOBJ = EHR_OldPeapleManagement_obj;
            /*健康教育*/
            clsEHR_HealthEducation EHR_HealthEducation_obj = new clsEHR_HealthEducation(strChildDoctorID, blnQF);
            // Health education is the last link; nothing is assigned to its SubClassOBJ here.
            EHR_OldPeapleManagement_obj.SubClassOBJ = EHR_HealthEducation_obj;
            // The tail is appended after the middle group, so these four sections are always the
            // end of the list.
            p_arlCls.Add(EHR_MentalIllnessAdditionInfo_obj);
            p_arlCls.Add(EHR_JSBVisitRecord_obj);
            p_arlCls.Add(EHR_OldPeapleManagement_obj);
            p_arlCls.Add(EHR_HealthEducation_obj);
           
        }


    }
}
