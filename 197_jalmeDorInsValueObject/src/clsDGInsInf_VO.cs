/*
 * Declares plain data carriers for insurance settlement exchanges: patient and registration
 * records, outpatient and inpatient settlement requests, itemized fee lines, settlement returns,
 * status queries and their results, and person-information returns. Each type is a class of public
 * fields with initializers and no behavior. Strings start as string.Empty, numbers as 0 and
 * DateTime fields as DateTime.Now, while the two listXMDetail lists and objDzybBaseVO start null.
 * Types link by nesting only in three places: both settlement returns hold clsXMDetailVo lists and
 * clsRegisteVO holds a clsDZYDYBBaseInfo. Identifiers that recur by name across classes connect
 * only through code that copies them, and nothing here validates a value.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 居保接口基本业务实体
    /// </summary>
    [Serializable]
    public class InsuredPatientRecord
    {
        /// <summary>
        /// Every field here, RecordTime included, is a string, so the type sets no date format or
        /// range. Two records agree as text only when their strings match exactly; a time written
        /// with and without leading zeros counts as different.
        /// </summary>
        public string HjalririaCode = string.Empty;
        public string Handler = string.Empty;
        public string HandlerType = string.Empty;
        public string Name = string.Empty;
        public string IdCardNumber = string.Empty;
        public string Department = string.Empty;
        public string ReportType = string.Empty;
        public string RecordTime = string.Empty;
    }

    /// <summary>
    /// 门诊接口
    /// </summary>
    [Serializable]
    public class OutpatientSettlement
    {
        /// <summary>
        /// The empty constructor adds nothing. Field initializers run before its body, so a new
        /// instance still starts with every string equal to string.Empty. Declaring it keeps a
        /// public parameterless constructor, which XmlSerializer needs.
        /// </summary>
        public OutpatientSettlement()
        {
        }

        /// <summary>
        /// HjalririaCode, IdCardNumber, Handler and Name recur in many classes of this file under
        /// the same names. The classes share no base type or interface, so moving a value from one
        /// object to another is a manual assignment per field.
        /// </summary>
        public string HjalririaCode = string.Empty;
        public string VisitHjalririaCode = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string PrescriptionNumber = string.Empty;
        public string IdCardNumber = string.Empty;
        public string VisitDate = string.Empty;
        public string Diagnosis = string.Empty;
        public string DischargeWardCode = string.Empty;
        public string AdmittingDepartment = string.Empty;
        /// <summary>
        /// TotalMedicalFee is a string here but a decimal in OutpatientSettlementReturn, so
        /// building one from the other needs a conversion. decimal.ToString and decimal.Parse
        /// follow the current culture; for example, 12.5m becomes "12,5" under a comma-separator
        /// culture unless CultureInfo.InvariantCulture is passed.
        /// </summary>
        public string TotalMedicalFee = string.Empty;
        public string InvoiceNumber = string.Empty;
        public string PhoneNumber = string.Empty;
        public string Remark = string.Empty;
        public string Handler = string.Empty;
        public string InsuranceCategory = string.Empty;
        public string SocialSecurityNumber = string.Empty;
        public string Name = string.Empty;
        public string VisitType = string.Empty;
        public string SettlementType = string.Empty;
        /// <summary>
        /// Diagnosis and DiagnosisIcdCode are independent strings. Nothing keeps a name and its
        /// code in step, so changing one without the other leaves them disagreeing.
        /// </summary>
        public string DiagnosisIcdCode = string.Empty;
        public string ZZYS = string.Empty;
        public string DiseaseCode = string.Empty;
        public string InsuranceType = string.Empty;
    }

    /// <summary>
    /// 门诊接口数据变量
    /// </summary>
    [Serializable]
    public class clsDGMzVariable_VO
    {
        /// <summary>
        /// decTotal is the only number in the class and starts at 0, so a total that was never set
        /// looks the same as a real zero total.
        /// </summary>
        public decimal decTotal = 0;
        public string strRecipeID = string.Empty;
        /// <summary>
        /// 经办人
        /// </summary>
        public string strEmpNo = string.Empty;
        /// <summary>
        /// 新的票据号码
        /// </summary>
        public string strInvoiceNO = string.Empty;
        /// <summary>
        /// strOldInvoiceNO and strInvoiceNO are separate fields that both start empty. Nothing here
        /// copies one into the other, so code that moves from an old number to a new one has to
        /// assign both.
        /// </summary>
        public string strOldInvoiceNO = string.Empty;
        public string strPatientCardNo = string.Empty;
        public string strPatientName = string.Empty;
        public string strIDCardNo = string.Empty;
        /// <summary>
        /// 处方号less 收费序号
        /// </summary>
        public string strRegisterId = string.Empty;
        /// <summary>
        /// SettlementStartDate and SettlementEndDate are plain strings. The class does not check
        /// that the start precedes the end. Comparing them as text gives date order only when both
        /// use one fixed-width, year-first layout.
        /// </summary>
        public string SettlementType = string.Empty;
        public string SettlementStartDate = string.Empty;
        public string SettlementEndDate = string.Empty;
    }

    /// <summary>
    /// 门诊大额险识表
    /// </summary>
    [Serializable]
    public class OutpatientPrintInfo
    {
        /// <summary>
        /// This parameterless constructor has an empty body, so instances start with the values
        /// from the field initializers, which here are five empty strings.
        /// </summary>
        public OutpatientPrintInfo()
        {
        }
        /// <summary>
        /// A new instance has five empty strings rather than nulls, so a reader can call string
        /// methods on any field without a null check unless a caller assigns null.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string VisitType = string.Empty;
        public string VisitDate = string.Empty;
        public string HjalririaCode = string.Empty;
        public string VisitHjalririaCode = string.Empty;
    }


    /// <summary>
    /// 门诊接口费用明细
    /// </summary>
    [Serializable]
    public class OutpatientItemDetail
    {
        /// <summary>
        /// This parameterless constructor has an empty body. The initializers still run, so every
        /// string starts empty and every decimal starts at 0.
        /// </summary>
        public OutpatientItemDetail()
        {
        }
        /// <summary>
        /// AdmissionNumber, PrescriptionNumber and IdCardNumber match fields of the same names on
        /// OutpatientSettlement. The two types are unrelated, so an item does not point to its
        /// settlement object; only the strings, once copied, agree.
        /// </summary>
        public string AdmissionNumber = string.Empty;
        public string PrescriptionNumber = string.Empty;
        public string IdCardNumber = string.Empty;
        public string VisitType = string.Empty;
        public string ChargeDate = string.Empty;
        public string ItemSequence = string.Empty;
        public string ItemCode = string.Empty;
        public string ItemName = string.Empty;
        public string DoctorCode = string.Empty;
        public string Remark = string.Empty;
        public string VisitRecordNumber = string.Empty;
        /// <summary>
        /// UnitPrice, Quantity and Amount are independent decimals, and nothing computes Amount
        /// from the other two. For example, UnitPrice 2.50 and Quantity 4 give an Amount of 10.00
        /// only if the caller multiplies and assigns it. Decimal multiplication keeps the scale, so
        /// the result has two places.
        /// </summary>
        public decimal UnitPrice = 0;
        public decimal Quantity = 0;
        public decimal Amount = 0;
        public string DrugSpecification = string.Empty;
        public string DrugDosageForm = string.Empty;
        /// <summary>
        /// The type puts no range on SelfPayRatio. Whether a value such as 0.2 or 20 is meant is up
        /// to the code that fills and reads it, and both sides must agree.
        /// </summary>
        public decimal SelfPayRatio = 0;
        /// <summary>
        /// ItemSequence, ItemCode and ItemId are three separate string identifiers. Sorting rows by
        /// ItemSequence as text puts "10" before "9" unless the strings are padded to equal width.
        /// </summary>
        public string ItemId = string.Empty;
        
    }

    /// <summary>
    /// 门诊接口结算填空元素
    /// </summary>
    [Serializable]
    public class OutpatientRefund
    {
        /// <summary>
        /// This parameterless constructor has an empty body. Field initialization alone fixes the
        /// starting state, four empty strings.
        /// </summary>
        public OutpatientRefund()
        {
        }
        /// <summary>
        /// The class holds no amount, only four identifying strings. A partly filled instance still
        /// carries empty strings, not nulls, in whatever was left unset.
        /// </summary>
        public string HjalririaCode = string.Empty;
        public string VisitRecordNumber = string.Empty;
        public string TransactionNumber = string.Empty;
        public string Handler = string.Empty;
    }

    /// <summary>
    /// 门诊接口结算返回
    /// </summary>
    [Serializable]
    public class OutpatientSettlementReturn
    {
        /// <summary>
        /// This parameterless constructor has an empty body. Every decimal below starts at 0, every
        /// string at string.Empty, and listXMDetail starts at null because it has no initializer.
        /// </summary>
        public OutpatientSettlementReturn()
        {
        }
        /// <summary>
        /// The leading strings are identifiers and codes. VisitRecordNumber and TransactionNumber
        /// share names with fields of OutpatientRefund and InpatientSettlementReturn, so code that
        /// matches a return to a later request compares these strings.
        /// </summary>
        public string VisitRecordNumber = string.Empty;
        public string TransactionNumber = string.Empty;
        public string PrescriptionNumber = string.Empty;
        public string SettlementDate = string.Empty;
        public string Name = string.Empty;
        public string SettlementMethod = string.Empty;
        public string HjalririaCode = string.Empty;
        public string IdCardNumber = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string VoidReason = string.Empty;
        public string VisitType = string.Empty;
        public string AccountNumber = string.Empty;
        public string AdmissionCategory = string.Empty;
        public string DiseaseCode = string.Empty;
        public string WardCode = string.Empty;
        public string HjalririaFeeCode = string.Empty;
        /// <summary>
        /// Every amount from here down is a decimal starting at 0, so base-ten sums stay exact:
        /// 0.1m + 0.2m equals 0.3m, where double gives 0.30000000000000004. No field is derived
        /// from another, so totals and parts agree only as the filler sets them.
        /// </summary>
        public decimal TotalMedicalFee = 0;
        public decimal PoolPayment = 0;
        public decimal OutpatientEligibleAmount = 0;
        /// <summary>
        /// CurrentPoolPayment1 to CurrentPoolPayment4 are four separate decimals, not an array, so
        /// code that walks them must name each one. The same four names appear as strings in
        /// InsuranceQueryHjalririaInfo and clsChargeInfoZY_VO, so copying across needs formatting
        /// or parsing.
        /// </summary>
        public decimal CurrentPoolPayment1 = 0;
        public decimal CurrentPoolPayment2 = 0;
        public decimal CurrentPoolPayment3 = 0;
        public decimal CurrentPoolPayment4 = 0;
        public decimal OtherAccountPayment = 0;
        public decimal InsuranceInvoiceAmount = 0;

        /// <summary>
        /// 农保-基本医疗基金认可费用总额
        /// </summary>
        public decimal BasicMedicalDeductible = 0;
        /// <summary>
        /// CashPayment, InsuranceAccountPayment and PersonalAccountPayment are separate fields. No
        /// rule here makes them add up to TotalMedicalFee or to CurrentTotalFee.
        /// </summary>
        public decimal CashPayment = 0;
        public decimal InsuranceAccountPayment = 0;
        public decimal OverLimitPayment = 0;
        public decimal OutsidePolicyPayment = 0;
        public decimal DeductibleAmount = 0;
        public decimal ExpensiveDrugAmount = 0;

        /// <summary>
        /// The four Retired fields also exist, with the same names and types, in
        /// InpatientSettlementReturn, which adds RetiredTotalFee. The two returns share no base
        /// type, so code that handles both repeats each assignment.
        /// </summary>
        public decimal RetiredMedicalFee = 0;
        public decimal RetiredPoolPayment = 0;
        public decimal RetiredPersonalRatioPayment = 0;
        public decimal RetiredSelfPayFee = 0;
        public decimal SecondaryCarePayment = 0;
        public decimal BasicMedicalRatioPayment = 0;
        public decimal BasicPoolPayment = 0;
        public decimal BasicOfficialSubsidyPayment = 0;
        public decimal BasicOfficialPoolPayment = 0;
        public decimal CurrentTotalFee = 0;
        public decimal CurrentPersonalDeductible = 0;
        public decimal InsuranceCoPayment = 0;
        public decimal CurrentOfficialSubsidy = 0;
        public decimal CurrentOfficialPayment = 0;
        public decimal PersonalAccountPayment = 0;
        public decimal ExaminationFee = 0;
        public decimal TreatmentFee = 0;
        /// <summary>
        /// PersonalAccountBalance is a decimal here and in InpatientSettlementReturn, while account
        /// balances in clsDGPaitentInfo_VO and clsCBRInfo_VO are strings. Moving one across needs a
        /// parse that can fail on empty or malformed text.
        /// </summary>
        public decimal PersonalAccountBalance = 0;
        public decimal InsuranceSubsidy = 0;
        public decimal InsurancePersonalPayment = 0;
        public decimal OfficialSupplementPayment = 0;
        public decimal OutpatientMedicalAidAmount = 0;
        public decimal CatastrophicPaymentAmount = 0;
        public decimal OverLimitSubsidyAmount = 0;
        /// <summary>
        /// The Maternity fields here have same-named decimal counterparts in
        /// InpatientSettlementReturn, which also has MaternityCurrentMedicalFee. A mapping between
        /// the two returns must cover that extra field by hand.
        /// </summary>
        public decimal MaternityFundPayment = 0;
        public decimal MaternitySelfPayFee = 0;
        public decimal PersonalChronicBalance = 0;
        public decimal MaternityMedicalFee = 0;
        public decimal MaternityFundRatioPayment = 0;
        public decimal MaternityPersonalRatioPayment = 0;

        /// <summary>
        ///  转院医疗机构
        /// </summary>
        public decimal HjalririaMedicalPrice = 0;
        /// <summary>
        ///  转院超所医定额
        /// </summary>
        public decimal HjalririaAllowanceQuota = 0;
        /// <summary>
        /// MaternityCurrentFee is the last amount. The listXMDetail field below has no initializer,
        /// so it is null on a new instance and must be created before Add or foreach, or a
        /// NullReferenceException follows.
        /// </summary>
        public decimal MaternityCurrentFee = 0;

        /// <summary>
        /// 费用明细
        /// </summary>
        public List<clsXMDetailVo> listXMDetail;

    }

    /// <summary>
    /// 项目费用明细
    /// </summary>
    [Serializable]
    public partial class clsXMDetailVo
    {
        /// <summary>
        /// Each line pairs a name with a subtotal, and nothing here groups or sums them. A total
        /// over listXMDetail is the caller's sum: subtotals 12.30 and 7.70 give 20.00, which
        /// matches TotalMedicalFee only if the filler keeps them in step. The class is partial, so
        /// the compiler merges any other partial declarations of this name in the assembly into the
        /// same type.
        /// </summary>
        public decimal FeeSubtotal = 0;
        public string SettlementItemName = string.Empty;
    }

    /// <summary>
    /// The class holds three decimal amounts and one string. It declares no constructor, so the
    /// compiler's default one applies, and the fields start at 0 and string.Empty.
    /// </summary>
    [Serializable]
    public class clsDGYBThreeAmountVo
    {
        /// <summary>
        /// decTotal, decAcc and decSbMoney are tied by no rule here. Whether the parts add up to
        /// the total depends only on the code that sets them, and any unset one reads as 0.
        /// </summary>
        public decimal decTotal = 0;
        public decimal decAcc = 0;
        public decimal decSbMoney = 0;
        public string strLblSdywh = string.Empty;

    }

    /// <summary>
    /// 多接口特殊使用_大连民政接口
    /// </summary>
    [Serializable]
    public partial class clsDGExtra_VO
    {
        /// <summary>
        /// The constructor body is empty. Because the class is partial, any other partial
        /// declaration of clsDGExtra_VO in the assembly contributes members to this same type and
        /// shares this constructor.
        /// </summary>
        public clsDGExtra_VO()
        {
        }

        /// <summary>
        /// VisitRecordNumber, TransactionNumber, HjalririaCode and Handler match OutpatientRefund
        /// by name. The types are separate, so a value is shared only by copying it.
        /// </summary>
        public string VisitRecordNumber = string.Empty;
        public string TransactionNumber = string.Empty;
        public string HjalririaCode = string.Empty;
        public string Handler = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string VisitType = string.Empty;
        public string Note = string.Empty;
        public string PrintDisplayFlag = string.Empty;
        /// <summary>
        /// StarTime and EndTime each read DateTime.Now at construction, so they hold the local
        /// creation time, not a chosen period. Two separate clock reads can differ by a few ticks.
        /// A caller that needs a real range must assign both. Formatter deserialization skips these
        /// initializers and restores the stored values instead.
        /// </summary>
        public System.DateTime StarTime = System.DateTime.Now;
        public System.DateTime EndTime = System.DateTime.Now;

        /// <summary>
        /// 填充处方业务号，多接口结算需要使用
        /// </summary>
        public string AdmissionNumber = string.Empty;
        /// <summary>
        /// InvoiceNumber, like AdmissionNumber above it, is free text with no format check. An
        /// unset value is the empty string, not null.
        /// </summary>
        public string InvoiceNumber = string.Empty;
    }

    /// <summary>
    /// 多接口特殊接口大连民政识表
    /// </summary>
    [Serializable]
    public class InpatientPrintInfo
    {
        /// <summary>
        /// The fields named with Flag are strings, not bool. The class does not limit them to two
        /// values, and the starting empty string is a third state the reader has to handle.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string AdmissionType = string.Empty;
        public string VisitRecordNumber = string.Empty;
        /// <summary>
        /// SettlementDate is text, and nothing parses it. DateTime.Parse on an empty value throws
        /// FormatException, while DateTime.TryParse returns false.
        /// </summary>
        public string SettlementDate = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string AdmissionDiagnosisPrintFlag = string.Empty;
        public string SettlementDiagnosisPrintFlag = string.Empty;
        public string VisitType = string.Empty;
        public string TransactionNumber = string.Empty;
        public string ReadCardFlag = string.Empty;
        public string BatchNumber = string.Empty;

    }

    /// <summary>
    /// 住院接口
    /// </summary>
    [Serializable]
    public class InpatientRegistration2
    {
        /// <summary>
        /// Departments and diagnoses come in several independent strings: AdmissionDepartment with
        /// HjalririaAdmissionDepartment, and AdmissionDiagnosis with AdmissionDiagnosis1 and
        /// AdmissionDiagnosisIcdCode. Each has to be set on its own.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string HjalririaCode = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string AdmissionDepartment = string.Empty;
        public string HjalririaAdmissionDepartment = string.Empty;
        public string BedNumber = string.Empty;
        public string AdmissionDate = string.Empty;
        public string InsuranceCategory = string.Empty;
        public string VisitType = string.Empty;
        public string AdmissionDiagnosis = string.Empty;
        /// <summary>
        /// StatusFlag, AdmissionStatus, CardReadFlag and InsuranceFlag are independent strings. The
        /// class enforces no allowed values and no link between them.
        /// </summary>
        public string StatusFlag = string.Empty;
        public string SettlementMode = string.Empty;
        public string AdmissionSerialNumber = string.Empty;
        public string CardReadFlag = string.Empty;
        public string SocialSecurityNumber = string.Empty;
        public string Remark = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string AdmissionStatus = string.Empty;
        public string CYKS = string.Empty;
        public string HjalririaDischargeDepartment = string.Empty;
        /// <summary>
        /// DischargeDate lives on this registration type as well as on
        /// InpatientDischargeRegistration and InpatientSettlement. Each copy is separate, so
        /// updating one leaves the others unchanged.
        /// </summary>
        public string DischargeDate = string.Empty;
        public string InsuranceFlag = string.Empty;
        public string AdmissionDiagnosisPrintFlag = string.Empty;
        public string SystemInstitutionCode = string.Empty;
        public string Name = string.Empty;
        public string AdmissionDiagnosis1 = string.Empty;
        public string AdmissionDiagnosisIcdCode = string.Empty;
    }

    /// <summary>
    /// 住院接口费用明细
    /// </summary>
    [Serializable]
    public class InpatientItemDetail
    {
        /// <summary>
        /// Several field names match OutpatientItemDetail, such as UnitPrice, Quantity, Amount,
        /// SelfPayRatio and DoctorCode. Others differ, such as HjalririaItemCode against ItemCode
        /// and AdditionalRemark against Remark, so a shared mapping cannot rely on names alone.
        /// </summary>
        public string VisitRecordNumber = string.Empty;
        public string PersonalSocialNumber = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string ItemSequence = string.Empty;
        public string PrescriptionItemUniqueId = string.Empty;
        public string HjalririaItemCode = string.Empty;
        public string ItemName = string.Empty;
        public string HjalririaCategoryCode = string.Empty;
        /// <summary>
        /// As with the outpatient detail, Amount is not derived from UnitPrice and Quantity, and
        /// SelfPayAmount is not derived from Amount and SelfPayRatio. Each is only as consistent as
        /// the code that fills it.
        /// </summary>
        public decimal UnitPrice = 0;
        public decimal Quantity = 0;
        public decimal Amount = 0;
        public string DrugSpecification = string.Empty;
        public string DrugDosageForm = string.Empty;
        /// <summary>
        /// ReturnLimitFlag, LimitedUseFlag and PrintFlag are strings with no fixed set of values
        /// here. A reader that tests for one value must decide how to treat the empty default.
        /// </summary>
        public string ReturnLimitFlag = string.Empty;
        public string VisitTime = string.Empty;
        public string DoctorCode = string.Empty;
        public string AdditionalRemark = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string ChargeDate = string.Empty;
        public string CategoryCode = string.Empty;
        public string InsuranceItemCode = string.Empty;
        public decimal SelfPayRatio = 0;
        public decimal SelfPayAmount = 0;
        public string LimitedUseFlag = string.Empty;
        public decimal OfficialSubsidyRatio = 0;
        public string PrintFlag = string.Empty;
        /// <summary>
        /// ParentItemSequence and ParentFlag use "" rather than string.Empty. The two are equal
        /// strings, so these fields start exactly like every other string field in the class.
        /// </summary>
        public string ParentItemSequence = "";
        public string ParentFlag = "";
    }

    /// <summary>
    /// 住院接口
    /// </summary>
    [Serializable]
    public class InpatientSettlement
    {
        /// <summary>
        /// SettlementTimes is an int, and FundPaymentRatio and TotalHjalririaFee are decimals.
        /// Every other field, the dates included, is a string, so nothing is parsed when the object
        /// is built.
        /// </summary>
        public string Name = string.Empty;
        public string VisitRecordNumber = string.Empty;
        public string IdCardNumber = string.Empty;
        public string VisitType = string.Empty;
        public string SettlementType = string.Empty;
        public string CYKS = string.Empty;
        public string HjalririaDischargeDepartment = string.Empty;
        public string BedNumber = string.Empty;
        public string DischargeDiagnosis = string.Empty;
        public string SettlementStartDate = string.Empty;
        public string SettlementEndDate = string.Empty;
        public string DischargeDate = string.Empty;
        /// <summary>
        /// SettlementTimes starts at 0. A reader cannot tell a count that was never set from one
        /// set to zero, and int also accepts negative values.
        /// </summary>
        public int SettlementTimes = 0;
        public decimal FundPaymentRatio = 0;
        public string InvoiceNumber = string.Empty;
        public decimal TotalHjalririaFee = 0;
        public string DiagnosisCertificateNumber = string.Empty;
        public string PhoneNumber = string.Empty;
        public string Remark = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string DischargeReason = string.Empty;
        public string Handler = string.Empty;
        public string SettlementDiagnosisPrintFlag = string.Empty;
        /// <summary>
        /// TransactionNumber and SystemInstitutionCode are strings compared exactly. Leading zeros
        /// and surrounding spaces count, so " 01" and "01" differ.
        /// </summary>
        public string TransactionNumber = string.Empty;
        public string SystemInstitutionCode = string.Empty;
        public string CardReadFlag = string.Empty;
        public string PersonalAccountUsedFlag = string.Empty;
    }

    /// <summary>
    /// 住院接口结算反回
    /// </summary>
    [Serializable]
    public class InpatientSettlementReturn
    {
        /// <summary>
        /// TransactionNumber and SettlementDate are the only strings before the amounts. Every
        /// amount that follows is a decimal starting at 0, so an unset amount and a real zero look
        /// alike.
        /// </summary>
        public string TransactionNumber = string.Empty;
        public string SettlementDate = string.Empty;
        public decimal TotalMedicalFee = 0;
        public decimal BasicMedicalDeductible = 0;
        public decimal PersonalPayment = 0;
        public decimal DeductibleAmount = 0;
        public decimal SecondaryCarePayment = 0;
        public decimal BasicMedicalRatioPayment = 0;
        public decimal BasicMedicalAccountPayment = 0;
        public decimal BasicPoolPayment = 0;
        public decimal BasicPoolRatioFee = 0;
        public decimal BasicMedicalRatioAccountFee = 0;
        public decimal BasicOfficialSubsidyTotal = 0;
        /// <summary>
        /// OfficialSubsidy1 and OfficialSubsidy2 are separate decimals. BasicOfficialSubsidyTotal
        /// is not computed from them here, so it matches their sum only if the filler makes it so.
        /// </summary>
        public decimal OfficialSubsidy1 = 0;
        public decimal OfficialSubsidy2 = 0;
        public decimal CurrentTotalFee = 0;
        public decimal CurrentPersonalDeductible = 0;
        public decimal CurrentSecondaryPayment = 0;
        public decimal CurrentRatioPayment = 0;
        public decimal CurrentOverLimitPayment = 0;
        public decimal InsuranceCoPayment = 0;
        public decimal CurrentRatioFee = 0;
        public decimal CurrentOverLimitFee = 0;
        public decimal CurrentOfficialSubsidy = 0;
        /// <summary>
        /// ExpensiveDrugAmount, InsuranceSubsidy, InsurancePersonalPayment and
        /// OfficialSupplementPayment share names and types with fields of
        /// OutpatientSettlementReturn. Those can be copied one to one.
        /// </summary>
        public decimal ExpensiveDrugAmount = 0;
        public decimal CurrentPersonalFeePayment = 0;
        public decimal CurrentInsuranceFeePayment = 0;
        public decimal CurrentPoolPayment = 0;
        public decimal OutsidePolicyPayment = 0;
        public decimal HjalririaFeeAmount = 0;
        public decimal InsuranceSubsidy = 0;
        public decimal InsurancePersonalPayment = 0;
        public decimal OfficialSupplementPayment = 0;
        public decimal OverLimitPayment = 0;
        public decimal OutpatientMedicalAidAmount = 0;
        public decimal DBYL = 0;
        public decimal CurrentPaymentAmount = 0;
        public decimal OverLimitSubsidyAmount = 0;
        public decimal BasicOfficialSupplementPayment = 0;
        public decimal CurrentOfficialPayment = 0;
        public decimal PersonalAccountPayment = 0;
        public decimal ExaminationFee = 0;
        public decimal TreatmentFee = 0;
        public decimal PersonalAccountBalance = 0;
        /// <summary>
        /// HjalririaFeeCode is a decimal here but a string in OutpatientSettlementReturn, so code
        /// shared by both returns must convert it. As a decimal a code loses leading zeros, e.g.
        /// "007" becomes 7, and it cannot be rebuilt from the number alone.
        /// </summary>
        public decimal HjalririaFeeCode = 0;
        /// <summary>
        /// The Company fields and TransferredPaymentAmount have no counterpart in
        /// OutpatientSettlementReturn. Code that fills both return types from one source has values
        /// here with nowhere to go on the outpatient side.
        /// </summary>
        public decimal CatastrophicCurrentPayment = 0;
        public decimal CompanyCurrentMedicalFee = 0;
        public decimal TransferredPaymentAmount = 0;
        public decimal CompanyFundPayment = 0;
        public decimal CompanyPersonalPayment = 0;
        public decimal CompanySelfPayFee = 0;
        public decimal CompanyCurrentFee = 0;
        public decimal MaternityCurrentMedicalFee = 0;
        public decimal MaternityFundPayment = 0;
        public decimal MaternityFundRatioPayment = 0;
        public decimal MaternitySelfPayFee = 0;
        public decimal MaternityPersonalRatioPayment = 0;

        /// <summary>
        ///  转院医疗机构
        /// </summary>
        public decimal HjalririaMedicalPrice = 0;
        /// <summary>
        ///  转院超所医定额
        /// </summary>
        public decimal HjalririaAllowanceQuota = 0;
        /// <summary>
        /// MaternityMedicalFee and MaternityCurrentFee sit apart from the other Maternity fields
        /// but are ordinary decimals like them. Field order has no effect on how the class is
        /// serialized by name.
        /// </summary>
        public decimal MaternityMedicalFee = 0;
        public decimal MaternityCurrentFee = 0;
        /// <summary>
        ///  项目费用明细
        /// </summary>
        public List<clsXMDetailVo> listXMDetail;
        /// <summary>
        /// The listXMDetail field above is null until assigned. Code that sums its lines should
        /// treat null as no lines, since foreach over null throws. RetiredTotalFee exists only in
        /// this return type.
        /// </summary>
        public decimal RetiredTotalFee = 0;
        public decimal RetiredMedicalFee = 0;
        public decimal RetiredPoolPayment = 0;
        public decimal RetiredPersonalRatioPayment = 0;
        public decimal RetiredSelfPayFee = 0;

        /// <summary>
        ///  个人报销比例
        /// </summary>
        public decimal PersonalRatioPayment = 0;
    }

    /// <summary>
    /// 出院登记数据实体
    /// </summary>
    [Serializable]
    public class InpatientDischargeRegistration
    {
        /// <summary>
        /// HjalririaDays is the only non-string field and starts at 0. Every other value, dates and
        /// flags included, is free text.
        /// </summary>
        public int HjalririaDays = 0;
        public string VisitRecordNumber = string.Empty;
        public string IdCardNumber = string.Empty;
        public string VisitType = string.Empty;
        public string SettlementType = string.Empty;
        public string CYKS = string.Empty;
        public string HjalririaDischargeDepartment = string.Empty;
        public string BedNumber = string.Empty;
        public string DischargeDiagnosis = string.Empty;
        public string DischargeDate = string.Empty;
        public string PhoneNumber = string.Empty;
        public string Remark = string.Empty;
        public string InsuredRegionCode = string.Empty;
        public string DischargeReason = string.Empty;
        /// <summary>
        /// DischargeDiagnosis, DischargeDiagnosis1 and DischargeDiagnosisIcd10 are three unrelated
        /// strings. Nothing checks that the code matches either name.
        /// </summary>
        public string DischargeDiagnosis1 = string.Empty;
        public string DischargeDiagnosisIcd10 = string.Empty;
        public string ZZYS = string.Empty;
        public string HjalririaStatus = string.Empty;
        /// <summary>
        /// LumpSumFlag, InsuranceType and SettlementFlagType are strings with no fixed set of
        /// values here. LumpSumFlag also appears in clsChargeInfoZY_VO, and the two are copied only
        /// by hand.
        /// </summary>
        public string LumpSumFlag = string.Empty;
        public string InsuranceType = string.Empty;
        public string SettlementFlagType = string.Empty;
        public string SocialSecurityNumber = string.Empty;
        public string Name = string.Empty;
    }

    /// <summary>
    /// 结算详细信息 大额险
    /// </summary>
    [Serializable]
    public class InpatientSettlementInfo
    {
        /// <summary>
        /// The amounts are decimals here, while InsuranceQueryHjalririaInfo holds like-named values
        /// such as MedicalAidAmount, VisitAmount and OutpatientEligibleAmount as strings. Moving
        /// data between the two needs parsing or formatting in the matching culture.
        /// </summary>
        public string HjalririaName = string.Empty;
        public decimal InsuranceSettlementAmount = 0;
        public decimal MedicalPaymentTotal = 0;
        public decimal SelfPayItemAmount = 0;
        public decimal OverLimitItemAmount = 0;
        public decimal DeductibleAmount = 0;
        public decimal FloatingPersonalFee = 0;
        public decimal OverLimitQuotaFee = 0;
        /// <summary>
        /// '医疗补助
        /// </summary>
        public decimal MedicalAidAmount = 0;
        public decimal VisitAmount = 0;
        /// <summary>
        /// ProportionRatio has no range set by the type. Whether a value is a fraction or a
        /// percentage is left to the code on both sides.
        /// </summary>
        public decimal ProportionRatio = 0;
        public decimal BasicAmount = 0;
        public decimal BasicDeductibleFee = 0;
        public decimal OutpatientEligibleAmount = 0;
        public decimal CatastrophicMedicalAid = 0;
        public decimal CumulativeAidAmount = 0;
        public decimal PersonalAidPayment = 0;
        public decimal CatastrophicPersonalPayment = 0;
        public decimal CatastrophicOutOfPocketAmount = 0;
        public decimal CatastrophicOverLimitFee = 0;
        public decimal CatastrophicDeductibleAmount = 0;

        /// <summary>
        /// 结算电子返回文件号
        /// </summary>
        public string TransactionNumber = string.Empty;
        /// <summary>
        /// 结算交易流水号
        /// </summary>
        public string VisitRecordNumber = string.Empty;
        /// <summary>
        /// 结算类别
        /// </summary>
        public string VisitType = string.Empty;
        /// <summary>
        /// PrintDate is a string, so nothing formats it. A caller that prints it shows exactly the
        /// stored text, including an empty string when unset.
        /// </summary>
        public string PrintDate=string.Empty;
        /// <summary>
        /// IdNumber here differs from the IdCardNumber used by most classes in this file.
        /// Name-based mapping tools will not pair the two without an explicit rule.
        /// </summary>
        public string IdNumber = string.Empty;
        public string Name = string.Empty;
    }

    /// <summary>
    /// 结算三百费用明细。
    /// </summary>
    public class InpatientPersonalPayItem
    {
        /// <summary>
        /// Unlike most classes in this file, this one has no [Serializable] attribute.
        /// Formatter-based serialization throws SerializationException for it and for any object
        /// graph that holds it.
        /// </summary>
        public decimal UnitPrice = 0;
        public decimal ItemSubtotal = 0;
        public decimal Quantity = 0;
        public string PrescriptionItemUniqueId = string.Empty;
        public string ItemSequence = string.Empty;
        public string HjalririaItemCode = string.Empty;
        public string HjalririaItemName = string.Empty;
        /// <summary>
        /// SelfPayRatio and OverLimitSelfPayRatio are decimals with no range. ReimbursableAmount
        /// and SelfPayAmount are not derived from them or from ItemSubtotal here.
        /// </summary>
        public decimal SelfPayRatio = 0;
        public decimal ReimbursableAmount = 0;
        public decimal SelfPayAmount = 0;
        public decimal OverLimitSelfPayRatio = 0;
        /// <summary>
        /// UsageFlag is free text starting empty. The class does not limit it to fixed values.
        /// </summary>
        public string UsageFlag = string.Empty;
    }

    /// <summary>
    /// 状态查询信息实体
    /// </summary>
    [Serializable]
    public class InsuranceQuery
    {
        /// <summary>
        /// StartDate and EndDate are plain strings. The class does not check that either is filled
        /// or that StartDate comes first, so an empty or reversed range passes through unchanged.
        /// </summary>
        public string HjalririaCode = string.Empty;
        public string InsuredFlagCode = string.Empty;/**身份证号**/
        public string BusinessType = string.Empty; /*结算类别*/
        public string StartDate = string.Empty; /*开始日期*/
        public string EndDate = string.Empty; /*终止日期*/

    }
    /// <summary>
    /// 费用合计内容
    /// </summary>
    [Serializable]
    public class InsuranceQueryResult
    {
        /// <summary>
        /// Every sum here, PersonCount included, is a string, so totals must be parsed before they
        /// are added. Adding two as text concatenates them: "12.50" + "3" gives "12.503".
        /// </summary>
        public string TotalHjalririaFeeSum = string.Empty;
        public string PersonCount = string.Empty;
        public string InsurancePaymentSum = string.Empty;
        public string MedicalAidSum = string.Empty;
        public string VisitAmountSum = string.Empty;
        public string CatastrophicAidSum = string.Empty;
        public string PersonalFeeSum = string.Empty;
        public string OutpatientEligibleSum = string.Empty;
    }
    /// <summary>
    /// 医药大额状态查询字段
    /// </summary>
    [Serializable]
    public class InsuranceQueryHjalririaInfo
    {
        /// <summary>
        /// All amounts here are strings. decimal.Parse throws FormatException on the empty default,
        /// while decimal.TryParse returns false and sets the result to 0. Parsing with the culture
        /// used to format them avoids mixing "." and "," separators.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string Name = string.Empty;
        public string SettlementDate = string.Empty;
        public string VisitRecordNumber = string.Empty;
        public string SettlementBusinessNumber = string.Empty;
        public string BusinessType = string.Empty;
        public string VisitType = string.Empty;
        public string HjalririaFeeTotal = string.Empty;
        public string InsurancePaymentAmount = string.Empty;
        public string MedicalAidAmount= string.Empty;
        public string VisitAmount = string.Empty;
        public string CatastrophicAidAmount = string.Empty;
        public string PersonalFeeAmount = string.Empty;
        public string SelfPayReason = string.Empty;
        public string InvoiceNumber = string.Empty;
        /// <summary>
        /// SettlementInterfaceType and BusinessType are free-text strings. No member here turns
        /// them into an enum or checks their values.
        /// </summary>
        public string SettlementInterfaceType = string.Empty;
        public string OutpatientEligibleAmount = string.Empty; 
        public string CurrentPoolPayment1 = string.Empty; 
        public string CurrentPoolPayment2 = string.Empty; 
        public string CurrentPoolPayment3 = string.Empty; 
        public string CurrentPoolPayment4 = string.Empty; 
        public string OtherAccountPayment = string.Empty; 
        public string InsuranceInvoiceAmount = string.Empty;
    }

    /// <summary>
    /// 药大额患者基本信息及费用统计信息附表
    /// </summary>
    [Serializable]
    public class clsDGPaitentInfo_VO
    {
        /// <summary>
        /// This parameterless constructor has an empty body. Every field below is a string starting
        /// as string.Empty.
        /// </summary>
        public clsDGPaitentInfo_VO()
        {
        }
        public string Name = string.Empty;
        public string Gender = string.Empty;
        public string BirthYearMonth = string.Empty;
        public string SystemInstitutionCode = string.Empty;
        public string SettlementMethod = string.Empty;
        public string AdmissionCategory = string.Empty;
        public string MedicalCardType = string.Empty;
        public string OfficialCategory = string.Empty;
        public string EmployerName = string.Empty;
        public string PhoneNumber = string.Empty;
        public string BasicMedicalInsuranceMode = string.Empty;
        public string BasicMedicalInsuranceTime = string.Empty;
        public string BasicMedicalInsuranceStatus = string.Empty;
        /// <summary>
        /// BasicMedicalAccountBalance and CurrentMedicalAccountBalance are strings, so comparing
        /// balances as text misorders them. "9" sorts after "10", so parse them first.
        /// </summary>
        public string BasicMedicalAccountBalance = string.Empty;
        public string CurrentMedicalInsuranceStatus = string.Empty;
        public string CurrentMedicalAccountBalance = string.Empty;
        public string CompanyInsuranceStatus = string.Empty;
        public string OfficialSubsidyCategory = string.Empty;
        public string VoidReason = string.Empty;
        /// <summary>
        /// CompanyInsuranceFlag, InsuranceFlag and OutpatientMedicalAidObject are strings with no
        /// fixed value set in this class. The empty default is a distinct state.
        /// </summary>
        public string CompanyInsuranceFlag = string.Empty;
        public string PopulationCategory = string.Empty;
        public string OfficialSubsidy = string.Empty;
        public string OutpatientMedicalAidObject = string.Empty;
        public string InsuranceFlag = string.Empty;
    }

    /// <summary>
    /// 转科信息
    /// </summary>
    [Serializable]
    public class ContinuedTreatmentInfo
    {
        /// <summary>
        /// The previous and continued treatment periods are each a start and an end string. Nothing
        /// orders them or checks that the continued period follows the previous one.
        /// </summary>
        public string Name = string.Empty;
        public string ReviewBusinessNumber = string.Empty;
        public string MainDiagnosisName = string.Empty;
        public string PreviousVisitHjalririaName = string.Empty;
        public string PreviousVisitStartTime = string.Empty;
        public string PreviousVisitEndTime = string.Empty;
        public string ContinuedTreatmentHjalririaName = string.Empty;
        public string ContinuedTreatmentStartTime = string.Empty;
        public string ContinuedTreatmentEndTime = string.Empty;

    }

    /// <summary>
    /// 医大额患者医院信息
    /// </summary>
    [Serializable]
    public class OutOfAreaPersonInfo
    {
        /// <summary>
        /// The three levels are separate code and name pairs. Nothing ties a code to its name, so
        /// changing one level's code without its name leaves the pair inconsistent.
        /// </summary>
        public string Name = string.Empty;
        public string ReviewBusinessNumber = string.Empty;
        public string FirstLevelHjalririaCode = string.Empty;
        public string FirstLevelHjalririaName = string.Empty;
        public string SecondLevelHjalririaCode = string.Empty;
        public string SecondLevelHjalririaName = string.Empty;
        public string ThirdLevelHjalririaCode = string.Empty;
        public string ThirdLevelHjalririaName = string.Empty;
        public string ApplicationDate = string.Empty;
        public string EndDate = string.Empty;
    }

    /// <summary>
    /// 住院信息实体
    /// </summary>
    [Serializable]
    public class HjalririaizationInfo
    {
        /// <summary>
        /// Only the transfer-in side carries a code. The transfer-out side has a name, a department
        /// and a date, but no code field.
        /// </summary>
        public string TransferInHjalririaCode = string.Empty;
        public string Name = string.Empty;
        public string ReviewBusinessNumber = string.Empty;
        public string TransferInHjalririaName = string.Empty;
        public string TransferOutHjalririaName = string.Empty;
        public string TransferOutDepartment = string.Empty;
        public string TransferOutDate = string.Empty;
        public string AdmissionType = string.Empty;
        public string MainDiagnosis = string.Empty;
        public string VisitDate = string.Empty;
        public string TransferReason = string.Empty;
    }
    /// <summary>
    /// 住院大额信息
    /// </summary>
    [Serializable]
    public class MedicalRecordInfo
    {
        /// <summary>
        /// AdmissionDate and DischargeDate are strings. The class does not check that discharge
        /// follows admission or that either is a valid date.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string VisitRecordNumber = string.Empty;
        public string Name = string.Empty;
        public string VisitHjalririaName = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string DischargeDiagnosis = string.Empty;
        public string AdmissionType = string.Empty;
        public string VisitType = string.Empty;
        public string AdmissionDate = string.Empty;
        public string DischargeDate = string.Empty;
        public string AdmissionDepartment = string.Empty;
        public string HjalririaAdmissionDepartment = string.Empty;
        public string CYKS = string.Empty;
        public string HjalririaDischargeDepartment = string.Empty;
        public string AdmissionDiagnosis = string.Empty;
        public string DischargeReason = string.Empty;
    }

    /// <summary>
    /// (住院)费用信息
    /// </summary>
    [Serializable]
    public class clsChargeInfoZY_VO
    {
        /// <summary>
        /// The class mixes identifiers, departments, dates, flags and amounts, all as strings. Its
        /// values serialize as typed text, and no arithmetic can happen on them without parsing.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string Name = string.Empty;
        public string VisitHjalriria = string.Empty;
        public string AdmissionNumber = string.Empty;
        public string RYKS = string.Empty;
        public string HjalririaAdmissionDepartment = string.Empty;
        public string CYKS = string.Empty;
        public string HjalririaDischargeDepartment = string.Empty;
        public string BedNumber = string.Empty;
        public string AdmissionDate = string.Empty;
        public string DischargeDate = string.Empty;
        public string AdmissionType = string.Empty;
        public string VisitType = string.Empty;
        public string AdmissionDiagnosis = string.Empty;
        public string DischargeDiagnosis = string.Empty;
        public string StatusFlag = string.Empty;
        /// <summary>
        /// ConsentStatus and ConsentNumber are independent strings. A number can be present with an
        /// empty status or the reverse.
        /// </summary>
        public string ConsentStatus = string.Empty;
        public string ConsentNumber = string.Empty;
        public string PhoneNumber = string.Empty;
        public string Remark = string.Empty;
        public string Handler = string.Empty;
        public string VisitRecordNumber = string.Empty;
        /// <summary>
        /// HjalririaDays and every amount here are strings, while InpatientDischargeRegistration
        /// holds HjalririaDays as an int. Moving values between the two needs parsing, and an empty
        /// string does not parse as 0.
        /// </summary>
        public string HjalririaDays = string.Empty;
        /// <summary>
        /// HjalririaFeeTotal, InsurancePaymentAmount, OfficialSubsidyAmount, VisitAmount and
        /// PersonalPaymentAmount are text. An empty or malformed value fails decimal.Parse.
        /// </summary>
        public string HjalririaFeeTotal = string.Empty;
        public string InsurancePaymentAmount = string.Empty;
        public string OfficialSubsidyAmount = string.Empty;
        public string VisitAmount = string.Empty;
        public string PersonalPaymentAmount = string.Empty;
        public string DischargeFlag = string.Empty;
        public string SettlementStartDate = string.Empty;
        public string SettlementEndDate = string.Empty;
        public string SettlementTime = string.Empty;
        public string TransactionNumber = string.Empty;
        public string HjalririaSocialResult = string.Empty;
        public string DischargeReason = string.Empty;
        public string OutpatientEligibleAmount = string.Empty;
        public string CatastrophicAidAmount = string.Empty;
        public string LumpSumFlag = string.Empty;
        public string DoctorCode = string.Empty;
        public string InvoiceNumber = string.Empty;
        public string DiagnosisCertificateNumber = string.Empty;
        public string SettlementFlag = string.Empty;
        public string InsuredRegionCode = string.Empty;
        /// <summary>
        /// These four strings share names with decimal fields of OutpatientSettlementReturn.
        /// Copying a return into this record means formatting each decimal, whose text depends on
        /// the culture used.
        /// </summary>
        public string CurrentPoolPayment1 = string.Empty;
        public string CurrentPoolPayment2 = string.Empty;
        public string CurrentPoolPayment3 = string.Empty;
        public string CurrentPoolPayment4 = string.Empty;
        public string OtherAccountPayment = string.Empty;
        public string AdmissionDiagnosisPrintFlag = string.Empty;
        public string SettlementDiagnosisPrintFlag = string.Empty;
    }

    /// <summary>    
    /// 一卡通基本信息回传实体
    /// </summary>
    [Serializable]
    public class clsPersonalInfo_VO
    {
        /// <summary>
        /// The field list matches clsDXSJZInfo_VO except that this class adds CardNumber and names
        /// the discharge code DischargeDiagnosisIcdCode rather than DischargeDiagnosisIcd. The two
        /// classes do not convert into each other.
        /// </summary>
        public string HjalririaCode=string.Empty;
        public string IdCardNumber=string.Empty;
        public string CardNumber=string.Empty;
        public string VisitRecordNumber=string.Empty;
        public string AdmissionNumber=string.Empty;
        public string VisitType=string.Empty;
        public string AdmissionDate=string.Empty;
        public string AdmissionDiagnosis=string.Empty;
        public string AdmissionDiagnosis1=string.Empty;
        public string AdmissionDiagnosisIcdCode=string.Empty;
        public string DischargeDate=string.Empty;
        public string DischargeDiagnosis=string.Empty;
        public string DischargeDiagnosis1=string.Empty;
        public string DischargeDiagnosisIcdCode=string.Empty;
        /// <summary>
        /// DischargeFlag, WardCode and DischargeWardCode are strings with no value set enforced.
        /// Nothing checks whether the discharge ward is filled when the flag is.
        /// </summary>
        public string DischargeFlag=string.Empty;
        public string WardCode=string.Empty;
        public string DischargeWardCode=string.Empty;
    }

    /// <summary>
    /// 参保人信息
    /// </summary>
    [Serializable]
    public class clsCBRInfo_VO
    {
        /// <summary>
        /// The class resembles clsDXSPatientInfo_VO but differs in detail. This one adds
        /// CardNumber, AdmissionCategory, EmployeeCategory, OfficialCategory,
        /// CurrentInsuranceStatus, CompanyInsuranceStatus, PersonalAccountBalance and the Basic
        /// insurance pair, while the other has PersonCategory.
        /// </summary>
        public string IdCardNumber=string.Empty;
        public string CardNumber=string.Empty;
        public string HjalririaInsuredDate=string.Empty;
        public string SystemInstitutionCode=string.Empty;
        public string EmployerName=string.Empty;
        public string BirthDate=string.Empty;
        public string Name=string.Empty;
        public string Gender=string.Empty;
        public string AdmissionCategory=string.Empty;
        public string EmployeeCategory=string.Empty;
        public string OfficialCategory=string.Empty;
        public string BasicMedicalInsuranceMode=string.Empty;
        public string MedicalInsuranceStatus=string.Empty;
        public string CurrentInsuranceStatus = string.Empty;
        public string CompanyInsuranceStatus = string.Empty;
        /// <summary>
        /// The annual amounts, the balance and AnnualHjalririaVisits are strings. Parse them before
        /// summing or comparing; e.g. "9" is greater than "10" as text.
        /// </summary>
        public string AnnualMedicalFee=string.Empty;
        public string AnnualHjalririaFee=string.Empty;
        public string PersonalAccountBalance=string.Empty;
        public string AnnualHjalririaVisits=string.Empty;
        public string SpecialAidAmount=string.Empty;
        public string SpecialAidPaidAmount=string.Empty;
        /// <summary>
        /// MainInsuranceFlag with MainInsuranceCode and BasicInsuranceFlag with BasicInsuranceCode
        /// are flag and code pairs. Nothing here requires a code when its flag is set.
        /// </summary>
        public string MainInsuranceFlag=string.Empty;
        public string MainInsuranceCode=string.Empty;
        public string BasicInsuranceFlag=string.Empty;
        public string BasicInsuranceCode=string.Empty;
    }

    /// <summary>
    /// 电子印章 变更用到的实体
    /// </summary>
    [Serializable]
    public class clsDXSJZInfo_VO
    {
        /// <summary>
        /// Sixteen string fields mirror clsPersonalInfo_VO without CardNumber. Copying between the
        /// two needs one assignment per field plus a rename of the discharge ICD field.
        /// </summary>
        public string HjalririaCode=string.Empty;
        public string IdCardNumber=string.Empty;
        public string VisitRecordNumber=string.Empty;
        public string AdmissionNumber=string.Empty;
        public string VisitType=string.Empty;
        public string AdmissionDate=string.Empty;
        public string AdmissionDiagnosis=string.Empty;
        public string AdmissionDiagnosis1=string.Empty;
        public string AdmissionDiagnosisIcdCode=string.Empty;
        public string DischargeDate=string.Empty;
        public string DischargeDiagnosis=string.Empty;
        public string DischargeDiagnosis1=string.Empty;
        /// <summary>
        /// DischargeDiagnosisIcd is the only field whose name differs from its counterpart
        /// DischargeDiagnosisIcdCode in clsPersonalInfo_VO. A mapping by name alone skips it.
        /// </summary>
        public string DischargeDiagnosisIcd=string.Empty;
        public string DischargeFlag=string.Empty;
        public string WardCode=string.Empty;
        public string DischargeWardCode=string.Empty;
    }

    /// <summary>
    /// 电子印章个人基本信息
    /// </summary>
    [Serializable]
    public class clsDXSPatientInfo_VO
    {
        /// <summary>
        /// PersonCategory replaces the several category fields of clsCBRInfo_VO. Code filling this
        /// class from that one must decide which source field goes into it.
        /// </summary>
        public string IdCardNumber = string.Empty;
        public string HjalririaInsuredDate = string.Empty;
        public string SystemInstitutionCode = string.Empty;
        public string EmployerName = string.Empty;
        public string BirthDate = string.Empty;
        public string Name = string.Empty;
        public string Gender = string.Empty;
        public string PersonCategory = string.Empty;
        public string BasicMedicalInsuranceMode = string.Empty;
        public string MedicalInsuranceStatus = string.Empty;
        public string AnnualMedicalFee = string.Empty;
        public string AnnualHjalririaFee = string.Empty;
        public string AnnualHjalririaVisits = string.Empty;
        public string SpecialAidAmount = string.Empty;
        public string SpecialAidPaidAmount = string.Empty;
        /// <summary>
        /// CriticalIllnessMainFlag and CriticalIllnessMainCode are independent strings. Their names
        /// differ from the MainInsuranceFlag and MainInsuranceCode of clsCBRInfo_VO.
        /// </summary>
        public string CriticalIllnessMainFlag = string.Empty;
        public string CriticalIllnessMainCode = string.Empty;
    }
    /// <summary>
    /// 一卡通
    /// </summary>

    [Serializable]
    public class clsSYPOInfo_VO
    {
        /// <summary>
        /// EffectiveDate and ExpiryDate are strings. The class does not check order or format, so
        /// an empty or reversed period is stored as given.
        /// </summary>
        public string GuardianIdCardNumber = string.Empty;
        public string POXM = string.Empty;
        public string RegistrationCategory = string.Empty;
        public string EffectiveDate = string.Empty;
        public string ExpiryDate = string.Empty;
    }
    /// <summary>
    /// 电子印章
    /// </summary>
    [Serializable]
    public class clsDZYDYBBaseInfo
    {
        /// <summary>
        /// All nine fields are strings starting empty. An instance reaches clsRegisteVO only by
        /// reference through objDzybBaseVO, so one instance assigned to two registrations shows
        /// edits made through either.
        /// </summary>
        public string AreaCode = string.Empty;
        public string OrganizationCode = string.Empty;
        public string ServiceCode = string.Empty;
        public string MedicalInstitutionCode = string.Empty;
        /// <summary>
        /// PersonId and IdNumber are separate strings. Nothing requires both, or checks that they
        /// refer to the same person.
        /// </summary>
        public string PersonId = string.Empty; //个人编号
        public string IdNumber = string.Empty; //身份证
        public string ChannelCode = string.Empty;
        public string HjalririaBusinessCode = string.Empty; //服务机构
        public string OperatorCode = string.Empty;
    }

    /// <summary>
    /// This class has no [Serializable] attribute, so formatter serialization rejects it. Its
    /// eleven decimal fields match clsRegReturnVO, and so do most string fields, but this class
    /// alone has InsuranceType and InsuranceCategory, while clsRegReturnVO adds VisitRecordNumber,
    /// EmployerType, EmployerLevel, EmployerRegion and ResponseCode. BirthDate and EffectiveDate
    /// start as DateTime.Now, so an unset value reads as the creation time and a check against
    /// default(DateTime) will not detect it.
    /// </summary>
    public class clsPersonInfVO
    {
        #region -----重要参数----
        /// <summary>
        ///（必传）统筹基金支出
        /// </summary>
        public decimal AccountBalance = 0;
        /// <summary>
        ///（必传）明细统筹支出
        /// </summary>
        public decimal MedicalFundAmount = 0;
        /// <summary>
        ///（必传）个人账户支出
        /// </summary>
        public decimal PersonalPayment = 0;
        /// <summary>
        ///（非必传）住院定额已报统筹基金支出
        /// </summary>
        public decimal FundPaymentTotal = 0;
        /// <summary>
        ///（非必传）门特已报统筹基金支出
        /// </summary>
        public decimal FundPayment = 0;
        /// <summary>
        ///（非必传）已报统筹基金支出
        /// </summary>
        public decimal SubsidyAmount = 0;
        /// <summary>
        ///（非必传）门慢已报统筹基金支出
        /// </summary>
        public decimal SupplementaryAmount = 0;
        /// <summary>
        ///（非必传）工伤已报统筹基金支出
        /// </summary>
        public decimal SupplementaryPayment = 0;
        /// <summary>
        ///（非必传）计划生育已报统筹基金支出
        /// </summary>
        public decimal OutpatientAmount = 0;
        /// <summary>
        ///（非必传）特殊病已报统筹基金支出
        /// </summary>
        public decimal InpatientAmount = 0;
        /// <summary>
        ///（非必传）剩余统筹基金
        /// </summary>
        public decimal PersonalBalance = 0;
        #endregion

        #region -----基本信息----
        /// <summary>
        ///（必传）姓名
        /// </summary>
        public string Name = string.Empty;
        /// <summary>
        ///（必传）证件类型（身份证号，无身份证号填学号）
        /// </summary>
        public string IdNumber = string.Empty;
        /// <summary>
        ///（非必传）个人编号
        /// </summary>
        public string PersonId = string.Empty;
        /// <summary>
        ///（非必传）性别
        /// </summary>
        public string Gender = string.Empty;
        /// <summary>
        ///（非必传）出生日期
        /// </summary>
        public DateTime BirthDate = DateTime.Now;
        /// <summary>
        ///（非必传）核定类别
        /// </summary>
        public string InsuredStatus = string.Empty;
        /// <summary>
        ///（必传）医保状态（1：在职，2：退休，3：离休）
        /// </summary>
        public string HjalririaCode = string.Empty;
        /// <summary>
        ///（非必传）人员单位编号
        /// </summary>
        public string InsuranceType = string.Empty;
        /// <summary>
        ///（非必传）单位编号
        /// </summary>
        public string EmployerCode = string.Empty;
        /// <summary>
        ///（非必传）单位名称
        /// </summary>
        public string EmployerName = string.Empty;
        /// <summary>
        ///（必传）医保类型
        /// </summary>
        public string RegionCode = string.Empty;
        /// <summary>
        ///（非必传）保险类型
        /// </summary>
        public string DiagnosisCode = string.Empty;
        /// <summary>
        ///（必传）特病身份证明号码
        /// </summary>
        public string ServiceType = string.Empty;
        /// <summary>
        ///（必传）特病疾病名称
        /// </summary>
        public string TreatmentType = string.Empty;
        /// <summary>
        ///（必传）特病疾病代码
        /// </summary>
        public string CardStatus = string.Empty;
        /// <summary>
        ///（必传）是否大额患者
        /// </summary>
        public string MedicalCategory = string.Empty;
        /// <summary>
        ///（非必传）主治医师
        /// </summary>
        public string InsuranceCategory = string.Empty;
        /// <summary>
        ///（非必传）巨幅病治疗是否经过专家会诊
        /// </summary>
        public string ReferralCode = string.Empty;
        /// <summary>
        ///（必传）核销日期
        /// </summary>
        public DateTime EffectiveDate = DateTime.Now;
        /// <summary>
        ///（必传）核销人（不知道什么含义，随便传了工号）
        /// </summary>
        public string Remark1 = string.Empty;
        /// <summary>
        ///（非必传）专科疾病名称
        /// </summary>
        public string ExtraCode1 = string.Empty;
        /// <summary>
        ///（非必传）专科疾病代码
        /// </summary>
        public string ExtraCode2 = string.Empty;
        #endregion
    }

    /// <summary>
    /// objDzybBaseVO starts null and must be assigned before its members are read.
    /// HjalririaBusinessCode, ServiceCode and OperatorCode exist both here and in clsDZYDYBBaseInfo
    /// as separate fields. Setting one copy never sets the other.
    /// </summary>
    [Serializable]
    public class clsRegisteVO
    {
        /// <summary>
        /// 基本信息
        /// </summary>
        public clsDZYDYBBaseInfo objDzybBaseVO;

        /// <summary>
        /// Every field here is a string, OperationDate included, so the type enforces none of the
        /// lengths or formats noted beside the fields. A longer value is stored as is.
        /// </summary>
        public string HjalririaBusinessCode = string.Empty; //医疗机构编号	字符型（30）
        public string InsuranceCategory = string.Empty; //人员类别	Ae		Ae0
        /// <summary>
        /// RequestCode1 to RequestCode4 are separate numbered strings, not an array. Code that sets
        /// or reads them has to name each one.
        /// </summary>
        public string RequestCode1 = string.Empty; //结算方式	字符型（2）	01普通门诊；02特殊门诊
        public string RequestCode2 = string.Empty; //科室	字符型（30）
        public string RequestCode3 = string.Empty; //病区	字符型（30） //传门诊诊断名
        public string RequestCode4 = string.Empty; //床位号	字符型（6）
        public string ServiceCode = string.Empty; //就医方式	Ae		Ae1
        public string DiseaseCode = string.Empty; //疾病名称	字符型（50）
        public string StatusCode = string.Empty; //伤残级别	字符型（10）
        public string ReasonCode = string.Empty; //工伤类型	字符型（10）
        public string AdmissionNumber = string.Empty; //医师档案号  般可以通过his关联医师的个人编号 医保生成的
        public string DepartmentCode = string.Empty; //医师名字
        public string RoomCode = string.Empty; //医师职称	字符型（10）
        public string ApplicationCode = string.Empty; //备注信息	字符型（100）
        /// <summary>
        /// ReferenceNumber and VisitRecordNumber are distinct strings. Nothing copies one into the
        /// other, and either may stay empty unless the caller sets it.
        /// </summary>
        public string ReferenceNumber = string.Empty; //REGID	字符型（30）
        public string OperatorCode = string.Empty; //登记人	字符型（30）
        public string OperationDate = string.Empty; //登记时间	Date	24小时制
        public string ContactName = string.Empty; //登记人姓名	字符型（50）
        public string ContactPhone = string.Empty; //电话	字符型（20）
        public string Remark = string.Empty; //ip地址	字符型（20）
        /// <summary>
        /// VisitRecordNumber also appears in clsRegReturnVO. The two objects are separate, so a
        /// value read from a return reaches a later request only by explicit assignment.
        /// </summary>
        public string VisitRecordNumber = string.Empty; //医疗机构内流水号  //必传
    }

    /// <summary>
    /// 人员登记后返回实体
    /// </summary>
    [Serializable]
    public class clsRegReturnVO
    {
        /// <summary>
        ///（必传）统筹基金支出
        /// </summary>
        public decimal AccountBalance = 0;
        /// <summary>
        ///（必传）明细统筹支出
        /// </summary>
        public decimal MedicalFundAmount = 0;
        /// <summary>
        ///（必传）个人账户支出
        /// </summary>
        public decimal PersonalPayment = 0;
        /// <summary>
        ///（非必传）住院定额已报统筹基金支出
        /// </summary>
        public decimal FundPaymentTotal = 0;
        /// <summary>
        ///（非必传）门特已报统筹基金支出
        /// </summary>
        public decimal FundPayment = 0;
        /// <summary>
        ///（非必传）已报统筹基金支出
        /// </summary>
        public decimal SubsidyAmount = 0;
        /// <summary>
        ///（非必传）门慢已报统筹基金支出
        /// </summary>
        public decimal SupplementaryAmount = 0;
        /// <summary>
        ///（非必传）工伤已报统筹基金支出
        /// </summary>
        public decimal SupplementaryPayment = 0;
        /// <summary>
        ///（非必传）计划生育已报统筹基金支出
        /// </summary>
        public decimal OutpatientAmount = 0;
        /// <summary>
        ///（非必传）特殊病已报统筹基金支出
        /// </summary>
        public decimal InpatientAmount = 0;
        /// <summary>
        ///（非必传）剩余统筹基金
        /// </summary>
        public decimal PersonalBalance = 0;
        /// <summary>
        /// PersonId and VisitRecordNumber head the identifier block. Like the decimals above, they
        /// are fields, not properties, so data binding that reads only properties will not see
        /// them, and System.Text.Json skips them unless IncludeFields is set.
        /// </summary>
        public string PersonId = string.Empty;
        public string VisitRecordNumber = string.Empty;//医疗机构内个人流水号
        public string RegionCode = string.Empty;//医保类型   
        public string Name = string.Empty;//姓名
        public string Gender = string.Empty;//性别
        /// <summary>
        /// BirthDate and EffectiveDate default to the creation time. A caller that needs to know
        /// whether they were filled cannot rely on their value and must track that separately.
        /// </summary>
        public DateTime BirthDate = DateTime.Now;//DateTime类型  出生日期
        public string IdNumber = string.Empty;//身份证号
        public string InsuredStatus = string.Empty;//人员类别
        public string HjalririaCode = string.Empty;//医保状态 （1：在职，2：退休，3：离休）必传
        public string EmployerCode = string.Empty;//单位编号
        public string EmployerName = string.Empty;//单位名称
        public string EmployerType = string.Empty;//单位类型
        /// <summary>
        /// EmployerLevel is a string, so a listed value such as 32 arrives as the text "32". It
        /// must be compared as text or parsed first.
        /// </summary>
        public string EmployerLevel = string.Empty;//企业标识     1：县及县以上机关、参公事业单位；  2：县及县以上企业； 3：国家电网企业内部单位； 4：国家电网企业外单位；  32：职工个人	必传
        public string EmployerRegion = string.Empty;//隶属关系
        public string ResponseCode = string.Empty;//缴费档次
        public string DiagnosisCode = string.Empty;//保险类型
        public string ServiceType = string.Empty;//特病身份证明号码   
        public string TreatmentType = string.Empty;//特病疾病名称
        public string CardStatus = string.Empty;//特病疾病代码
        /// <summary>
        /// MedicalCategory, ReferralCode and CardStatus are free text. The type does not enforce
        /// the yes or no, or code, values their comments suggest.
        /// </summary>
        public string MedicalCategory = string.Empty;//是否大额患者
        public string ReferralCode = string.Empty;//巨幅病治疗是否经过专家会诊
        public DateTime EffectiveDate = DateTime.Now;//核销日期
        public string Remark1 = string.Empty;//核销人
        public string ExtraCode1 = string.Empty;//专科疾病名称
        public string ExtraCode2 = string.Empty;//专科疾病代码
    }
}
