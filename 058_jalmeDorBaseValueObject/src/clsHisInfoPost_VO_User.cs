/*
 * Carries one prescription with its patient context for a drug-use check: operator, doctor and
 * department, patient identity and contact data, clinical states, pharmacist roles and lab values.
 * Every field is a string, and most start empty; m_strOutpatRecipeID has no initializer and starts
 * null. Item lines are not modelled as objects: PharPres holds the whole prescription detail as a
 * single string. The class carries no [Serializable] attribute.
 */
namespace jalmeDor.Base.ValueObject
{
    // 描述：医生站数据传递VO（在线合理用药用户医嘱数据）
    public class clsHisInfoPost_VO_User
    {
        //处方数据
        public string m_strOutpatRecipeID;
        public string m_strJob_Number = string.Empty;                  //操作员代码
        /// <summary>
        /// The prescription date is text, so its format is whatever the producer writes; nothing
        /// here parses or checks it.
        /// </summary>
        public string m_dtPrescriptionDate = "";           //处方日期
        public string m_strDoctor_Name = string.Empty;                 //医生代码
        public string m_strDoctor_Type = string.Empty;                 //医生类型
        public string m_strDepartment_Code = string.Empty;             //科室代码
        public string m_strDepartment_Name = string.Empty;             //科室名称
        public string m_strCase_ID = string.Empty;                     //住院次数
        public string m_strInHos_Code = string.Empty;                  //病区
        public string m_strBed_NO = string.Empty;                      //床位号
        public string m_strWeight = string.Empty;                      //体重
        public string m_strHeight = string.Empty;                      //身高
        public string m_strPatientAge = string.Empty;                  //年龄
        public string m_strPatientID = string.Empty;                   //唯一表示号
        public string m_strPatrent_Name = string.Empty;                //患者姓名
        public string m_strPatrent_Sex = string.Empty;                 //性别
        public string m_strPatientHomeAddress = string.Empty;          //家庭地址
        public string m_strIDcard = string.Empty;                      //身份证号码
        public string m_strPatientTelephoneNo = string.Empty;          //联系电话号码
        /// <summary>
        /// This yes/no flag and the similar ones below are text codes, so a check must compare
        /// strings, not booleans. A flag that was never set stays empty, which matches neither
        /// code.
        /// </summary>
        public string m_strBoacterioscopy_Effect = string.Empty;       //细菌学检验1-是, 0-否
        public string m_strLiver_Clean = string.Empty;                 //肝性脑病1-是, 0-否
        /// <summary>
        /// Allergens are a single string here, not a list as in clsRationalUseDrugs_VO_Velrano, so
        /// several codes have to be packed into one value.
        /// </summary>
        public string m_strAllergicArr = string.Empty;                 //过敏原（过敏原编码）
        public string m_strPayflag = string.Empty;                     //费用类型
        public string m_strPresType = string.Empty;                    //处方类型
        public string m_strPresSource = string.Empty;                  //处方来源
        public string m_strSiagnose = string.Empty;                    //临床诊断
        public string m_strBirthWeight = string.Empty;                 //出生体重
        public string m_strPregnancy = string.Empty;                   //怀孕
        public string m_strTimeOfPreg = string.Empty;                  //怀孕周数
        public string m_strBreastFeeding = string.Empty;               //哺乳期
        public string m_strDialysis = string.Empty;                    //透析期
        public string m_strProxName = string.Empty;                    //代理姓名
        public string m_strProxIDCard = string.Empty;                  //代理身份证号
        public string m_strPharmChkId = string.Empty;                  //审核药师代码
        public string m_strPharmChkName = string.Empty;                //审核药师姓名
        public string m_strPharmDelvId = string.Empty;                 //发药药师代码
        public string m_strPharmDelvName = string.Empty;               //发药药师姓名
        public string m_strPharmDelvTitle = string.Empty;              //发药药师职称
        /// <summary>
        /// The total amount is text with no link to the detail held in PharPres.
        /// </summary>
        public string m_strTotalAmount = string.Empty;
        public string m_strIncisionType = string.Empty;                // 手术类型1 I类切口，2 II类切口，3 III类切口，4 沾染切口，5 感染切口）
        /// <summary>
        /// m_strScr, m_strAlt and m_strAst hold lab values as text with no unit field, so the units
        /// must be agreed outside this class.
        /// </summary>
        public string m_strScr = string.Empty;                         // 肌酐
        public string m_strAlt = string.Empty;
        public string m_strAst = string.Empty;
        
        //处方明细
        public string PharPres = string.Empty;                          //完整处方[Ht_yf_mpressInfo]
	    /// <summary>
	    /// The inpatient date is text, unlike the DateTime fields used for dates in other classes
	    /// of this namespace.
	    /// </summary>
	    public string m_strInPatientDate = string.Empty;                //住院日期
	    public string m_strInpatientID = string.Empty;
	    public string m_strInDepartment = string.Empty;
	    public string m_strInPatientCount = string.Empty;
    } 
}
