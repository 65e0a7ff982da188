using System;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// Numbers move as a head prefix plus a main part, both strings, and every member is scoped by
    /// the hjalriria ID passed last. The m_intSour value returned by the Get methods is the value
    /// that the six-argument m_lngAddBigIDTableMax overload and both ChangePatientID methods accept
    /// back, so keep it with its head and main part. m_lngDelInpatientNohis takes the same head and
    /// main pair, so undoing a failed calculation needs the exact pair that was handed out. The
    /// three m_lngAddBigIDTableMax overloads differ only in argument count and where an int sits.
    /// Adding or dropping one string argument in a call therefore quietly selects a different
    /// overload and shifts what each string means. m_lngCheckInputNoHave also has two overloads,
    /// and only the longer one takes p_blnNeedMiddle and returns a message.
    /// m_lngGetBigPatientIDFree reports a count through p_intcount as well as the head, main part
    /// and m_intSour.
    /// </summary>
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBeINpatientNOSvc")]
    public interface Inf_clsBeINpatientNOSvc
    {
        ///得到门诊号码最大号
        /// <summary>
        /// 得到门诊号码最大号
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strHead">门诊号额头</param>
        /// <param name="m_strMaxNo">门诊号最大值</param>
        Int64 m_lngGetBigPatientIDNor(IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID);

        /// <summary>
        /// 得到住院号码的大ID
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strHead">额头</param>
        /// <param name="m_strMaxNo">最大值</param>
        Int64 m_lngGetBigPatientIDOth(IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID);

        /// <summary>
        ///  住院号被释放后再次分配
        /// </summary>
        /// <param name="p_strInPatientNO">之前的住院号</param>
        /// <param name="p_flag_int">1表示门诊住院，2表示出院登记 3 表示住院登记，4表示预约登记</param>
        Int64 m_lngGetBigPatientIDFree(IPrincipal p_objPrincipal, out string p_strHead, out string p_strMaxNo, out int p_intSour, string p_strInPatientNO, int p_flag_int,
            out int p_intcount, string p_strHjalririaID);
         
        ///更新大ID表的MAX值
        /// <summary>
        /// 更新大ID表的MAX值
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strMain">最大值</param>
        Int64 m_lngAddBigIDTableMax(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strMain, string p_strHjalririaID);

        /// <summary>
        /// 更新住院号表的MAX值
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strHead">额头</param>
        /// <param name="m_strMain">最大值</param>
        Int64 m_lngAddBigIDTableMax(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strHead, string m_strMain, string p_strHjalririaID);

        /// <summary>
        /// 更新住院号表的MAX值
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strMain">最大值</param>
        Int64 m_lngAddBigIDTableMax(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID);

        /// <summary>
        /// 计算不成功，回退住院号计划
        /// </summary>
        /// <param name="m_strHead">额头</param>
        /// <param name="m_strMain">最大值</param>
        Int64 m_lngDelInpatientNohis(IPrincipal p_objPrincipal, string m_strHead, string m_strMain, string p_strHjalririaID);

        ///更新大ID表的MAX值
        /// <summary>
        /// 更新大ID表的MAX值
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="inpatientnotype_int">小ID的类型</param>
        /// <param name="m_strInpatientid_chr">病人ID</param>
        Int64 m_lngAddBigIDTableHis(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strInpatientid_chr, string p_strHjalririaID);

        /// <summary>
        /// 更换(门诊号改为住院号)
        /// </summary>
        Int64 m_lngChangePatientIDNor(IPrincipal p_objPrincipal, string m_strRegisterid_chr, string oldInpatientid_chr,
            int oldinpatientnotype_int, int newinpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID);

        /// <summary>
        /// 主要是用于转正于住院登记前，还未发生医疗动作前
        /// </summary>
        /// <param name="oldInpatientid_chr">修改原因</param>
        Int64 m_lngChangePatientIDOth(IPrincipal p_objPrincipal
            , string m_strRegisterid_chr
            , string oldInpatientid_chr
            , int oldinpatientnotype_int
            , int newinpatientnotype_int
            , string m_strHead
            , string m_strMain
            , int m_intSour, string p_strHjalririaID);
               
        ///检查大ID表中的开关是否启用
        /// <summary>
        /// 检查大ID表中的开关是否启用
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_blnOpen">开关</param>
        Int64 m_lngCheckInputNoOpen(IPrincipal p_objPrincipal, out bool m_blnOpen, string p_strHjalririaID);

        ///获得正则表达式,门诊，住院
        /// <summary>
        /// 获得正则表达式,门诊，住院
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="m_strRegexNor">门诊正则</param>
        /// <param name="m_strRegexOth">住院正则</param>
        Int64 m_strInputNoRegex(IPrincipal p_objPrincipal, out string m_strRegexNor, out string m_strRegexOth, string p_strHjalririaID);

        /// 住院号のチェック
        /// <summary>
        /// 住院号のチェック
        /// </summary>
        /// <param name="inpatientid_chr">病人ID</param>
        /// <param name="m_blnHave">true 表示有</param>
        Int64 m_lngCheckInputNoHave(IPrincipal p_objPrincipal, string inpatientid_chr, out bool m_blnHave, string p_strHjalririaID);
        /// <summary>
        /// 住院号のチェック（增加住院登记表小于等于缓存表中的中间表住院号时，可选标志）
        /// </summary>
        /// <param name="p_strInPatientID">病人ID</param>
        /// <param name="p_blnNeedMiddle">判断中间表是否有此ID，true，判断；false，不判断</param>
        /// <param name="p_blnHave">true 表示有</param>
        /// <param name="p_strMessage">提示信息</param>
        Int64 m_lngCheckInputNoHave(IPrincipal p_objPrincipal, string p_strInPatientID, bool p_blnNeedMiddle, out bool p_blnHave, out string p_strMessage, string p_strHjalririaID);

        ///住院号のチェック   检查门诊号
        /// <summary>
        /// 住院号のチェック   检查门诊号
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="p_blnHave">是否在HIS中已经存在</param>
        Int64 m_lngCheckInputNoHave_OLD(IPrincipal p_objPrincipal, string p_strPatientID, out bool p_blnHave, string p_strHjalririaID);

        /// <summary>
        /// 检测住院号前后码(门诊号改住院号，门诊挂号时检查程序)
        /// </summary>
        Int64 m_lngCheckInputNoCombo(IPrincipal p_objPrincipal, string oldInpatientid_chr, string newInpatientid_chr, out bool m_blnHave, string p_strHjalririaID);

        /// <summary>
        /// 户口地查询
        /// </summary>
        /// <param name="m_strFindCode">输入的字符</param>
        /// <param name="m_dtResult">输出的结果</param>
        Int64 m_lngGetNativeplace(IPrincipal p_objPrincipal, string m_strFindCode, out DataTable m_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 购买门诊住院卡发号：
        /// 将住院号段置为已用，并返回住院号段的住院号
        /// </summary>
        Int64 m_lngDoExcute(string strSQL, string p_strHjalririaID);
    }
}
