/*
 * Keeps a list of DICOM print destinations in an XML file beside the application and tests the
 * connection to one of them. On load, the form builds the file paths from the assembly folder,
 * loads a data dictionary into the print ActiveX control and fills the list view from the XML; if
 * the file is missing, it closes. Add, update and delete edit the XML through clsControlXmlTooler,
 * keyed by the printer name as an element under DicomPrinter, and then reload the whole list so
 * each item's Tag holds a fresh clsDicomPrintSetting. Verify sends the entered host, port and AE
 * title to the control. The message event signals success and a 30-second worker thread signals
 * failure; both write the same status label.
 */
using System;
using jalmeDor.Pacs.Control.Dicom.Gui.DicomPrint;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using com.obsania.Utility;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// Dialog that edits DICOM printer entries. Every button handler reads the input controls and
    /// writes straight to the XML file, so the list view only shows the file and is rebuilt after
    /// each change.
    /// </summary>
    public class frmPrintSetting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboFilmFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAETitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboJobMedium;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboJobPrior;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudJobCopies;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboFilmSmoothing;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboFilmResolution;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboFilmMagnification;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboFilmOrientation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboFilmBorder;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboFilmSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboFilmTrim;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListView lstPrinter;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboFilmDestination;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblPrinterStatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.CheckBox chkDefaultPrinter;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        /// <summary>
        /// ActiveX print client used here only for the connection test; its OnComMessage event is
        /// the only signal of a successful verification.
        /// </summary>
        private AxDcmPrintScuLib.AxDcmPrintScu axDcmPrintScu1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAdvanced;
        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both file paths are still empty after construction and are set in the Load handler, so
        /// nothing that reads the XML can work before Load has run.
        /// </summary>
        public frmPrintSetting()
        {
            InitializeComponent();
        }

        #region 成员变量
        /// <summary>
        /// Set in Load to loginfile.xml in the assembly folder.
        /// </summary>
        private string strXMLFilePath = string.Empty; //登陆信息文件
        /// <summary>
        /// Set in Load to XmlConfig\PacsPrintSeeting.xml in the assembly folder; every add, update,
        /// delete and reload opens this file.
        /// </summary>
        private string pacsprintstrXMLFilePath = string.Empty; //打印设置信息文件
        #endregion

        #region 打印机设置
        /// <summary>
        /// Creates a new printer entry. The four connection fields must be non-blank after trimming
        /// and the port must parse as int; the first failing check shows a message, focuses that
        /// box and returns, so nothing is written.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入Dicom打印机名称", "jalmeDor");
                txtName.Focus();
                return;
            }
            if (txtAETitle.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入AETitle名称", "jalmeDor");
                txtAETitle.Focus();
                return;
            }
            if (txtHostName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入主机名称", "jalmeDor");
                txtHostName.Focus();
                return;
            }
            if (txtPort.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入主机端口", "jalmeDor");
                txtPort.Focus();
                return;
            }


            // The untrimmed text is stored, so surrounding spaces in the name become part of the
            // element name and of the duplicate check.
            clsDicomPrintSetting objDPSetting = new clsDicomPrintSetting();
            objDPSetting.strPrintName = txtName.Text;
            objDPSetting.strAE_Title = txtAETitle.Text;
            objDPSetting.strHostName = txtHostName.Text;

            try
            {
                // int.Parse accepts any Int32 such as -1 or 70000; only whole-number form is
                // checked here, not the port range.
                objDPSetting.intPort = int.Parse(txtPort.Text);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的端口号", "jalmeDor");
                txtPort.Focus();
                return;
            }
            objDPSetting.blnDefaultPrinter = this.chkDefaultPrinter.Checked;
            // Job and film values are taken as typed, since the combo boxes accept free text as
            // well as their listed items.
            objDPSetting.strFilmFormat = this.cboFilmFormat.Text;
            objDPSetting.strJobPrior = this.cboJobPrior.Text;
            objDPSetting.strJobMedium = this.cboJobMedium.Text;
            objDPSetting.strJobCopies = this.nudJobCopies.Value.ToString();
            objDPSetting.strFilmOrientation = this.cboFilmOrientation.Text;
            objDPSetting.strFilmSize = this.cboFilmSize.Text;
            objDPSetting.strFilmResolution = this.cboFilmResolution.Text;
            objDPSetting.strFilmDestination = this.cboFilmDestination.Text;
            objDPSetting.strFilmMagnification = this.cboFilmMagnification.Text;
            objDPSetting.strFilmSmoothing = this.cboFilmSmoothing.Text;
            objDPSetting.strFilmTrim = this.cboFilmTrim.Text;
            objDPSetting.strFilmBorder = this.cboFilmBorder.Text;

            // Each operation opens its own tooler on the file, so the file's state, not the
            // form's, decides the duplicate and existence checks.
            clsControlXmlTooler objControlXmlTooler = new clsControlXmlTooler(pacsprintstrXMLFilePath);
            // Creates the DicomPrinter container under the root on the first add, so a file
            // holding only a root element can take entries.
            bool hasChildsElement = objControlXmlTooler.m_boolHasNode("DicomPrinter");
            if (!hasChildsElement)
            {
                objControlXmlTooler.m_mthAddChildNode(objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString(), "DicomPrinter");
            }
            string strelementName;

            strelementName = objDPSetting.strPrintName;
            // Path of the would-be entry; root "Config" and name "CT1" give
            // "Config/DicomPrinter/CT1". A node already there means the name is taken.
            string strNewNodeTreeName = objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objDPSetting.strPrintName;
            bool blnhaveChilds = objControlXmlTooler.m_boolHasNode(strNewNodeTreeName);
            if (blnhaveChilds)
            {
                // On a duplicate, the typed values stay in place and the name is selected so the
                // user can rename it.
                System.Windows.Forms.MessageBox.Show(objDPSetting.strPrintName + "打印配置已存在，请重新命名！", "打印机", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtName.Focus();
                txtName.SelectAll();
            }
            else
            {
                // The printer name itself becomes the element name under DicomPrinter, which makes
                // it the key used later by update, delete and selection.
                objControlXmlTooler.m_mthAddChildNode("DicomPrinter", strelementName);

                // DefaultPrinter is saved as "1" or "0", the same encoding the readers compare
                // against "1".
                string strdefaultPrinter = "0";
                if (objDPSetting.blnDefaultPrinter) strdefaultPrinter = "1";

                // Children are written in a fixed order, but the readers match them by element
                // name, so the order does not affect loading.
                objControlXmlTooler.m_mthAddChildNode(strelementName, "AE_Title", objDPSetting.strAE_Title);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "DefaultPrinter", strdefaultPrinter);
                // Empty, FilmLabel, MaxDensity, MinDensity and SCUAE_Title have no input on this
                // form, so whatever a new clsDicomPrintSetting holds is written for them.
                objControlXmlTooler.m_mthAddChildNode(strelementName, "Empty", objDPSetting.intEmpty.ToString());
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmBorder", objDPSetting.strFilmBorder);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmDestination", objDPSetting.strFilmDestination);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmFormat", objDPSetting.strFilmFormat);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmLabel", objDPSetting.strFilmLabel);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmMagnification", objDPSetting.strFilmMagnification);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmOrientation", objDPSetting.strFilmOrientation);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmResolution", objDPSetting.strFilmResolution);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmSize", objDPSetting.strFilmSize);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmSmoothing", objDPSetting.strFilmSmoothing);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "FilmTrim", objDPSetting.strFilmTrim);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "HostName", objDPSetting.strHostName);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "JobCopies", objDPSetting.strJobCopies);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "JobMedium", objDPSetting.strJobMedium);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "JobPrior", objDPSetting.strJobPrior);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "MaxDensity", objDPSetting.intMaxDensity.ToString());
                objControlXmlTooler.m_mthAddChildNode(strelementName, "MinDensity", objDPSetting.intMinDensity.ToString());
                objControlXmlTooler.m_mthAddChildNode(strelementName, "Port", objDPSetting.intPort.ToString());
                objControlXmlTooler.m_mthAddChildNode(strelementName, "PrintName", objDPSetting.strPrintName);
                objControlXmlTooler.m_mthAddChildNode(strelementName, "SCUAE_Title", objDPSetting.strSCUAE_Title);

                // Reloads before clearing the inputs so the list shows the new entry; the inputs
                // are then reset, with the copies count back at 1.
                m_mthLoadXmlFile(pacsprintstrXMLFilePath);
                txtName.Text = "";
                txtAETitle.Text = "";
                txtHostName.Text = "";
                txtPort.Text = "";

                this.chkDefaultPrinter.Checked = false;
                this.cboFilmFormat.Text = "";
                this.cboJobPrior.Text = "";
                this.cboJobMedium.Text = "";
                this.nudJobCopies.Value = 1;
                this.cboFilmOrientation.Text = "";
                this.cboFilmSize.Text = "";
                this.cboFilmResolution.Text = "";
                this.cboFilmDestination.Text = "";
                this.cboFilmMagnification.Text = "";
                this.cboFilmSmoothing.Text = "";
                this.cboFilmTrim.Text = "";
                this.cboFilmBorder.Text = "";
            }
        }

        /// <summary>
        /// Closes the form. Each button has already saved its change to the XML, so no pending
        /// edits are lost.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rewrites the values of an existing entry, with the same validation as btnAdd_Click. The
        /// name in txtName selects which entry is changed, so an entry cannot be renamed here; an
        /// unknown name only shows a message.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入Dicom打印机名称", "jalmeDor");
                txtName.Focus();
                return;
            }
            if (txtAETitle.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入AETitle名称", "jalmeDor");
                txtAETitle.Focus();
                return;
            }
            if (txtHostName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入主机名称", "jalmeDor");
                txtHostName.Focus();
                return;
            }
            if (txtPort.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入主机端口", "jalmeDor");
                txtPort.Focus();
                return;
            }

            clsDicomPrintSetting objDPSetting = new clsDicomPrintSetting();

            objDPSetting.strPrintName = txtName.Text;
            objDPSetting.strAE_Title = txtAETitle.Text;
            objDPSetting.strHostName = txtHostName.Text;

            try
            {
                objDPSetting.intPort = int.Parse(txtPort.Text);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的端口号", "jalmeDor");
                txtPort.Focus();
                return;
            }
            objDPSetting.blnDefaultPrinter = this.chkDefaultPrinter.Checked;
            objDPSetting.strFilmFormat = this.cboFilmFormat.Text;
            objDPSetting.strJobPrior = this.cboJobPrior.Text;
            objDPSetting.strJobMedium = this.cboJobMedium.Text;
            objDPSetting.strJobCopies = this.nudJobCopies.Value.ToString();
            objDPSetting.strFilmOrientation = this.cboFilmOrientation.Text;
            objDPSetting.strFilmSize = this.cboFilmSize.Text;
            objDPSetting.strFilmResolution = this.cboFilmResolution.Text;
            objDPSetting.strFilmDestination = this.cboFilmDestination.Text;
            objDPSetting.strFilmMagnification = this.cboFilmMagnification.Text;
            objDPSetting.strFilmSmoothing = this.cboFilmSmoothing.Text;
            objDPSetting.strFilmTrim = this.cboFilmTrim.Text;
            objDPSetting.strFilmBorder = this.cboFilmBorder.Text;

            clsControlXmlTooler objControlXmlTooler = new clsControlXmlTooler(pacsprintstrXMLFilePath);

            // The path ends with "/" so field names can be appended, for example
            // "Config/DicomPrinter/CT1/" + "Port". The trailing slash is removed for the existence
            // check, giving "Config/DicomPrinter/CT1".
            string strNodeTreeName = objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objDPSetting.strPrintName + "/";
            if (!objControlXmlTooler.m_boolHasNode(strNodeTreeName.Remove(strNodeTreeName.Length - 1, 1)))
            {
                System.Windows.Forms.MessageBox.Show("不存在" + txtName.Text.Trim() + "打印机，请确认！", "对不起", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtName.Focus();
                txtName.SelectAll();
            }
            else
            {
                string strdefaultPrinter = "0";
                if (objDPSetting.blnDefaultPrinter) strdefaultPrinter = "1";
                // Each field is updated by its full path; the existence check above covers only
                // the printer element, not its children.
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "AE_Title", objDPSetting.strAE_Title);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "DefaultPrinter", strdefaultPrinter);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "Empty", objDPSetting.intEmpty.ToString());
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmBorder", objDPSetting.strFilmBorder);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmDestination", objDPSetting.strFilmDestination);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmFormat", objDPSetting.strFilmFormat);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmLabel", objDPSetting.strFilmLabel);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmMagnification", objDPSetting.strFilmMagnification);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmOrientation", objDPSetting.strFilmOrientation);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmResolution", objDPSetting.strFilmResolution);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmSize", objDPSetting.strFilmSize);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmSmoothing", objDPSetting.strFilmSmoothing);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "FilmTrim", objDPSetting.strFilmTrim);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "HostName", objDPSetting.strHostName);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "JobCopies", objDPSetting.strJobCopies);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "JobMedium", objDPSetting.strJobMedium);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "JobPrior", objDPSetting.strJobPrior);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "MaxDensity", objDPSetting.intMaxDensity.ToString());
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "MinDensity", objDPSetting.intMinDensity.ToString());
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "Port", objDPSetting.intPort.ToString());
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "PrintName", objDPSetting.strPrintName);
                objControlXmlTooler.m_mthUpdataXmlNode(strNodeTreeName + "SCUAE_Title", objDPSetting.strSCUAE_Title);
                // Reloads so the list items and their Tag objects match the file again.
                m_mthLoadXmlFile(pacsprintstrXMLFilePath);
            }
        }

        /// <summary>
        /// Deletes the entry of the focused list item after a yes/no confirmation. The trimmed item
        /// text is used as the element name; that element and all its children are removed, then
        /// the list is rebuilt.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (lstPrinter == null) return;
            // With no focused item there is nothing to delete, and the click is ignored without a
            // message.
            if (lstPrinter.FocusedItem == null) return;
            ListViewItem lviprinter = lstPrinter.FocusedItem as ListViewItem;

            DialogResult dr = DialogResult.None;
            dr = System.Windows.Forms.MessageBox.Show("您确定要删除" + lviprinter.Text.Trim() + "打印机配置吗？", "打印机", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                clsControlXmlTooler objControlXmlTooler = new clsControlXmlTooler(pacsprintstrXMLFilePath);
                string strNodeTreeName = objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + lviprinter.Text.Trim();
                // Errors from deleting or reloading are shown by their message text.
                try
                {
                    objControlXmlTooler.m_mthDelXmlNodeAndChild(strNodeTreeName);
                    m_mthLoadXmlFile(pacsprintstrXMLFilePath);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Tests the connection to the selected printer. It needs exactly one selected item,
        /// configures the ActiveX control and calls VerifySCP. It then starts a thread that reports
        /// failure after 30 seconds unless the message event has already reported success.
        /// </summary>
        private void btnVerify_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lstPrinter.SelectedItems.Count != 1)
                {
                    System.Windows.Forms.MessageBox.Show("请选择需要验证的打印机！", "验证打印机", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Status text meaning "verifying"; it stays until axDcmPrintScu1_OnComMessage or
                // m_mthVerifyFailed replaces it.
                lblPrinterStatus.Text = "正在验证...";
                clsDicomPrintSetting cdp = new clsDicomPrintSetting();
                // This is the list item's own Tag object, not a copy, so the film values assigned
                // below change that stored object until the next reload.
                cdp = lstPrinter.FocusedItem.Tag as clsDicomPrintSetting;
                cdp.strFilmFormat = this.cboFilmFormat.Text;
                cdp.strJobPrior = this.cboJobPrior.Text;
                cdp.strJobMedium = this.cboJobMedium.Text;
                cdp.strJobCopies = this.nudJobCopies.Value.ToString();
                cdp.strFilmOrientation = this.cboFilmOrientation.Text;
                cdp.strFilmSize = this.cboFilmSize.Text;
                cdp.strFilmResolution = this.cboFilmResolution.Text;
                cdp.strFilmDestination = this.cboFilmDestination.Text;
                cdp.strFilmMagnification = this.cboFilmMagnification.Text;
                cdp.strFilmSmoothing = this.cboFilmSmoothing.Text;
                cdp.strFilmTrim = this.cboFilmTrim.Text;
                cdp.strFilmBorder = this.cboFilmBorder.Text;

                // Host, port and AE title come from the text boxes, not from the selected entry,
                // so edited but unsaved values are what get tested. Convert.ToUInt16 throws for
                // non-numeric text or values outside 0..65535, which ends the handler in the empty
                // catch.
                axDcmPrintScu1.SetSCPIP(txtHostName.Text.Trim());
                axDcmPrintScu1.SetSCPPort(Convert.ToUInt16(txtPort.Text.Trim()));
                // "caller" is passed as the first argument alongside the AE title taken from the
                // form.
                axDcmPrintScu1.SetAscAETitle("caller", txtAETitle.Text.Trim());

                axDcmPrintScu1.SetFilmSessionLabel(cdp.strFilmLabel);
                axDcmPrintScu1.SetFilmSessionNumberOfCopies(nudJobCopies.Value.ToString());
                axDcmPrintScu1.SetFilmImageDisplayFormat(cdp.strFilmFormat);
                axDcmPrintScu1.SetFilmOrientation(cdp.strFilmOrientation);
                axDcmPrintScu1.SetFilmMagnification(cdp.strFilmMagnification);
                axDcmPrintScu1.SetFilmSizeID(cdp.strFilmSize);
                // The outcome is read from the status label set by the event and the timer thread,
                // not from the value VerifySCP returns.
                int re = axDcmPrintScu1.VerifySCP();
                // A new timer thread starts on each click, so several clicks within 30 seconds
                // leave several pending checks.
                System.Threading.Thread th = new Thread(m_mthVerifyFailed);
                th.Start();
            }
            catch { }
        }

        /// <summary>
        /// Runs on a worker thread: it waits 30 seconds, then on the UI thread marks verification
        /// as failed unless the label already contains the pass text from
        /// axDcmPrintScu1_OnComMessage. A message at 5 seconds sets the pass text, so nothing
        /// changes at 30 seconds; with no message, the "verifying" text becomes "failed".
        /// </summary>
        private void m_mthVerifyFailed()
        {
            System.Threading.Thread.Sleep(30000);
            // The form may have been closed during the wait, and BeginInvoke needs a live window
            // handle.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            // The try covers the handle being destroyed between the check above and BeginInvoke,
            // which then throws InvalidOperationException.
            try
            {
                // BeginInvoke moves the label update to the UI thread, because controls must not
                // be touched from this worker thread.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // Checked again because the form can be disposed between queuing the delegate
                    // and running it.
                    if (this.IsDisposed) return;
                    if (!lblPrinterStatus.Text.Contains("通过"))
                    {
                        lblPrinterStatus.Text = "验证失败";
                    }
                }));
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Builds both paths from the folder of the executing assembly; a folder D gives
        /// D\XmlConfig\PacsPrintSeeting.xml. The data dictionary is loaded before the list is
        /// filled, and a missing settings file closes the form after a message.
        /// </summary>
        private void frmPrintSetting_Load(object sender, System.EventArgs e)
        {
            string strAppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            string strAppDir = System.IO.Path.GetDirectoryName(strAppPath);
            strXMLFilePath = strAppDir + "\\loginfile.xml";
            pacsprintstrXMLFilePath = strAppDir + "\\XmlConfig\\PacsPrintSeeting.xml";


            // The dictionary file from the 3rd subfolder is handed to the print control here,
            // before any verification can run.
            string strDictFilePath = strAppDir + "\\3rd\\dicom.dic";
            axDcmPrintScu1.LoadDcmDataDict(strDictFilePath);

            if (File.Exists(pacsprintstrXMLFilePath))
            {
                m_mthLoadXmlFile(pacsprintstrXMLFilePath);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请确认是否存在" + pacsprintstrXMLFilePath + "文件！", "加载文件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        /// <summary>
        /// Copies the Tag object of the first selected item into the inputs. SelectedItems[0]
        /// throws when nothing is selected. int.Parse throws if the stored copies text is not a
        /// whole number, and the NumericUpDown rejects values outside its Minimum and Maximum.
        /// </summary>
        private void lstPrinter_Click(object sender, System.EventArgs e)
        {
            ListViewItem selectedItem = new ListViewItem();
            selectedItem = this.lstPrinter.SelectedItems[0];
            clsDicomPrintSetting objDPSetting = new clsDicomPrintSetting();
            objDPSetting = (clsDicomPrintSetting)selectedItem.Tag;
            txtName.Text = objDPSetting.strPrintName;
            txtAETitle.Text = objDPSetting.strAE_Title;
            txtHostName.Text = objDPSetting.strHostName;
            txtPort.Text = objDPSetting.intPort.ToString();
            chkDefaultPrinter.Checked = objDPSetting.blnDefaultPrinter;
            cboFilmFormat.Text = objDPSetting.strFilmFormat;
            cboJobPrior.Text = objDPSetting.strJobPrior;
            cboJobMedium.Text = objDPSetting.strJobMedium;
            nudJobCopies.Value = int.Parse(objDPSetting.strJobCopies);
            cboFilmOrientation.Text = objDPSetting.strFilmOrientation;
            cboFilmSize.Text = objDPSetting.strFilmSize;
            cboFilmResolution.Text = objDPSetting.strFilmResolution;
            cboFilmDestination.Text = objDPSetting.strFilmDestination;
            cboFilmMagnification.Text = objDPSetting.strFilmMagnification;
            cboFilmSmoothing.Text = objDPSetting.strFilmSmoothing;
            cboFilmTrim.Text = objDPSetting.strFilmTrim;
            cboFilmBorder.Text = objDPSetting.strFilmBorder;
        }

        /// <summary>
        /// Fills the inputs for the focused item by rereading its element from the file instead of
        /// using the item's Tag, then resets the status to "not yet verified".
        /// </summary>
        private void lstPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ListViewItem selectedItem = lstPrinter.FocusedItem as ListViewItem;
                clsControlXmlTooler objControlXmlTooler = new clsControlXmlTooler(pacsprintstrXMLFilePath);
                clsDicomPrintSetting objDPSetting = new clsDicomPrintSetting();
                objDPSetting.strPrintName = selectedItem.Text;
                string strNodeTreeName = objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/" + objDPSetting.strPrintName;
                XmlNode nodePrinter = objControlXmlTooler.m_nodeGetXmlNode(strNodeTreeName);
                // The item text comes from the PrintName child in m_mthLoadXmlFile, so this lookup
                // fails when the element name differs from that value; the message asks for the
                // element to be renamed to match.
                if (nodePrinter == null)
                {
                    System.Windows.Forms.MessageBox.Show("查找不到" + strNodeTreeName + "节点，请将节点名修改为打印机名！", "查找节点", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    //把对应打印机详细参数赋予成员对象
                    XmlNodeList nodelist = nodePrinter.ChildNodes;
                    // Unknown child names are ignored, and missing ones keep the values of a new
                    // clsDicomPrintSetting. Numeric fields go through int.Parse, which throws on
                    // non-numeric text and lands in the catch below.
                    foreach (XmlNode node in nodelist)
                    {
                        switch (node.Name)
                        {
                            case "AE_Title":
                                objDPSetting.strAE_Title = node.InnerText;
                                break;
                            case "DefaultPrinter":
                                if (node.InnerText == "1")
                                    objDPSetting.blnDefaultPrinter = true;
                                else
                                    objDPSetting.blnDefaultPrinter = false;
                                break;
                            case "Empty":
                                objDPSetting.intEmpty = int.Parse(node.InnerText);
                                break;
                            case "FilmBorder":
                                objDPSetting.strFilmBorder = node.InnerText;
                                break;
                            case "FilmDestination":
                                objDPSetting.strFilmDestination = node.InnerText;
                                break;
                            case "FilmFormat":
                                objDPSetting.strFilmFormat = node.InnerText;
                                break;
                            case "FilmLabel":
                                objDPSetting.strFilmLabel = node.InnerText;
                                break;
                            case "FilmMagnification":
                                objDPSetting.strFilmMagnification = node.InnerText;
                                break;
                            case "FilmOrientation":
                                objDPSetting.strFilmOrientation = node.InnerText;
                                break;
                            case "FilmResolution":
                                objDPSetting.strFilmResolution = node.InnerText;
                                break;
                            case "FilmSize":
                                objDPSetting.strFilmSize = node.InnerText;
                                break;
                            case "FilmSmoothing":
                                objDPSetting.strFilmSmoothing = node.InnerText;
                                break;
                            case "FilmTrim":
                                objDPSetting.strFilmTrim = node.InnerText;
                                break;
                            case "HostName":
                                objDPSetting.strHostName = node.InnerText;
                                break;
                            case "JobCopies":
                                objDPSetting.strJobCopies = node.InnerText;
                                break;
                            case "JobMedium":
                                objDPSetting.strJobMedium = node.InnerText;
                                break;
                            case "JobPrior":
                                objDPSetting.strJobPrior = node.InnerText;
                                break;
                            case "MaxDensity":
                                objDPSetting.intMaxDensity = int.Parse(node.InnerText);
                                break;
                            case "MinDensity":
                                objDPSetting.intMinDensity = int.Parse(node.InnerText);
                                break;
                            case "Port":
                                objDPSetting.intPort = int.Parse(node.InnerText);
                                break;
                            case "PrintName":
                                objDPSetting.strPrintName = node.InnerText;
                                break;
                            case "SCUAE_Title":
                                objDPSetting.strSCUAE_Title = node.InnerText;
                                break;
                        }

                    }

                    txtName.Text = objDPSetting.strPrintName;
                    txtAETitle.Text = objDPSetting.strAE_Title;
                    txtHostName.Text = objDPSetting.strHostName;
                    txtPort.Text = objDPSetting.intPort.ToString();
                    chkDefaultPrinter.Checked = objDPSetting.blnDefaultPrinter;
                    cboFilmFormat.Text = objDPSetting.strFilmFormat;
                    cboJobPrior.Text = objDPSetting.strJobPrior;
                    cboJobMedium.Text = objDPSetting.strJobMedium;
                    // A copies value outside the NumericUpDown's range (0..100 unless set
                    // elsewhere) throws and is reported by the catch, leaving the later inputs
                    // unchanged.
                    nudJobCopies.Value = int.Parse(objDPSetting.strJobCopies);
                    cboFilmOrientation.Text = objDPSetting.strFilmOrientation;
                    cboFilmSize.Text = objDPSetting.strFilmSize;
                    cboFilmResolution.Text = objDPSetting.strFilmResolution;
                    cboFilmDestination.Text = objDPSetting.strFilmDestination;
                    cboFilmMagnification.Text = objDPSetting.strFilmMagnification;
                    cboFilmSmoothing.Text = objDPSetting.strFilmSmoothing;
                    cboFilmTrim.Text = objDPSetting.strFilmTrim;
                    cboFilmBorder.Text = objDPSetting.strFilmBorder;
                    // A new selection discards any earlier result, and the label reads "not yet
                    // verified".
                    lblPrinterStatus.Text = "还未验证";
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message, "对不起", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Any message from the control other than type 0xff00 counts as a pass and sets the pass
        /// text that m_mthVerifyFailed looks for.
        /// </summary>
        private void axDcmPrintScu1_OnComMessage(object sender, AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEvent e)
        {
            System.Text.StringBuilder msgdlg_msg = new System.Text.StringBuilder();
            // Messages of type 0xff00 leave the label unchanged, so they neither pass the check
            // nor stop the 30-second failure check.
            if (e.msg_type == 0xff00)
            {
            }
            else
            {
                // Type and status are written in hexadecimal; type 255 and status 0 give "ff,0,"
                // followed by the info text.
                msgdlg_msg.Append(Convert.ToString((int)(e.msg_type), 16));
                msgdlg_msg.Append(",");
                msgdlg_msg.Append(Convert.ToString((int)e.msg_status, 16));
                msgdlg_msg.Append(",");
                msgdlg_msg.Append(e.msg_info);

                lblPrinterStatus.Text = "通过验证";
            }
        }
        /// <summary>
        /// Rebuilds lstPrinter from the file: one item per child of the DicomPrinter element, each
        /// carrying its parsed clsDicomPrintSetting in Tag for btnVerify_Click and
        /// lstPrinter_Click. Any exception stops the loop and is shown, leaving the items added so
        /// far in the list.
        /// </summary>
        private void m_mthLoadXmlFile(string p_strXMLFilePath)
        {
            // The list is cleared first, so a failed load leaves a partial or empty list, never
            // duplicated entries.
            lstPrinter.Items.Clear();
            lstPrinter.Focus();
            try
            {
                clsControlXmlTooler objControlXmlTooler = new clsControlXmlTooler(p_strXMLFilePath);
                // Looks for DicomPrinter under the root first, then for the bare path
                // "DicomPrinter"; if both return null, the list stays empty after the message.
                string strPrinterNodeTreeName = objControlXmlTooler.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter";
                XmlNode nodePrinter = objControlXmlTooler.m_nodeGetXmlNode(strPrinterNodeTreeName);

                if (nodePrinter == null)
                {
                    strPrinterNodeTreeName = "DicomPrinter";
                    nodePrinter = objControlXmlTooler.m_nodeGetXmlNode(strPrinterNodeTreeName);
                    if (nodePrinter == null)
                    {
                        System.Windows.Forms.MessageBox.Show("查找不到" + strPrinterNodeTreeName + "节点！", "查找节点，退出！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                int intPrinters = 0;
                for (int i = 0; i < nodePrinter.ChildNodes.Count; i++)
                {
                    XmlNode nodePrint = nodePrinter.ChildNodes[i];
                    // A LastPrintConfig child is not a printer and is skipped by moving to the
                    // next child, and the loop ends if it was the last one. For children [A,
                    // LastPrintConfig, B], i=0 reads A, i=1 advances to 2 and reads B, then i=3
                    // ends the loop.
                    if (nodePrint.Name == "LastPrintConfig")
                    {
                        i++;
                        if (i < nodePrinter.ChildNodes.Count)
                        {
                            nodePrint = nodePrinter.ChildNodes[i];
                        }
                        else
                        {
                            break;
                        }
                    }
                    XmlNodeList nodeList = nodePrint.ChildNodes;
                    clsDicomPrintSetting objDPSetting = new clsDicomPrintSetting();

                    // Same name-to-field mapping as in lstPrinter_SelectedIndexChanged; a
                    // non-numeric Empty, MaxDensity, MinDensity or Port aborts the whole load
                    // through the catch.
                    foreach (XmlNode node in nodeList)
                    {
                        switch (node.Name)
                        {
                            case "AE_Title":
                                objDPSetting.strAE_Title = node.InnerText;
                                break;
                            case "DefaultPrinter":
                                if (node.InnerText == "1")
                                    objDPSetting.blnDefaultPrinter = true;
                                else
                                    objDPSetting.blnDefaultPrinter = false;
                                break;
                            case "Empty":
                                objDPSetting.intEmpty = int.Parse(node.InnerText);
                                break;
                            case "FilmBorder":
                                objDPSetting.strFilmBorder = node.InnerText;
                                break;
                            case "FilmDestination":
                                objDPSetting.strFilmDestination = node.InnerText;
                                break;
                            case "FilmFormat":
                                objDPSetting.strFilmFormat = node.InnerText;
                                break;
                            case "FilmLabel":
                                objDPSetting.strFilmLabel = node.InnerText;
                                break;
                            case "FilmMagnification":
                                objDPSetting.strFilmMagnification = node.InnerText;
                                break;
                            case "FilmOrientation":
                                objDPSetting.strFilmOrientation = node.InnerText;
                                break;
                            case "FilmResolution":
                                objDPSetting.strFilmResolution = node.InnerText;
                                break;
                            case "FilmSize":
                                objDPSetting.strFilmSize = node.InnerText;
                                break;
                            case "FilmSmoothing":
                                objDPSetting.strFilmSmoothing = node.InnerText;
                                break;
                            case "FilmTrim":
                                objDPSetting.strFilmTrim = node.InnerText;
                                break;
                            case "HostName":
                                objDPSetting.strHostName = node.InnerText;
                                break;
                            case "JobCopies":
                                objDPSetting.strJobCopies = node.InnerText;
                                break;
                            case "JobMedium":
                                objDPSetting.strJobMedium = node.InnerText;
                                break;
                            case "JobPrior":
                                objDPSetting.strJobPrior = node.InnerText;
                                break;
                            case "MaxDensity":
                                objDPSetting.intMaxDensity = int.Parse(node.InnerText);
                                break;
                            case "MinDensity":
                                objDPSetting.intMinDensity = int.Parse(node.InnerText);
                                break;
                            case "Port":
                                objDPSetting.intPort = int.Parse(node.InnerText);
                                break;
                            case "PrintName":
                                objDPSetting.strPrintName = node.InnerText;
                                break;
                            case "SCUAE_Title":
                                objDPSetting.strSCUAE_Title = node.InnerText;
                                break;
                        }
                    }
                    // The item text is the PrintName child's value, which delete and selection
                    // later use as the element name. The details view has five columns, so only
                    // the first five values are displayed; the rest are stored as extra subitems.
                    ListViewItem lviPrinter = new ListViewItem(objDPSetting.strPrintName);
                    lviPrinter.SubItems.Add(objDPSetting.strAE_Title);
                    lviPrinter.SubItems.Add(objDPSetting.strHostName);
                    lviPrinter.SubItems.Add(objDPSetting.intPort.ToString());

                    string strdefaultPrinter = "否";
                    if (objDPSetting.blnDefaultPrinter) strdefaultPrinter = "是";

                    lviPrinter.SubItems.Add(strdefaultPrinter);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmFormat);
                    lviPrinter.SubItems.Add(objDPSetting.strJobPrior);
                    lviPrinter.SubItems.Add(objDPSetting.strJobMedium);
                    lviPrinter.SubItems.Add(objDPSetting.strJobCopies);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmOrientation);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmSize);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmResolution);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmDestination);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmMagnification);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmSmoothing);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmTrim);
                    lviPrinter.SubItems.Add(objDPSetting.strFilmBorder);
                    lviPrinter.Tag = objDPSetting;
                    // Inserting at a running counter keeps the items in file order.
                    lstPrinter.Items.Insert(intPrinters, lviPrinter);
                    intPrinters++;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "加载文件失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shows the panel with the film and job settings only while the box is checked; the
        /// designer starts both this panel and the checkbox hidden.
        /// </summary>
        private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAdvanced.Checked)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Creates and lays out the controls and sets default film values such as "STANDARD\1,1"
        /// and one copy. It wires the button, list, load and control-message handlers and restores
        /// the ActiveX control from its resource state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintSetting));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboFilmBorder = new System.Windows.Forms.ComboBox();
            this.cboFilmDestination = new System.Windows.Forms.ComboBox();
            this.cboFilmMagnification = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboFilmTrim = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboFilmSmoothing = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboFilmResolution = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboFilmOrientation = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboFilmSize = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudJobCopies = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cboJobMedium = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboJobPrior = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboFilmFormat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAETitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.chkDefaultPrinter = new System.Windows.Forms.CheckBox();
            this.lstPrinter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblPrinterStatus = new System.Windows.Forms.Label();
            this.axDcmPrintScu1 = new AxDcmPrintScuLib.AxDcmPrintScu();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(44, 17);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(212, 229);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(289, 229);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(366, 229);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(520, 229);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(443, 229);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.TabIndex = 7;
            this.btnVerify.Text = "验证";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboFilmBorder);
            this.groupBox1.Controls.Add(this.cboFilmDestination);
            this.groupBox1.Controls.Add(this.cboFilmMagnification);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cboFilmTrim);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cboFilmSmoothing);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cboFilmResolution);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboFilmOrientation);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cboFilmSize);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(8, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(581, 84);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "settings";
            // 
            // cboFilmBorder
            // 
            this.cboFilmBorder.FormattingEnabled = true;
            this.cboFilmBorder.Items.AddRange(new object[] {
            "BLACK",
            "WHITE"});
            this.cboFilmBorder.Location = new System.Drawing.Point(483, 51);
            this.cboFilmBorder.MaxLength = 20;
            this.cboFilmBorder.Name = "cboFilmBorder";
            this.cboFilmBorder.Size = new System.Drawing.Size(77, 20);
            this.cboFilmBorder.TabIndex = 20;
            this.cboFilmBorder.Text = "BLACK";
            // 
            // cboFilmDestination
            // 
            this.cboFilmDestination.FormattingEnabled = true;
            this.cboFilmDestination.Items.AddRange(new object[] {
            "BIN_1",
            "BIN_2",
            "BIN_3",
            "BIN_4",
            "BIN_5",
            "BIN_6",
            "BIN_7",
            "BIN_8",
            "BIN_9",
            "PROCESSOR"});
            this.cboFilmDestination.Location = new System.Drawing.Point(483, 20);
            this.cboFilmDestination.MaxLength = 20;
            this.cboFilmDestination.Name = "cboFilmDestination";
            this.cboFilmDestination.Size = new System.Drawing.Size(77, 20);
            this.cboFilmDestination.TabIndex = 33;
            this.cboFilmDestination.Text = "BIN_1";
            // 
            // cboFilmMagnification
            // 
            this.cboFilmMagnification.FormattingEnabled = true;
            this.cboFilmMagnification.Items.AddRange(new object[] {
            "BILINEAR",
            "CUBIC",
            "REPLICATE",
            "NONE"});
            this.cboFilmMagnification.Location = new System.Drawing.Point(44, 51);
            this.cboFilmMagnification.MaxLength = 20;
            this.cboFilmMagnification.Name = "cboFilmMagnification";
            this.cboFilmMagnification.Size = new System.Drawing.Size(100, 20);
            this.cboFilmMagnification.TabIndex = 24;
            this.cboFilmMagnification.Text = "BILINEAR";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(456, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 34;
            this.label17.Text = "目标";
            // 
            // cboFilmTrim
            // 
            this.cboFilmTrim.FormattingEnabled = true;
            this.cboFilmTrim.Items.AddRange(new object[] {
            "NO",
            "YES"});
            this.cboFilmTrim.Location = new System.Drawing.Point(343, 51);
            this.cboFilmTrim.MaxLength = 20;
            this.cboFilmTrim.Name = "cboFilmTrim";
            this.cboFilmTrim.Size = new System.Drawing.Size(100, 20);
            this.cboFilmTrim.TabIndex = 30;
            this.cboFilmTrim.Text = "NO";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(313, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "圆角";
            // 
            // cboFilmSmoothing
            // 
            this.cboFilmSmoothing.FormattingEnabled = true;
            this.cboFilmSmoothing.Items.AddRange(new object[] {
            "MEDIUM",
            "SHARP",
            "SMOOTH"});
            this.cboFilmSmoothing.Location = new System.Drawing.Point(207, 51);
            this.cboFilmSmoothing.MaxLength = 20;
            this.cboFilmSmoothing.Name = "cboFilmSmoothing";
            this.cboFilmSmoothing.Size = new System.Drawing.Size(100, 20);
            this.cboFilmSmoothing.TabIndex = 28;
            this.cboFilmSmoothing.Text = "MEDIUM";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(168, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "光滑";
            // 
            // cboFilmResolution
            // 
            this.cboFilmResolution.FormattingEnabled = true;
            this.cboFilmResolution.Items.AddRange(new object[] {
            "600 DPI",
            "300 DPI",
            "200 DPI",
            "150 DPI",
            "100 DPI",
            "75 DPI"});
            this.cboFilmResolution.Location = new System.Drawing.Point(343, 20);
            this.cboFilmResolution.MaxLength = 20;
            this.cboFilmResolution.Name = "cboFilmResolution";
            this.cboFilmResolution.Size = new System.Drawing.Size(100, 20);
            this.cboFilmResolution.TabIndex = 26;
            this.cboFilmResolution.Text = "200 DPI";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "缩放";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "方向";
            // 
            // cboFilmOrientation
            // 
            this.cboFilmOrientation.FormattingEnabled = true;
            this.cboFilmOrientation.Items.AddRange(new object[] {
            "PORTRAIT",
            "LANDSCAPE"});
            this.cboFilmOrientation.Location = new System.Drawing.Point(44, 20);
            this.cboFilmOrientation.MaxLength = 20;
            this.cboFilmOrientation.Name = "cboFilmOrientation";
            this.cboFilmOrientation.Size = new System.Drawing.Size(100, 20);
            this.cboFilmOrientation.TabIndex = 22;
            this.cboFilmOrientation.Text = "PORTRAIT";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(456, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "边框";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(313, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "像素";
            // 
            // cboFilmSize
            // 
            this.cboFilmSize.FormattingEnabled = true;
            this.cboFilmSize.Items.AddRange(new object[] {
            "14INX17IN",
            "14INX14IN",
            "11INX17IN",
            "11INX14IN",
            "10INX14IN",
            "10INX12IN",
            "8_5INX11IN",
            "8INX10IN",
            "24CMX24CM",
            "24CMX30CM",
            "A4",
            "A3"});
            this.cboFilmSize.Location = new System.Drawing.Point(207, 20);
            this.cboFilmSize.MaxLength = 20;
            this.cboFilmSize.Name = "cboFilmSize";
            this.cboFilmSize.Size = new System.Drawing.Size(100, 20);
            this.cboFilmSize.TabIndex = 18;
            this.cboFilmSize.Text = "14INX17IN";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(169, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "尺寸";
            // 
            // nudJobCopies
            // 
            this.nudJobCopies.Location = new System.Drawing.Point(322, 20);
            this.nudJobCopies.Name = "nudJobCopies";
            this.nudJobCopies.Size = new System.Drawing.Size(77, 21);
            this.nudJobCopies.TabIndex = 16;
            this.nudJobCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(295, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "份数";
            // 
            // cboJobMedium
            // 
            this.cboJobMedium.FormattingEnabled = true;
            this.cboJobMedium.Items.AddRange(new object[] {
            "BLUE FILM",
            "CLEAR FILM"});
            this.cboJobMedium.Location = new System.Drawing.Point(182, 20);
            this.cboJobMedium.MaxLength = 20;
            this.cboJobMedium.Name = "cboJobMedium";
            this.cboJobMedium.Size = new System.Drawing.Size(100, 20);
            this.cboJobMedium.TabIndex = 14;
            this.cboJobMedium.Text = "BLUE FILM";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(152, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "介质";
            // 
            // cboJobPrior
            // 
            this.cboJobPrior.FormattingEnabled = true;
            this.cboJobPrior.Items.AddRange(new object[] {
            "HIGH",
            "MED",
            "LOW"});
            this.cboJobPrior.Location = new System.Drawing.Point(46, 20);
            this.cboJobPrior.MaxLength = 20;
            this.cboJobPrior.Name = "cboJobPrior";
            this.cboJobPrior.Size = new System.Drawing.Size(100, 20);
            this.cboJobPrior.TabIndex = 12;
            this.cboJobPrior.Text = "HIGH";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "优先级：";
            // 
            // cboFilmFormat
            // 
            this.cboFilmFormat.FormattingEnabled = true;
            this.cboFilmFormat.Items.AddRange(new object[] {
            "STANDARD\\1,1",
            "STANDARD\\1,2",
            "STANDARD\\2,2",
            "STANDARD\\2,3",
            "STANDARD\\2,4",
            "STANDARD\\3,3",
            "STANDARD\\3,4",
            "STANDARD\\3,5",
            "STANDARD\\4,4",
            "STANDARD\\4,5",
            "STANDARD\\4,6",
            "STANDARD\\5,6",
            "STANDARD\\5,7"});
            this.cboFilmFormat.Location = new System.Drawing.Point(44, 20);
            this.cboFilmFormat.MaxLength = 20;
            this.cboFilmFormat.Name = "cboFilmFormat";
            this.cboFilmFormat.Size = new System.Drawing.Size(100, 20);
            this.cboFilmFormat.TabIndex = 10;
            this.cboFilmFormat.Text = "STANDARD\\1,1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "格式";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(483, 17);
            this.txtPort.MaxLength = 20;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(77, 21);
            this.txtPort.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(456, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "端口";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(343, 17);
            this.txtHostName.MaxLength = 20;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(100, 21);
            this.txtHostName.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(313, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "主机";
            // 
            // txtAETitle
            // 
            this.txtAETitle.Location = new System.Drawing.Point(207, 17);
            this.txtAETitle.MaxLength = 20;
            this.txtAETitle.Name = "txtAETitle";
            this.txtAETitle.Size = new System.Drawing.Size(100, 21);
            this.txtAETitle.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "AET";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkAdvanced);
            this.groupBox2.Controls.Add(this.chkDefaultPrinter);
            this.groupBox2.Controls.Add(this.txtPort);
            this.groupBox2.Controls.Add(this.txtHostName);
            this.groupBox2.Controls.Add(this.txtAETitle);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 146);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(581, 69);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "打印设备";
            // 
            // chkAdvanced
            // 
            this.chkAdvanced.AutoSize = true;
            this.chkAdvanced.Location = new System.Drawing.Point(171, 45);
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.Size = new System.Drawing.Size(72, 16);
            this.chkAdvanced.TabIndex = 10;
            this.chkAdvanced.Text = "高级选项";
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.Visible = false;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // chkDefaultPrinter
            // 
            this.chkDefaultPrinter.AutoSize = true;
            this.chkDefaultPrinter.Location = new System.Drawing.Point(43, 45);
            this.chkDefaultPrinter.Name = "chkDefaultPrinter";
            this.chkDefaultPrinter.Size = new System.Drawing.Size(120, 16);
            this.chkDefaultPrinter.TabIndex = 9;
            this.chkDefaultPrinter.Text = "设置为默认打印机";
            this.chkDefaultPrinter.UseVisualStyleBackColor = true;
            // 
            // lstPrinter
            // 
            this.lstPrinter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader17});
            this.lstPrinter.FullRowSelect = true;
            this.lstPrinter.Location = new System.Drawing.Point(12, 12);
            this.lstPrinter.Name = "lstPrinter";
            this.lstPrinter.Size = new System.Drawing.Size(581, 128);
            this.lstPrinter.TabIndex = 0;
            this.lstPrinter.UseCompatibleStateImageBehavior = false;
            this.lstPrinter.View = System.Windows.Forms.View.Details;
            this.lstPrinter.SelectedIndexChanged += new System.EventHandler(this.lstPrinter_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 146;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "AETitle";
            this.columnHeader2.Width = 129;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "主机";
            this.columnHeader3.Width = 169;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "端口";
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "默认";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboFilmFormat);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(155, 53);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Layout";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboJobMedium);
            this.groupBox4.Controls.Add(this.cboJobPrior);
            this.groupBox4.Controls.Add(this.nudJobCopies);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(169, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(420, 53);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Job";
            // 
            // lblPrinterStatus
            // 
            this.lblPrinterStatus.AutoSize = true;
            this.lblPrinterStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblPrinterStatus.Location = new System.Drawing.Point(14, 234);
            this.lblPrinterStatus.Name = "lblPrinterStatus";
            this.lblPrinterStatus.Size = new System.Drawing.Size(89, 12);
            this.lblPrinterStatus.TabIndex = 12;
            this.lblPrinterStatus.Text = "打印机验证状态";
            // 
            // axDcmPrintScu1
            // 
            this.axDcmPrintScu1.Enabled = true;
            this.axDcmPrintScu1.Location = new System.Drawing.Point(14, 258);
            this.axDcmPrintScu1.Name = "axDcmPrintScu1";
            this.axDcmPrintScu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDcmPrintScu1.OcxState")));
            this.axDcmPrintScu1.Size = new System.Drawing.Size(22, 18);
            this.axDcmPrintScu1.TabIndex = 13;
            this.axDcmPrintScu1.OnComMessage += new AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEventHandler(this.axDcmPrintScu1_OnComMessage);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Location = new System.Drawing.Point(12, 299);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 156);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
            // frmPrintSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(629, 465);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.axDcmPrintScu1);
            this.Controls.Add(this.lblPrinterStatus);
            this.Controls.Add(this.lstPrinter);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrintSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DICOM打印机设置";
            this.Load += new System.EventHandler(this.frmPrintSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
