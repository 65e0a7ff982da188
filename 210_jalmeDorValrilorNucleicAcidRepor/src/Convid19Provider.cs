using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Base.Global.Info;
using Valrilor.NucleicAcidReport.Vo;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    /// <summary>
    /// 新冠核酸检测平台客户端: 请求以 JSON POST 到系统配置(t_sys_config type NUCLEICACID, code URL)给出的地址,
    /// 地址后接接口编号(token / infno)。平台不在本机重建: 无应答时返回失败及原因。
    /// </summary>
    public class Convid19Provider
    {
        /// <summary>
        /// 配置类型
        /// </summary>
        public const string CONFIG_TYPE = "NUCLEICACID";

        /// <summary>
        /// 已取得的平台令牌(同一进程内共用)
        /// </summary>
        private static string s_strToken = string.Empty;

        private readonly string m_strURL;

        public Convid19Provider()
        {
            m_strURL = clsGlobalParameterSettingTool.s_strGetSysConfigValue(CONFIG_TYPE, "URL", GlobalData.HjalririaId);
        }

        /// <summary>
        /// 校验令牌: 尚无令牌时向平台申请; 失败时 errorMsg 为原因
        /// </summary>
        public bool TokenValidate(out string errorMsg)
        {
            errorMsg = string.Empty;
            if (!string.IsNullOrEmpty(s_strToken))
            {
                return true;
            }

            Dictionary<string, string> dicInput = new Dictionary<string, string>();
            dicInput.Add("detectionOrgName", GlobalData.OrgName);

            ResponseData<string> response = Post<string>("token", JsonHelper.SerializeObject(dicInput));
            if (!response.success || string.IsNullOrEmpty(response.resultData))
            {
                errorMsg = "获取平台令牌失败：" + response.error;
                return false;
            }
            s_strToken = response.resultData;
            return true;
        }

        /// <summary>
        /// 调用返回列表的接口
        /// </summary>
        public ResponseData<List<R>> ExecuteList<T, R>(T request) where T : IRequest_Vo
        {
            Dictionary<string, object> dicBody = new Dictionary<string, object>();
            dicBody.Add("infno", request.infno);
            dicBody.Add("token", s_strToken);
            dicBody.Add("input", request);

            return Post<List<R>>(request.infno, JsonHelper.SerializeObject(dicBody));
        }

        /// <summary>
        /// POST 并解析平台返回; 连接失败或返回无法解析时 success = false
        /// </summary>
        private ResponseData<R> Post<R>(string p_strInfno, string p_strJson)
        {
            ResponseData<R> ret = new ResponseData<R>();
            if (string.IsNullOrEmpty(m_strURL))
            {
                ret.success = false;
                ret.error = "未配置核酸检测平台地址(系统配置 " + CONFIG_TYPE + ".URL)";
                return ret;
            }

            string strUrl = m_strURL.TrimEnd('/') + "/" + p_strInfno;
            HttpItem item = new HttpItem();
            item.URL = strUrl;
            item.Method = "POST";
            item.ContentType = "application/json";
            item.Postdata = p_strJson;
            item.PostEncoding = Encoding.UTF8;
            item.Encoding = Encoding.UTF8;

            // 连接失败时 HttpHelper 返回的是异常信息(不是 JSON), 解析为 null
            string strHtml = new HttpHelper().GetHtml(item).Html;
            ResponseData<R> parsed = JsonHelper.DeserializeObject<ResponseData<R>>(strHtml);
            if (parsed == null)
            {
                ret.success = false;
                ret.error = strUrl + "：" + (string.IsNullOrEmpty(strHtml) ? "平台无返回" : strHtml);
                return ret;
            }
            return parsed;
        }
    }
}
