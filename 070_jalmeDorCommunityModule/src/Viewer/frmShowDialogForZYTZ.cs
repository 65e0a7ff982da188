/*
 * Opens two browser forms for the current resident and closes only after the user confirms. On
 * Load the form reads the base addresses from a system parameter into urls. Each of the two
 * buttons joins its base address to the URL-escaped XML built by GetInfoXml, which reads the
 * owning ctlCheckUpRecords viewer's selected check-up record, text boxes and current inhabitant.
 * The button then starts a background thread running MethodForThread, which raises the shared
 * PostInfoSuccess counter and starts IEXPLORE.EXE with that URL. On closing, a count of exactly 2
 * sets DialogResult.OK; any other count asks the user whether to leave, which gives Retry or keeps
 * the form open.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule.Viewer
{
    public partial class frmShowDialogForZYTZ : frmMDI_Child_Base
    {
        /// <summary>
        /// Viewer passed to the constructor; GetInfoXml reads its combo box, text boxes, ids and
        /// current inhabitant on every button click.
        /// </summary>
        ctlCheckUpRecords m_objViewerOfCCR = null;

        public frmShowDialogForZYTZ(ctlCheckUpRecords objViewer)
        {
            // Creates the three buttons and wires the Load and FormClosing handlers before the
            // viewer is stored.
            InitializeComponent();

            m_objViewerOfCCR = objViewer;
        }
        /// <summary>
        /// Null until the Load handler fills it; index 0 serves the professional button and index 1
        /// the public button.
        /// </summary>
        private string[] urls = null;
        /// <summary>
        /// Runs on a background thread with the full URL as its argument. The counter goes up
        /// before the launch, so a launch that does not throw counts toward the 2 that FormClosing
        /// needs. If starting the browser throws, the increment is undone and the message is shown.
        /// </summary>
        private void MethodForThread(object url)
        {
            try
            {
                PostInfoSuccess++;
                string newUrl = url.ToString();

                Process.Start("IEXPLORE.EXE", newUrl);


            }
            catch (Exception oe)
            {
                PostInfoSuccess--;
                MessageBox.Show(oe.Message);
            }
        }
        /// <summary>
        /// 拼接XML
        /// </summary>
        /// <returns></returns>
        private string GetInfoXml()
        {
            // The selected value is cast with as, so a selection of any other type gives null and
            // the next dereference throws.
            clsCheckUpRecord_VO m_CheckRecords = m_objViewerOfCCR.m_cboTJRQLB.SelectedValue as clsCheckUpRecord_VO;
            string xmlstr = string.Empty;
            // An empty request root is parsed first so that each field below can be appended to it
            // as a child element, in a fixed order.
            xmlstr = "<?xml version='1.0' encoding='UTF-8'?>"
                     + "<request></request>";
          

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlstr);

            XmlElement rootEle = xmlDoc.DocumentElement;

            XmlElement archive_num = xmlDoc.CreateElement("archive_num");
            archive_num.InnerText = m_CheckRecords.m_lngSEQID_INT.ToString().Trim();
            m_CheckRecords = null;
            rootEle.AppendChild(archive_num);

            XmlElement cardType = xmlDoc.CreateElement("cardType");
            // Sent as 101 for every resident.
            cardType.InnerText = "101";//默认101
            rootEle.AppendChild(cardType);

            XmlElement cardID = xmlDoc.CreateElement("cardID");
            cardID.InnerText = m_objViewerOfCCR.m_txtSFZH.Text.Trim();
            rootEle.AppendChild(cardID);

            XmlElement cname = xmlDoc.CreateElement("cname");
            cname.InnerText = m_objViewerOfCCR.m_txtXM.Text.Trim();
            rootEle.AppendChild(cname);

            XmlElement birth = xmlDoc.CreateElement("birth");
            // Turns a date written with the 年/月/日 markers into dash form; for example 1980年5月3日
            // becomes 1980-5-3, with no zero padding added.
            string cs = m_objViewerOfCCR.m_txtCSRQ.Text.Trim();
            cs = cs.Replace("年", "-");
            cs = cs.Replace("月", "-");
            cs = cs.Replace("日", "");
            birth.InnerText = cs;
            rootEle.AppendChild(birth);

            XmlElement nation = xmlDoc.CreateElement("nation");
            nation.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strNATION_VCHR;
            rootEle.AppendChild(nation);

            XmlElement sex = xmlDoc.CreateElement("sex");
            // Only an exact match with 男 after trimming gives 0; any other value, including empty,
            // gives 1.
            if ("男".Equals(m_objViewerOfCCR.ObjCurrentInhabitant.m_strSEX_VCHR.Trim()))
                sex.InnerText = "0";
            else
                sex.InnerText = "1";
            rootEle.AppendChild(sex);

            XmlElement merriage = xmlDoc.CreateElement("merriage");
            // Only 未婚 after trimming gives 0; every other marital status, including empty, is sent
            // as 1.
            if ("未婚".Equals(m_objViewerOfCCR.ObjCurrentInhabitant.m_strMARRIAGE_VCHR.Trim()))
                merriage.InnerText = "0";
            else
                merriage.InnerText = "1";
            rootEle.AppendChild(merriage);

            XmlElement fixed_tel = xmlDoc.CreateElement("fixed_tel");
            fixed_tel.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strHOMEPHONE_VCHR.Trim();
            rootEle.AppendChild(fixed_tel);

            XmlElement mobile_tel = xmlDoc.CreateElement("mobile_tel");
            mobile_tel.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strPHONENUMBER_VCHR.Trim();
            rootEle.AppendChild(mobile_tel);

            XmlElement email = xmlDoc.CreateElement("email");
            email.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strEMAILADDRESS_VCHR;
            rootEle.AppendChild(email);

            XmlElement address = xmlDoc.CreateElement("address");
            address.InnerText = m_objViewerOfCCR.m_txtJTDZ.Text.Trim();
            rootEle.AppendChild(address);

            XmlElement zipcode = xmlDoc.CreateElement("zipcode");
            // The zip code is always sent empty.
            zipcode.InnerText = "";
            rootEle.AppendChild(zipcode);

            XmlElement c_unit = xmlDoc.CreateElement("c_unit");
            c_unit.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strWORKPLACE_VCHR.Trim();
            rootEle.AppendChild(c_unit);

            XmlElement cust_org_province = xmlDoc.CreateElement("cust_org_province");
            cust_org_province.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strADDRESSPROVINCE_VCHR.Trim();
            rootEle.AppendChild(cust_org_province);

            XmlElement cust_org_city = xmlDoc.CreateElement("cust_org_city");
            cust_org_city.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strADDRESSCITY_VCHR;
            rootEle.AppendChild(cust_org_city);

            XmlElement custheight = xmlDoc.CreateElement("custheight");
            custheight.InnerText = m_objViewerOfCCR.m_txtYBZK_SG.Text.Trim();
            rootEle.AppendChild(custheight);

            XmlElement custweight = xmlDoc.CreateElement("custweight");
            custweight.InnerText = m_objViewerOfCCR.m_txtYBZK_TZ.Text.Trim();
            rootEle.AppendChild(custweight);

            XmlElement custwaist = xmlDoc.CreateElement("custwaist");
            custwaist.InnerText = m_objViewerOfCCR.m_txtYBZK_YW.Text.Trim();
            rootEle.AppendChild(custwaist);

            XmlElement cust_bmi = xmlDoc.CreateElement("cust_bmi");
            cust_bmi.InnerText = m_objViewerOfCCR.m_txtYBZK_TZZS.Text.Trim();
            rootEle.AppendChild(cust_bmi);

            XmlElement cust_illness = xmlDoc.CreateElement("cust_illness");
            cust_illness.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strGENETICDISEASEHISTORY_VCHR.Trim();
            rootEle.AppendChild(cust_illness);

            XmlElement Interface_cust_id = xmlDoc.CreateElement("Interface_cust_id");
            Interface_cust_id.InnerText = m_objViewerOfCCR.ObjCurrentInhabitant.m_strPATIENTID_CHR.Trim();
            rootEle.AppendChild(Interface_cust_id);

            XmlElement Interface_oper_id = xmlDoc.CreateElement("Interface_oper_id");
            // The operator and organisation ids come from the viewer, not from the inhabitant
            // record.
            Interface_oper_id.InnerText = m_objViewerOfCCR.employeeID.ToString().Trim();
            rootEle.AppendChild(Interface_oper_id);

            XmlElement Interface_org_id = xmlDoc.CreateElement("Interface_org_id");
            Interface_org_id.InnerText = m_objViewerOfCCR.departmentID.Trim();
            rootEle.AppendChild(Interface_org_id);

            // OuterXml includes the XML declaration, so the callers escape the whole document,
            // declaration included.
            return xmlDoc.OuterXml;

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void RealeaseSource()
        {
        }

        #region 按钮事件处理

        /// <summary>
        /// 在线辨识的链接地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ProBulidInfo_Click_1(object sender, EventArgs e)
        {

            // Appends '=' and the escaped XML to the first base address; with base A the result
            // starts A=%3C%3Fxml. GetInfoXml runs here on the UI thread, outside the try, so its
            // exceptions leave this handler before any thread starts.
            string url = urls[0] + "=" + Uri.EscapeDataString(GetInfoXml());
            // Only the base address is written through LogError; the resident's details are not.
            clsLogText objlogtext = new clsLogText();
            objlogtext.LogError(urls[0]);
            objlogtext = null;

            try
            {
                // The browser is launched off the UI thread. IsBackground lets the process exit
                // without waiting for that thread.
                Thread oThread = new Thread(new ParameterizedThreadStart(MethodForThread));
                oThread.IsBackground = true;
                oThread.Start(url);
                // Disabling the button after Start stops a second click from adding to the counter
                // again. The button is enabled again only when creating or starting the thread
                // throws.
                btn_ProBulidInfo.Enabled = false;
            }
            catch (Exception oe)
            {
                clsLogText objlogtext1 = new clsLogText();
                objlogtext1.LogError(oe.Message);
                objlogtext1 = null;

                MessageBox.Show(oe.Message);
                btn_ProBulidInfo.Enabled = true;
            }
        }

        /// <summary>
        /// 公共辨识链接地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_pubBuildInfo_Click_1(object sender, EventArgs e)
        {
            // Same flow as the professional button, using urls[1]. A successful launch from each
            // of the two buttons brings PostInfoSuccess to 2.
            string url = urls[1] + "=" + Uri.EscapeDataString(GetInfoXml());
            clsLogText objlogtext = new clsLogText();
            objlogtext.LogError(urls[1]);
            objlogtext = null;

            try
            {
                Thread oThread = new Thread(new ParameterizedThreadStart(MethodForThread));
                oThread.IsBackground = true;
                oThread.Start(url);
                // Disabled for the same reason as the professional button, so this launch counts
                // at most once.
                btn_pubBuildInfo.Enabled = false;
            }
            catch (Exception oe)
            {
                clsLogText objlogtext1 = new clsLogText();
                objlogtext1.LogError(oe.Message);
                objlogtext1 = null;

                MessageBox.Show(oe.Message); btn_pubBuildInfo.Enabled = true;
            }
        }

        /// <summary>
        /// 完成按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click_1(object sender, EventArgs e)
        {

            // Close raises FormClosing, where the launch count decides the DialogResult.
            this.Close();
        }

        private void frmShowDialogForZYTZ_Load(object sender, EventArgs e)
        {
            // System parameter "6024" for the current hjalriria holds both base addresses separated
            // by ';'. For example "A;B" gives urls[0] = "A" (professional) and urls[1] = "B"
            // (public). With fewer than two entries, the matching button throws
            // IndexOutOfRangeException.
            urls = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("6024", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
        }

        /// <summary>
        /// 关闭窗体，要求完成两个操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmShowDialogForZYTZ_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 2 means both browser launches were started without throwing, because each button is
            // disabled after its launch and so counts at most once.
            if (PostInfoSuccess == 2)
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                // Reached when fewer than two launches succeeded, for example when only one button
                // was used or a launch threw.
                DialogResult dr = MessageBox.Show("还未填写完成，确定要退出？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // Retry tells the caller the user chose to leave before both forms were
                    // opened.
                    base.DialogResult = DialogResult.Retry;
                }
                else
                {
                    // Cancel keeps the dialog open.
                    e.Cancel = true;
                }

            }
        }
        #endregion
    }
}
