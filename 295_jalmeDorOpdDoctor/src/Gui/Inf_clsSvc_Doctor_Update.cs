/*
 * Declares the write side of the doctor screens. Its members save recipes with their detail lines
 * and case histories, delete recipes, and move patients through queue and take-diagnosis steps.
 * Others handle inpatient applies, call and sound messages, visits and returned recipes. Nearly
 * every member takes p_strHjalririaID, and most return a long. m_mthSaveAllData takes the recipe,
 * the case history, the diagnosis record and every kind of detail array in one call.
 * m_mthSaveRecipeMain, m_mthSaveCaseHistory and the m_mthSaveDetail members take those parts one
 * at a time, and each detail save takes a strRecipe string with its array.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Collections;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using clsPatient_VO = jalmeDor.Opd.ValueObject.clsPatient_VO;
using clsOutpatientTestRecipeDe_VO = jalmeDor.Opd.ValueObject.clsOutpatientTestRecipeDe_VO;


namespace jalmeDor.Opd.Doctor.Gui
{
    /// <summary>
    /// The attribute holds a DLL file name and a type name as plain strings, so the compiler does
    /// not check them against these members.
    /// </summary>
    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsSvc_Doctor_Update")]
    public interface Inf_clsSvc_Doctor_Update
    {
        /// <summary>
        /// 保存所有新增/修改的处方和病历
        /// </summary> 
        long m_mthSaveAllData(int type, clsComboVO TC_VO, List<clsPackage_details> TC_MX, string p_strHjalririaID, clsOutPatientRecipe_VO OPR_VO, clsOutpatientCaseHis_VO CH_VO, clsOutpatientDiagRec_VO DR_VO,
            clsOutpatientPWMRecipeDe_VO[] PWM_VO, clsOutpatientCMRecipeDe_VO[] CM_VO,
            clsOutpatientCHKRecipeDe_VO[] CHK_VO, clsOutpatientTestRecipeDe_VO[] TR_VO, clsOutpatientOPSRecipeDe_VO[] OP_VO,
            clsOutpatientOtherRecipeDe_VO[] Other_VO, clsOutpatientOrderRecipeDe_VO[] Order_VO,
            out string strRecipeID, out string strCaseHisID, bool IsModify, bool blnCashStatus, bool blnSaveCash,
            IPrincipal p_objPrincipal, string strHosID, enmHjalriria p_enmHjalriria, List<clsDSEncryption_VO> p_lstEncryptionVO, clsOutpatientPWMRecipeDe_VO[] Spe_VO, clsOutpatientPWMRecipeDe_VO[] p_CareSkinVO);

        /// <summary>
        /// 保存处方主体
        /// </summary>
        long m_mthSaveRecipeMain(IPrincipal p_objPrincipal, clsOutPatientRecipe_VO clsVO, out string p_strID, bool blnSaveCash, string p_strHjalririaID);

        /// <summary>
        /// strCashID is ref, so it must hold a value before the call. strHosID and p_strHjalririaID
        /// are separate parameters.
        /// </summary>
        long m_mthSaveCaseHistory(IPrincipal p_objPrincipal, clsOutpatientCaseHis_VO clsVO, bool IsNew, ref string strCashID, string strHosID, string p_strHjalririaID, enmHjalriria p_enmHjalriria, List<clsDSEncryption_VO> p_lstEncryptionVO);

        /// <summary>
        /// Each m_mthSaveDetail member takes an array of one distinct detail value type plus
        /// strRecipe. Passing the wrong kind of array fails to compile.
        /// </summary>
        long m_mthSaveDetail1(IPrincipal p_objPrincipal, clsOutpatientPWMRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// This takes an array of clsOutpatientCMRecipeDe_VO.
        /// </summary>
        long m_mthSaveDetail2(IPrincipal p_objPrincipal, clsOutpatientCMRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// This takes an array of clsOutpatientCHKRecipeDe_VO.
        /// </summary>
        long m_mthSaveDetail3(IPrincipal p_objPrincipal, clsOutpatientCHKRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// clsOutpatientTestRecipeDe_VO here resolves through the using alias to the type in
        /// jalmeDor.Opd.ValueObject.
        /// </summary>
        long m_mthSaveDetail4(IPrincipal p_objPrincipal, clsOutpatientTestRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// This takes an array of clsOutpatientOPSRecipeDe_VO.
        /// </summary>
        long m_mthSaveDetail5(IPrincipal p_objPrincipal, clsOutpatientOPSRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// This takes an array of clsOutpatientOtherRecipeDe_VO.
        /// </summary>
        long m_mthSaveDetail6(IPrincipal p_objPrincipal, clsOutpatientOtherRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// This takes an array of clsOutpatientOrderRecipeDe_VO.
        /// </summary>
        long m_mthSaveDetailOrder(IPrincipal p_objPrincipal, clsOutpatientOrderRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID);

        /// <summary>
        /// m_strHjalririaCode and p_strHjalririaID are both strings passed side by side.
        /// </summary>
        long m_mthDelRecipe(IPrincipal p_objPrincipal, string ID, string p_status, string m_strHjalririaCode, string p_strHjalririaID);

        /// <summary>
        /// With three strings after the principal this overload is chosen. Adding a fourth string
        /// selects the one above, and the third string is then taken as m_strHjalririaCode.
        /// </summary>
        long m_mthDelRecipe(IPrincipal p_objPrincipal, string ID, string p_status, string p_strHjalririaID);

        /// <summary>
        /// Two out strings bracket the inputs: the record ID comes right after the principal, and
        /// the order ID comes last.
        /// </summary>
        long m_lngAddNewTakeDiagrec(IPrincipal p_objPrincipal, out string p_strRecordID, clsTakeDiagrec p_objRecord, string strHosID, string p_strHjalririaID, out string p_strOrderid);

        /// <summary>
        /// All four IDs are strings, so the compiler does not check their order.
        /// </summary>
        long m_lngChangeTakeDiagDoctor_Nurse_Obdatix(IPrincipal p_objPrincipal, string p_strTakeDiagRecId, string p_strDiagDeptId, string p_strDiagDocId, string p_strHjalririaID);

        /// <summary>
        /// strRegID and strWaitID are adjacent strings, and m_lngReturnWait below takes the same
        /// list.
        /// </summary>
        long m_lngEndTakeReg(IPrincipal p_objPrincipal, string strRegID, string strWaitID, string p_strHjalririaID);

        /// <summary>
        /// This takes no IPrincipal, and statues is an int between the wait ID and strType.
        /// </summary>
        long m_mthContinue(string strWaitID, int statues, string strType, string p_strHjalririaID);

        /// <summary>
        /// The parameter list is the same as m_lngEndTakeReg, so only the member name tells the two
        /// apart.
        /// </summary>
        long m_lngReturnWait(IPrincipal p_objPrincipal, string strRegID, string strWaitID, string p_strHjalririaID);

        /// <summary>
        /// p_objApplyRecordArr is ref, so the caller must pass an assigned list variable and may
        /// find it replaced after the call. The six ArrayList arguments are untyped, so their
        /// contents are not checked at compile time.
        /// </summary>
        long m_mthPutIn(int type, clsComboVO TC_VO, List<clsPackage_details> TC_MX, clsAccordRecipe_VO AR_VO, string strID, ref List<clsApplyRecord> p_objApplyRecordArr, ArrayList p_arlAttachArr,
            ArrayList objOPSarr, ArrayList objItemIDArr, ArrayList MedDeductArr, ArrayList objLisInterfaceArr, ArrayList objPacsInterfaceArr, string p_strWeight, bool p_blnExistsMed, string p_strHjalririaID);

        /// <summary>
        /// The booking date is passed as a string, not as a DateTime.
        /// </summary>
        long m_lngGetApplyOPInfoUpdateDate(string p_strAPPLYID_VCHR, string p_strOPSBOOKINGDATE_DAT, string p_strHjalririaID);

        /// <summary>
        /// Five strings follow the principal, so the compiler cannot catch them being swapped.
        /// </summary>
        long m_lngSetModeByItem(IPrincipal p_objPrincipal, string p_strFormName, string p_strFormDesc, string p_strControlName, string p_strControlDesc, string p_strHjalririaID);

        /// <summary>
        /// This returns a table through out dt even though it sits in this interface.
        /// </summary>
        long m_lngGetDoctorRecipePurview(string DoctID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The entry list and the department list are untyped ArrayLists, and the new ID comes back
        /// through out RecipeID.
        /// </summary>
        long m_lngSaveAccordRecipe(string p_strHjalririaID, clsAccordRecipe_VO AccordRecipe_VO, ArrayList objRecEntryArr, ArrayList DeptArr, out string RecipeID);

        /// <summary>
        /// The recipe ID is the only key.
        /// </summary>
        long m_lngDelAccordRecipe(string RecipeID, string p_strHjalririaID);

        /// <summary>
        /// Eleven inputs come before the out apply ID. intIllness and intRegisterflag are ints,
        /// while the date is a string.
        /// </summary>
        long m_lngSaveINApply(string strPatientCard, string strPatientID, string strDate, string strinhjalririadeptid, string strDeptName, string strOpDoctorID,
            string strOpDoctorName, int intIllness, string strOpDiag, int intRegisterflag, string p_strHjalririaID, out string p_strApplyId);

        /// <summary>
        /// This is like m_lngSaveINApply, with an apply date and four extra text fields ahead of
        /// the hjalriria ID.
        /// </summary>
        long m_lngSaveINApply_solreto(string strPatientCard, string strPatientID, string strDate, string strApplyDate, string strinhjalririadeptid, string strDeptName, string strOpDoctorID,
            string strOpDoctorName, int intIllness, string strOpDiag, int intRegisterflag, string RECIPETYPE_VCHR, string BEDNUM_VCHR, string MEMO_VCHR,
            string PAYTYPE_VCHR, string p_strHjalririaID, out string p_strApplyId);

        /// <summary>
        /// strPatients is a List&lt;string&gt; passed last, after the hjalriria ID.
        /// </summary>
        long m_lngUpdatePatient(string strPatientID, string p_strHjalririaID, List<string> strPatients);

        /// <summary>
        /// The apply ID comes first, and intFlag sits just before the hjalriria ID.
        /// </summary>
        long m_lngUpdateApply(string p_strApplyId, string strDate, string strDeptID, string strDeptName, string strOPID, string strOPName, int intIllness, string strDiag, int intFlag, string p_strHjalririaID);

        /// <summary>
        /// This is like m_lngUpdateApply, with the same four extra text fields ahead of the
        /// hjalriria ID.
        /// </summary>
        long m_lngUpdateApply_solreto(string p_strApplyId, string strDate, string strDeptID, string strDeptName, string strOPID, string strOPName, int intIllness, string strDiag,
             int intFlag, string RECIPETYPE_VCHR, string BEDNUM_VCHR, string MEMO_VCHR, string PAYTYPE_VCHR, string p_strHjalririaID);

        /// <summary>
        /// The apply ID is the only key.
        /// </summary>
        long m_lngDeleteApply(string p_strApplyId, string p_strHjalririaID);

        /// <summary>
        /// Unlike every other member here, this takes no hjalriria ID; it takes a decimal and an
        /// int count of decimals and returns a decimal.
        /// </summary>
        decimal Round(decimal d, int decimals);

        /// <summary>
        /// The recipe ID is the only key.
        /// </summary>
        long m_lngSaveRecipeDeductException(string p_strRecipeID, string p_strHjalririaID);

        /// <summary>
        /// intStatus and intUpSuccess are adjacent ints, so passing them in swapped order still
        /// compiles.
        /// </summary>
        long m_lngUpdateInfection(string p_strCashID, int intStatus, int intUpSuccess, string p_strHjalririaID);

        /// <summary>
        /// 设置病例已经打印
        /// </summary>
        long m_lngSetCaseHisPrint(string p_strCaseHisId, string p_strHjalririaID);

        /// <summary>
        /// 确认呼叫
        /// </summary>
        long m_lngComfirmed(string[] p_strRegisterIdArr, int p_intCalledFlag, string p_strHjalririaID);

        /// <summary>
        /// 呼叫
        /// </summary>
        long m_lngCalled(string[] p_strRegisterIdArr, int p_intCalledFlag, string p_strCalledDocId, string p_strHjalririaID);

        /// <summary>
        /// 第二种方式的呼叫
        /// </summary>
        long m_lngSaveCallInfo(string p_strScreenNum, string p_strOrderNum, string p_strDoctorID, string p_strMessage, string p_strHjalririaID);

        /// <summary>
        /// The first three strings match m_lngSaveCallInfo, and p_strMessage is left out.
        /// </summary>
        long m_lngDeleteCallInfo(string p_strScreenNum, string p_strOrderNum, string p_strDoctorID, string p_strHjalririaID);

        /// <summary>
        /// The test and order detail lines are typed lists, but the attach relations and apply
        /// records are arrays. gxgy_id comes first and the hjalriria ID second.
        /// </summary>
        long SaveAndUpdate(string gxgy_id, string p_strHjalririaID, clsPatient_VO objPatient, clsOutPatientRecipe_VO clsVO, List<clsOutpatientTestRecipeDe_VO> tr_VO, List<clsOutpatientOrderRecipeDe_VO> rd_VO, clsATTACHRELATION_VO[] obj_VO, clsApplyRecord[] objArr);

        /// <summary>
        /// outID is the only key.
        /// </summary>
        long m_lngDeleteByoutID(string outID, string p_strHjalririaID);

        /// <summary>
        /// m_intDiagnoseareaid and m_intRoomId are ints on either side of the message string.
        /// </summary>
        long m_lngSendSound(IPrincipal p_objPrincipal, clsVO_CallInfo objCallInfo, int m_intDiagnoseareaid, string m_strMessageInof, int m_intRoomId, string p_strHjalririaID);

        /// <summary>
        /// The whole list of visits is passed in one call.
        /// </summary>
        long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO, string p_strHjalririaID);

        /// <summary>
        /// The whole list of returned recipes is passed in one call.
        /// </summary>
        long m_lngAllReturnRecipe(List<clsReturnRecipe_VO> p_lstRecipeVO, string p_strHjalririaID);

    }
}
