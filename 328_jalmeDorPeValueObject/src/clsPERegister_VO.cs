using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pe;

namespace jalmeDor.Pe.ValueObject
{
    #region 体检登记信息
    /// <summary>
    /// 文件描述: 体检登记
    /// </summary>
    [Serializable]
    public class clsPERegister_VO : clsJALMEDOR_BaseVO
    {
        #region 构造函数
        /// <summary>
        /// 初始化值
        /// </summary>
        public clsPERegister_VO() { }
        #endregion
        /// <summary>
        /// 挂号来源，1：个人，2：团体
        /// </summary>
        public int m_intSourceFrom = 0;

        /// <summary>
        /// 体检类型
        /// </summary>
        public string strSeries = "";
        /// <summary>
        /// Dates in this class are held as text, and nothing here fixes their format. Readers must
        /// parse with the format the writer used.
        /// </summary>
        public string strBirthDate = "";
        /// <summary>
        /// 体检登记流水号
        /// </summary>
        public string RegNo = "";
        /// <summary>
        /// 登记次数
        /// </summary>
        public int RegTimes = 1;
        /// <summary>
        /// 病人编号
        /// </summary>
        public string PatientID = "";
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string Age = "";
        /// <summary>
        /// 登记员
        /// </summary>
        public string RegOper = "";
        /// <summary>
        /// 单位名称
        /// </summary>
        public string EntName = "";
        /// <summary>
        /// 工种
        /// </summary>
        public string WtName = "";
        /// <summary>
        /// 职业病史
        /// </summary>
        public string JobIllHis = "";
        /// <summary>
        /// 既往病史
        /// </summary>
        public string OldIllHis = "";
        /// <summary>
        /// 家族病史
        /// </summary>
        public string FamIllHis = "";
        /// <summary>
        /// 过敏史标志
        /// </summary>
        public string HivesFlag = "";
        /// <summary>
        /// 登记类型
        /// </summary>
        public string RegType = "";
        /// <summary>
        /// 登记状态
        /// </summary>
        public string RegStatus = "";
        /// <summary>
        /// 收费标志
        /// </summary>
        public string ChargeFlag = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string PatientSex = "";
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string PatientCardID = "";
        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string Marry = "";
        /// <summary>
        /// 省份证号
        /// </summary>
        public string IDCard = "";
        public string Homepc = "";
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddr = "";
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomePhone = "";
        /// <summary>
        /// 体检开单标志
        /// </summary>
        public string OutpatFlag = "";
        /// <summary>
        /// 单位编码 
        /// </summary>
        public string Entcode = "";
        /// <summary>
        /// 单位分组编码
        /// </summary>
        public string EntGroupcode = "";
        /// <summary>
        /// Check dates are plain strings, so nothing here ensures the begin precedes the end.
        /// Comparing them as text orders them correctly only when both use the same fixed-width,
        /// year-first format.
        /// </summary>
        public string BegchkDate = "";
        public string EndchkDate = "";
        public string strRegDate = string.Empty;
        public string strPetypecode = string.Empty;
        public string strCareerHarmCode = string.Empty;
        public string strCareerHarmName = string.Empty;
        public string WtCode = "";
        /// <summary>
        /// 妊娠状况
        /// </summary>
        public string strPregnant = "";

        /// <summary>
        /// 学历
        /// </summary>
        public string strEducation = "";


    }

    #endregion
    #region 体检系列登记信息
    /// <summary>
    /// 文件描述: 体检系列登记
    /// </summary>
    [Serializable]
    public class clsPERegSer_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 重载判断
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two rows match when RegNo, Sercode and Classcode all compare equal, and every other
            // field is ignored. List<T>.Contains, IndexOf and Remove rely on Equals, so they treat
            // rows with the same three codes as one row.
            bool a = false;
            if (obj == null)
            {
                return a;
            }
            // A cast failure from another type, or a null key field on either side, lands in the
            // empty catch and returns false instead of throwing. An instance with a null RegNo,
            // Sercode or Classcode is therefore unequal even to itself.
            try
            {
                clsPERegSer_VO objtmp = (clsPERegSer_VO)obj;
                // String.CompareTo compares by the current culture, not ordinally. The && chain
                // stops at the first code that differs. An instance of a derived type passes the
                // cast and can match on the same three codes.
                if (objtmp.RegNo.CompareTo(this.RegNo) == 0 && objtmp.Sercode.CompareTo(Sercode) == 0 && objtmp.Classcode.CompareTo(Classcode) == 0)
                {
                    a = true;
                }
            }
            catch
            {
            }
            return a;
        }
        /// <summary>
        /// The three key fields start as empty strings, so Equals meets a null only when a caller
        /// assigns one.
        /// </summary>
        public string RegNo = ""; //登记流水号s
        public string Sercode = "";       //系列代码
        public string Classcode = "";     //体检分类代码
    }
    #endregion
    #region 体检项目登记信息
    /// <summary>
    /// 文件描述: 体检项目登记
    /// </summary>
    [Serializable]
    public class clsPERegGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both flags have no initializer and start at 0.
        /// </summary>
        public int intStatus;
        public int intChargeFlag;
        /// <summary>
        /// 重载判断
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Rows match on RegNo and Itemcode only. Note, intType, intStatus, intChargeFlag and
            // strModifyTime may differ between rows that compare equal.
            bool a = false;
            if (obj == null)
            {
                return a;
            }
            // As in clsPERegSer_VO, a wrong type or a null RegNo or Itemcode on either side ends
            // in the catch and gives false. A null key makes an instance unequal to itself.
            try
            {
                clsPERegGroup_VO objtmp = (clsPERegGroup_VO)obj;
                if (objtmp.RegNo.CompareTo(this.RegNo) == 0 && objtmp.Itemcode.CompareTo(Itemcode) == 0)
                {
                    a = true;
                }
            }
            catch
            {
            }
            return a;
        }

        /// <summary>
        /// Key fields start empty, so Equals hits the catch only when a caller stores null.
        /// </summary>
        public string RegNo = "";       //登记流水号
        public string Itemcode = "";    //检查项目代码
        public string Note = "";        //备注
        /// <summary>
        /// Defaults to 2, so a row added without setting the type is stored as type 2.
        /// </summary>
        public int intType = 2;            //类型
        /// <summary>
        /// Kept as text, and it takes no part in Equals.
        /// </summary>
        public string strModifyTime = "";//修改时间
    }
    #endregion
    #region 医生体检常见项目设置
    /// <summary>
    /// 文件描述:体检常见项目定义
    /// </summary>
    [Serializable]
    public class clsPEDeflisitem_VO : clsJALMEDOR_BaseVO
    {
        public string peitemid_chr = "";             //体检项目ID
        public string peitemname_vchr = "";          //体检项目名称
        public string lisitemid_vchr = "";           //LIS项目ID
        public string lisitemname_vchr = "";         //LIS项目名称
    }
    [Serializable]
    public class clsPEImageResult_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All four fields start empty, never null.
        /// </summary>
        public string ItemCode = "";
        public string Part = "";
        public string Modus = "";
        public string Type = "";
    }

    #endregion
    #region 医生体检结论库
    /// <summary>
    /// 文件描述: 体检结论库值对象
    /// </summary>
    [Serializable]
    public class clsPEDisease_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Display order is an int here but a string in clsPEEntgroup_VO, so the two sort
        /// differently.
        /// </summary>
        public int m_intDisporder;      //显示顺序
        public int m_intStatus;         //状态

        /// <summary>
        /// Text fields start empty, and the two ints start at 0.
        /// </summary>
        public string m_strDeaCode = "";        //体检结论代码
        public string m_strDeaName = "";        //体检结论名称
        public string m_strDeaDescription = ""; //结论描述
        public string m_strDeaSuggestion = "";  //处理意见
        public string m_strPycode = "";         //拼音代码
        public string m_strWbcode = "";         //五笔代码
        public string m_strNote = "";


        /// <summary>
        /// 结论分类ID
        /// </summary>
        public string m_strCategoryID = String.Empty;
        /// <summary>
        /// SAM的检查结果关联的项目ID
        /// </summary>
        public string m_strItemCode = String.Empty;
        /// <summary>
        /// 默认为SAM的检查结果
        /// </summary>
        public int m_intType = 1;
        /// <summary>
        /// 结论分类名称
        /// </summary>
        public string m_strCategoryName = String.Empty;
    }
    /// <summary>
    /// 文件描述: 体检结论库值对象-审核标准结论
    /// </summary>
    [Serializable]
    public class clsPEDiseaseAudittion_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This class repeats the clsPEDisease_VO fields without inheriting them and adds
        /// m_strDeaSuggestioncode. A field added to one class does not appear in the other, and
        /// neither type converts to the other.
        /// </summary>
        public int m_intDisporder;      //显示顺序
        public int m_intStatus;         //状态

        public string m_strDeaCode = "";        //体检结论代码
        public string m_strDeaName = "";        //体检结论名称
        public string m_strDeaDescription = ""; //结论描述
        public string m_strDeaSuggestion = "";  //处理意见
        public string m_strDeaSuggestioncode = "";//处理意见编码

        public string m_strPycode = "";         //拼音代码
        public string m_strWbcode = "";         //五笔代码
        public string m_strNote = "";


        /// <summary>
        /// 结论分类ID
        /// </summary>
        public string m_strCategoryID = String.Empty;
        /// <summary>
        /// SAM的检查结果关联的项目ID
        /// </summary>
        public string m_strItemCode = String.Empty;
        /// <summary>
        /// 默认为SAM的检查结果
        /// </summary>
        public int m_intType = 1;
        /// <summary>
        /// 结论分类名称
        /// </summary>
        public string m_strCategoryName = String.Empty;
    }
    
    #endregion
    #region 体检处理意见
    /// <summary>
    /// 文件描述: 体检处理意见值对象
    /// </summary>
    [Serializable]
    public class clsPEDiseaseSuggestion_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Status starts at 0; the two text fields start empty, never null.
        /// </summary>
        public int m_intStatus;//状态
        public string m_strDeaSuggestionCode = String.Empty;
        public string m_strDeaSuggestion = String.Empty; //处理意见
    }
    #endregion
    #region 医生体检诊断公式信息
    /// <summary>
    /// 文件描述: 公式表值对象
    /// </summary>
    [Serializable]
    public class clsPEFormula_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Status starts at 0; every text field starts empty.
        /// </summary>
        public int m_intStatus;//状态

        public string m_strFormulaCode = "";    //公式代码
        public string m_strFormulaName = "";    //公式名称
        public string m_strFormulaDescript = "";//结论名称
        public string m_strFoumulaContent = "";    //公式内容
        public string m_strDeaCode = "";         //结论代码
        public string m_strPyCode = "";           //拼音
        public string m_strWbCode = "";          //五笔
        public string m_strNote = "";            //备注
    }/// <summary>
    /// 文件描述: 公式条目表值对象
    /// </summary>
    [Serializable]
    public class clsPEFormula_entry_VO : clsJALMEDOR_BaseVO
    {
        public string m_strforcode = "";    //公式代码
        public string m_stritemid = "";        //项目编码
        /// <summary>
        /// Starts at "1", so an entry saved without setting the flag falls under the first listed
        /// category.
        /// </summary>
        public string m_strflag = "1";        //备用1:数值  2:文字   3:图片  4：报告
    }
    #endregion
    /// <summary>
    /// 文件描述:体检总检结论信息
    /// </summary>
    [Serializable]
    public class clsPESummary_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 注：0:为默认长结论；1：为小结一;2:为小结二;3:总检意见;4:处理意见;5:总检医生签名时间;6:辅助医生意见;7:复检描述
        /// </summary>
        public int m_intType;			//体检结论类型
        /// <summary>
        /// One instance holds one record of the type in m_intType. A registration with several
        /// record types needs one instance per type, all sharing m_strRegNo.
        /// </summary>
        public string m_strRegNo = "";			//体检登记流水号
        public string m_strDeptID = "";		//科室ID
        public string m_strItemCode = "";		//关联项目代码
        public string m_strItemRecord = "";	//结论记录
    }

    /// <summary>
    /// 文件描述:体检总检医生审核信息
    /// </summary>
    [Serializable]
    public class clsPEAudition : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All fields, dates included, are strings that start empty, never null.
        /// </summary>
        public string m_strRegNo = "";			//体检登记流水号
        public string m_strAudition = "";			//医生审核意见
        public string m_strSuggestion = "";		//副主任意见
        public string m_strAuditorid = "";		//医生审核人ID
        public string m_strAuditor = "";			//医生审核人
        public string m_strAudidate = "";			//医生审核时间
        public string m_strRepoperid = "";		//复核医生意见ID
        public string m_strRepdate = "";//复核时间
    }
    #region 确认体检信息
    /// <summary>
    /// 文件描述:确认体检信息
    /// </summary>
    [Serializable]
   public class clsPEConfirm_VO : clsJALMEDOR_BaseVO
    {
       /// <summary>
       /// Status fields are text codes, not bool or int. Their empty defaults match neither "0" nor
       /// "1", so an unset record tests as neither confirmed nor unconfirmed.
       /// </summary>
       public string m_strConfirmempID = "";//保存确认医生id
       public string m_strLoginID = "";//登录医生id
        public string m_strConfirmDate ="";//保存确认的时间
        public string m_strConfirmStatus = "";//是否已经确认 0否 1确认
        public string m_strPrintStatus = "";//是否打印了确认单 1打印
        public string m_strRegNo = "";//体检登记流水号
        public string m_strStatus="";//回收/已确认
    }
    #endregion
    #region  体检危急值记录信息
    /// <summary>
    /// 文件描述:体检危急值记录信息
    /// </summary>
    [Serializable]
    public class clsPEDeaRecord_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These are the key fields compared in Equals below. They start empty, so a null reaches
        /// Equals only by assignment.
        /// </summary>
        public string m_strRegNo = "";			//体检登记流水号
        public string m_strDeaCode = "";			//危急值代码
        public string m_strDeaName = "";			//危急值名称
        public string Classcode = "";		//体检分类代码

        /// <summary>
        /// 判断是否是相同的值对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Records match on m_strRegNo and m_strDeaCode only. Two records with the same code
            // but a different Classcode or m_strDeaName count as the same record.
            bool a = false;
            if (obj == null)
            {
                return a;
            }
            // A wrong type or a null key field on either side is swallowed by the catch and
            // returns false rather than throwing.
            try
            {
                clsPEDeaRecord_VO objtmp = (clsPEDeaRecord_VO)obj;
                if (objtmp.m_strRegNo.CompareTo(this.m_strRegNo) == 0 && objtmp.m_strDeaCode.CompareTo(this.m_strDeaCode) == 0)
                {
                    a = true;
                }
            }
            catch
            {
            }
            return a;
        }
    }
    #endregion
    #region 预约登记
    /// <summary>
    /// 文件描述:预约登记值对象
    /// </summary>
    [Serializable]
    public class clsPreRegister_VO : clsJALMEDOR_BaseVO
    {
        #region 属性变量声明
        /// <summary>
        /// 来源标识（个人1/团体2）
        /// </summary>
        public int m_intSourceFrom = 0;
        /// <summary>
        /// 预登记 ID
        /// </summary>
        public string m_strBookingId;
        /// <summary>
        /// 个人ID
        /// </summary>
        public string m_strPatientId;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strLastName;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 婚姻
        /// </summary>
        public string m_strMarried;

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strNationality;

        /// <summary>
        /// 身份证
        /// </summary>
        public string m_strIdCard;

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strEntName;

        /// <summary>
        /// 工种
        /// </summary>
        public string m_strWorkType;

        /// <summary>
        /// 家庭地址
        /// </summary>
        public string m_strHomeAddress;

        /// <summary>
        /// 手机
        /// </summary>
        public string m_strPhone;

        /// <summary>
        /// 登记时间
        /// </summary>
        public string m_strRegDate;

        /// <summary>
        /// 预约时间
        /// </summary>
        public string m_strBkdate;

        /// <summary>
        /// 取消预约时间
        /// </summary>
        public string m_strBkCancelDate;

        /// <summary>
        /// 取消预约医生
        /// </summary>
        public string m_strBkCancelOprId;

        /// <summary>
        /// 登记员ID
        /// </summary>
        public string m_strEmpid;

        /// <summary>
        /// 职业病史
        /// </summary>
        public string m_strJobIllHistory;

        /// <summary>
        /// 既往病史
        /// </summary>
        public string m_strOldIllHistory;

        /// <summary>
        /// 预约类型
        /// </summary>
        public int m_intBkType;
        /// <summary>
        /// 个人登记状态
        /// </summary>
        public int m_intRegstatus;

        /// <summary>
        /// 标识
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string m_strOperatorName;
        /// <summary>
        /// 卡号
        /// </summary>
        public string m_strPatientCardID;
        #endregion

        /// <summary>
        /// Both lists start null, not empty. Assign a list before adding items, and test for null
        /// before iterating one that came from elsewhere.
        /// </summary>
        public List<clsBookItemVO> objBookingItem; //预以约体检个人项目值对象集合
        public List<clsBookSeriesVO> objBookingSer; //预以约体检个人系列值对象集合

        /// <summary>
        /// 体检开始时间
        /// </summary>
        public string m_strBegchkDate;
        /// <summary>
        /// 体检结束时间
        /// </summary>
        public string m_strEndchkDate;

        /// <summary>
        /// 收款金额
        /// </summary>
        public string m_strSeriesPay;
        /// <summary>
        /// 单位编码
        /// </summary>
        public string m_strEntcode = "";
        /// <summary>
        /// Unlike the earlier fields of this class, which start null, the unit and group codes
        /// start empty.
        /// </summary>
        public string m_strEntGroupcode = "";
        public string m_strEntGroupName = "";
    }
    #endregion
    #region 体检预约项目
    /// <summary>
    /// 文件描述: 体检个人预约项目
    /// </summary>
    [Serializable]
    public class clsBookItemVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The strings start null. intType starts at 0, which is neither of the listed values 1 and
        /// 2.
        /// </summary>
        public string strBookingid; //预约ID 
        public string strItemCode; //项目ID
        public int intType;        //预约项目类型(1:单项,2:套餐)
    }
    #endregion
    #region 体检预约系列
    /// <summary>
    /// 文件描述: 体检个人预约系列
    /// </summary>
    [Serializable]
   public class clsBookSeriesVO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// All four fields start empty, unlike clsBookItemVO, whose strings start null.
        /// </summary>
        public string strBookingid = ""; //预约ID 
        public string strSercode = ""; //系列ID
        public string strClasscode = ""; //分类ID
        public string strSername = ""; //系列名称
    }
    #endregion
    #region 体检项目定义
    /// <summary>
    /// 文件描述:体检项目定义
    /// </summary>
    [Serializable]
    public class clsPEDefReportItem_VO : clsJALMEDOR_BaseVO
    {

        public string m_strItemid = ""; //ID
        /// <summary>
        /// No initializer, so the type starts at 0, outside the listed 1 to 3, until set.
        /// </summary>
        public int m_intReporttype; //报告单类型：1：个人报告单 2：团体报告单 3：个人报告段落
        public string m_strControlName = ""; //控件名称
        public string m_strNote = ""; //备注
        /// <summary>
        /// Starts at 0 here, while clsPEReport_VO.m_intStatus starts at 1.
        /// </summary>
        public int m_intStatus = 0; //有效状态
        public string m_strItemcode = ""; //体检项目编码
        public string m_strItemName = ""; //体检项目名称
        public string m_strReportID = ""; //报告格ID
    }
    #endregion
    #region 体检报告
    /// <summary>
    /// 文件描述:体检报告
    /// </summary>
    [Serializable]
    public class clsPEReport_VO : clsJALMEDOR_BaseVO
    {
        public string m_strReportID = ""; // 编码
        public string m_strReportName = ""; // 用途名称
        public string m_strReportObj = ""; // 关联模板
        /// <summary>
        /// Starts at 1, unlike most status fields in these classes, which start at 0.
        /// </summary>
        public int m_intStatus = 1; // 类型
    }
    /// <summary>
    /// 报表类型
    /// </summary>
    public enum m_enumReoportType
    {
        /// <summary>
        /// 检验类(BB)
        /// </summary>
        TypeA,
        /// <summary>
        /// 影像类(CC\C\ML)
        /// </summary>
        TypeB,
        /// <summary>
        /// 其它(DD\F\P\N\Q\RR\RD)
        /// </summary>
        TypeC,

        /// <summary>
        /// 个人类json
        /// </summary>
        TypePerSon,
        A4,
        A4BanMian,
        B4,
        PersonalReport,
        GATHER
    }
    #endregion
    /// <summary>
    /// 文件描述:体检单位分组
    /// </summary>
    [Serializable]
    public class clsPEEntgroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Status has no initializer and starts at 0.
        /// </summary>
        public int m_intStatus; //有效性
        public string m_strEntGroupcode = ""; //单位分组编码
        public string m_strEntGroupname = ""; //单位分组名称
        public string m_strEntCode = ""; //单位编码
        /// <summary>
        /// The sort number is text, so a text sort puts "10" before "9". Numeric order needs a
        /// conversion first; clsPEDisease_VO keeps its display order as an int instead.
        /// </summary>
        public string m_strDisporder = ""; //排序号
        public string m_strNote = ""; //备注
    }
    #region 单位分组关联系列
    /// <summary>
    /// 文件描述:单位分组关联系列
    /// </summary>
    [Serializable]
    public class clsPEEntGroupEntry_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All three codes start empty, never null.
        /// </summary>
        public string m_strEntgroupcode = ""; //单位分组编码
        public string m_strClasscode = ""; //体检分类代码
        public string m_strSercode = ""; //系列编码
    }
    #endregion

    #region 体检LIS申请表接口
    /// <summary>
    /// 文件描述:体检LIS申请表接口
    ///备注:需与SP保持同步
    /// </summary>
    [Serializable]
    public class clsPeLisInterfaceVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every field is a string that starts empty, including age, item count and execution time.
        /// Values go over as text, and the receiver must parse them.
        /// </summary>
        public string strPatientName = "";
        public string strPatientSex = "";
        public string strPatientAge = "";
        public string strDeptName = "";
        public string strDeptCode = "";
        public string strPatientCardNo = "";
        public string strItemCode = "";
        public string strItmeName = "";
        public string strYZH = "";
        public string strSF_Flag = "";
        public string strDoctorName = "";
        public string strDoctorCode = "";
        public string strPeFlag = "";
        public string strPeRegNo = "";
        public string strItemnum = "";
        public string strExec_Datetime = "";
        public string strDiag = "";
        public string strEnterName = "";
    }
    [Serializable]
    public class clsPePascInterfaceVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Quantity is decimal and starts at 0.
        /// </summary>
        public decimal decPayQuantity = 0;
        public string strPatientCardID = ""; //病人卡号
        public string strPatientid = ""; //挂号编号
        public string strPatientNameChinese = ""; //病人中文名字
        public string strPatientSex = ""; //病人性别
        public string strPatientAge = ""; //病人年龄
        public string strAppliephysician = ""; //申请医生
        public string strApplieDepartment = ""; //申请科室
        public string strStudyBodyPart = ""; //检查部位
        public string strClinicdiagnose = ""; //临床诊断
        /// <summary>
        /// Set to the clock time when the object is constructed. Field initializers do not run when
        /// a formatter rebuilds an instance, so a deserialized object keeps the serialized value.
        /// </summary>
        public DateTime datChargeDatetime = DateTime.Now; //申请日期

        public string strCharged = ""; //收费标志 0：可检标志，已经划价，1：已经收费
        public string strIDChina = ""; //身份证号
        public string strPatientJob = ""; //病人职业
        public string strPatientType = ""; //病人类型 1:门诊,2:住院
        public string strCheckApply = ""; //检查要求

        public string strStudyRequesMemo = string.Empty;//临床病史及检查要求

        public string strStudyPatientIn = string.Empty;//患者所在地

        public string strStudyPatientOut = string.Empty; //患者所在地

        /// <summary>
        /// Formatting the current time as yyyy-MM-dd and parsing it back drops the time of day: a
        /// value taken at 14:35:20 becomes 00:00:00 of the same day. The parse runs under the
        /// current culture.
        /// </summary>
        public DateTime datApplyDate = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));//申请日期不带时分秒

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string strExecDeptid = string.Empty;
    }

    #endregion

    #region 前台医生站使用
    #region 体检常见项目维护
    /// <summary>
    /// 文件描述:体检检查项目维护相关值对象
    /// </summary>
    [Serializable]
    public class clsPECheckItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every field starts null until assigned.
        /// </summary>
        public string strGroupcode;//项目ID
        public string strGroupname;//项目名称
        public string strLisappgroupid;//申请单分组ID
        public string strUsercode;//拼音代码
        public string strName;//项目
        public string strOrdercateid;//医嘱分类ID
        public string strPartid;//部位ID
        public string strPartname;//部位名称
        public string strItemid;//编码
    }
    #endregion
    #region IMS申请LIS使用（02版本变量名）
    [Serializable]
    public class clsPeApplyUnit_VO : clsJALMEDOR_BaseVO
    {            //申请单id
        /// <summary>
        /// All fields start empty, never null.
        /// </summary>
        public string regno_chr = string.Empty;
        public string modfytime_dat = string.Empty;
        public string orderdicid_chr = string.Empty;
        public string sampleid_vchr = string.Empty;//样本编号
        public string partid_vchr = string.Empty;//部位编号
        public string lisapplyunitid_chr = string.Empty;
        public string applytypeid_chr = string.Empty;
        public string groupcode_chr = string.Empty;
        public string groupname_vchr = string.Empty;
        public string applyid = String.Empty;
        public string diagnosepart_chr = String.Empty;//诊断部位
    }
    #endregion
    #region 存储体格检查项目
    /// <summary>
    /// 体格检查类型存储
    /// </summary>
    [Serializable]
    public class clsPePhyexamType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both codes start null and the status starts at 0.
        /// </summary>
        public string m_strtypecode;
        public string m_strtypename;
        public int m_intstatus;
    }
    #endregion
    #region IMS申请LIS使用（01版本变量名）
    /// <summary>
    /// 申请单分组关联的检查及鉴别诊断部位
    /// </summary>
    [Serializable]
    public class clsPeAttachRelation_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All four fields start empty.
        /// </summary>
        public string m_strRegNO = String.Empty;

        public string m_strGroupCode = String.Empty;
        /// <summary>
        /// 检查项目ID
        /// </summary>
        public string m_strAttachID = String.Empty;
        public string m_strItemID = String.Empty;
        /// <summary>
        /// 检查部位编码
        /// </summary>
        public string m_strApplyUnit = String.Empty;
    }

    #endregion
    #region 费用系列相关
    /// <summary>
    /// 项目关联分类值对象
    /// </summary>
    [Serializable]
    public class clsATTACHRELATION_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        ///附加项目关系ID
        /// </summary>
        public string strATTARELAID_CHR;
        /// <summary>
        ///来源系统
        /// </summary>
        public string strSYSFROM_INT;
        /// <summary>
        ///附加项目类型
        /// </summary>
        public string strATTACHTYPE_INT;
        /// <summary>
        ///原项目ID
        /// </summary>
        public string strSOURCEITEMID_VCHR;
        /// <summary>
        ///附加项目ID
        /// </summary>
        public string strATTACHID_VCHR;
        /// <summary>
        ///是否加急
        /// </summary>
        public string strURGENCY_INT;
        /// <summary>
        /// Only this field starts empty; the six fields above start null.
        /// </summary>
        public string strOrderDicID = string.Empty;
    }
    #endregion
    #region 检查申请值对象
    /// <summary>
    /// 检查申请
    /// </summary>
    [Serializable]
    public class clsApplyRecord : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The three flags start at 0, and the two strings after them start null.
        /// </summary>
        public int m_intDeleted;
        public int m_intSubmitted;
        public int m_intChargeStatus;//是否收费
        public string m_strExcuteDeptID;//执行科室ID
        public string m_strCheckTypeID;//检查类型(部位)
        #region 属性
        public string m_strUSApplyID = "";
        public string m_strApplyID = "";
        public string m_strApplyTitle = "";
        public string m_strDeposit = "";
        public string m_strBalance = "";
        /// <summary>
        /// Stamped with the clock at construction, while m_datFinishDate starts at
        /// DateTime.MinValue. A finish date equal to MinValue cannot be told apart from one that
        /// was never set.
        /// </summary>
        public DateTime m_datApplyDate = System.DateTime.Now;
        public string m_strCheckNO = "";
        public string m_strClinicNO = "";
        public string m_strBIHNO = "";
        public string m_strName = "";
        public string m_strSex = "";
        public string m_strAge = "";
        public string m_strDepartment = "";
        public string m_strArea = "";
        public string m_strBedNO = "";
        public string m_strTel = "";
        public string m_strAddress = "";
        public string m_strSummary = "";
        public string m_strDiagnose = "";
        public string m_strDiagnosePart = "";
        public string m_strDiagnoseAim = "";
        public string m_strDoctorName = "";
        public string m_strDoctorNO = "";
        public DateTime m_datFinishDate = System.DateTime.MinValue;
        public string m_strChargeDetail = "";
        public string m_strExtraNO = "";
        public string m_strCardNO = "";
        public string m_strTypeID = "";
        public string m_strDeptID = "";
        public string m_strAreaID = "";
        public string m_strDoctorID = "";
        /// <summary>
        /// The charge item derives from clsOutpatientTestRecipeDe_VO and declares its own
        /// m_strItemName, m_strSpec, m_strUnit and m_strApplyID. These are separate from the base
        /// fields m_strItemname, m_strItemspec, m_strItemunit and strApplyID, so writing one never
        /// fills the other.
        /// </summary>
        public clsTestApplyItme_VO m_objChargeItem = new clsTestApplyItme_VO();
        /// <summary>
        /// Both nested objects are created with the record, so they are non-null until a caller
        /// replaces them; m_lstRelation likewise starts as an empty list, not null.
        /// </summary>
        public clsAttachRelation m_objAttachRelation = new clsAttachRelation();
        /// <summary>
        /// Both status strings start as "0", not empty. A test for an empty value never matches a
        /// fresh record.
        /// </summary>
        public String m_strSTATUS_INT = "0";
        public String m_strUrgent = String.Empty;//是否加急
        public String m_strStatus_int1 = "0";
        public String m_strOrderdicID = String.Empty;
        public String m_strOrderdicName = String.Empty;
        public String m_strOrderdID = String.Empty;
        public String m_strPatientPayType = string.Empty;
        public String m_strPatientID = string.Empty;

        public String m_strClinicSymptom = String.Empty;
        #endregion
        /// <summary>
        /// 分组关联实体列表
        /// </summary>
        public List<clsAttachRelation> m_lstRelation = new List<clsAttachRelation>();
    }
    #endregion
    #region 关联项目值对象
    /// <summary>
    /// 项目关联分类值对象
    /// </summary>
    [Serializable]
    public class clsAttachRelation : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// C# names are case-sensitive, so this class and clsATTACHRELATION_VO are separate types.
        /// Here the source system is an int (m_intSysFrom), while there it is a string
        /// (strSYSFROM_INT), so copying between them needs a conversion.
        /// </summary>
        public string strATTARELAID_CHR;
        public int m_intSysFrom;
        public string strATTACHTYPE_INT;
        public string m_strSourceItemID;
        public string strATTACHID_VCHR;
        public string strURGENCY_INT;
        public string strSTATUS_INT;
        public string m_strChargeItemID;
        /// <summary>
        /// The ints start at 0; the diagnosis part and charge detail fields start empty, and the
        /// other strings start null.
        /// </summary>
        public int m_intApplyStatus;
        public string m_strItemID;
        public string m_strDiagnosePartID = "";
        public string m_strDiagnosePart = "";
        public string m_strChargeDetail = "";
    }
    #endregion
    #region 医生站开单项目值对象

    #region 费用门诊处方检查申
    /// <summary>
    /// 门诊处方检查申请
    /// </summary>
    [Serializable]
    public class clsOutpatientTestRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方单ID
        /// </summary>
        public string m_strOutpatRecipeID;
        /// <summary>
        /// 行号
        /// </summary>
        public string m_strRowNo;
        /// <summary>
        /// 医嘱/项目ID
        /// </summary>
        public string m_strItemID;
        /// <summary>
        /// 处方单价
        /// </summary>
        public decimal m_decPrice;

        /// <summary>
        /// 门诊处方单明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 操作科室ID
        /// </summary>
        public string m_strOprDeptID;

        /// <summary>
        /// 购买数量
        /// </summary>
        public decimal m_decQty;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount;

        /// <summary>
        /// 总额
        /// </summary>
        public decimal m_decTolPrice;

        /// <summary>
        /// 医嘱检查执行应用ID
        /// </summary>
        public string strApplyID;

        /// <summary>
        /// 医嘱检查部位ID
        /// </summary>
        public string strPartID;
        #region IMS申请收费扩展
        /// <summary>
        /// 合并用途所在明细ID
        /// </summary>
        public string m_strUSAGEPARENTID_VCHR;
        /// <summary>
        /// 合并药品所在项目ID
        /// </summary>
        public string m_strATTACHPARENTID_VCHR;
        /// <summary>
        /// 药品用量基数
        /// </summary>
        public decimal m_decAttachitembasenum;
        /// <summary>
        /// 用途用量基数
        /// </summary>
        public decimal m_decUsageitembasenum;
        #endregion
        /// <summary>
        /// 用途ID
        /// </summary>
        public string m_strUsageID = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 项目规格
        /// </summary>
        public string m_strItemspec;
        /// <summary>
        /// 项目单位
        /// </summary>
        public string m_strItemunit;
        /// <summary>
        /// 用途明细
        /// </summary>
        public string m_strUsagedetail;
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecDeptName = "";
        /// <summary>
        /// 是否摆药单
        /// </summary>
        public int m_intDeptmed;
        /// <summary>
        /// 医嘱基数
        /// </summary>
        public decimal m_decOrderBaseNum = 0;
        /// <summary>
        /// 是否享受优惠，'1'--享受，'0'--不享受
        /// </summary>
        public string m_strSpecDiscount = "";
        /// <summary>
        /// 申请分类ID
        /// </summary>
        public string m_strApplyType = "";
    }
    #endregion
    #region 费用门诊处方检查申请描述
    /// <summary>
    /// 门诊处方检查申请
    /// </summary>
    [Serializable]
    public class clsTestApplyItme_VO : clsOutpatientTestRecipeDe_VO
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemName;
        /// <summary>
        /// 项目规格
        /// </summary>
        public string m_strSpec;
        /// <summary>
        /// 样本代码
        /// </summary>
        public string m_strSampleId;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit;
        /// <summary>
        /// 加急标志（0表示无意义；1表示优先；2表示加急）扩展属性，无需保存
        /// </summary>
        public int m_intEmergency;
        /// <summary>
        /// 检验分组
        /// </summary>
        public string m_strGroupCode = string.Empty;
        /// <summary>
        /// 挂号流水号
        /// </summary>
        public string m_strRegNo = string.Empty;
        /// <summary>
        /// 检查申请id--历史数据用
        /// </summary>
        public string m_strApplyID = string.Empty;
    }
    #endregion
    #region  LIS医嘱表值对象

    /// <summary>
    /// LIS医嘱表
    /// </summary>
    [Serializable]
    public class clsLisApplMainVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱执行计费状态
        /// </summary>
        public int m_intChargeState;
        /// <summary>
        /// 样本编号
        /// </summary>
        public string m_strSampleID;

        #region 不做插入保存修改，提高速度
        /// <summary>
        /// 集体化验，用于获取送检后会被标识为正在化验状态，计费后为称重状
        /// </summary>
        public int m_intSampleStatus;
        /// <summary>
        /// 化验状态
        /// </summary>
        public int m_intReportStatus;
        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strReportDate;
        /// <summary>
        /// 真实报告日期
        /// </summary>
        public string m_strOriginDate;
        /// <summary>
        /// 充值金额日期
        /// </summary>
        public string m_strDtpDate;
        /// <summary>
        /// 报告分组（程序自己定义的ID，用于明细报告的汇总，报告合成），用于统一报告单，一组项目只能产生一个报告
        /// </summary>
        public string m_strReportGroupID;
        /// <summary>
        /// 样本类型
        /// </summary>
        public string m_strSampleType;
        /// <summary>
        /// 如临床检验、细菌检验
        /// </summary>
        public string m_strCheckContent;
        /// <summary>
        /// 样本签ID
        /// </summary>
        public string m_strSampleTypeID;
        /// <summary>
        /// 序列号
        /// </summary>
        public string m_strAPPLICATION_ID;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strMODIFY_DAT;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 申请时间
        /// </summary>
        public string m_strAppl_Dat;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatient_Name;
        /// <summary>
        /// 病人序号
        /// </summary>
        public string m_strPatient_SubNO;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBirthDay;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 临床类型
        /// </summary>
        public string m_strPatientType;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strDiagnose;
        /// <summary>
        /// 床位信息
        /// </summary>
        public string m_strBedNO;
        /// <summary>
        /// ICD编码
        /// </summary>
        public string m_strICD;
        /// <summary>
        /// 医保卡ID
        /// </summary>
        public string m_strPatientcardID;
        /// <summary>
        /// 申请单类型
        /// </summary>
        public string m_strApplication_Form_NO;
        /// <summary>
        /// 操作者ID
        /// </summary>
        public string m_strOperator_ID;
        /// <summary>
        /// 申请医生ID
        /// </summary>
        public string m_strAppl_EmpID;
        /// <summary>
        /// 申请科室ID
        /// </summary>
        public string m_strAppl_DeptID;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string m_strAppl_EmpName;
        /// <summary>
        /// 病史摘要
        /// </summary>
        public string m_strSummary;
        /// <summary>
        /// 病人类型
        /// </summary>
        public int m_intPStatus_int;
        /// <summary>
        /// 标本优先标志 (值域：0：一般 1：加急)
        /// </summary>
        public int m_intEmergency;
        /// <summary>
        /// 特殊标志(值域：0：一般 1：特殊 )
        /// </summary>
        public int m_intSpecial;
        /// <summary>
        /// 申请单号
        /// </summary>
        public int m_intForm_int;
        /// <summary>
        /// 住院病人号
        /// </summary>
        public string m_strPatient_inhjalririano_chr;
        /// <summary>
        /// 记费信息(值域：+Code+,+Code+,+Code+,+Code+)
        /// </summary>
        public string m_strChargeInfo;
        /// <summary>
        /// 标本抽取日期
        /// </summary>
        public string m_strAcceptDate;
        /// <summary>
        /// 条形码（扩展属性，无需保存）
        /// </summary>
        public string m_strBarcode;
        /// <summary>
        /// 是否有条形码（扩展属性，无需保存）
        /// </summary>
        public bool m_blnHasBarcode;
        /// <summary>
        /// 是否打印标本
        /// </summary>
        public bool m_isPrinted;
        /// <summary>
        /// 组套单位关系(值域：+ItemID+|+OrderDicID+|+RelationType+,+ItemID+|+OrderDicID+|+RelationType+,…)
        /// </summary>
        public string m_strOrderunitrelation;
        /// <summary>
        /// 集体化验，赋值为实际化验提交时间（扩展属性，无需保存）
        /// </summary>
        public string m_strSamplingDate;
        /// <summary>
        /// 样本状态
        /// </summary>
        public string m_strSampleStatus;
        /// <summary>
        /// 是否打印化验单
        /// </summary>
        public int m_intReportPrint;
        /// <summary>
        /// 打印日期
        /// </summary>
        public string m_strPrintDate;
        /// <summary>
        /// 化验结果类型(0：普通化验结果 1：微生物化验结果)
        /// </summary>
        public string m_strResultType;
        /// <summary>
        /// 审核医生
        /// </summary>
        public string m_strconfirmer_id_chr;
        /// <summary>
        /// 结果状态发生变化的操作员
        /// </summary>
        public string m_strChangesinfoempid;
        /// <summary>
        /// 条码打印条形码时间
        /// </summary>
        public string m_strBarcodePrintDate;
        #endregion

    }
    #endregion
    #region 套餐值对象
    /// <summary>
    /// 门诊处方单ID
    /// </summary>
    [Serializable]
    public class clsComboVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方单ID
        /// </summary>
        public string m_stroutpatrecipeid; //门诊处方单ID
        /// <summary>
        /// 套餐记录ID
        /// </summary>
        public string m_strpackagedetailid; //套餐记录ID
        /// <summary>
        /// 套餐子类型，0 标准的执行计划, 1 未预约, 2 已预约
        /// </summary>
        public int m_intpackage_type; //套餐子类型，0 标准的执行计划, 1 未预约, 2 已预约
        /// <summary>
        /// 来源
        /// </summary>
        public string m_strsource_from; //来源
        /// <summary>
        /// Only this string has an initializer; the other string fields start null.
        /// </summary>
        public string RECIPEID_CHR = "";

        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_datevalidity; //有效期
        /// <summary>
        /// 状态（停用，启用）
        /// </summary>
        public int m_intstatus; //状态（停用，启用）
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strcreate_empid; //创建人
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_datecreate_date; //创建时间
        /// <summary>
        /// 是否为已删除记录标志，1 未删除(默认), 0 已被删除
        /// </summary>
        public int m_intdeleted; //是否为已删除记录标志，1 未删除(默认), 0 已被删除
    }
    #endregion

    #region 套餐包明细
    /// <summary>
    /// 套餐包明细
    /// </summary>
    [Serializable]
    public class clsPackage_details : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 套餐记录ID
        /// </summary>
        public string m_strpackagedetailid; //套餐记录ID
        /// <summary>
        /// 套餐项目序号
        /// </summary>
        public int m_strseq; //套餐项目序号
        /// <summary>
        /// 执行项目
        /// </summary>
        public string m_stritemid; //执行项目
        /// <summary>
        /// 计划执行时间
        /// </summary>
        public DateTime m_dateexec_plan; //计划执行时间
        /// <summary>
        /// 实际执行时间
        /// </summary>
        public DateTime m_dateexec_act; //实际执行时间
        /// <summary>
        /// 计划执行折扣
        /// </summary>
        public decimal m_decdiscount_plan; //计划执行折扣
        /// <summary>
        /// 执行项目单价
        /// </summary>
        public decimal Item_price_dec; //执行项目单价
        /// <summary>
        /// 该记录是否已执行比如在医生站印出的执行单上已打勾: 1 已完成, 0 未完成(默认)
        /// </summary>
        public int m_intcompleted; //该记录是否已执行比如在医生站印出的执行单上已打勾: 1 已完成, 0 未完成(默认)
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_datevalidity; //有效期
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strcreate_empid; //创建人
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_datecreate_date; //创建时间
        /// <summary>
        /// 是否为已删除记录标志，1 未删除(默认), 0 已被删除
        /// </summary>
        public int m_intdeleted; //是否为已删除记录标志，1 未删除(默认), 0 已被删除
    }


    #endregion
    #endregion
    #endregion

    #region 体检登记相关变量

    #region 体检登记信息
    /// <summary>
    /// 体检登记信息
    /// </summary>
    [Serializable]
    public class clsPERegisterInfoVO
    {
        /// <summary>
        /// 预约ID
        /// </summary>
        public string m_strBookingID = string.Empty;
        /// <summary>
        /// 体检登记号
        /// </summary>
        public string m_strRegisterNO = string.Empty;
        /// <summary>
        /// 处方ID
        /// </summary>
        public string m_strRecipeID = string.Empty;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = string.Empty;
        /// <summary>
        /// 病人就诊卡号
        /// </summary>
        public string m_strPatientCardID = string.Empty;//病人就诊卡号
        /// <summary>
        /// 身份证
        /// </summary>
        public string m_strIDCard = string.Empty;
        /// <summary>
        /// 登记类型 1 个人登记  2：团体登记
        /// </summary>
        public int m_intRegType = 1;
        /// <summary>
        /// 团体预约登记
        /// </summary>
        public int m_intGroupRegType = 1;

        /// <summary>
        /// 病人信息
        /// </summary>
        public clsPatient_VO m_objPatientVO = new clsPatient_VO();
        /// <summary>
        /// 体检登记信息
        /// </summary>
        public clsPERegister_VO m_objPeRegisterVO = new clsPERegister_VO();

        /// <summary>
        /// 处方VO
        /// </summary>
        public clsOutPatientRecipe_VO m_objRecipeVO = new clsOutPatientRecipe_VO();

        /// <summary>
        /// 体检登记预约系列
        /// </summary>
        public ArrayList m_arrSeries = new ArrayList();

        /// <summary>
        /// 体检登记预约项目
        /// </summary>
        public ArrayList m_arrGroup = new ArrayList();

    }
    #endregion
    #region 单位卡号信息
    /// <summary>
    /// 单位卡号信息
    /// </summary>
    [Serializable]
    public class clsEntCardVO
    {
        /// <summary>
        /// 单位代码
        /// </summary>
        public string m_strEntCode = string.Empty;
        /// <summary>
        /// 单位名称
        ///  </summary>
        public string m_strEntName = string.Empty;
        /// <summary>
        /// 单位就诊卡号
        /// </summary>
        public string m_strEntPatCardID = string.Empty;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strEntPatID = string.Empty;
        /// <summary>
        /// 支付方式ID
        /// </summary>
        public string m_strEntPayTypeID = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID = string.Empty;
    }
    #endregion
    #region 费用处方信息
    /// <summary>
    /// 费用处方信息
    /// </summary>
    [Serializable]
    public class clsPeRecipeInfoVO
    {
        /// <summary>
        /// 单位卡号信息
        /// </summary>
        public clsEntCardVO m_objEntCard;
        /// <summary>
        /// 流水号
        /// </summary>
        public string m_strSeqID = string.Empty;
        /// <summary>
        /// 单位代码
        /// </summary>
        public string m_strEntCode = string.Empty;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDocID = string.Empty;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID = string.Empty;
    }
    #endregion
    #region 处方明细
    /// <summary>
    /// 个人费用处方明细
    /// </summary>
    [Serializable]
    public class clsPeRecipeDataVO
    {
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPrice;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_decQty;
        /// <summary>
        /// 结算基数
        /// </summary>
        public decimal m_decSBMny;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal m_decTotalMny;

        /// <summary>
        /// 处方ID
        /// </summary>
        public string m_strRecipeID = string.Empty;
        /// <summary>
        /// 处方类型
        /// </summary>
        public string m_strRecipeType = string.Empty;
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public string m_strChargeItemID = string.Empty;
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strChargeItemName = string.Empty;
        /// <summary>
        /// 住院预约折扣
        /// </summary>
        public decimal m_decPreDiscount = 0;
        /// <summary>
        /// 单位折扣
        /// </summary>
        public decimal m_decSerDiscount = 0;

    }
    #endregion
    #region 导入类
    /// <summary>
    /// 导入类
    /// </summary>
    [Serializable]
    public class clsImport
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public string strPatientID = "PatientID";
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string strPatientCardID = "PatientCardID";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string strPatientName = "PatientName";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string strPatientSex = "PatientSex";
        /// <summary>
        /// 病人年龄
        /// </summary>
       public string strPatientAge= "PatientAge";
        /// <summary>
        /// 手机号码
        /// </summary>
       public string strPhoneNumber = "PhoneNumber";
        /// <summary>
        /// 身份证号
        /// </summary>
        public string strIDCardNO = "IDCardNO";
        /// <summary>
        /// 其他卡号
        /// </summary>
        public string strOtherCardNO = "OtherCardNO";
        /// <summary>
        /// 卡类型
        /// </summary>
        public string strCardType = "CardType";
        /// <summary>
        /// 婚姻
        /// </summary>
        public string strMarried = "Married";
        /// <summary>
        /// 工种
        /// </summary>
        public string strWorkType = "WorkType";
        /// <summary>
        /// 单位代码
        /// </summary>
        public string strEntCode = "EntCode";
        /// <summary>
        /// 单位名称
        /// </summary>
        public string strEntName = "EntName";
        /// <summary>
        /// 登记来源
        /// </summary>
        public string strSourceFrom = "SourceFrom";
        /// <summary>
        /// 单位分组代码
        /// </summary>
        public string strEntGroupCode = "EntGroupCode";
        /// <summary>
        /// 单位分组名称
        /// </summary>
        public string strEntGroupName = "EntGroupName";
        /// <summary>
        /// 体检系列代码
        /// </summary>
        public string strPeSeriesCode = "PeSeriesCode";
        /// <summary>
        /// 体检系列名称
        /// </summary>
        public string strPeSeriesName = "PeSeriesName";
        /// <summary>
        /// 体检系列金额
        /// </summary>
        public string strPeSeriesPay = "PeSeriesPay";
        /// <summary>
        /// 检查日期
        /// </summary>
       public string strPeCheckDate = "PeCheckDate";
        /// <summary>
        /// 开始时间
        /// </summary>
       public string strPeCheckBegin = "PeCheckBegin";
        /// <summary>
        /// 结束时间
        /// </summary>
        public string strPeCheckEnd = "PeCheckEnd";
        /// <summary>
        /// 检查状态
        /// </summary>
        public string strCheckStatus = "CheckStatus";
    }
    #endregion
    #region 登记导入导出
    /// <summary>
    /// 导入导出类
    /// </summary>
    [Serializable]
    public class clsImportRegister
    {
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public clsImportRegister()
        {

        }
        #endregion
        /// <summary>
        /// 预约ID
        /// </summary>
        public string strBookingID = "BookingID";
        /// <summary>
        /// 登记状态
        /// </summary>
        public string strRegStatusValue = "RegStatusValue";
        /// <summary>
        /// 登记状态显示
        /// </summary>
        public string strRegStatusDisplay = "RegStatusDisplay";
        /// <summary>
        /// 冲销状态
        /// </summary>
        public string strStatusValue = "StatusValue";
        /// <summary>
        /// 冲销状态显示
        /// </summary>
        public string strStatusDisplay = "StatusDisplay";


        /// <summary>
        /// 病人ID
        /// </summary>
        public string strPatientID = "PatientID";
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string strPatientCardID = "PatientCardID";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string strPatientName = "PatientName";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string strPatientSex = "PatientSex";
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string strPatientAge = "PatientAge";
        /// <summary>
        /// 手机号码
        /// </summary>
        public string strPhoneNumber = "PhoneNumber";
        /// <summary>
        /// 身份证号
        /// </summary>
        public string strCardNO = "CardNO";
        /// <summary>
        /// 卡类型
        /// </summary>
        public string strCardType = "CardType";
        /// <summary>
        /// 婚姻
        /// </summary>
        public string strMarried = "Married";
        /// <summary>
        /// 工种
        /// </summary>
        public string strWorkType = "WorkType";
        /// <summary>
        /// 单位代码
        /// </summary>
        public string strEntCode = "EntCode";
        /// <summary>
        /// 单位名称
        /// </summary>
        public string strEntName = "EntName";
        /// <summary>
        /// 单位分组代码
        /// </summary>
        public string strEntGroupCode = "EntGroupCode";
        /// <summary>
        /// 单位分组名称
        /// </summary>
        public string strEntGroupName = "EntGroupName";

        /// <summary>
        /// 体检系列分类(值)
        /// </summary>
        public string strPeSerClassValue = "PeSerClassValue";
        /// <summary>
        /// 体检系列分类(显示)
        /// </summary>
        public string strPeSerClassDisplay = "PeSerClassDisplay";
        /// <summary>
        /// 体检系列代码
        /// </summary>
        public string strPeSeriesCode = "PeSeriesCode";
        /// <summary>
        /// 体检系列名称
        /// </summary>
        public string strPeSeriesName = "PeSeriesName";
        /// <summary>
        /// 体检系列金额
        /// </summary>
        public string strPeSeriesPay = "PeSeriesPay";
        /// <summary>
        /// 登记日期
        /// </summary>
        public string strPeRegDate = "PeRegDate";
        /// <summary>
        /// 检查日期
        /// </summary>
        public string strPeCheckDate = "PeCheckDate";
        /// <summary>
        /// 开始时间
        /// </summary>
        public string strPeCheckBegin = "PeCheckBegin";
        /// <summary>
        /// 结束时间
        /// </summary>
        public string strPeCheckEnd = "PeCheckEnd";
        /// <summary>
        /// 检查状态
        /// </summary>
        public string strCheckStatus = "CheckStatus";
    }
    #endregion

    #region 点击体检登记模板加载
    /// <summary>
    /// 记录申请单信息返回给登记界面
    /// </summary>
    [Serializable]
    public class clsRegApplyInfo
    {
        /// <summary>
        /// 登记号
        /// </summary>
        public string p_strRegNO;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string p_strPatName;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string p_strPatID;
        /// <summary>
        /// 病人就诊卡号
        /// </summary>
        public string p_strPatCardID;
        /// <summary>
        /// 处方号
        /// </summary>
        public string p_strRecipeID;
        /// <summary>
        /// 处方状态
        /// </summary>
        public string p_strRecipeStatus;
        /// <summary>
        /// 区分项目和组合
        /// </summary>
        public string p_strOrdericType;
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string p_strOrdericID;
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string p_strOrdericName;
        /// <summary>
        /// 组合代码
        /// </summary>
        public string p_strGroupCode;
        /// <summary>
        /// 组合名称
        /// </summary>
        public string p_strGroupName;
        /// <summary>
        /// 是否确认
        /// </summary>
        public string p_strConfirmStatus;
        /// <summary>
        /// 确认状态
        /// </summary>
        public string p_strConfirmStatusDesc;
        /// <summary>
        /// 申请分类ID
        /// </summary>
        public string p_strApplyTypeID;
        /// <summary>
        /// 申请分类描述（检验检查）
        /// </summary>
        public string p_strApplyTypeDesc;
        /// <summary>
        /// 申请ID
        /// </summary>
        public string p_strApplyID;
        /// <summary>
        /// 申请状态
        /// </summary>
        public string p_strApplyStatus;
        /// <summary>
        /// 申请状态描述（提交，审核，执行）
        /// </summary>
        public string p_strApplyStatusDesc;
    }
    #endregion
    #region 费用处方
    /// <summary>
    /// 门诊处方检查申请
    /// </summary>
    [Serializable]
    public class clsOrderRecipeRecordVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方单ID
        /// </summary>
        public string m_strOutpatRecipeID;
        /// <summary>
        /// 行号
        /// </summary>
        public string m_strRowNo;

        /// <summary>
        /// 购买数量
        /// </summary>
        public decimal m_decQty;

        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_decPriceMny;

        /// <summary>
        /// 金额
        /// </summary>
        public decimal m_decTotalMny;

        /// <summary>
        /// 医保计价基数
        /// </summary>
        public decimal m_decAttachOrderBaseNum;

        /// <summary>
        /// 医保计价基金额
        /// </summary>
        public decimal m_decSbBaseMny;

        /// <summary>
        /// 报告单编号
        /// </summary>
        public string m_strBillNo = "";
        /// <summary>
        /// TableIndex
        /// </summary>
        public string m_strTableIndex = "";
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strOrderName = "";
        /// <summary>
        /// 项目规格
        /// </summary>
        public string m_strOrderSpec = "";
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string m_strAttachID = "";
        /// <summary>
        /// 样本编号
        /// </summary>
        public string m_strSampleID = "";
        /// <summary>
        /// 部位编号
        /// </summary>
        public string m_strCheckPartID = "";
        /// <summary>
        /// 医保计价明细项目编码
        /// </summary>
        public string m_strAttachOrderID = "";
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecDeptName = "";
        /// <summary>
        /// 抢单标志1抢单0不抢
        /// </summary>
        public string m_strQuickflag = "0";
        /// <summary>
        /// 有关联关系的序号
        /// </summary>
        public string m_strOrdericSeq = string.Empty;

        /// <summary>
        /// 判断是不是描述值
        /// </summary>
        public string m_strDesc = string.Empty;

        /// <summary>
        ///  项目显示类型，新增项目为1
        /// </summary>
        public string m_strShowType = string.Empty;

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal m_decDiscount = new decimal(100.0);

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strOrdUnit = "";

        /// <summary>
        /// 检查部位名称
        /// </summary>
        public string m_strCheckPartName = string.Empty;

        /// <summary>
        /// 申请类型ID
        /// </summary>
        public string m_strApplyTypeID = string.Empty;

        /// <summary>
        /// 申请类型名称
        /// </summary>
        public string m_strApplydTypeName = string.Empty;

        /// <summary>
        /// 单位ID
        /// </summary>
        public string m_strAppUnitID = string.Empty;

        /// <summary>
        /// 申请单位名称
        /// </summary>
        public string m_strAppUnitName = string.Empty;
    }
    #endregion

    #endregion
}
