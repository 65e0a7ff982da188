using System;
using System.Collections.Generic;
using Newtonsoft.Json;

// 检查检验互认平台 互认查询/详情/上传/字典 接口的入参与返回: 字段名即平台报文字段 (190 Ins.MutualAndRecognition.Gui 使用)
namespace jalmeDor.Ins.MutualAndRecognition.ValueObject
{
    #region 患者检验检查项目查询
    /// <summary>
    /// 查询患者检验检查项目(互认记录)入参
    /// </summary>
    [Serializable]
    public class RequestAPIJCJYXMCX : IYBApiDataRequest
    {
        public string KH { get; set; }
        public string KLX { get; set; }
        public string SFBSLB_DM { get; set; }
        public string SFBSHM { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryJCJYXM";
    }

    /// <summary>
    /// 查询患者检验检查项目返回
    /// </summary>
    [Serializable]
    public class ResponseAPIJCJYXMCX
    {
        public List<Jcjylb> JCJYJL { get; set; }
    }

    /// <summary>
    /// 检验检查记录(列表项)
    /// </summary>
    [Serializable]
    public class Jcjylb
    {
        /// <summary>
        /// 检查检验类型 1 检查 2 检验
        /// </summary>
        public string JCJYLX { get; set; }
        public string JCJYJLID { get; set; }
        public string JCJYJG_DM { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string JBXX { get; set; }
        public DateTime JCSJ { get; set; }
        public string JCJYXM_DM { get; set; }
        public string JCJYXM_MC { get; set; }
        public string JCH { get; set; }
        public string BGRQ { get; set; }
        public string URL { get; set; }
        public string YXURL { get; set; }
        public string LYBS { get; set; }
    }
    #endregion

    #region 重复检查检验查询
    /// <summary>
    /// 标准检验检查项目
    /// </summary>
    [Serializable]
    public class JCJYXM
    {
        public string JCJYLX { get; set; }
        public string JCJYXM_DM { get; set; }
        public string JCJYXM_MC { get; set; }
    }

    /// <summary>
    /// 查询重复检查检验记录入参
    /// </summary>
    [Serializable]
    public class RequestAPICFJCJY : IYBApiDataRequest
    {
        public string SFBSLB_DM { get; set; }
        public string SFBSHM { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        public List<JCJYXM> JCJYXM { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryCFJCJY";
    }

    /// <summary>
    /// 查询重复检查检验记录返回
    /// </summary>
    [Serializable]
    public class ResponseAPICFJCJY
    {
        public List<JCJYJL> JCJYJL { get; set; }
    }

    /// <summary>
    /// 重复检查检验记录
    /// </summary>
    [Serializable]
    public class JCJYJL : Jcjylb
    {
    }
    #endregion

    #region 检查/检验详情
    /// <summary>
    /// 检查详情入参
    /// </summary>
    [Serializable]
    public class RequestApiJCDetails_vo : IYBApiDataRequest
    {
        public string JCJLID { get; set; }
        public string JCJYJG_DM { get; set; }
        public string SFBSLB_DM { get; set; }
        public string SFBSHM { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        public string JCRQ { get; set; }
        public string JCJYLX { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryJCDetails";
    }

    /// <summary>
    /// 检验详情入参
    /// </summary>
    [Serializable]
    public class RequestApiJYDetails_vo : IYBApiDataRequest
    {
        public string JYJLID { get; set; }
        public string JCJYJG_DM { get; set; }
        public string SFBSLB_DM { get; set; }
        public string SFBSHM { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        public string JYRQ { get; set; }
        public string JCJYLX { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryJYDetails";
    }

    /// <summary>
    /// 检查记录详情
    /// </summary>
    [Serializable]
    public class JCJLItem
    {
        public string JCJLID { get; set; }
        public string BGRQ { get; set; }
        /// <summary>
        /// 报告文件ID
        /// </summary>
        public string BGWJ { get; set; }
        public YXJCBGItem YXJCBG { get; set; }
    }

    /// <summary>
    /// 影像检查报告
    /// </summary>
    [Serializable]
    public class YXJCBGItem
    {
        public string JCH { get; set; }
        public string JCJG_DM { get; set; }
    }

    /// <summary>
    /// 检验记录详情
    /// </summary>
    [Serializable]
    public class JYJLItem
    {
        public string JYJLID { get; set; }
        public string JYXM_DM { get; set; }
        public string JYXM_MC { get; set; }
        public string BGYY_BM { get; set; }
        public string BGYY_MC { get; set; }
        public string BGRQ { get; set; }
        /// <summary>
        /// 报告文件ID
        /// </summary>
        public string BGWJ { get; set; }
    }

    /// <summary>
    /// 检查记录上传/撤销与检查详情接口的返回内容
    /// (190 and 191 both import this namespace; it stood empty in Common.Common before)
    /// </summary>
    [Serializable]
    public class ResponseWithJCDetails
    {
        public JCJLItem JCJL { get; set; }
    }

    /// <summary>
    /// 检验详情返回(亦为上传/撤销接口的返回内容)
    /// </summary>
    [Serializable]
    public class ResponseWithJYDetails
    {
        public JYJLItem JYJL { get; set; }
    }

    /// <summary>
    /// 报告文件下载入参
    /// </summary>
    [Serializable]
    public class RequestDownLoadReport_vo : IYBApiDataRequest
    {
        public string WJID { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "downloadFile";
    }
    #endregion

    #region 互认结果上传
    /// <summary>
    /// 互认结果上传入参
    /// </summary>
    [Serializable]
    public class RequestUploadRecognition_vo : IYBApiDataRequest
    {
        public string HRRQ { get; set; }
        public string KH { get; set; }
        public string KLX { get; set; }
        public string ZJHM { get; set; }
        public string HZXM { get; set; }
        public string HZXB { get; set; }
        public string HZNL { get; set; }
        public string YLJG_DM { get; set; }
        public string YLJG_MC { get; set; }
        public string YSGH { get; set; }
        public string YSXM { get; set; }
        public string YSSFZH { get; set; }
        public string YYKS_DM { get; set; }
        public string YYKS_MC { get; set; }
        public string MAC { get; set; }
        public string IPADDR { get; set; }
        public string SENDTIME { get; set; }
        public string CFDM { get; set; }
        public List<JCJLUplaodItem> JCJL { get; set; }
        public List<JYJLUplaodItem> JYJL { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "uploadHRJG";
    }

    /// <summary>
    /// 互认检查记录
    /// </summary>
    [Serializable]
    public class JCJLUplaodItem
    {
        public string JCH { get; set; }
        public string JCJLID { get; set; }
        public string JCXM_DM { get; set; }
        public string JCXM_MC { get; set; }
        public string JCJYJG_DM { get; set; }
        public string JCJYJG_MC { get; set; }
        public string BGRQ { get; set; }
        public string BGDYBZ { get; set; }
        public string URL { get; set; }
        public string YXURL { get; set; }
        public string LYBS { get; set; }
        public string HRJG_DM { get; set; }
        public string HRJG_MC { get; set; }
        public string BHRYY_DM { get; set; }
        public string BHRYY_MC { get; set; }
    }

    /// <summary>
    /// 互认检验记录
    /// </summary>
    [Serializable]
    public class JYJLUplaodItem
    {
        public string YCBZ { get; set; }
        public string JYJLID { get; set; }
        public string JYXM_DM { get; set; }
        public string JYXM_MC { get; set; }
        public string JCJYJG_DM { get; set; }
        public string JCJYJG_MC { get; set; }
        public string BGRQ { get; set; }
        public string BGDYBZ { get; set; }
        public string URL { get; set; }
        public string LYBS { get; set; }
        public string HRJG_DM { get; set; }
        public string HRJG_MC { get; set; }
        public string BHRYY_DM { get; set; }
        public string BHRYY_MC { get; set; }
    }

    /// <summary>
    /// 互认结果上传返回
    /// </summary>
    [Serializable]
    public class ResponseUploadRecognition_vo
    {
    }
    #endregion

    #region 平台字典
    /// <summary>
    /// 检验项目字典查询入参
    /// </summary>
    [Serializable]
    public class RequestApiJYXM_Vo : IYBApiDataRequest
    {
        public string YLJG_DM { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryJYXM";
    }

    /// <summary>
    /// 检验项目字典返回
    /// </summary>
    [Serializable]
    public class ResponseWithJyxm
    {
        public List<JylbItem> JYLB { get; set; }
    }

    /// <summary>
    /// 检验项目类别
    /// </summary>
    [Serializable]
    public class JylbItem
    {
        public string JYXMLB_DM { get; set; }
        public string JYXMLB_MC { get; set; }
        public List<JyxmItem> JYXM { get; set; }
    }

    /// <summary>
    /// 检验项目
    /// </summary>
    [Serializable]
    public class JyxmItem
    {
        public string JYXM_DM { get; set; }
        public string JYXM_MC { get; set; }
        public string JYXM_YWMC { get; set; }
        public string BZ { get; set; }
    }

    /// <summary>
    /// 机构人员查询入参
    /// </summary>
    [Serializable]
    public class RequestApiYLJGRY_Vo : IYBApiDataRequest
    {
        public string YLJG_DM { get; set; }
        public string PAGE { get; set; }
        public string PAGESIZE { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryYLJGRY";
    }

    /// <summary>
    /// 机构人员返回
    /// </summary>
    [Serializable]
    public class ResponseWithJgry
    {
        public List<YgryItem> YLRY { get; set; }
    }

    /// <summary>
    /// 机构人员
    /// </summary>
    [Serializable]
    public class YgryItem
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string SEX { get; set; }
        public string PHONE { get; set; }
        public string IDNUM { get; set; }
        public string MEMO { get; set; }
    }

    /// <summary>
    /// 检查项目字典查询入参
    /// </summary>
    [Serializable]
    public class RequestApiJCXM_Vo : IYBApiDataRequest
    {
        public string YLJG_DM { get; set; }
        public string PAGE { get; set; }
        public string PAGESIZE { get; set; }
        /// <summary>
        /// 接口名(不随入参序列化)
        /// </summary>
        [JsonIgnore]
        public string info { get; set; } = "queryJCXM";
    }

    /// <summary>
    /// 检查项目字典返回
    /// </summary>
    [Serializable]
    public class ResponseWithJcxm
    {
        public List<jcxItem> JCXMLB { get; set; }
    }

    /// <summary>
    /// 检查项目
    /// </summary>
    [Serializable]
    public class jcxItem
    {
        public string JCXM_DM { get; set; }
        public string JCXM_MC { get; set; }
        public string BZ { get; set; }
    }
    #endregion

    #region 本地保存用患者信息
    /// <summary>
    /// 门诊患者基本信息(由门诊医生工作站病人信息控件按同名属性复制)
    /// </summary>
    [Serializable]
    public class clsPatientMZBaseInfo_VO
    {
        public string PatientID { get; set; }
        public string PatientCardID { get; set; }
        public string IDcard { get; set; }
        public string PatientName { get; set; }
        public string PatientSex { get; set; }
        public string PatientAge { get; set; }
        public string RegisterID { get; set; }
        public string DoctorName { get; set; }
        public string CurrentDoctorID { get; set; }
        public string CurrentDoctorName { get; set; }
        public string CurrentDeptID { get; set; }
        public string CurrentDeptName { get; set; }
    }

    /// <summary>
    /// 住院患者基本信息
    /// </summary>
    [Serializable]
    public class clsPatientZYBaseInfo_VO
    {
        public string m_strIDCard { get; set; }
        public string m_strPatientID { get; set; }
        public string m_strDOCTOR_VCHR { get; set; }
        public string m_strDOCTORID_CHR { get; set; }
        public string m_strInHjalririaNo { get; set; }
        public string m_strPATIENTCARDID_CHR { get; set; }
        public string m_strRegisterID { get; set; }
        public string m_strPatientName { get; set; }
    }
    #endregion
}
