using System;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui.Models
{
    /// <summary>
    /// 电子健康码接口请求业务数据（body）
    /// </summary>
    public interface IRequestData
    {
        /// <summary>接口方法名</summary>
        string method { get; }
        /// <summary>机构编码</summary>
        string orgCode { get; set; }
        /// <summary>应用备案号</summary>
        string appRecordNo { get; set; }
    }

    /// <summary>
    /// 电子健康码接口返回业务数据（datas）
    /// </summary>
    public interface IResponseData
    {
    }

    /// <summary>
    /// 请求业务数据基类：方法名取自类名（去掉Request_Vo，首字母小写）
    /// </summary>
    [Serializable]
    public abstract class RequestDataBase : IRequestData
    {
        public string method
        {
            get
            {
                string strName = this.GetType().Name.Replace("Request_Vo", "");
                return strName.Substring(0, 1).ToLower() + strName.Substring(1);
            }
        }
        public string orgCode { get; set; }
        public string appRecordNo { get; set; }
    }
}
