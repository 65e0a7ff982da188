using System;
using System.Data;
using System.Text;
using jalmeDor.Ins.SDJNYB.ValueObject;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 济南医保(市医保/省直医保)接口调用: 入参对象(带 infno 交易名)连同社保机构编号 sbjgbh、
    /// 异地标志、医院编码一起以 JSON POST 到 T_SYS_CONFIG 中配置的 URL, 应答 JSON 反序列化为出参对象.
    /// 配置与 YBProjectApiProvider 相同(JNFDYBAPI / JNFDShengFenvelioYBAPI 的 URL、ORGANCODE、ORGANNAME、
    /// APPLICATIONCODE、MDTRTAREA_ADMVS 行). 医保中心不在本机时调用失败, 出参 resultcode = -1.
    /// </summary>
    public class YBProvider
    {
        private YBClassEnum m_classEnum;
        private string URL = string.Empty;
        private string OrganCode = string.Empty;
        private string OrganName = string.Empty;
        private string ApplicationCode = string.Empty;
        private string Mdtrtarea_admvs = string.Empty;

        /// <summary>
        /// 社保机构编号, 随每次请求发送.
        /// </summary>
        public string sbjgbh = string.Empty;

        /// <summary>
        /// 异地就医(读卡后由调用方置上), 随每次请求发送.
        /// </summary>
        public bool IsYD = false;

        private YBProvider(YBClassEnum classEnum)
        {
            this.m_classEnum = classEnum;
        }

        /// <summary>
        /// 按医保类别读取配置; 配置缺失时只提示, 仍返回对象(之后的调用失败).
        /// </summary>
        internal static YBProvider Build(YBClassEnum classEnum)
        {
            YBProvider provider = new YBProvider(classEnum);
            DataTable dt = null;
            new clsDcl_Common().m_lngGetYBConfig(classEnum == YBClassEnum.ShengFenvelioYiBao ? "JNFDShengFenvelioYBAPI" : "JNFDYBAPI", out dt);
            if (dt?.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string value = row["value_vchr"].ToString().Trim();
                    switch (row["code_vchr"].ToString().ToUpper())
                    {
                        case "URL": provider.URL = value; break;
                        case "ORGANCODE": provider.OrganCode = value; break;
                        case "ORGANNAME": provider.OrganName = value; break;
                        case "APPLICATIONCODE": provider.ApplicationCode = value; break;
                        case "MDTRTAREA_ADMVS": provider.Mdtrtarea_admvs = value; break;
                    }
                }
            }
            else
            {
                UtilHelper.ShowWarn("URL等初始化失败，请检查T_SYS_CONFIG表中的医保接口项目是否维护好");
            }
            return provider;
        }

        public string GetOrganCode()
        {
            return OrganCode;
        }

        public string GetOrganName()
        {
            return OrganName;
        }

        public string GetApplicationCode()
        {
            return ApplicationCode;
        }

        public string GetAdmvsArea()
        {
            return Mdtrtarea_admvs;
        }

        public R Excute<T, R>(T input)
            where T : IYBApiDataRequest
            where R : IYBApiDataResponse, new()
        {
            string strResult;
            return Excute<T, R>(input, out strResult);
        }

        /// <summary>
        /// strResult: 应答原文(失败时为 {resultcode,resulttext} 的错误 JSON), 调用方按 ResponseError 解析.
        /// </summary>
        public R Excute<T, R>(T input, out string strResult)
            where T : IYBApiDataRequest
            where R : IYBApiDataResponse, new()
        {
            strResult = string.Empty;
            try
            {
                JObject body = JObject.FromObject(input);
                body["sbjgbh"] = sbjgbh;
                body["ydbz"] = IsYD ? "1" : "0";
                body["yybm"] = OrganCode;
                HttpItem item = new HttpItem()
                {
                    URL = URL,
                    PostEncoding = Encoding.UTF8,
                    Encoding = null,
                    ContentType = "application/json",
                    Method = "post",
                    Postdata = body.ToString(Formatting.None),
                };
                strResult = new HttpHelper().GetHtml(item).Html;
                if (!strResult.TrimStart().StartsWith("{"))
                {
                    // 连不上时 HttpHelper 返回的是异常信息而非应答 JSON
                    throw new Exception(strResult);
                }
                R output = JsonConvert.DeserializeObject<R>(strResult);
                if (output == null)
                {
                    throw new Exception("医保接口无应答");
                }
                return output;
            }
            catch (Exception ex)
            {
                // 出参类可另声明 resultcode (如 int 或 string 的同名属性), 故按错误 JSON 反序列化, 让各出参都读到 -1.
                strResult = JsonConvert.SerializeObject(new ResponseError() { resultcode = -1, resulttext = ex.Message });
                R output = JsonConvert.DeserializeObject<R>(strResult);
                output.resultcode = -1;
                output.resulttext = ex.Message;
                return output;
            }
        }
    }
}
