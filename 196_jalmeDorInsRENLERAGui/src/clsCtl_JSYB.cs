/*
 * Sends inpatient insurance requests as XML strings over HTTP and reports each outcome in a
 * message box. m_mthSignLogin reads a semicolon-separated system parameter, stores the post
 * address and akb020 in clsPublic along with the session id from the reply, and every other method
 * builds its request from those shared values, so sign-in has to succeed before any other call.
 * Most business methods first check the patient tables, then build a <program> document with their
 * own function id and the aaz218 value, post it, log the raw reply and branch on return_code. A
 * return_code of -9 makes the method sign in again and stop, so the user must repeat the action;
 * positive codes count as success, and negative codes show return_code_message.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.BaseInfo.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.BaseInfo.Dcl.Info;
using jalmeDor.Base.BaseInfo.Gui;
using jalmeDor.Base.Control.Gui;
using Newtonsoft.Json;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.RENLERA.Gui;
using Oracle.DataAccess.Client;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// Controller for the insurance window: it owns the HTTP sender and the data-access object and
    /// reports progress and results through the viewer and message boxes.
    /// </summary>
    public class clsCtl_JSYB : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Main form that receives progress updates through m_mthUpdateJinDuTiao(step, total); it
        /// must be set before m_mthUPdateDetails or m_mthDeleteDetails runs.
        /// </summary>
        public frmYB_Main m_objViewer;

        /// <summary>
        /// Shared sender for every request. Each call passes the XML text and
        /// clsPublic.HttpPostAddress and gets the reply as a string.
        /// </summary>
        private HttpPostInterface HttpPost = new HttpPostInterface();
        /// <summary>
        /// Data-access object that loads the patient and registration tables and updates the local
        /// record after an admission is cancelled.
        /// </summary>
        private clsDcl_InsYB objJSYB = new clsDcl_InsYB();

        /// <summary>
        /// Registration form whose RegisterID selects the patient in m_mthRYDEXXXG and m_mthQXRYDJ;
        /// it must be set before either method runs.
        /// </summary>
        public frmYB_Regiser frmReg;
        /// <summary>
        /// Patient admission table, public and shared; m_mthRYDEXXXG overwrites it on each call.
        /// </summary>
        public DataTable dtHjalriria;

    


        /// <summary>
        /// 初始化医保上传明细表
        /// </summary>
        /// <param name="JYdeh"></param>
        public void m_mthUPdateDetails(string JYdeh)
        {
            // The capacity of 20 is only a starting size; the builder grows as lines are appended.
            StringBuilder sbd = new StringBuilder(20);
            sbd.AppendLine("<program>");
            sbd.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sbd.AppendLine("<function_id>bizh120002</function_id>");
            sbd.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            // JYdeh comes from the caller unchanged and becomes the aaz218 value of the request.
            sbd.AppendLine("<aaz218>" + JYdeh + "</aaz218>");
            // The feeinfo block holds one row whose values are written inline here, not read from
            // JYdeh or from any table.
            sbd.AppendLine("<feeinfo>");
            sbd.AppendLine("<row>");
            sbd.AppendLine("<ake005>11005</ake005>");
            sbd.AppendLine("<ake006>阿莫西林胶囊</ake006>");
            sbd.AppendLine("<bka056>0.092</bka056>");
            sbd.AppendLine("<bka057>12</bka057>");
            sbd.AppendLine("<bka058>1.10</bka058>");
            sbd.AppendLine("<bka051>20180122</bka051>");
            sbd.AppendLine("<bka063>11018</bka063>");
            sbd.AppendLine("<bka064>测试账号</bka064>");
            sbd.AppendLine("<bka052></bka052>");
            sbd.AppendLine("<bka053></bka053>");
            sbd.AppendLine("<bka054></bka054>");
            sbd.AppendLine("<bka055></bka055>");
            sbd.AppendLine("<bka070></bka070>");
            sbd.AppendLine("<bka074></bka074>");
            sbd.AppendLine("<bka075></bka075>");
            sbd.AppendLine("<aaz213>124</aaz213>");
            sbd.AppendLine("<aka036>0</aka036>");
            sbd.AppendLine("<aka063>01</aka063>");
            sbd.AppendLine("</row>");
            sbd.AppendLine("</feeinfo>");
            sbd.AppendLine("</program>");
            // The request text is shown before it is sent; because the dialog is modal, the post
            // waits until the user closes it.
            System.Windows.Forms.MessageBox.Show(sbd.ToString());
            // Progress moves to step 8 of 10 before the post and to step 9 after the reply.
            m_objViewer.m_mthUpdateJinDuTiao(8, 10); //显示进度条信息
            string s = HttpPost.PostRequest(sbd.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            // Both the request and the reply go to the log, so the exchange can be matched up
            // later.
            logfile.LogError(sbd.ToString());
            logfile.LogError(s);
            m_objViewer.m_mthUpdateJinDuTiao(9, 10); //显示进度条信息
            // Convert.ToInt32 throws a FormatException if return_code is missing or not an
            // integer. The value is parsed again in each branch below.
            if (Convert.ToInt32(clsPublic.s_strReadXML(s, "program", "return_code")) == -9)
            {
                // Signing in again only refreshes clsPublic.SessionID; the upload is not resent,
                // so the message asks the user to repeat it.
                m_mthSignLogin();
                System.Windows.Forms.MessageBox.Show("密码已失效,请重新上传!");
                return;
            }
            else
                if (Convert.ToInt32(clsPublic.s_strReadXML(s, "program", "return_code")) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("上传成功!");
                    return;
                }
                else
                    if (Convert.ToInt32(clsPublic.s_strReadXML(s, "program", "return_code")) < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(s, "program", "return_code_message"));
                        return;
                    }

        }

        /// <summary>
        /// 登录
        /// </summary>
        public void m_mthSignLogin()
        {
            // Reads system parameter 5566 for the current m_strHJALRIRIAID_CHR value; the whole
            // login depends on how this string is laid out.
            string parminfo = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5566", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // At least four fields are needed, in the order userid;password;address;akb020. For
            // example, "u;p;addr;code" gives pp[0]="u", pp[1]="p", pp[2]="addr" and pp[3]="code".
            // With fewer fields, indexing pp[2] or pp[3] throws IndexOutOfRangeException.
            string[] pp = parminfo.Replace(";", ";").Split(';');

            // The address and akb020 are stored before the login post, so they keep these values
            // even if the login fails.
            clsPublic.HttpPostAddress = pp[2];
            clsPublic.akb020 = pp[3];

            StringBuilder sb = new StringBuilder(20);
            sb.AppendLine("<program>");
            sb.AppendLine("<function_id>sys0001</function_id>");
            sb.AppendLine("<userid>" + pp[0] + "</userid>");
            sb.AppendLine("<password>" + pp[1] + "</password>");
            sb.AppendLine("</program>");
            // This request has no session_id element, since the session is created by this call.
            string strxml_return = HttpPost.PostRequest(sb.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();

            logfile.LogError(strxml_return);
            // Only a return_code of exactly 1 counts as success here, while the other methods
            // accept any positive value.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == 1)
            {
                // The session id goes into clsPublic, where every later request reads it.
                clsPublic.SessionID = clsPublic.s_strReadXML(strxml_return, "program", "session_id");
            }
            else
            {
                // On failure SessionID keeps its previous value, so later requests go out with the
                // old session.
                string strError = clsPublic.s_strReadXML(strxml_return, "program", "return_code_message");
                System.Windows.Forms.MessageBox.Show(strError);
            }
        }

        /// <summary>
        /// 病人出院时撤销医保信息
        /// </summary>
        /// <param name="dt">医保回写数据</param>
        public void m_mthDeleteDetails(DataTable dt)
        {
            // The caller must pass a table with at least one row, since Rows[0] is read with no
            // count check. An empty aaz218, including DBNull, whose ToString is "", means the
            // patient has no admission registration.
            if (dt.Rows[0]["aaz218"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("该病人还未入院登记!");
                return;
            }

            StringBuilder sba = new StringBuilder(20);
            sba.AppendLine("<program>");
            sba.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sba.AppendLine("<function_id>bizh120004</function_id>");
            sba.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            sba.AppendLine("<aaz218>" + dt.Rows[0]["aaz218"].ToString() + "</aaz218>");
            sba.AppendLine("</program>");

            // Progress shows step 1 of 10 before the post and step 2 after the reply.
            m_objViewer.m_mthUpdateJinDuTiao(1, 10); //显示进度条信息
            string strxml_return = HttpPost.PostRequest(sba.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            logfile.LogError(strxml_return);
            m_objViewer.m_mthUpdateJinDuTiao(2, 10); //显示进度条信息
            // Unlike the other methods, this one tests for success before -9, and any other code
            // that is not positive, including 0, shows return_code_message.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) > 0)
            {
                System.Windows.Forms.MessageBox.Show("撤销成功", "尚医云提示");
                return;
            }
            else
                if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == -9)
                {
                    // After -9 this method signs in again with no message to the user and does not
                    // resend the cancellation.
                    m_mthSignLogin();
                    return;
                }
                else
                    System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(strxml_return, "program", "return_code_message"));

        }

        /// <summary>
        /// 病人出院
        /// </summary>
        /// <param name="dt">医保回写数据</param>
        /// <param name="dtHjalriria">住院基本信息</param>
        public void m_mthchuyuan(DataTable dt, DataTable dtHjalriria)
        {
            // The HIS table is checked before the insurance table, so a patient not yet discharged
            // in HIS is reported even when no registration row exists.
            if (dtHjalriria == null || dtHjalriria.Rows.Count == 0)
            { return; }

            // A DBNull date or diagnosis also gives "", so this check also ensures that the
            // Convert.ToDateTime call below receives a real value.
            if (dtHjalriria.Rows[0]["cyrq"].ToString() == "" || dtHjalriria.Rows[0]["cyzd"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("该病人还没有在His系统中出院!");
                return;
            }

            // Empty or null registration data ends the method without a message.
            if (dt == null || dt.Rows.Count == 0)
            { return; }

            if (dt.Rows[0]["aaz218"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("该病人还没有入院登记!");
                return;
            }

            StringBuilder sbe = new StringBuilder(20);
            sbe.AppendLine("<program>");
            sbe.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sbe.AppendLine("<function_id>bizh120105</function_id>");
            sbe.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            sbe.AppendLine("<aaz218>" + dt.Rows[0]["aaz218"].ToString() + "</aaz218>");
            // The discharge date is sent as yyyyMMdd, so a cyrq of 22 January 2018 becomes
            // 20180122.
            sbe.AppendLine("<bka032>" + Convert.ToDateTime(dtHjalriria.Rows[0]["cyrq"]).ToString("yyyyMMdd") + "</bka032>");
            // The doctor number and name come from the employee who is logged in, not from the
            // patient tables.
            sbe.AppendLine("<bka033>" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "</bka033>");//医师工号
            sbe.AppendLine("<bka034>" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "</bka034>");//医师姓名
            sbe.AppendLine("<bkf001></bkf001>");
            // Only ryfs values 1, 2 and 3 write a bkf002 element; any other value leaves it out of
            // the request.
            switch (dtHjalriria.Rows[0]["ryfs"].ToString())
            {
                case "1":
                    sbe.AppendLine("<bkf002>门诊</bkf002>");
                    break;
                case "2":
                    sbe.AppendLine("<bkf002>急诊</bkf002>");
                    break;
                case "3":
                    sbe.AppendLine("<bkf002>他院转入</bkf002>");
                    break;
            }
            // The admission diagnosis ryzd and the discharge diagnosis cyzd are passed as raw text
            // from the admission row.
            sbe.AppendLine("<bkf003>" + dtHjalriria.Rows[0]["ryzd"].ToString() + "</bkf003>");
            sbe.AppendLine("<bkf004>无</bkf004>");
            sbe.AppendLine("<bkf005></bkf005>");
            sbe.AppendLine("<bkf006></bkf006>");
            sbe.AppendLine("<bka031>" + dtHjalriria.Rows[0]["cyzd"].ToString() + "</bka031>");
            sbe.AppendLine("<bka043></bka043>");
            sbe.AppendLine("<bka911></bka911>");
            sbe.AppendLine("<bka912></bka912>");
            sbe.AppendLine("<bka913></bka913>");
            sbe.AppendLine("<bka914></bka914>");
            sbe.AppendLine("<bka915></bka915>");
            sbe.AppendLine("<bka916></bka916>");
            sbe.AppendLine("<bka917></bka917>");
            sbe.AppendLine("<ykc195></ykc195>");
            sbe.AppendLine("<akb063></akb063>");
            sbe.AppendLine("</program>");
            string strxml_return = HttpPost.PostRequest(sbe.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            logfile.LogError(strxml_return);
            // -9 signs in again and asks the user to repeat the discharge; a return_code of 0
            // gives no message.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == -9)
            {
                m_mthSignLogin();
                System.Windows.Forms.MessageBox.Show("密码已失效,请重新出院!");
                return;
            }
            else
                if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("出院成功!");
                    return;
                }
                else
                    if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(strxml_return, "program", "return_code_message"));
                        return;
                    }

        }


        #region//修改入院登记
        /// <summary>
        /// 修改入院信息
        /// </summary>
        public void m_mthRYDEXXXG()
        {
            // This empty table is replaced by the out parameter of m_lngMedicalRegistration.
            DataTable dt = new DataTable();
            string RegisterID = frmReg.RegisterID;
            // This overwrites the shared dtHjalriria field. Its return value is ignored, so an
            // empty result only stops the method at the row check below.
            objJSYB.m_lngSelectPatient(RegisterID, out dtHjalriria);
            // A negative return stops at once; other returns still go through the row checks
            // below.
            if (objJSYB.m_lngMedicalRegistration(RegisterID, out dt) < 0)
            { return; }

            if (dtHjalriria == null || dtHjalriria.Rows.Count == 0)
            { return; }

            if (dt == null || dt.Rows.Count == 0)
            { return; }

            // Without an aaz218 the insurance side has no admission to change.
            if (dt.Rows[0]["aaz218"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("该病人没有入院登记!");
                return;
            }
            StringBuilder sbe = new StringBuilder(20);
            sbe.AppendLine("<program>");
            sbe.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sbe.AppendLine("<function_id>bizh120104</function_id>");
            sbe.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            sbe.AppendLine("<aaz218>" + dt.Rows[0]["aaz218"].ToString() + "</aaz218>");
            // Ward, department, inpatient number and bed values all come from row 0 of the freshly
            // reloaded dtHjalriria.
            sbe.AppendLine("<bka021>" + dtHjalriria.Rows[0]["rybq"].ToString() + "</bka021>");
            sbe.AppendLine("<bka022>" + dtHjalriria.Rows[0]["bqmc"].ToString() + "</bka022>");
            sbe.AppendLine("<bka019>" + dtHjalriria.Rows[0]["ryks"].ToString() + "</bka019>");
            sbe.AppendLine("<bka020>" + dtHjalriria.Rows[0]["ksmc"].ToString() + "</bka020>");
            sbe.AppendLine("<bka025>" + dtHjalriria.Rows[0]["zyh"].ToString() + "</bka025>");
            sbe.AppendLine("<bka023>" + dtHjalriria.Rows[0]["cwh"].ToString() + "</bka023>");
            sbe.AppendLine("<bka503></bka503>");
            sbe.AppendLine("<ykc679></ykc679>");
            sbe.AppendLine("<ykc680></ykc680>");
            sbe.AppendLine("</program>");
            string strxml_return = HttpPost.PostRequest(sbe.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            logfile.LogError(strxml_return);
            // The result handling matches the discharge request: -9 signs in again and stops,
            // positive means success, negative shows the server message, and 0 shows nothing.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == -9)
            {
                m_mthSignLogin();
                System.Windows.Forms.MessageBox.Show("密码已失效,请重新修改入院信息!");
                return;
            }
            else
                if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("修改成功!");
                    return;
                }
                else
                    if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(strxml_return, "program", "return_code_message"));
                        return;
                    }
        }

        #endregion//

        #region//取消出院登记
        /// <summary>
        /// 取消出院登记
        /// </summary>
        public void m_mthQXCYDJ(DataTable dt)
        {
            // Like m_mthDeleteDetails, this method reads Rows[0] directly, so dt must hold at
            // least one row.
            if (dt.Rows[0]["aaz218"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("该病人还没有入院登记!");
                return;
            }
            StringBuilder sbe = new StringBuilder(20);
            sbe.AppendLine("<program>");
            sbe.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sbe.AppendLine("<function_id>bizh120108</function_id>");
            sbe.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            sbe.AppendLine("<aaz218>" + dt.Rows[0]["aaz218"].ToString() + "</aaz218>");
            sbe.AppendLine("</program>");

            // The request carries only the session, akb020 and aaz218, so the server finds the
            // discharge through aaz218 alone.
            string strxml_return = HttpPost.PostRequest(sbe.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            logfile.LogError(strxml_return);
            // On -9 the cancellation is not resent after the new sign-in; the user must run it
            // again.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == -9)
            {
                m_mthSignLogin();
                System.Windows.Forms.MessageBox.Show("密码已失效,请重新取消出院登记!");
                return;
            }
            else
                if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("取消出院登记成功!");
                    return;
                }
                else
                    if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(strxml_return, "program", "return_code_message"));
                        return;
                    }
        }

        #endregion


        #region//取消入院登记
        /// <summary>
        /// 取消入院
        /// </summary>
        public void m_mthQXRYDJ()
        {
            DataTable dt = new DataTable();
            string RegisterID = frmReg.RegisterID;
            // The return value is ignored; an empty result is caught by the row check that
            // follows.
            objJSYB.m_lngMedicalRegistration(RegisterID, out dt);
            // A missing registration row means identification has not been done for this
            // RegisterID.
            if (dt == null || dt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("病人还未进行身份识别!");
                return;
            }
            if (dt.Rows[0]["aaz218"].ToString() == "")
            {
                System.Windows.Forms.MessageBox.Show("病人未进行入院登记!");
                return;
            }
            // The request carries only the session, akb020 and aaz218, like the discharge
            // cancellation.
            StringBuilder sbe = new StringBuilder(20);
            sbe.AppendLine("<program>");
            sbe.AppendLine("<session_id>" + clsPublic.SessionID + "</session_id>");
            sbe.AppendLine("<function_id>bizh120109</function_id>");
            sbe.AppendLine("<akb020>" + clsPublic.akb020 + "</akb020>");
            sbe.AppendLine("<aaz218>" + dt.Rows[0]["aaz218"].ToString() + "</aaz218>");
            sbe.AppendLine("</program>");

            string strxml_return = HttpPost.PostRequest(sbe.ToString(), clsPublic.HttpPostAddress);
            clsLogText logfile = new clsLogText();
            logfile.LogError(strxml_return);
            // Because -9 is tested first, a re-login never reaches the local update below.
            if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) == -9)
            {
                m_mthSignLogin();
                System.Windows.Forms.MessageBox.Show("密码已失效,请重新取消出入院登记!");
                return;
            }
            else
            {
                if (Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) > 0)
                {
                    // The local record is updated only after the server confirms the cancellation.
                    // If the update returns 0 or less, no message is shown, although the
                    // cancellation on the server already stands.
                    if (objJSYB.m_lngUpdateHjalriria(frmReg.RegisterID) > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("取消入院登记成功!");
                        return;
                    }
                }
                else
                    if(Convert.ToInt32(clsPublic.s_strReadXML(strxml_return, "program", "return_code")) < 0)
                    {
                        // A return_code of 0 matches neither branch, so the method ends silently.
                        System.Windows.Forms.MessageBox.Show(clsPublic.s_strReadXML(strxml_return, "program", "return_code_message"));
                        return;
                    }
            }
        }
        #endregion//

    }



}
