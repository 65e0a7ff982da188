using System;

namespace Valrilor.NucleicAcidReport.Vo
{
    /// <summary>
    /// 平台请求(入参)：infno 为接口编号
    /// </summary>
    public interface IRequest_Vo
    {
        /// <summary>
        /// 接口编号
        /// </summary>
        string infno { get; }
    }

    /// <summary>
    /// 采样信息获取(按条码从平台取采样人员信息)请求
    /// </summary>
    [Serializable]
    public class SampleGetRequest_Vo : IRequest_Vo
    {
        /// <summary>
        /// 接口编号
        /// </summary>
        public string infno
        {
            get { return "sampleGet"; }
        }

        /// <summary>
        /// 样本条码
        /// </summary>
        public string sampleBarcode { get; set; }

        /// <summary>
        /// 检测机构名称
        /// </summary>
        public string detectionOrgName { get; set; }
    }

    /// <summary>
    /// 采样信息获取返回(一条采样人员信息)
    /// </summary>
    [Serializable]
    public class SampleGetResponse_Vo
    {
        /// <summary>
        /// 样本条码
        /// </summary>
        public string sampleBarcode { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string personName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string gender { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string age { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string phoneNumber { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string identityNumber { get; set; }

        /// <summary>
        /// 采样时间(yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string sampleDate { get; set; }

        /// <summary>
        /// 采样地点(单位)
        /// </summary>
        public string sampleLocationUnit { get; set; }
    }

    /// <summary>
    /// 采样检测结果(保存采样信息/结果时交给中间件)
    /// </summary>
    [Serializable]
    public class YueSampleResult
    {
    }

    /// <summary>
    /// 平台返回
    /// </summary>
    [Serializable]
    public class ResponseData<T>
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// 失败信息
        /// </summary>
        public string error { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public T resultData { get; set; }
    }
}
