/*
 * Declares the native entry points of HG_interface.dll as static P/Invoke methods, alongside plain
 * data classes made only of public string fields. The native class is internal and keeps no
 * managed state. newinterface and newinterfacewithinit take no pint and return an int, while every
 * other entry takes an int pint first, so callers keep that int and pass it back on each call.
 * Input crosses as ANSI strings and ints, and text comes back through StringBuilder buffers that
 * the caller sizes. The data classes have no methods, and every field starts as string.Empty.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace jalmeDor.Ins.GZYB
{    
    /// <summary>
    /// 广州普九接口类
    /// </summary>
    class clsGZPJ3APIDLLFun
    {
        /// <summary>
        /// Uses the default DllImport settings: Winapi calling convention and ANSI string
        /// marshaling. The relative path 3rd\\HG_interface.dll is loaded on the first call to any
        /// entry here, not when the class is referenced. A missing file therefore surfaces at that
        /// call as DllNotFoundException, and a missing export as EntryPointNotFoundException.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int newinterface();

        /// <summary>
        /// Each C# string is copied into a temporary ANSI buffer for this call only. A null string
        /// reaches native code as a null pointer. The returned int is handed back unchanged, and
        /// nothing here interprets it.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int init(int pint,string Addr,int port,string Servlet);
        
        /// <summary>
        /// Takes the same Addr, port and Servlet parameters as init but without the leading pint,
        /// and returns an int the way newinterface does.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int newinterfacewithinit(string Addr, int port, string Servlet);

        /// <summary>
        /// This is the only entry declared void, so it reports nothing back. An int carries no
        /// lifetime, so nothing on the managed side stops the same pint from being passed again
        /// afterwards.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern void destoryinterface(int pint);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int start(int pint, string id);

        /// <summary>
        /// put addresses a value by an int row plus a name, while putcol below takes the same name
        /// and value pair with no row. Both strings go through ANSI conversion, so characters
        /// outside the system code page may not survive it.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int put(int pint, int row, string pname, string pvalue);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int putcol(int pint, string pname, string pvalue);

        /// <summary>
        /// run receives only pint, so whatever it acts on is native state tied to that value.
        /// runxml instead carries its input as a single ANSI string.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int run(int pint);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int runxml(int pint, string xml);

        /// <summary>
        /// getxmlstr_t and getxmlstr fill a caller-supplied StringBuilder. The marshaler passes a
        /// native buffer sized from the builder's Capacity and copies the text back after the call,
        /// so Capacity must cover the longest text written. For example, new StringBuilder(4096)
        /// gives room for 4096 characters plus a terminator, while a default builder gives only 16.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getxmlstr_t(int pint, StringBuilder xml);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getxmlstr(int pint, StringBuilder xml);

        /// <summary>
        /// getbyname writes the value found under an ANSI name into pvalue, and getbyindex does the
        /// same by int index. The Capacity rule above applies to pvalue in both.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getbyname(int pint, string pname, StringBuilder pvalue);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getbyindex(int pint, int index,StringBuilder pvalue);

        /// <summary>
        /// getmessage and getexception copy text into msg, which is converted back from ANSI with
        /// the system code page. Capacity must be large enough before each call, since it cannot
        /// grow during one.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getmessage(int pint, StringBuilder msg);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getexception(int pint, StringBuilder msg);

        /// <summary>
        /// Returns the count directly as an int rather than through a buffer.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getrowcount(int pint);

        /// <summary>
        /// firstrow, nextrow, prevrow and lastrow take only pint, so any current-row position lives
        /// in native state, not in managed code.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int firstrow(int pint);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int nextrow(int pint);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int prevrow(int pint);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int lastrow(int pint);

        /// <summary>
        /// Selects by ANSI name only, and the int result is passed through untouched.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int setresultset(int pint, string result_name);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int setdebug(int pint, int flag, string direct);

        /// <summary>
        /// comm has no range check here, so any int value reaches native code unchanged.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int set_ic_commport(int pint, int comm);

        /// <summary>
        /// getcode writes into msg under the same StringBuilder Capacity rule, while geterrtype
        /// below returns its value directly as an int.
        /// </summary>
        [DllImport("3rd\\HG_interface.dll")]
        public static extern int getcode(int pint, StringBuilder msg);

        [DllImport("3rd\\HG_interface.dll")]
        public static extern int geterrtype(int pint);
    }

    /// <summary>
    /// 个人信息
    /// </summary>
    public class clsGZPJ3PersonInfo
    {
        /// <summary>
        /// Every field starts as string.Empty, so an unfilled field reads as an empty string and
        /// never as null unless null is assigned. Fields are public and mutable, so any holder of
        /// the instance can change them.
        /// </summary>
        public string m_str_indi_id = string.Empty;            //个人编码
        public string m_str_name  = string.Empty;              //姓名
        public string m_str_sex = string.Empty;                //性别
        public string m_str_pers_identity = string.Empty;      //人员身份
        public string m_str_pers_status = string.Empty;        //人员状态
        public string m_str_office_grade = string.Empty;       //公务员级别
        public string m_str_idcard = string.Empty;             //身份证
        public string m_str_telephone = string.Empty;          //电话号码
        public string m_str_birthday = string.Empty;           //出生日期
        public string m_str_post_code = string.Empty;          //邮政编码
        public string m_str_corp_id = string.Empty;            //单位编码 
        public string m_str_corp_name = string.Empty;          //单位名称
        /// <summary>
        /// Amounts here and in the classes below are text. decimal.Parse throws FormatException on
        /// the initial empty string, whereas decimal.TryParse returns false, so code that sums
        /// these values has to handle the unfilled case.
        /// </summary>
        public string m_str_last_balance = string.Empty;       //当前医疗保险账户余额
    }

    /// <summary>
    /// 冻结基金信息
    /// </summary>
    public class clsGZPJ3FreezeInfo
    {
        /// <summary>
        /// Nothing ties m_str_fund_id to m_str_fund_name, so setting one leaves the other as it
        /// was.
        /// </summary>
        public string m_str_fund_id = string.Empty;              //基金险种
        public string m_str_fund_name  = string.Empty;           //基金名称
        /// <summary>
        /// The status is free text, and == on strings is ordinal and case-sensitive.
        /// </summary>
        public string m_str_indi_freeze_status = string.Empty;   //冻结标志状态                
    }

    /// <summary>
    /// 挂号门诊登记-输入-基本医疗信息
    /// </summary>
    public class clsGZPJ3RegisterInParaInfo
    {
        public string m_str_indi_id = string.Empty;            //个人编号     
        public string m_str_ic_flag = string.Empty;            //磁卡启用形式
        /// <summary>
        /// Empty here means string.Empty, not null, unless the field is reassigned.
        /// </summary>
        public string m_str_fee_batch = string.Empty;          //费用批次号(门特病、门慢病、计划生育可以为空)
        public string m_str_diagnose_date = string.Empty;      //诊断日期
        public string m_str_reg_date = string.Empty;           //登记日期      
        public string m_str_reg_staff = string.Empty;          //登记员       
        public string m_str_reg_man = string.Empty;            //登记人      
        public string m_str_in_area = string.Empty;            //病人区域        
        public string m_str_in_area_name = string.Empty;       //病人区域名称   
        public string m_str_in_dept = string.Empty;            //病人科室     
        public string m_str_in_dept_name = string.Empty;       //病人科室名称  
        public string m_str_in_disease = string.Empty;         //门诊病种   
        public string m_str_patient_id = string.Empty;         //患者ID
        public string m_str_recipe_no = string.Empty;          //处方号   
        public string m_str_last_balance = string.Empty;       //上次余额 
        /// <summary>
        /// This flag is compared as text, and "Y" == "y" is false in C#, so the exact case stored
        /// is what any check sees.
        /// </summary>
        public string m_str_save_flag = string.Empty;          //保存标志(N不保存  Y保存)
        public string m_str_note = string.Empty;               //备注     
        public string m_str_hos_biz_serial = string.Empty;     //医院业务流水号(传递给普九用的) 
        public string m_str_diagnose_type = string.Empty;      //诊断类别(用于门慢门特)
        public string m_str_sex = string.Empty;                //性别
    }    

    /// <summary>
    /// 挂号门诊登记-输入-费用结构 
    /// </summary>
    public class clsGZPJ3RegisterInParaFeeInfo
    {
        /// <summary>
        /// Each instance carries a single set of item values, so several items need several
        /// instances.
        /// </summary>
        public string m_str_medi_item_type = string.Empty;      //医保项目类型
        public string m_str_his_item_code = string.Empty;       //his项目编码
        public string m_str_his_item_name = string.Empty;       //his项目名称
        public string m_str_model = string.Empty;               //剂型
        public string m_str_factory = string.Empty;             //产地
        public string m_str_standard = string.Empty;            //规格
        public string m_str_fee_date = string.Empty;            //发生日期
        public string m_str_input_date = string.Empty;          //记帐日期
        public string m_str_unit = string.Empty;                //单位
        /// <summary>
        /// m_str_price, m_str_dosage and m_str_money are separate strings, and nothing computes or
        /// checks money against price times dosage. For example, price "2.50", dosage "4" and money
        /// "9.00" are all kept exactly as given.
        /// </summary>
        public string m_str_price = string.Empty;               //单价
        public string m_str_dosage = string.Empty;              //数量
        public string m_str_money = string.Empty;               //金额
        public string m_str_recipe_no = string.Empty;           //处方号
        public string m_str_doctor_no = string.Empty;           //医生编码
        public string m_str_doctor_name = string.Empty;         //医生姓名
        public string m_str_hos_serial = string.Empty;          //医院系统流水号(传递给普九用的) 
        public string m_str_opp_serial_fee = string.Empty;      //医院系统对应先收费流水号(传递给普九用的) 
        public string m_str_diagnose_type = string.Empty;       //诊断类别(用于门慢门特)
        /// <summary>
        /// This field has a capital F, unlike m_str_fee_batch in clsGZPJ3RegisterInParaInfo. C#
        /// member names are case-sensitive, so code moving a value between the two must use each
        /// spelling exactly.
        /// </summary>
        public string m_str_Fee_batch = string.Empty;           //费用批次
        public string m_str_limitdrugstate = string.Empty;      //限制用药 
    }

    /// <summary>
    /// 门诊登记-返回-登记流水
    /// </summary>
    public class clsGZPJ3MZRegisterOutParaBizInfo
    {
        /// <summary>
        /// The name m_str_serial_no appears in many classes here, and each is an independent field.
        /// A value therefore has to be copied explicitly from one instance to another.
        /// </summary>
        public string m_str_serial_no = string.Empty;          //登记交易序列号
    }    

    /// <summary>
    /// 门诊登记-返回-收费流水
    /// </summary>
    public class clsGZPJ3MZRegisterOutParaPayInfo
    {
        /// <summary>
        /// Sixteen independent strings. No field is derived from the others, so a total such as
        /// m_str_zyzje is never checked against its parts.
        /// </summary>
        public string m_str_hjalriria_id = string.Empty;         //医院
        public string m_str_serial_no = string.Empty;           //登记交易序列号    
        public string m_str_zyzje = string.Empty;               //总医院总金额 
        public string m_str_sbzfje = string.Empty;              //社保总费用（社保支付金额合计）
        public string m_str_zhzfje = string.Empty;              //基本账户支付金额合计
        public string m_str_bfxmzfje = string.Empty;            //不符项目支付金额总计
        public string m_str_qfje = string.Empty;                //欠费金额
        public string m_str_grzfje1 = string.Empty;             //个人支付1 
        public string m_str_grzfje2 = string.Empty;             //个人支付2 
        public string m_str_grzfje3 = string.Empty;             //个人支付3    
        public string m_str_cxzfje = string.Empty;              //成效总费用 
        public string m_str_yyfdje = string.Empty;              //医院负担总费用 
        public string m_str_cash_pay_com = string.Empty;        //现金支付（单位支付）
        public string m_str_acct_pay_com = string.Empty;        //账户支付（单位支付）
        public string m_str_cash_pay_own = string.Empty;        //现金支付（个人支付）
        public string m_str_acct_pay_own = string.Empty;        //账户支付（个人支付）
    }

    /// <summary>
    /// 门诊收费-输入-基本医疗信息
    /// </summary>
    public class clsGZPJ3MZChargeGetOutParaBizInfo
    {
        /// <summary>
        /// Thirty-one strings. m_str_biz_type may be null per its comment, yet it starts as
        /// string.Empty, so a caller who wants null must assign it.
        /// </summary>
        public string m_str_hjalriria_id = string.Empty;          //医院
        public string m_str_biz_type = string.Empty;             //业务类型(暂无业务类型页面使用 可传null)
        public string m_str_center_id = string.Empty;            //结算序列号
        public string m_str_indi_id = string.Empty;              //个人编码
        public string m_str_name = string.Empty;                 //姓名
        public string m_str_sex = string.Empty;                  //性别
        public string m_str_idcard = string.Empty;               //身份证
        public string m_str_corp_id = string.Empty;              //单位编码 
        public string m_str_corp_name = string.Empty;            //单位名称
        public string m_str_treatment_type = string.Empty;       //治疗方式
        public string m_str_reg_date = string.Empty;             //挂号日期
        public string m_str_reg_staff = string.Empty;            //挂号者
        public string m_str_reg_man = string.Empty;              //登记人
        public string m_str_reg_flag = string.Empty;             //登记标志
        public string m_str_begin_date = string.Empty;           //开始标志
        public string m_str_reg_info = string.Empty;             //病人情况     
        public string m_str_in_dept = string.Empty;              //病人科室     
        public string m_str_in_dept_name = string.Empty;         //病人科室名称    
        public string m_str_in_area = string.Empty;              //病人区域     
        public string m_str_in_area_name = string.Empty;         //病人名称区域名称    
        public string m_str_in_bed = string.Empty;               //床位编号  
        public string m_str_patient_id = string.Empty;           //患者ID  
        public string m_str_in_disease = string.Empty;           //门诊病种   
        public string m_str_disease = string.Empty;              //门诊疾（治）病名              
        /// <summary>
        /// This flag is plain text with no check on its value.
        /// </summary>
        public string m_str_ic_flag = string.Empty;              //磁卡启用形式(N为不启用 Y为启用)
        public string m_str_remark = string.Empty;               //备注      
        /// <summary>
        /// Holds a single total as text, and nothing here sums any fee-line instances into it.
        /// </summary>
        public string m_str_total_fee = string.Empty;            //总费用    
        public string m_str_end_flag = string.Empty;             //住院结束标志(Y结束 N未结束)
        public string m_str_serial_no = string.Empty;            //业务流水号
        public string m_str_injury_borth_sn = string.Empty;      //工伤生育交易序列号
        public string m_str_serial_apply = string.Empty;         //医疗机构备案申请交易序列号
    }

    /// <summary>
    /// 门诊费用-输入-基本信息
    /// </summary>
    public class clsGZPJ3MZChargeSaveInParaInfo
    {
        /// <summary>
        /// Twelve strings, all starting empty. m_str_last_balance holds an amount as text and
        /// follows the same empty-string parsing rule as other amounts.
        /// </summary>
        public string m_str_serial_no = string.Empty;            //交易序列号
        public string m_str_indi_id = string.Empty;              //个人编码
        public string m_str_in_disease = string.Empty;           //门诊病种 
        public string m_str_reg_staff = string.Empty;            //登记工号       
        public string m_str_reg_man = string.Empty;              //登记人       
        public string m_str_reg_date = string.Empty;             //登记日期    
        public string m_str_last_balance = string.Empty;         //上次金额      
        public string m_str_save_flag = string.Empty;            //保存标志(Y保存 N不保存)      
        public string m_str_in_dept = string.Empty;              //病人科室       
        public string m_str_in_dept_name = string.Empty;         //病人科室名称   
        public string m_str_injuryorbirth_serial = string.Empty; //工伤生育备案交易序列号
        public string m_str_serial_apply = string.Empty;         //医疗机构备案申请交易序列号
    }
    
    /// <summary>
    /// 门诊结算退返回-输出业务流水
    /// </summary>
    public class clsGZPJ3MZChargeReturnOutParaFeebatchInfo
    {
        public string m_str_hjalriria_id = string.Empty;           //医院
        public string m_str_serial_no = string.Empty;             //交易序列号(对应登记界面上的序列ID)
        /// <summary>
        /// Its comment allows an empty id, so any lookup keyed on this field must treat
        /// string.Empty as a possible real value.
        /// </summary>
        public string m_str_indi_id = string.Empty;               //个人编号(也有可以为空的时候！请考虑)
        public string m_str_name = string.Empty;                  //姓名
        public string m_str_fee_batch = string.Empty;             //费用批次
        public string m_str_sum_fee = string.Empty;               //费用总数 
    }

    /// <summary>
    /// 门诊结算退费-传入-费用结构
    /// </summary>
    public class clsGZPJ3MZChargeReturnOutParaFeeInfo
    {
        /// <summary>
        /// Twenty-seven strings. m_str_money and m_str_reduce_money are independent, so money "100"
        /// with reduce "20" stays as two strings, and any net of 80 has to be computed by the
        /// reader.
        /// </summary>
        public string m_str_hjalriria_id = string.Empty;          //医院
        public string m_str_serial_no = string.Empty;            //交易序列
        public string m_str_fee_batch = string.Empty;            //费用批次
        public string m_str_serial_fee = string.Empty;           //费用序列
        public string m_str_stat_type = string.Empty;            //统计类型
        public string m_str_medi_item_type = string.Empty;       //医保项目类型
        public string m_str_item_code = string.Empty;            //统一项目编码
        public string m_str_item_name = string.Empty;            //统一项目名称
        public string m_str_his_item_code = string.Empty;        //his项目编码
        public string m_str_his_item_name = string.Empty;        //his项目名称
        public string m_str_fee_date = string.Empty;             //发生日期
        public string m_str_model = string.Empty;                //剂型
        public string m_str_factory = string.Empty;              //产地
        public string m_str_standard = string.Empty;             //规格                  
        public string m_str_unit = string.Empty;                 //单位
        public string m_str_price = string.Empty;                //单价
        public string m_str_money = string.Empty;                //金额
        public string m_str_reduce_money = string.Empty;         //减免金额
        public string m_str_usage_flag = string.Empty;           //使用标志
        public string m_str_opp_serial_fee = string.Empty;       //医院系统对应先收费流水号(传递给普九用的) 
        public string m_str_recipe_no = string.Empty;            //处方号
        public string m_str_doctor_no = string.Empty;            //医生编码
        public string m_str_doctor_name = string.Empty;          //医生姓名
        public string m_str_input_date = string.Empty;           //记账日期
        public string m_str_input_staff = string.Empty;          //记账工号
        public string m_str_dosage = string.Empty;               //数量
        /// <summary>
        /// This name drops the m_str_ pattern, while clsGZPJ3RegisterInParaFeeInfo uses
        /// m_str_limitdrugstate. Code moving a value between the two classes must name each field
        /// exactly.
        /// </summary>
        public string m_strLimitDrug = string.Empty;             //限制用药    
    }

    /// <summary>
    /// 门诊结算退费-传入-基本信息
    /// </summary>
    public class clsGZPJ3MZChargeReturnSaveInParaInfo
    {
        /// <summary>
        /// m_str_save_flag and m_str_end_flag are free text and compare case-sensitively.
        /// </summary>
        public string m_str_serial_no = string.Empty;            //交易序列
        public string m_str_indi_id = string.Empty;              //个人编码
        public string m_str_fee_batch = string.Empty;            //费用批次
        public string m_str_reg_staff = string.Empty;            //操作工号
        public string m_str_reg_man = string.Empty;              //操作人
        public string m_str_save_flag = string.Empty;            //保存标志(Y保存 N不保存
        public string m_str_reg_date = string.Empty;             //操作日期
        public string m_str_end_flag = string.Empty;             //结束标志
    }
    
    /// <summary>
    /// 门诊-传入-基本医疗信息(门诊退费、结算退费接口专用)
    /// </summary>
    public class clsGZPJ3MZCancelInParaInfo
    {
        /// <summary>
        /// Uses m_str_fin_staff and m_str_fin_man where other input classes use m_str_reg_staff and
        /// m_str_reg_man, so copying operator fields in or out means mapping those names by hand.
        /// </summary>
        public string m_str_serial_no = string.Empty;            //门诊交易序列号
        public string m_str_fin_staff = string.Empty;            //操作工号 
        public string m_str_fin_man  = string.Empty;             //操作人 
        public string m_str_indi_id = string.Empty;              //个人编码
    }

    /// <summary>
    /// 门诊-输入-价格行为备案
    /// </summary>
    public class clsGZPJ3MZPTClinicapplyInfo
    {
        /// <summary>
        /// An instance that is never assigned carries string.Empty in its only field.
        /// </summary>
        public string m_str_serial_apply = string.Empty;       //医疗机构备案申请交易序列
    }

    /// <summary>
    /// 门诊-传入-工伤生育(工伤生育备案专用)
    /// </summary>
    public class clsGZPJ3MZGSInjuryorbirthInfo
    {
        /// <summary>
        /// The begin and end dates are independent text, and nothing checks that m_str_begin_date
        /// is not after m_str_end_date.
        /// </summary>
        public string m_str_indi_id = string.Empty;            //个人编码
        public string m_str_serial_wi = string.Empty;          //工伤流水
        public string m_str_begin_date = string.Empty;         //开始日期
        public string m_str_end_date = string.Empty;           //结束日期
    }

    /// <summary>
    /// 门诊-传入-生育险(工伤生育备案专用)
    /// </summary>
    public class clsGZPJ3MZSYInjuryorbirthInfo
    {
        /// <summary>
        /// Shares the m_str_indi_id name with other classes but pairs it with a different serial
        /// field, m_str_serial_mn.
        /// </summary>
        public string m_str_indi_id = string.Empty;            //个人编码
        public string m_str_serial_mn = string.Empty;          //生育流水
    }

    /// <summary>
    /// 门诊-传入-高端医疗备案
    /// </summary>
    public class clsGZPJ3MZMXBSpInfo
    {
        /// <summary>
        /// m_str_biz_type is marked reserved in its comment, yet it starts as string.Empty like
        /// every other field.
        /// </summary>
        public string m_str_serial_apply = string.Empty;          //备案申请流水号
        public string m_str_treatment_type = string.Empty;        //治疗方式
        public string m_str_treatment_name = string.Empty;        //治疗方式名称
        public string m_str_biz_type = string.Empty;              //业务类型(保留 可不用处理)
        public string m_str_icd = string.Empty;                   //诊断编码
        public string m_str_disease = string.Empty;               //诊断名称
        public string m_str_admit_effect = string.Empty;          //准入情形
        public string m_str_admit_date = string.Empty;            //准入日期
        public string m_str_apply_hjalriria_name = string.Empty;   //备案申请医院名称
    }

   /// <summary>
    /// 门诊-传入-IC信息
    /// </summary>
    public class clsGZPJ3ICInfo
    {
        /// <summary>
        /// Nothing here links m_str_card_no to m_str_indi_id or to m_str_idcard.
        /// </summary>
        public string m_str_card_no = string.Empty;              //卡号
        public string m_str_indi_id = string.Empty;              //个人编码
        public string m_str_idcard = string.Empty;               //身份证
    }

    /// <summary>
    /// 门诊-传入-打印票据
    /// </summary>
    public class clsGZPJ3MZChargeBillBaseInfo
    {        
        /// <summary>
        /// m_str_Hosp_level below uses a capital H, so any access must match that exact casing.
        /// </summary>
        public string m_str_hjalriria_id = string.Empty;          //医院/定点 
        public string m_str_hjalriria_name = string.Empty;        //医院/定点名称  
        public string m_str_serial_no = string.Empty;            //单据号 
        public string m_str_Hosp_level = string.Empty;           //医院等级 
        public string m_str_name = string.Empty;                 //病人名称 
        public string m_str_pers_name = string.Empty;            //保险人名称 
        public string m_str_idcard = string.Empty;               //身份证 
        public string m_str_ic_no = string.Empty;                //卡号   
        public string m_str_telephone = string.Empty;            //电话  
        public string m_str_disease = string.Empty;              //病种   
    }
    
    /// <summary>
    /// 门诊-传入-打印票据-费用信息
    /// </summary>
    public class clsGZPJ3MZChargeBillFeeInfo
    {
        /// <summary>
        /// m_str_self_pay and m_str_self_scale are separate strings, and neither is derived from
        /// m_str_money. For example, money "50" with scale "0.2" does not fill self pay with "10"
        /// on its own.
        /// </summary>
        public string m_str_item_name = string.Empty;            //医疗服务项目名称
        public string m_str_price = string.Empty;                //单价
        public string m_str_dosage = string.Empty;               //数量         
        public string m_str_money = string.Empty;                //费用
        public string m_str_recipe_no = string.Empty;            //处方号
        public string m_str_type_name = string.Empty;            //分类名称
        public string m_str_self_pay = string.Empty;             //自理金额 
        public string m_str_self_scale = string.Empty;           //自理比例 
    }

    /// <summary>
    /// 门诊-传入-打印票据-基金信息
    /// </summary>
    public class clsGZPJ3MZChargeBillFundInfo
    {        
        /// <summary>
        /// Four amounts stored as text, with no check that they add up.
        /// </summary>
        public string m_str_fund_pay = string.Empty;             //总金额
        public string m_str_self_pay = string.Empty;             //自付      
        public string m_str_acct_pay = string.Empty;             //账户支付   
        public string m_str_hosp_pay = string.Empty;             //优惠补助         
    }

    /// <summary>
    /// 住院-传入-打印票据
    /// </summary>
    public class clsGZPJ3MMChargeBillBaseInfo
    {        
        /// <summary>
        /// m_str_Name, m_str_Pers_name and m_str_Sex are capitalized here, whereas
        /// clsGZPJ3PersonInfo has m_str_name and m_str_sex. Member names are case-sensitive.
        /// </summary>
        public string m_str_hjalriria_id = string.Empty;          //医院/定点
        public string m_str_serial_no = string.Empty;            //单据号 
        public string m_str_patient_id = string.Empty;           //病历号    
        public string m_str_Name = string.Empty;                 //病人名称 
        public string m_str_Pers_name = string.Empty;            //险种类型 
        public string m_str_idcard = string.Empty;               //身份证 
        /// <summary>
        /// DateTime.ParseExact with format yyyyMMdd needs exactly eight digits and throws
        /// FormatException on the empty string this field may hold.
        /// </summary>
        public string m_str_birthday = string.Empty;             //出生日期，yyyyMMdd，如是普通农村合作医疗，该项为空             
        public string m_str_ic_no = string.Empty;                //卡号      
        public string m_str_Sex = string.Empty;                  //性别     
        public string m_str_telephone = string.Empty;            //电话      
        public string m_str_official_name = string.Empty;        //办事机构名称 
        public string m_str_in_disease = string.Empty;           //入院疾病     
        public string m_str_fin_disease = string.Empty;          //出院疾病      
        public string m_str_corp_id = string.Empty;              //就业（单位）编码       
        public string m_str_corp_name = string.Empty;            //就业（单位）名称     
        public string m_str_in_dept_name = string.Empty;         //病人科室名称        
        public string m_str_begin_date = string.Empty;           //入院日期      
        public string m_str_end_date = string.Empty;             //出院日期
        /// <summary>
        /// Stored as text apart from m_str_begin_date and m_str_end_date, and no day count is
        /// computed from them here.
        /// </summary>
        public string m_str_days = string.Empty;                 //住院天数
        public string m_str_treatment_name = string.Empty;       //治疗方式      
        public string m_str_special_disease = string.Empty;      //类慢病名称      
    }

    /// <summary>
    /// 住院-传入-农合费用分解
    /// </summary>
    public class clsGZPJ3MMChargeBillFeeInfo
    {
        /// <summary>
        /// m_str_zfy is not checked against m_str_qzf plus m_str_blzf.
        /// </summary>
        public string m_str_stat_type = string.Empty;            //费用类型 
        public string m_str_stat_name = string.Empty;            //费用类型名称        
        public string m_str_zfy = string.Empty;                  //总费用金额 
        public string m_str_qzf = string.Empty;                  //起付标准自付 
        public string m_str_blzf = string.Empty;                 //比例自付                
    }

    /// <summary>
    /// 住院-传入-打印票据-段信息
    /// </summary>
    public class clsGZPJ3MMChargeBillSegInfo
    {        
        /// <summary>
        /// Nine strings per instance. m_str_total_pay is not derived from the cash, account, base,
        /// additional, official or corp pays.
        /// </summary>
        public string m_str_policy_type = string.Empty;          //险种 
        public string m_str_sn = string.Empty;                   //卡号 
        public string m_str_total_pay = string.Empty;            //总费用            
        public string m_str_cash_pay = string.Empty;             //个人现金支出      
        public string m_str_acct_pay = string.Empty;             //账户支付     
        public string m_str_base_pay = string.Empty;             //保险机构基本支付      
        public string m_str_additional_pay = string.Empty;       //保险机构补充支付      
        public string m_str_official_pay = string.Empty;         //官方补助       
        public string m_str_corp_pay = string.Empty;             //单位支付  
    }

    /// <summary>
    /// 住院-传入-打印票据-基金信息
    /// </summary>
    public class clsGZPJ3MMChargeBillFundInfo
    {        
        /// <summary>
        /// Twelve amounts stored as text. m_str_Corp_pay has a capital C, while
        /// clsGZPJ3MMChargeBillSegInfo uses m_str_corp_pay.
        /// </summary>
        public string m_str_total_pay = string.Empty;            //总费用合计             
        public string m_str_fund_pay = string.Empty;             //医疗保险基金核算金额           
        public string m_str_self_pay = string.Empty;             //本人支付金额     
        public string m_str_part_pay = string.Empty;             //共负      
        public string m_str_base_pay = string.Empty;             //保险机构基本支付     
        public string m_str_additional_pay = string.Empty;       //保险机构补充支付       
        public string m_str_official_pay = string.Empty;         //官方临补      
        public string m_str_Corp_pay = string.Empty;             //单位支付     
        /// <summary>
        /// The four f120x fields differ only by suffix, and the code gives the suffix no meaning,
        /// so the comments beside them are the only guide to which is which.
        /// </summary>
        public string m_str_self_pay_f1201 = string.Empty;       //全自费金额     
        public string m_str_self_pay_f1202 = string.Empty;       //乙类金额       
        public string m_str_self_pay_f1203 = string.Empty;       //丙类全自费     
        public string m_str_self_pay_f1204 = string.Empty;       //丙类部分自费金额        
    }
}
