/*
 * Declares the client-side contracts the inpatient GUI uses to call the patient services. Each
 * interface carries an attribute naming the Ipd.Patient.Svc.dll assembly and a class inside it,
 * and groups one area of calls: patient registration, prepayment, reports, special remarks, visit
 * and charge queries, lookups, and registration logs. Most members return a long status and pass
 * their data back through out parameters, such as value-object arrays, DataTables, strings or a
 * decimal. The interfaces share no state, and nothing here requires calls in a particular order.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 病人注册服务
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPatientSvc")]
    public interface Inf_clsPatientSvc
    {
        /// <summary>
        /// Every call in this contract takes the caller's principal first and the hjalriria ID last,
        /// so one server module can serve several hjalririas. Keep that order when adding members.
        /// </summary>
        long m_lngGetPatientInfoByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out clsPatient_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// The new record's ID comes back through an out parameter that sits before the input
        /// record, which is the reverse of the query members, where the input comes first.
        /// </summary>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal, out string p_strRecordID, clsPatient_VO p_objRecord, string p_strHjalririaID );
        /// <summary>
        /// Works like m_lngAddNewPatient but stores a clsclsPatientIdxVO, and the generated ID
        /// again comes back through the out parameter.
        /// </summary>
        long m_lngAddNewPatientIndexInfo(IPrincipal p_objPrincipal, out string p_strRecordID, clsclsPatientIdxVO p_objRecord, string p_strHjalririaID);
        /// <summary>
        /// Takes no input beyond the principal and hjalriria ID, and returns the full set of pay
        /// types as an array.
        /// </summary>
        long m_GetBIHPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] objPatientTypeVO, string p_strHjalririaID);
        /// <summary>
        /// This and m_lngGetPatientcardidByPatientID are converse lookups, mapping a card ID to a
        /// patient ID and a patient ID back to a card ID.
        /// </summary>
        long m_lngGetPatientIDByPatientcardid(IPrincipal p_objPrincipal, string p_strPatientcardid, out string p_strPatientID, string p_strHjalririaID);
        /// <summary>
        /// Matches come back as an array, so callers should not assume exactly one patient per ID
        /// card.
        /// </summary>
        long m_lngGetPatientInfoByIDCARD(IPrincipal p_objPrincipal, string p_strIDCARD_CHR, out clsPatient_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Mirrors the other add calls: the card record goes in and the new card ID comes out
        /// through CardId.
        /// </summary>
        long m_lngAddNewPatientCard(IPrincipal p_objPrincipal, out string CardId, clsPatientCardVO p_objRecord, string p_strHjalririaID);
        /// <summary>
        /// District data comes back as an untyped DataTable rather than a value object, so callers
        /// read its columns by name.
        /// </summary>
        long m_lngGetDistrict(IPrincipal p_objPrincipal, out DataTable p_dtDistrict, string p_strHjalririaID);
        /// <summary>
        /// Reverse of m_lngGetPatientIDByPatientcardid.
        /// </summary>
        long m_lngGetPatientcardidByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strPatientcardid, string p_strHjalririaID);
        /// <summary>
        /// Like the ID-card lookup, this returns an array of matches for one insurance ID.
        /// </summary>
        long m_lngGetPatientInfoByInsuranceID(IPrincipal p_objPrincipal, string p_strInsuranceID, out clsPatient_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Looks up by patient ID but still returns an array, which keeps the result type the same
        /// as the other patient lookups.
        /// </summary>
        long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID, out clsPatient_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Returns only the status; the int statue argument is passed through as given, and there
        /// is no out data.
        /// </summary>
        long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID, int statue, string p_strHjalririaID);

        /// <summary>
        /// Unlike the other members, this one takes no principal, returns nothing and has no out
        /// parameter; it receives a DataTable and fills the caller's array through ref, so it can
        /// replace the array reference the caller holds.
        /// </summary>
        void m_SetPatientVo(DataTable dtbResult, ref clsPatient_VO[] p_objResultArr, string p_strHjalririaID);
    }
    /// <summary>
    /// 住院预交金服务
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPrePay")]
    public interface Inf_clsPrePay
    {
        /// <summary>
        /// The only member here that returns bool; the answer is the check on CurrNo for the given
        /// Uptype, with no status code.
        /// </summary>
        bool m_blnCheckPrepayBillNo(IPrincipal p_objPrincipal, string CurrNo, int Uptype, string p_strHjalririaID);
        /// <summary>
        /// The int Type is sent together with the registration ID, and the matching prepayments
        /// come back as a DataTable.
        /// </summary>
        long m_lngGetPrepayByRegID(IPrincipal p_objPrincipal, string RegID, int Type, out DataTable dt, string p_strHjalririaID);
        long m_lngGetPrepayByPrePayID(IPrincipal p_objPrincipal, string PrePayID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// One call covers the refund, resume and strike operations its name lists. It takes the
        /// new bill number and the employee and confirming IDs, and returns the new prepayment
        /// record's ID through NewPrePayID.
        /// </summary>
        long m_lngRefundAndResumeAndStrikePrePay(IPrincipal p_objPrincipal, string PrePayID, string NewBillNO, string EmpID, string ConfirmID, int type, string CuyCate, out string NewPrePayID, string p_strHjalririaID);
        /// <summary>
        /// The employee number comes after the out table, not before it as in most other members.
        /// </summary>
        long m_lngGetempinfo(IPrincipal p_objPrincipal, out DataTable dt, string empno, string p_strHjalririaID);
        /// <summary>
        /// Records a reprint by keeping the old and new bill numbers side by side, together with
        /// the employee and the bill type.
        /// </summary>
        long m_lngSaveRepeatPrn(IPrincipal p_objPrincipal, string BillID, string OldBillNo, string NewBillNo, string Empid, string BillType, string p_strHjalririaID);
        /// <summary>
        /// The start and end of the range are passed as strings, not numbers, along with the
        /// employee ID and a type.
        /// </summary>
        long m_lngSaveInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strStart, string p_strEnd, string p_strtype, string p_strHjalririaID);
        /// <summary>
        /// 取得相应病人的坏账的预交记录
        /// </summary>
        long m_lngGetBadChargePrepayByRegID(IPrincipal p_objPrincipal, string RegID, out decimal PrepayTotalSum, string p_strHjalririaID);
        /// <summary>
        /// 更新预交金记录的打印次数
        /// </summary>
        long m_lngUpdatePrepayPrintNum(IPrincipal p_objPrincipal, string p_strPrepayId, string p_strHjalririaID);
    }
    /// <summary>
    /// 住院报表
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsReportSvc")]
    public interface Inf_clsReportSvc
    {
        /// <summary>
        /// Both date bounds are DateTime values, and the report rows come back in one DataTable.
        /// </summary>
        long m_lngPatientInHjalririaReport(IPrincipal p_objPrincipal, System.DateTime p_dtFromTime, System.DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes the same date range and returns a DataTable, like the admission report above.
        /// </summary>
        long m_lngBabyRegisterReport(IPrincipal p_objPrincipal, System.DateTime p_dtFromTime, System.DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Searches the old system's patients by name and sex, and returns the rows as a DataTable.
        /// </summary>
        long m_lngGetOLDSystemPatient(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Looks up an old-system patient by p_strBlh instead of by name and sex.
        /// </summary>
        long m_lngGetOLDSystemPatientByID(IPrincipal p_objPrincipal, string p_strBlh, out DataTable dt, string p_strHjalririaID);
    }
    /// <summary>
    /// 特殊住院登记信息
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsSpecreMarkSvc")]
    public interface Inf_clsSpecreMarkSvc
    {
        /// <summary>
        /// 获取病人特殊登记信息
        /// </summary>
        long m_lngGetSPECREMARKMessage(IPrincipal p_objPrincipal, out DataTable m_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 根据住院登记ID获取病人特殊登记信息
        /// </summary>
        long m_lngGetPatientSPECREMARK(IPrincipal p_objPrincipal, string m_strRegisterID, out clsSpecreMark_VO m_objSpecreMark_VO, string p_strHjalririaID);

        /// <summary>
        /// 保存病人特殊登记信息
        /// </summary>
        long m_lngSaveNewPatientSPECREMARK(IPrincipal p_objPrincipal, clsSpecreMark_VO m_objSpecreMark_VO, string p_strHjalririaID);

        /// <summary>
        /// 保存病人修改特殊登记信息
        /// </summary>
        long m_lngSaveUpdatePatientSPECREMARK(IPrincipal p_objPrincipal, clsSpecreMark_VO m_objSpecreMark_VO, string p_strHjalririaID);

        /// <summary>
        /// 保存病人删除特殊登记信息
        /// </summary>
        long m_lngSaveDelPatientSPECREMARK(IPrincipal p_objPrincipal, clsSpecreMark_VO m_objSpecreMark_VO, string p_strHjalririaID);
    }
    /// <summary>
    /// 病人就诊及费用信息
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsSpecialgySvc")]
    public interface Inf_clsSpecialgySvc
    {
        /// <summary>
        /// 根据就诊号获取病人的就诊信息
        /// </summary>
        /// <param name="p_objPrincipal">iCare特有的传参</param>
        /// <param name="p_QueryCondition">传入条件</param>
        long GetPatientInfoByCondition_gy(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        
        /// <summary>
        /// 获取病人费用情况的列表
        /// </summary>
        /// <param name="p_objPrincipal">iCare特有的传参</param>
        /// <param name="p_QueryCondition">传入条件</param>
        /// <param name="p_dtbResult">返回的查出来的值</param>
        /// <returns></returns>
        long m_lngGetPatientCharge(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        
        /// <summary>
        /// 获取病人费用情况的列表（客户要求两个之间切换）
        /// </summary>
        /// <param name="p_objPrincipal">iCare特有的传参</param>
        /// <param name="p_QueryCondition">传入条件</param>
        /// <param name="p_dtbResult">返回的查出来的值</param>
        /// <returns></returns>
        long m_lngGetPatientCharge_yspfei(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
    }
    /// <summary>
    /// 登记信息
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsRegisterFromMiddleTabSvc")]
    public interface Inf_clsRegisterFromMiddleTabSvc
    {
        /// <summary>
        /// 用IND_CARDID查询病人信息
        /// </summary>
        long m_lngGetPatientByInPateitID(IPrincipal p_objPrincipal, string p_strInPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID);
        /// <summary>
        /// 用病历号查询病人信息
        /// </summary>
        long m_lngGetPatientByPateitID(IPrincipal p_objPrincipal, string p_strPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID);
        /// <summary>
        /// 用姓名，性别查询病人信息
        /// </summary>
        long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// 用多个条件查询病人信息
        /// </summary>
        long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIdCard, out DataTable p_dtResult, string p_strHjalririaID);
    }
    /// <summary>
    /// 注册
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsRegisterLogSvc")]
    public interface Inf_clsRegisterLogSvc
    {
        /// <summary>
        /// 根据注册号返回注册记录
        /// </summary>
        long GetRegisterLogByRegId(IPrincipal p_objPrincipal, string p_strRegisterid, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 根据注册号返回注册记录明细
        /// </summary>
        long GetRegisterDetailLogByRegId(IPrincipal p_objPrincipal, string p_strRegisterid, out DataTable p_dtbRecord, string p_strHjalririaID);
    }
}
