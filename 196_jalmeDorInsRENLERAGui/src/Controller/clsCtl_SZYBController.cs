using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    /// <summary>
    /// m_dsConstruct 返回的三个数据表的下标：交易头、交易信息、交易体
    /// </summary>
    public enum dtype
    {
        Header = 0,
        Body = 1,
        Output = 2
    }

    /// <summary>
    /// 深圳医保（及同一报文格式的地区医保）交易报文的构建与收发。
    /// 医保中心不在本机：JSON 报文 POST 到设置 RENLERA_SZYBUrl 的地址（缺省 http://127.0.0.1:8031/szyb），
    /// 连不上或无应答时，本次交易失败：返回 transReturnCode 为 "-1"、transReturnMessage 为失败原因的应答，
    /// 调用方按中心的失败应答处理（什么也不登记、不结算）。
    /// </summary>
    public class clsCtl_SZYBController
    {
        /// <summary>
        /// 住院/门诊登记号
        /// </summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string m_strSerialNo = string.Empty;

        public clsCtl_SZYBController()
        {
        }

        public clsCtl_SZYBController(string p_strRegisterID, string p_strSerialNo)
        {
            m_strRegisterID = p_strRegisterID;
            m_strSerialNo = p_strSerialNo;
        }

        /// <summary>
        /// 医保中心地址
        /// </summary>
        public static string m_strYBUrl
        {
            get
            {
                string strUrl = ConfigurationManager.AppSettings["RENLERA_SZYBUrl"];
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8031/szyb" : strUrl;
            }
        }

        #region 报文构建
        /// <summary>
        /// 构建交易报文的三个数据表：[dtype.Header] 交易头，[dtype.Body] 交易信息，[dtype.Output] 交易体（由委托构建）
        /// </summary>
        /// <param name="p_strMsgCode">交易消息编码</param>
        /// <param name="p_mtdBody">构建交易体的委托</param>
        public DataTable[] m_dsConstruct(string p_strMsgCode, d_mtdBodyConstruct p_mtdBody)
        {
            return m_dsConstruct(p_strMsgCode, p_mtdBody == null ? null : p_mtdBody());
        }

        /// <summary>
        /// 同上，交易体已构建好
        /// </summary>
        public DataTable[] m_dsConstruct(string p_strMsgCode, DataTable p_dtbBody)
        {
            DataTable dtbHeader = new DataTable("transHead");
            dtbHeader.Columns.AddRange(new DataColumn[] {
                new DataColumn("msgCode"), new DataColumn("hjalririaID"), new DataColumn("operatorID"),
                new DataColumn("operatorName"), new DataColumn("registerID"), new DataColumn("serialNo"), new DataColumn("transTime") });
            DataRow drHeader = dtbHeader.NewRow();
            drHeader["msgCode"] = p_strMsgCode;
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                drHeader["hjalririaID"] = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
            if (clsGlobalValueTool.m_ObjGlobalLoginInfo != null)
            {
                drHeader["operatorID"] = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                drHeader["operatorName"] = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            }
            drHeader["registerID"] = m_strRegisterID;
            drHeader["serialNo"] = m_strSerialNo;
            drHeader["transTime"] = m_strGetDate(2);
            dtbHeader.Rows.Add(drHeader);

            DataTable dtbInfo = new DataTable("transInfo");
            dtbInfo.Columns.AddRange(new DataColumn[] { new DataColumn("msgCode"), new DataColumn("sendTime") });
            DataRow drInfo = dtbInfo.NewRow();
            drInfo["msgCode"] = p_strMsgCode;
            drInfo["sendTime"] = drHeader["transTime"];
            dtbInfo.Rows.Add(drInfo);

            DataTable dtbBody = p_dtbBody ?? new DataTable("transBody");
            return new DataTable[] { dtbHeader, dtbInfo, dtbBody };
        }
        #endregion

        #region 报文收发
        /// <summary>
        /// 发送交易，返回中心应答（JSON：transReturnCode、transReturnMessage、transBody）
        /// </summary>
        /// <param name="p_strTransType">交易类型编码</param>
        /// <param name="p_strBusiSource">业务来源（医院/地区编码）</param>
        /// <param name="p_dtbHeader">交易头</param>
        /// <param name="p_dtbInfo">交易信息</param>
        /// <param name="p_dtbBody">交易体（首行）</param>
        /// <param name="p_dtbInputList">交易体的明细列表 inputlist，可为 null</param>
        public string m_PublicRequest(string p_strTransType, string p_strBusiSource, DataTable p_dtbHeader, DataTable p_dtbInfo, DataTable p_dtbBody, DataTable p_dtbInputList)
        {
            JObject objRequest = new JObject();
            objRequest["transType"] = p_strTransType;
            objRequest["busiSource"] = p_strBusiSource;
            objRequest["transHead"] = m_objFirstRow(p_dtbHeader);
            objRequest["transInfo"] = m_objFirstRow(p_dtbInfo);
            JObject objBody = m_objFirstRow(p_dtbBody);
            if (p_dtbInputList != null)
            {
                objBody["inputlist"] = JArray.FromObject(p_dtbInputList);
            }
            objRequest["transBody"] = objBody;
            return m_strPost(objRequest.ToString(Formatting.None));
        }

        /// <summary>
        /// 发送交易（业务来源决定地区），参数与应答同 m_PublicRequest
        /// </summary>
        public string m_PublicRequestAutoMatch(string p_strTransCode, string p_strBusiSource, DataTable p_dtbHeader, DataTable p_dtbInfo, DataTable p_dtbBody, DataTable p_dtbInputList)
        {
            return m_PublicRequest(p_strTransCode, p_strBusiSource, p_dtbHeader, p_dtbInfo, p_dtbBody, p_dtbInputList);
        }

        /// <summary>
        /// 出院病人管理信息上传，返回提示信息
        /// </summary>
        public string m_strLeavePatientManage(DataTable p_dtbData)
        {
            string strBusiSource = "011";
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null &&
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "SZBH")
            {
                strBusiSource = "SZBH";
            }
            DataTable dtbList = p_dtbData.Copy();
            dtbList.TableName = "inputlist";
            DataTable[] dtbArr = m_dsConstruct("ZY010", delegate ()
            {
                DataTable dtbBody = new DataTable("transBody");
                dtbBody.Columns.Add("listsize");
                DataRow dr = dtbBody.NewRow();
                dr["listsize"] = dtbList.Rows.Count.ToString();
                dtbBody.Rows.Add(dr);
                return dtbBody;
            });
            string strRes = m_PublicRequestAutoMatch("SZYB_LeavePatientManage", strBusiSource, dtbArr[(int)dtype.Header], dtbArr[(int)dtype.Body], dtbArr[(int)dtype.Output], dtbList);
            JObject objRes = JObject.Parse(strRes);
            if (objRes["transReturnCode"] != null && objRes["transReturnCode"].ToString() == "00000000")
            {
                return "上传成功！";
            }
            return "上传失败：" + objRes["transReturnCode"] + ":" + objRes["transReturnMessage"];
        }

        /// <summary>
        /// 取日期文本：1 yyyyMMdd，2 yyyyMMddHHmmss，其他 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string m_strGetDate(int flag)
        {
            DateTime dtmNow = DateTime.Now;
            switch (flag)
            {
                case 1:
                    return dtmNow.ToString("yyyyMMdd");
                case 2:
                    return dtmNow.ToString("yyyyMMddHHmmss");
                default:
                    return dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        private static JObject m_objFirstRow(DataTable p_dtb)
        {
            JObject obj = new JObject();
            if (p_dtb == null || p_dtb.Rows.Count == 0)
            {
                return obj;
            }
            DataRow dr = p_dtb.Rows[0];
            foreach (DataColumn dc in p_dtb.Columns)
            {
                obj[dc.ColumnName] = dr[dc] == DBNull.Value ? string.Empty : dr[dc].ToString();
            }
            return obj;
        }

        private static string m_strPost(string p_strRequest)
        {
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = Encoding.UTF8;
                    objClient.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    string strRes = objClient.UploadString(m_strYBUrl, "POST", p_strRequest);
                    JObject.Parse(strRes);
                    return strRes;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("医保中心交易失败（" + m_strYBUrl + "）：" + ex.Message);
                JObject objFail = new JObject();
                objFail["transReturnCode"] = "-1";
                objFail["transReturnMessage"] = "医保中心无应答：" + ex.Message;
                return objFail.ToString(Formatting.None);
            }
        }
        #endregion
    }
}
