/*
 * Answers the follow-up web service's query operations by calling the Inf_clsFollowUpWebService
 * back end and turning its results into JSON strings. Each method reads the HjalririaID setting
 * from the web config, creates a fresh proxy through clsServiceProxyFactory and calls one query.
 * When the result is above zero, it returns code S1.0101 with the data; failures give code E1, and
 * exceptions are first logged through clsLogText. No instance state is kept, and request tables,
 * where used, are read back through static JsonConvert calls.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using Basic;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    public class clsCommon
    {
        /// <summary>
        /// The JSON is handed to JsonConvert.JsonToObject and nothing is stored on the instance.
        /// prescription and GetPatientBill later read their request tables through
        /// JsonConvert.GetDataTable rather than from their own parameters.
        /// </summary>
        public clsCommon(string inputJson)
        {
            JsonConvert.JsonToObject(inputJson);
        }

        public clsCommon()
        {
        }

        public string getDepartmentInfo()
        {
            string returnReusltJson = string.Empty;
            try
            {
                string strHjalririaID = string.Empty;
                DataTable dtbDepartmentInfo = new DataTable();


                // The HjalririaID setting is read from the web config on every call and is the
                // only argument given to the department query.
                strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);

                // A new proxy is created per call; the query fills dtbDepartmentInfo through its
                // out parameter, and a result above zero is treated as success.
                long lngResult = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngDepartment(strHjalririaID, out dtbDepartmentInfo);
                // There is no else branch: a result of zero or below, without an exception, leaves
                // the return value as an empty string rather than an E1 reply.
                if (lngResult > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", dtbDepartmentInfo);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                // The exception is logged in full, but the caller only sees the generic E1 reply
                // with a null table.
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }

        public string getMedicalStaff()
        {
          
            string returnReusltJson = string.Empty;
            try
            {
                string strHjalririaID = string.Empty;
                DataTable dtbEmpInfo = new DataTable();

                strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);

                long lngResult = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngEmpInfo(strHjalririaID, out dtbEmpInfo);
                // As in getDepartmentInfo, a result of zero or below returns an empty string, not
                // an E1 reply.
                if (lngResult > 0)
                { 
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", dtbEmpInfo);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }
        public string getMedicalStaffRole()
        {
            string returnReusltJson = string.Empty;
            try
            {
                string strHjalririaID = string.Empty;
                DataTable dtbEmpRoleInfo = new DataTable();

                strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);

                string strEmpRoleID = "";

                // An empty role ID is always sent together with the hospital ID.
                long lngResult = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngEmpRoleInfo(strEmpRoleID, strHjalririaID, out dtbEmpRoleInfo);
                // Here too, a result of zero or below without an exception returns an empty
                // string.
                if (lngResult > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", dtbEmpRoleInfo);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }
        public string getRegistration()
        {
            string returnReusltJson = string.Empty;
            try
            {
                string strHjalririaID;
                strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);
                
                Inf_clsFollowUpWebService Bll = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>();
                DataTable DtbReport = new DataTable();

                // The first argument is null. Unlike the three methods above, a result of zero or
                // below produces an explicit E1 reply.
                if (Bll.m_lngGetInspectionReport(null,strHjalririaID, out DtbReport) > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", DtbReport);
                }
                else
                {
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:查询数据时有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                // This catch appends the exception message to the E1 text, so error details reach
                // the caller here, unlike in the other methods.
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:" + Err.Message, null);
            }
            return returnReusltJson;
        }
        public string medicalRecord()
        {
            string returnResult = string.Empty;
            try
            {

                DataTable outpatientInfo = new DataTable();
                string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);
                // null goes as the first argument and the hospital ID as the second; the filled
                // outpatientInfo table becomes the reply data on success.
                if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngmedicalRecord(null,hjalririaID, out outpatientInfo) > 0)
                {
                    returnResult = JsonConvert.ReturnJson("S1.0101", "操作成功！", outpatientInfo);
                }
                else 
                {
                    returnResult = JsonConvert.ReturnJson("E1", "一般程序错误：数据查询有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnResult = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnResult;
        }
        public string prescription(string inputJson)
        {
            string returnReusltJson = string.Empty;
            try
            {
                // 获取门诊处方信息
                DataTable userInfoDtb = JsonConvert.GetDataTable("userInfo", clsWebServiceParse.userInfo);
                DataTable conditionDtb = JsonConvert.GetDataTable("condition", clsWebServiceParse.condition);

                // Both request tables must parse with at least one row. userInfo is only checked,
                // while condition is the table forwarded to the service.
                if (userInfoDtb != null && userInfoDtb.Rows.Count > 0 && conditionDtb != null && conditionDtb.Rows.Count > 0)
                {
                    string strHjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);

                    // 获取处方信息
                    Inf_clsFollowUpWebService Bll = clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>();
                    // The reply object starts with an empty status and an empty list. The service
                    // replaces dataArray through the out argument, and the status is filled only
                    // when the call succeeds.
                    clsRecipeInfoVO ch = new clsRecipeInfoVO();
                    string inputXmlSign = string.Empty;
                    if (Bll.m_lngprescription(strHjalririaID, conditionDtb, out ch.dataArray, out inputXmlSign) > 0)
                    {
                        ch.status.resultCode = "S1.0101";
                        ch.status.message = "操作成功！";
                        // The reply is built from the whole clsRecipeInfoVO object, status and
                        // prescription list together, rather than from a code, message and table.
                        returnReusltJson = JsonConvert.ReturnListObject(ch);
                    }
                    else 
                    {
                        returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                    }
                }
                else
                {
                    // 参数解析后DataTable为空
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:传入参数解析后datatable为空", null);
                }
            }

            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }

            return returnReusltJson;
        }
        public string getChargeReceipt(string intputJson)
        {
            string returnReusltJson = "";
            try
            {
                DataTable ss = new DataTable();
                string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID",ConfigFileType.WebConfig);
                clsRecipeDetailVO ch = new clsRecipeDetailVO();
                DataTable resultDtb = new DataTable();
                // The service fills the receipt list of clsRecipeDetailVO through the out
                // argument, with null as the second argument. The extra table it returns is not
                // placed in the reply.
                if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngGetChargeReceipt(hjalririaID, null, out ch.dataArray, out resultDtb) > 0)
                {
                    ch.status.resultCode = "S1.0101";
                    ch.status.message = "操作成功！";
                    // The status fields are set only on success, so the serialized object always
                    // carries S1.0101.
                    returnReusltJson = JsonConvert.ReturnListObject(ch);
                }
                else 
                {
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }
        public string getPatientInfoZY()
        {
            string returnReusltJson = "";
            try
            {
                DataTable ss = new DataTable();
                string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);
                DataTable Dtb_inpatientInfo = new DataTable();
                DataTable resultDtb = new DataTable();
                // Only the hospital ID is sent, and the inpatient table goes straight into a
                // ReturnJson reply.
                if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().getPatientInfoByHjalririaID(hjalririaID, out Dtb_inpatientInfo) > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", Dtb_inpatientInfo);
                }
                else
                {
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }
        public string getOutPatientInfo()
        {
            string returnReusltJson = "";
            try
            {
                DataTable ss = new DataTable();  
                string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig); 
                DataTable Dtb_outPatientInfo = new DataTable();
                DataTable resultDtb = new DataTable();
                // Same shape as getPatientInfoZY, but using the outpatient query.
                if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().getOutPatientInfo(hjalririaID, out Dtb_outPatientInfo) > 0)
                {                 
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", Dtb_outPatientInfo);
                }
                else 
                {
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }       
        public string GetPatientBill(string intputJson)
        {
            string returnReusltJson = "";
            try
            {
                DataTable userInfoDtb = JsonConvert.GetDataTable("userInfo", clsWebServiceParse.userInfo);
                DataTable conditionDtb = JsonConvert.GetDataTable("condition", clsWebServiceParse.condition);
               
                DataTable resultDtb = new DataTable();
                // The request tables are only checked for rows. The query receives the hospital ID
                // and two empty strings, so nothing from condition is forwarded.
                if (userInfoDtb != null && userInfoDtb.Rows.Count > 0 && conditionDtb != null && conditionDtb.Rows.Count > 0)
                {
                      string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);
                    DataTable Dtb_outPatientInfo = new DataTable();
                    DataTable resultDtb1 = new DataTable();
                    if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().GetPatientBill(hjalririaID, "", "",out Dtb_outPatientInfo) > 0)
                    {
                        returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", Dtb_outPatientInfo);
                    }
                    else 
                    {
                        returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                    }
                }
                else
                {
                    // 参数解析后DataTable为空
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:传入参数解析后datatable为空", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误", null);
            }
            return returnReusltJson;
        }
        public string GetBihPatientCharge()
        {
            string returnReusltJson = "";
            try
            {
                DataTable ss = new DataTable();
                string hjalririaID = AppSettingsHelper.GetHjalririaID("HjalririaID", ConfigFileType.WebConfig);
                DataTable Dtb_PatientInfo = new DataTable();
                DataTable resultDtb = new DataTable();
                // Same pattern as getPatientInfoZY. The catch reply below uses a slightly
                // different E1 message text from the other methods.
                if (clsServiceProxyFactory.Create<Inf_clsFollowUpWebService>().m_lngGetPatientCharge(hjalririaID, out Dtb_PatientInfo) > 0)
                {
                    returnReusltJson = JsonConvert.ReturnJson("S1.0101", "操作成功！", Dtb_PatientInfo);
                }
                else 
                {
                    returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误:数据库查询有误", null);
                }
            }
            catch (Exception Err)
            {
                new clsLogText().LogError(Err);
                returnReusltJson = JsonConvert.ReturnJson("E1", "一般程序错误error", null);
            }
            return returnReusltJson;
        }
    }

}
