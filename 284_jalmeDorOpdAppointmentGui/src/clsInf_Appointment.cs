/*
 * Runs the appointment steps that other forms call. The reserve-register methods open
 * frmAppointmentQuery as a dialog and return what the user chose. Network registration,
 * back-registration and cancellation combine a clsDcl_Appointment order lookup, a call to
 * clsKSNetReserveInterface and a local database write. When the external step fails, the local
 * write still runs with isOperException set to 1. A separate path posts XML over HTTP to a cloud
 * platform and turns its reply codes into messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsInf_Appointment
    {
        /// <summary>
        /// 预约挂号通用
        /// </summary>
        /// <param name="p_objAppointmentInfo">预约信息</param>
        /// <param name="p_blnIsNewCard">新卡还是老卡</param>
        /// <returns></returns>
        public bool m_blnReserveRegister(out clsAppointment_VO p_objAppointmentInfo, out bool p_blnIsNewCard)
        {
            p_objAppointmentInfo = null;
            p_blnIsNewCard = false;

            // Passing an empty card opens the query dialog without a preset patient card.
            return this.m_blnReserveRegisterByCard("", out p_objAppointmentInfo, out p_blnIsNewCard);
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the out values then hold the chosen
        /// appointment and the new-card flag, and otherwise stay null and false. A non-empty card
        /// presets the dialog's card and sets PeriodDefaultAll.
        /// </summary>
        public bool m_blnReserveRegisterByCard(string p_strPatientCard, out clsAppointment_VO p_objAppointmentInfo, out bool p_blnIsNewCard)
        {
            p_objAppointmentInfo = null;
            p_blnIsNewCard = false;
            bool flag = false;

            frmAppointmentQuery frm = new frmAppointmentQuery();
            if (!string.IsNullOrEmpty(p_strPatientCard))
            {
                frm.PatientCard = p_strPatientCard;
                frm.PeriodDefaultAll = true;
            }
            frm.IsReserveRegister = true;

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                flag = true;
                p_objAppointmentInfo = frm.AppointmentInfo;
                p_blnIsNewCard = frm.IsNewCard;
            }

            return flag;
        }

        /// <summary>
        /// Works like the card version, but presets the ID card and the patient ID to return; both
        /// are set, with PeriodDefaultAll, only when the ID card is not empty.
        /// </summary>
        public bool m_blnReserveRegisterByIDCard(string p_strIDCard, string p_strPatiendIDReturn, out clsAppointment_VO p_objAppointmentInfo, out bool p_blnIsNewCard)
        {
            p_objAppointmentInfo = null;
            p_blnIsNewCard = false;
            bool flag = false;


            frmAppointmentQuery frm = new frmAppointmentQuery();
            if (!string.IsNullOrEmpty(p_strIDCard))
            {
                frm.PatientIDCard = p_strIDCard;
                frm.PatientIDforReturn = p_strPatiendIDReturn;
                frm.PeriodDefaultAll = true;
            }
            frm.IsReserveRegister = true;

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                flag = true;
                p_objAppointmentInfo = frm.AppointmentInfo;
                p_blnIsNewCard = frm.IsNewCard;
            }

            return flag;
        }

        /// <summary>
        /// 网络挂号
        /// </summary>
        public Dictionary<int, string> m_intRegReserve(
            string p_strReserveId, string p_strPatientPayTypeId, string p_strPatientPayTypeName,
            string p_strOpEmpId, string p_strOpEmpName,
            decimal p_decGhFee, decimal p_decZlFee, decimal p_decGbFee)
        {
            int rtn = 0;//0对网络预约操作失败，挂号也失败 1网络预约操作成功，挂号也成功 2网络预约操作成功但挂号失败 -1网络预约操作失败 -2网络预约操作成功，挂号操作也成功但挂号金额与缴费金额不符
            string strResultInfo = "";

            string orderno = string.Empty;
            string cardno = string.Empty;
            decimal orderTotalFee = 0;
            int isOperException = 0;

            // The result is sent back as a single-entry dictionary keyed by rtn, with the
            // interface's error text as the value.
            clsDcl_Appointment clsDomain = new clsDcl_Appointment();
            // When setting "1205" is "1", the order lookup and external sign-in are skipped and
            // rtn is 1, so only the local registration runs, with isOperException 0.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1205") == "1")
            {
                rtn = 1;
            }
            else
            {
                //1.HIS收费要预约核销，调函数得到预约对应的订单编号及就诊卡号
                clsDomain.m_lngGetNetReserveOrderNo(p_strReserveId, out orderno, out cardno, out orderTotalFee);
                // An empty card number means no order was found for the reservation: rtn stays 0
                // and nothing is written locally.
                if (cardno != "")
                {
                    // The fee sent for sign-in is the sum of the three fees; for example 10 + 15 +
                    // 0 is sent as "25".
                    decimal needPayFee = p_decGhFee + p_decZlFee + p_decGbFee;

                    //2.调用挂号系统确认订单完成预约
                    try
                    {
                        System.Text.StringBuilder strErrMsg = new System.Text.StringBuilder(128);
                        int ret = clsKSNetReserveInterface.KSWebSignInWithFee(
                            "01", orderno, cardno, p_strPatientPayTypeId, p_strPatientPayTypeName, "1", "1", needPayFee.ToString(),
                            "", p_strOpEmpId, p_strOpEmpName, strErrMsg);
                        // Return code 0 gives 1, and 2 gives -1. Code 1 and any other code give -2
                        // when the order total is positive but below the fee to pay, and 2
                        // otherwise. Example: order total 20 against 25 due gives -2; order total
                        // 0 gives 2.
                        switch (ret)
                        {
                            case 0:
                                rtn = 1;
                                break;
                            case 1:
                            default:
                                isOperException = 1;

                                if (orderTotalFee > 0 && orderTotalFee < needPayFee)
                                {
                                    rtn = -2;
                                }
                                else
                                {
                                    rtn = 2;
                                }
                                break;
                            case 2:
                                rtn = -1;
                                isOperException = 1;
                                break;
                        }
                        strResultInfo = strErrMsg.ToString();
                    }
                    catch (Exception error)
                    {
                        // An exception from the interface is handled like a non-zero return code,
                        // and the exception message becomes the result text.
                        isOperException = 1;
                        if (orderTotalFee > 0 && orderTotalFee < needPayFee)
                        {
                            rtn = -2;
                        }
                        else
                        {
                            rtn = 2;
                        }
                        strResultInfo = error.Message;
                    }
                }
                else
                {
                    //没有找到预约记录
                    rtn = 0;
                    isOperException = 1;
                }
            }

            // Only results 1 and 2 reach the local registration, so 0, -1 and -2 never write; when
            // the domain call does not return a positive value, the result drops to 0.
            if (rtn == 1 || rtn == 2)
            {
                long res = clsDomain.m_lngRegReserve(p_strReserveId, p_decGhFee, p_decZlFee, p_decGbFee, isOperException);
                if (!(res > 0))
                {
                    rtn = 0;
                }
            }
            clsDomain = null;

            Dictionary<int, string> kv = new Dictionary<int, string>();
            kv.Add(rtn, strResultInfo);
            return kv;
        }

        /// <summary>
        /// 对网络挂号记录进行退号操作
        /// </summary>
        /// <param name="canceldate">ghrecord的退号时间</param>
        /// <param name="canceluser">退号人</param>
        /// <returns></returns>
        public bool m_blnRegBackReserve(
            string p_strReserveId, string p_strOpEmpId, string p_strOpEmpName, DateTime canceldate, string canceluser)
        {
            // No external interface is called here. The order lookup only decides isOperException,
            // which is 1 when no card number is found. flag is still true when it is checked, so
            // the local back-registration always runs, and the result is false only when that
            // write returns a value that is not positive.
            bool flag = true;

            string orderno = string.Empty;
            string cardno = string.Empty;
            clsDcl_Appointment clsDomain = new clsDcl_Appointment();
            decimal orderTotalFee = 0;
            clsDomain.m_lngGetNetReserveOrderNo(p_strReserveId, out orderno, out cardno, out orderTotalFee);

            int isOperException = 0;  //正常退号
            //1.HIS收费要预约核销，调函数得到预约对应的订单编号及就诊卡号
            if (cardno == "")
            {
                isOperException = 1;
            }

            if (flag)
            {
                long res = clsDomain.m_lngRegBackReserve(p_strReserveId, canceldate, canceluser, isOperException);
                if (!(res > 0))
                {
                    flag = false;
                }
            }
            clsDomain = null;
            return flag;
        }

        /// <summary>
        /// 取消预约
        /// </summary>
        /// <param name="canceldate">取消时间</param>
        /// <returns></returns>
        public bool m_blnRegCancelReserve(
            string p_strReserveId, string p_strOpEmpId, string p_strOpEmpName,DateTime canceldate)
        {
            bool flag = true;

            string orderno = string.Empty;
            string cardno = string.Empty;
            decimal orderTotalFee = 0;

            // isOperException ends at 1 when no card number is found, when the external cancel
            // returns non-zero, or when it throws. The local cancellation runs in every case, so
            // the return value depends only on that write.
            int isOperException = 0;  //正常取消

            clsDcl_Appointment clsDomain = new clsDcl_Appointment();
            // When setting "1205" is "1", the external cancel is skipped and the local
            // cancellation runs with isOperException 0.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1205") == "1")
            {
                flag = true;
            }
            else
            {
                clsDomain.m_lngGetNetReserveOrderNo(p_strReserveId, out orderno, out cardno, out orderTotalFee);

                //1.HIS收费要预约核销，调函数得到预约对应的订单编号及就诊卡号
                if (cardno != "")
                {
                    try
                    {
                        //2.调用挂号系统完成预约取消
                        System.Text.StringBuilder strErrMsg = new System.Text.StringBuilder(128);
                        int ret =  clsKSNetReserveInterface.KSWebOrderCancel("01", orderno, cardno, 0,"","", p_strOpEmpId, p_strOpEmpName, strErrMsg);
                        if (ret != 0)
                        {
                            isOperException = 1;
                        }
                       
                    }
                    catch
                    {
                        isOperException = 1;
                    }
                }
                else
                {
                    isOperException = 1;
                }
            }
            if (flag)
            {
                //3.HIS取消预约
                long res = clsDomain.m_lngCancleReserve(p_strReserveId, canceldate, p_strOpEmpId, isOperException);
                if (!(res > 0))
                {
                    flag = false;
                }
            }
            clsDomain = null;
            
            return flag;
        }

        /// <summary>
        /// 调用广州市[云平台]接口
        /// </summary>
        /// <param name="p_strMethodName">发送参数httl标识</param>
        /// <param name="p_strInParam">发送参数xml</param>
        /// <param name="p_strMessage">返回消息</param>
        /// <returns>是否成功</returns>
        public bool m_blnNewPlanReserve_Interface(string p_strMethodName,string p_strInParam,out string p_strMessage)
        {
            // Returns true only when the reply is "1" or "成功". A transport failure returns
            // "-99His_WebService", and its detail becomes the message; other replies get a fixed
            // message chosen by method name, and for refundPay by the code "-2" or "-1" as well.
            // Method names not listed leave the message empty.
            p_strMessage = "";
            bool rtn = false;

            string final_result = "";

            string p_strRtnMessage = m_strUseJalmeDorWebService(p_strMethodName, p_strInParam, out final_result);

            if (p_strRtnMessage != "1" && p_strRtnMessage != "成功")
            {
                if (p_strRtnMessage == "-99His_WebService")
                {
                    p_strMessage = final_result;
                }
                else
                {
                    switch (p_strMethodName)
                    {
                        case "payOrderByHis":
                            p_strMessage = "连接网上预约平台失败，可能是网络原因!";
                            break;
                        case "printRegInfo":
                            p_strMessage = "连接网上预约平台失败，可能是网络原因!";
                            break;
                        case "refundPay":
                            if (p_strRtnMessage == "-2")
                                p_strMessage = "网上预约平台webservice连接失败!";
                            else if (p_strRtnMessage == "-1")
                                p_strMessage = "网上预约平台webservice数据操作失败!";//服务器操作失败
                            else if(p_strRtnMessage != "成功")
                                p_strMessage = "系统取消预约信息修改失败!";//本地操作失败  
                            break;
                        case "stopReg":
                            p_strMessage = "预约平台停诊失败!";
                            break;
                        case "refundPayCheck":
                            p_strMessage = "退费预检查接口调用失败!";
                            break;

                        case "cancelOrderbyHis":
                            p_strMessage = "取消预约接口调用失败!";
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                rtn = true;
            }
            if (rtn == false && p_strMessage != "")
            {
                // A failure message gets the method name in front and the reply code after it.
                // Example: stopReg replying "0" gives "[stopReg]预约平台停诊失败!" followed by a line
                // "代码：[0]".
                p_strMessage = "[" + p_strMethodName + "]" + p_strMessage + "\n代码：[" + p_strRtnMessage + "]";
            }
            return rtn;
        }

        /// <summary>
        /// POSTs the XML as text/xml to the base address with the interface name appended, and
        /// returns the response body trimmed. The body is encoded as ASCII, so ContentLength equals
        /// the number of characters. Any exception returns the fixed failure code with a readable
        /// message in the out parameter, and a WebException's error response is closed so its
        /// connection is released.
        /// </summary>
        private static string m_strUseJalmeDorWebService(string p_strInterfaceName, string p_strInParam, out string p_strMessage)
        {
            p_strMessage = "";

            System.Net.WebRequest webRequest = null;

            string result = "";

            try
            {
                webRequest = System.Net.WebRequest.Create(m_strGetUseNewPlanReserveAddress() + p_strInterfaceName);
                webRequest.ContentType = "text/xml";
                webRequest.Method = "POST";
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(p_strInParam);
                webRequest.ContentLength = bytes.Length;
                using (System.IO.Stream outstream = webRequest.GetRequestStream())
                {
                    outstream.Write(bytes, 0, bytes.Length);
                }

                using (System.Net.WebResponse webResponse = webRequest.GetResponse())
                using (System.IO.StreamReader reasonReader = new System.IO.StreamReader(webResponse.GetResponseStream()))
                {
                    result = reasonReader.ReadToEnd().Trim();
                }

            }
            catch (Exception ex)
            {
                result = "-99His_WebService";
                System.Net.WebException webEx = ex as System.Net.WebException;
                if (webEx != null && webEx.Response != null)
                {
                    webEx.Response.Close();
                }

                p_strMessage = "调用广州市预约系统[His_WebService]失败\n参考信息:\n" + ex.Message;
            }

            return result;
        }
        /// <summary>
        /// Builds the base URL, which ends in "service=" so the interface name can be appended. A
        /// fixed host is used when the Hjalriria enum is KSHjalriria and the tjshj derive version
        /// check is false; otherwise the host comes from system parameter "9190".
        /// </summary>
        private static string m_strGetUseNewPlanReserveAddress()
        {
            string strAddress = "";

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.KSHjalriria
                && !jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.tjshj))
            {
                strAddress = "http://203.0.113.18:80/doReqToHis?service=";
            }
            else
            {
                strAddress = "http://"
                    + jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool
                    .s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "9190")
                    + "/doReqToHis?service=";
            }
            return strAddress;
        }
    }
}
