/*
 * Helpers for the report-writing workstation controller. They fill and rebind the check-part
 * picker, switch the report fields between editable and locked, and enable or disable the report
 * buttons from the green-channel payment status. Other helpers open forms created by reflection
 * from assemblies in the startup folder, convert images to and from byte arrays, read a keyed
 * value from an XML file and write errors to a text logger. All of them work on the shared viewer
 * m_objViewer, the domain object m_objDomain, m_objDataTools and the result table m_dtbResult,
 * which must already be set up before these methods are called.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    #region

    using System;
    using System.IO;
    using System.Windows.Forms;

    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pacs.Control.Gui;
    using jalmeDor.Pacs.Opr.Doctor.Svc;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pub.FileProcessingLib;
    using jalmeDor.Pub.Utility;

    #endregion

    public partial class clsCtl_PacsWSLeftScreen : clsController_Base
    {
        #region Methods

        /// <summary>
        /// Loads all check parts through the domain and binds them to the filter combo. The return
        /// code is ignored and only the table decides: if it is null or has no rows, the combo
        /// keeps its earlier columns and data source unchanged.
        /// </summary>
        public void m_mthInitCheckPart()
        {
            // 初始化检查部位下拉列表
            System.Data.DataTable m_dtbSourceTable = null;
            long m_lngRes = this.m_objDomain.m_lngGetAllCheckPart(out m_dtbSourceTable);
            if (m_dtbSourceTable != null && m_dtbSourceTable.Rows.Count > 0)
            {
                // Columns are cleared first so that calling this again does not stack new columns
                // onto the old ones.
                m_objViewer.m_cboCheckPart.Columns.Clear();
                m_objViewer.m_cboCheckPart.DisplayMember = "partname";
                m_objViewer.m_cboCheckPart.ValueMember = "partid";

                // Each filter column pairs a data column with a header caption and a width; the
                // pinyin-code and wubi-code columns let the user filter parts by those input
                // codes.
                var objModalityID = new ctlTextBoxItemSelected.TextBoxFilterColumn(
                    "partid", 
                    "部位ID", 
                    0);
                m_objViewer.m_cboCheckPart.Columns.Add(objModalityID);

                objModalityID = new ctlTextBoxItemSelected.TextBoxFilterColumn(
                    "partname", 
                    "部位名称", 
                    80);
                m_objViewer.m_cboCheckPart.Columns.Add(objModalityID);

                objModalityID = new ctlTextBoxItemSelected.TextBoxFilterColumn(
                    "partid", 
                    "部位ID", 
                    80);
                m_objViewer.m_cboCheckPart.Columns.Add(objModalityID);

                objModalityID = new ctlTextBoxItemSelected.TextBoxFilterColumn(
                    "pycode_vchr", 
                    "拼音码", 
                    80);
                m_objViewer.m_cboCheckPart.Columns.Add(objModalityID);

                objModalityID = new ctlTextBoxItemSelected.TextBoxFilterColumn(
                    "wbcode_vchr", 
                    "五笔码", 
                    80);
                m_objViewer.m_cboCheckPart.Columns.Add(objModalityID);
                // The data source is assigned last, after the display member, value member and
                // columns are in place.
                m_objViewer.m_cboCheckPart.DataSource = m_dtbSourceTable;
            }
        }

        /// <summary>
        /// Passing true locks the report: the text boxes become ReadOnly while the checkboxes,
        /// template combo, buttons and date pickers become disabled. Passing false reverses each
        /// setting. m_mthShowHistory reads m_txtExamineDesc.ReadOnly to decide whether the report
        /// can still be changed.
        /// </summary>
        public void m_mthSetReadOnly(bool parameter)
        {
            m_objViewer.m_txtExamineName.ReadOnly = parameter;
            m_objViewer.m_txtClinicExamine.ReadOnly = parameter;
            m_objViewer.m_txtExamineDesc.ReadOnly = parameter;
            m_objViewer.m_txtExaminePrompt.ReadOnly = parameter;
            m_objViewer.m_txtAduitDoctor.ReadOnly = parameter;
            m_objViewer.m_txtReportDoctor.ReadOnly = parameter;

            m_objViewer.m_txtLayerThickness.ReadOnly = parameter;
            m_objViewer.m_txtLayerDistance.ReadOnly = parameter;
            m_objViewer.m_chkNegative.Enabled = !parameter;
            m_objViewer.m_chkPositive.Enabled = !parameter;
            m_objViewer.m_cboExample.Enabled = !parameter;
            m_objViewer.m_btnRptClear.Enabled = !parameter;
            m_objViewer.m_btnExamineMenu.Enabled = !parameter;
            m_objViewer.m_dtpRptDate.Enabled = !parameter;
            m_objViewer.m_dtpAduitDate.Enabled = !parameter;
        }

        /// <summary>
        /// Walks the control tree depth-first from p_ctlControl and sets m_ClrOldPartInsertText on
        /// each control whose full type name is exactly ctlRichTextBox. Because the match is on the
        /// exact type name, controls derived from ctlRichTextBox are not matched.
        /// </summary>
        public void m_mthSetRichTextModifyColor(Control p_ctlControl, System.Drawing.Color p_clrColor)
        {
            string strControlTypeName = p_ctlControl.GetType().FullName;
            if (strControlTypeName == "jalmeDor.Base.Control.ctlRichTextBox")
            {
                ((ctlRichTextBox)(object)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            }
            else if (strControlTypeName == "jalmeDor.Base.Control.ctlRichTextBox")
            {
                ((ctlRichTextBox)(object)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            }

            // Recursion goes into every control that has children except a DataGrid, whose
            // children are skipped.
            if (p_ctlControl.HasChildren && strControlTypeName != "System.Windows.Forms.DataGrid")
            {
                foreach (Control ctlControl in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextModifyColor(ctlControl, p_clrColor);
                }
            }
        }

        /// <summary>
        /// For a null, empty or whitespace report ID the domain is not called and "" is returned.
        /// Otherwise the result is whatever the domain writes to strTechnician; its return code is
        /// not checked.
        /// </summary>
        public string m_strGetTechnicianNameByReportID(string p_strReportID)
        {
            long m_lngRes = -1;
            string strTechnician = "";
            if (!string.IsNullOrWhiteSpace(p_strReportID))
            {
                m_lngRes = this.m_objDomain.m_lngGetTechnicianName(p_strReportID, out strTechnician);
            }

            return strTechnician;
        }

        /// <summary>
        /// A null array gives a null image; otherwise a Bitmap is built over a MemoryStream that
        /// wraps the bytes.
        /// </summary>
        private System.Drawing.Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            System.Drawing.Image objImage = null;
            if (p_bytImage != null)
            {
                MemoryStream stream = new MemoryStream(p_bytImage);
                objImage = new System.Drawing.Bitmap(stream);
            }

            return objImage;
        }

        /// <summary>
        /// Sets the report controls from the order's green-channel state. Green and unpaid:
        /// everything is disabled and cleared, a message is shown and the method returns. Green and
        /// paid: everything is enabled. Not green: everything is enabled except Audit.
        /// </summary>
        public void m_mthCheckIsGreenPatient(string p_strOrderID)
        {
            try
            {
                /*
                 * 判断是否是绿色通道病人，根据病人当前状态（是否已缴费）显示写、审、退
                 */
                if (m_objDomain.m_blnIsGreenPatient(p_strOrderID))
                {
                    // The unpaid branch disables the six report buttons, clears and disables both
                    // rich text boxes and the description and prompt boxes, then returns early, so
                    // the Cancel rule further down is skipped.
                    if (!this.m_objDomain.m_blnIsGreenPatientPay(p_strOrderID))
                    {
                        m_objViewer.m_btnRptSave.Enabled = false;
                        m_objViewer.m_btnRptAudit.Enabled = false;
                        m_objViewer.m_btnRptCancel.Enabled = false;
                        m_objViewer.m_btnRptPrint.Enabled = false;
                        m_objViewer.m_btnRptPreview.Enabled = false;
                        m_objViewer.m_btnRptRequisition.Enabled = false;
                        m_objViewer.ctlRichTextBox3.Clear();
                        m_objViewer.ctlRichTextBox4.Clear();
                        m_objViewer.ctlRichTextBox3.Enabled = false;
                        m_objViewer.ctlRichTextBox4.Enabled = false;
                        m_objViewer.m_txtExamineDesc.Clear();
                        m_objViewer.m_txtExaminePrompt.Clear();
                        m_objViewer.m_txtExamineDesc.Enabled = false;
                        m_objViewer.m_txtExaminePrompt.Enabled = false;
                        MessageBox.Show(
                            "该病人为绿通病人，无法写报告，请让病人缴费之后再重新操作！",
                            "系统提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }

                    m_objViewer.m_btnRptSave.Enabled = true;
                    m_objViewer.m_btnRptAudit.Enabled = true;
                    m_objViewer.m_btnRptCancel.Enabled = true;
                    m_objViewer.m_btnRptPrint.Enabled = true;
                    m_objViewer.m_btnRptPreview.Enabled = true;
                    m_objViewer.ctlRichTextBox3.Enabled = true;
                    m_objViewer.ctlRichTextBox4.Enabled = true;
                    m_objViewer.m_txtExamineDesc.Enabled = true;
                    m_objViewer.m_txtExaminePrompt.Enabled = true;
                    m_objViewer.m_btnRptRequisition.Enabled = true;
                }
                else
                {
                    m_objViewer.m_btnRptSave.Enabled = true;
                    m_objViewer.m_btnRptAudit.Enabled = false;
                    m_objViewer.m_btnRptCancel.Enabled = true;
                    m_objViewer.m_btnRptPrint.Enabled = true;
                    m_objViewer.m_btnRptPreview.Enabled = true;
                    m_objViewer.ctlRichTextBox3.Enabled = true;
                    m_objViewer.ctlRichTextBox4.Enabled = true;
                    m_objViewer.m_txtExamineDesc.Enabled = true;
                    m_objViewer.m_txtExaminePrompt.Enabled = true;
                    m_objViewer.m_btnRptRequisition.Enabled = true;
                }

                // Cancel stays enabled whenever Audit ends up disabled; among the paths that reach
                // this line, that is only the non-green case.
                if (!m_objViewer.m_btnRptAudit.Enabled)
                {
                    m_objViewer.m_btnRptCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // An exception from the domain calls or the viewer is only logged, so controls
                // keep whatever state was set before the failure.
                this.m_mthSetLog(ex.Message);
            }
        }

        /// <summary>
        /// Re-encodes the image in its own RawFormat when that is JPEG, PNG, BMP, GIF or icon. For
        /// any other format nothing is written to the stream, and a zero-length array is returned.
        /// </summary>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            System.Drawing.Imaging.ImageFormat format = image.RawFormat;

            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Png))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Icon);
                }

                // The buffer is sized from the stream length after Save, so it holds exactly the
                // encoded bytes.
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        /// <summary>
        /// The stream is left open because Image.FromStream needs its stream to stay open for the
        /// life of the image. The true argument applies embedded color management, and a null
        /// buffer throws from the MemoryStream constructor.
        /// </summary>
        public static System.Drawing.Image BytesToImage(byte[] buffer)
        {
            MemoryStream ms = new MemoryStream(buffer);
            return System.Drawing.Image.FromStream(ms, true);
        }

        /// <summary>
        /// Each call creates a new clsLogText and records the message at error level.
        /// </summary>
        public void m_mthSetLog(string p_strMessage)
        {
            var objLogger = new clsLogText();
            objLogger.LogError(p_strMessage);
        }

        /// <summary>
        /// Acts only when the event carries exactly two strings. The first is appended to the
        /// description and the second to the prompt; existing text is kept and no separator is
        /// added.
        /// </summary>
        private void m_objDataTools_QuoteClickHandler(object sender, QuoteReportEventArgs e)
        {
            if (e.m_strQuoteTextArr != null && e.m_strQuoteTextArr.Length == 2)
            {
                m_objViewer.m_txtExamineDesc.Text = m_objViewer.m_txtExamineDesc.Text + e.m_strQuoteTextArr[0];
                m_objViewer.m_txtExaminePrompt.Text = m_objViewer.m_txtExaminePrompt.Text + e.m_strQuoteTextArr[1];
            }
        }

        /// <summary>
        /// Reads the string from the rightmost character, with j as the place value. For each '1'
        /// it builds 2^j by repeated doubling, adds it and resets base2 to 1. For example, "1011"
        /// adds 1 (j=0), 2 (j=1) and 8 (j=3), giving 11.
        /// </summary>
        public double m_dblBinaryToDecimal(string p_strBinary)
        {
            double dblResult = 0;
            double base2 = 1;

            char[] charBinary = p_strBinary.ToCharArray();
            // Any character other than '1' counts as zero, a string containing '.' returns 0, and
            // a null string throws at ToCharArray.
            if (p_strBinary.IndexOf('.') < 0)
            {
                for (int i = p_strBinary.Length - 1, j = 0; i >= 0; i--, j++)
                {
                    if (charBinary[i] == '1')
                    {
                        for (int m = 0; m < j; m++)
                        {
                            base2 = base2 * 2;
                        }

                        dblResult = dblResult + base2;
                        base2 = 1;
                    }
                }
            }

            return dblResult;
        }

        /// <summary>
        /// 调用ReadXML读取指定XMLFile中的配置信息
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">键(XMLFile格式节点存储值)</param>
        /// <param name="XMLFile">XML配置文件名</param>
        /// <returns></returns>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            string sAttributeValue = "";
            try
            {

                // If the file does not exist, the method returns "" without loading anything.
                if (System.IO.File.Exists(XMLFile))
                {
                    System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument();

                    objXmlDoc.Load(XMLFile);
                    // Takes the first element named parentnode anywhere in the document.
                    System.Xml.XmlNode root = objXmlDoc.DocumentElement.SelectNodes(@"//" + parentnode)[0];
                    // The leading "//" makes this search start from the document root rather than
                    // from root, so it finds the first childnode anywhere whose key attribute
                    // equals key. Because key is placed straight into the XPath, a quote character
                    // in it makes the expression invalid, and the catch below then returns "".
                    System.Xml.XmlNode objXmlElement = root.SelectSingleNode(@"//" + childnode + "[@key='" + key + "']");
                    if (root != null)
                    {
                        // A missing node, a missing value attribute or malformed XML each raises
                        // an exception, which the catch turns into "".
                        sAttributeValue = objXmlElement.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                sAttributeValue = "";
            }
            return sAttributeValue;
        }
        /// <summary>
        /// Gets the register ID for the in-hospital number in the text box from the query service.
        /// It then loads the data-share assembly from the startup folder, creates frmDataShareTool
        /// and calls m_mthShowDataShareTool with that register ID, true and a null third argument.
        /// </summary>
        public void m_mthShowEMR()
        {
            //取得当前检查单的登记、住院号、检查号，调用病历工具
            var strPatientInHjalririaID = m_objViewer.m_txtInHjalririaID.Text;
            Inf_clsPACS_QuerySvc objQuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            var strRegOder = string.Empty;

            objQuerySvc.m_lngGetRegisterID(strPatientInHjalririaID, out strRegOder,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);



            string strPatientID = null;
            System.Reflection.Assembly objReportAss = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Emr.DataEngine.Gui.dll");
            System.Type objReportType = objReportAss.GetType("jalmeDor.Emr.DataEngine.Gui.frmDataShareTool");
            //创建类型实例
            object objReportForm = System.Activator.CreateInstance(objReportType);
            //调用指定方法和参数
            String strLogInDateTime = string.Empty;
            object[] p = new object[] { strRegOder, true, strPatientID };
            System.Reflection.MethodInfo objReportMethod = objReportType.GetMethod("m_mthShowDataShareTool");
            objReportMethod.Invoke(objReportForm, p);
            // Invoke copies out and ref results back into the argument array, so p[2] holds
            // whatever the method wrote to its third parameter.
            strPatientID = p[2].ToString();
        }

        /// <summary>
        /// Does nothing without a current VO. Otherwise it picks one lookup key in priority order:
        /// patient ID (type 1), then in-hospital number (type 2), then patient number (type 3). If
        /// all three are empty, nothing is shown.
        /// </summary>
        public void m_mthShowHistory()
        {
            if (this.m_objViewer.CurrentVO == null)
            {
                return;
            }

            string strWhere = string.Empty;
            int intShowReportType = 0;

            // 判断调看哪个位置的病人报告信息
            if (!string.IsNullOrEmpty(this.m_objViewer.CurrentVO.m_strPatientID))
            {
                strWhere = this.m_objViewer.CurrentVO.m_strPatientID;
                intShowReportType = 1;
            }
            else if (!string.IsNullOrEmpty(this.m_objViewer.m_txtInHjalririaID.Text))
            {
                strWhere = this.m_objViewer.m_txtInHjalririaID.Text;
                intShowReportType = 2;
            }
            else if (!string.IsNullOrEmpty(this.m_objViewer.m_txtPatientNo.Text))
            {
                strWhere = this.m_objViewer.m_txtPatientNo.Text;
                intShowReportType = 3;
            }

            if (!string.IsNullOrEmpty(strWhere))
            {
                // With Save enabled, the report is shown through the m_objDataTools instance;
                // otherwise it is shown through the static clsDataShareTools. Either way, the view
                // and advice text are then read from m_objDataTools.
                if (m_objViewer.m_btnRptSave.Enabled)
                    m_objDataTools.m_mthDisplayReport(strWhere, intShowReportType);
                else
                    clsDataShareTools.m_mthShowReport(strWhere, intShowReportType);
                m_strPatientView = m_objDataTools.m_strView;
                m_strPatientAdvance = m_objDataTools.m_strAdvance;
                // The fetched text replaces the description and prompt only when the report is
                // editable and the text is not empty; a locked report gets a warning instead.
                if (!m_objViewer.m_txtExamineDesc.ReadOnly)
                {
                    if (m_strPatientView != string.Empty)
                        this.m_objViewer.m_txtExamineDesc.Text = m_strPatientView;
                    if (m_strPatientAdvance != string.Empty)
                        this.m_objViewer.m_txtExaminePrompt.Text = m_strPatientAdvance;
                }
                else
                {
                    MessageBox.Show("该报告已经审核，无法修改！", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns 0 for "", for text Convert.ToInt32 rejects and for values outside the int range.
        /// For example, "12" gives 12 and "abc" gives 0.
        /// </summary>
        private int StringToInt(string strText)
        {
            if (strText == "")
            {
                return 0;
            }

            try
            {
                return Convert.ToInt32(strText);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Passes indexDataTable through m_intGetDataTableIndex, uses the result as a row index
        /// into m_dtbResult, and fetches that row's report info by its trimmed ORDER_ID_CHR. The
        /// out parameter is set to null first so it is always assigned, even if the service call
        /// fails.
        /// </summary>
        public void GetSelectedPatientInfo(int indexDataTable, out clsImageReportInfo objReportDataInfo)
        {
            objReportDataInfo = null;
            indexDataTable = this.m_intGetDataTableIndex(indexDataTable);

            System.Data.DataRow dataRow = this.m_dtbResult.Rows[indexDataTable];

            // 试用预约ID来获取 检查时间为 2010-03-11，以前的检查项目
            string orderid = dataRow["ORDER_ID_CHR"].ToString().Trim();
      
            Inf_clsPACS_QuerySvc objQuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objQuerySvc.m_lngGetReportInfo(orderid, out objReportDataInfo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Reads the trimmed PATIENT_NAME_VCHR cell of the current row, or returns "" when the
        /// current row index is negative.
        /// </summary>
        public string m_strGetPatientName(DataGridView p_ctlDataGrid)
        {
            string strPatientName = "";
            if (p_ctlDataGrid.CurrentCell.RowIndex >= 0)
                strPatientName = p_ctlDataGrid["PATIENT_NAME_VCHR", p_ctlDataGrid.CurrentCell.RowIndex].Value.ToString().Trim();

            return strPatientName;
        }

        /// <summary>
        /// Returns early when there are no results or the current grid row lies beyond the table.
        /// </summary>
        public void OnUpdateCurrentPatientRecord()
        {
            if (this.m_dtbResult == null || this.m_dtbResult.Rows.Count == 0
                || this.m_objViewer.m_dgvPatientInfo.CurrentCell.RowIndex > this.m_dtbResult.Rows.Count)
            {
                return;
            }

            int indexDataTable = this.m_intGetDataTableIndex(this.m_objViewer.m_dgvPatientInfo.CurrentRow.Index);
            System.Data.DataRow dataRow = this.m_dtbResult.Rows[indexDataTable];

            // 试用预约ID来获取 检查时间为 2010-03-11，以前的检查项目
            string orderid = this.m_objViewer.m_dgvPatientInfo["ORDER_ID_CHR", this.m_objViewer.m_dgvPatientInfo.CurrentCell.RowIndex].Value.ToString().Trim();
            // The order ID and last-modify time are read from the current grid cells and passed as
            // strings to the registration form.
            string strlastmodifytime = this.m_objViewer.m_dgvPatientInfo["MODIFY_DAT",this.m_objViewer.m_dgvPatientInfo.CurrentCell.RowIndex].Value.ToString().Trim();
            string strPath = Application.StartupPath + "\\Pacs.Opr.Register.Gui.dll";
            // If the registration assembly is missing from the startup folder, nothing happens.
            if (!File.Exists(strPath))
            {
                return;
            }

            System.Reflection.Assembly objModifyReportFormAssembly = null;

            // The assembly loads outside the try block, so a load failure reaches the caller
            // instead of being logged.
            objModifyReportFormAssembly = System.Reflection.Assembly.LoadFile(strPath);
            try
            {
                // 反射获取frmEnregister
                object[] constructorParameter = { 2, orderid,"","",false,this.m_objViewer,strlastmodifytime };

                // Constructor arguments in order: 2, the order ID, two empty strings, false, the
                // viewer and the last-modify time. ignoreCase is true, so the type name matches
                // regardless of case. The result is dynamic so the form's members can be set
                // without a compile-time reference; a missing member throws a binder exception
                // that the catch logs.
                dynamic objModifyReportForm = objModifyReportFormAssembly.CreateInstance(
                    "jalmeDor.Pacs.Opr.Register.Gui.frmEnregister", 
                    true,
                    System.Reflection.BindingFlags.CreateInstance, 
                    null, 
                    constructorParameter, 
                    null, 
                    null);

                // 设置相关属性
                objModifyReportForm.m_blnCanEditPart = true;
                objModifyReportForm.m_cmdBook.Enabled = false;
                objModifyReportForm.m_chkIsWorklist.Checked = false;

                // 调用frmEnregister
                if (objModifyReportForm.ShowDialog() == DialogResult.OK)
                {
                    // The patient list is reloaded only after OK, and only when the background
                    // worker is idle, so a second query never starts while one is running.
                    if (!m_objViewer.m_bgwSelectRecord.IsBusy)
                    {
                        //获取更新后的病人报告信息
                        this.m_objViewer.m_bgwSelectRecord.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
            }
        }

        /// <summary>
        /// Index 0 leaves the check-part list untouched. Otherwise the selected PairCC name is
        /// mapped to a fixed code string for CT, CR or X光, and any other name sends an empty code
        /// to the query service.
        /// </summary>
        public void mthOnImageTypeSelectChange()
        {
            if (this.m_objViewer.m_cboImageType.SelectedIndex == 0)
            {
                return;
            }
            string m_strRisModalityCode = null;
            string m_strPatientClassCode = null;
            PairCC m_objPairCC = null;

            //下拉框绑定数据
            if (this.m_objViewer.m_cboImageType.SelectedIndex > 0)
            {
                m_objPairCC = (PairCC)this.m_objViewer.m_cboImageType.Items[this.m_objViewer.m_cboImageType.SelectedIndex];
            }
            else
            {
                return;
            }
            string ss = string.Empty;
            switch (m_objPairCC.Name.Trim())
            {
                case "CT":
                    ss = "5";
                    break;
                case "CR":
                    ss = "44";
                    break;
                case "X光":
                    ss = "42";
                    break;
            }

            Inf_clsPACS_QuerySvc objQuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            System.Data.DataTable dtbCheckPart = null;
            objQuerySvc.m_lngGetAllCheckPart(ss,out dtbCheckPart,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A null table leaves the previous binding in place. A non-null table is rebound with
            // only the ID and name columns; the pinyin and wubi filter columns used by
            // m_mthInitCheckPart are not added.
            if (dtbCheckPart != null)
            {
                m_objViewer.m_cboCheckPart.Columns.Clear();
                m_objViewer.m_cboCheckPart.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("partid", "部位ID", 0), 
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("partname", "部位名称", 80), 
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("partid", "部位ID", 80)});
                m_objViewer.m_cboCheckPart.DisplayMember = "partname";
                m_objViewer.m_cboCheckPart.ValueMember = "partid";
                m_objViewer.m_cboCheckPart.DataSource = dtbCheckPart;
            }

        }

        #endregion

        /// <summary>
        /// 只允许控件输入数字
        /// </summary>
        /// <param name="p_Controls"></param>
        public void m_mthMakeSureInputNumber(Control[] p_Controls)
        {
            // Hooks m_mthShowWarning to TextChanged on each control. Calling this twice on the
            // same control hooks the handler twice. Every control passed in must be a TextBox,
            // because the handler casts its sender to TextBox.
            for (int i = 0; i < p_Controls.Length; i++)
            {
                p_Controls[i].TextChanged += new EventHandler(m_mthShowWarning);
            }
        }

        /// <summary>
        /// 只允许控件输入数字
        /// </summary>
        private void m_mthShowWarning(object sender, EventArgs e)
        {
            // Empty or whitespace text is accepted. Anything int.Parse rejects, such as "1.5",
            // "abc" or "3000000000", which is beyond the int range, raises the warning. A leading
            // minus, as in "-5", is accepted.
            try
            {
                int i = 0;
                if (((TextBox)sender).Text.Trim() != "")
                {
                    i = int.Parse(((TextBox)sender).Text);
                }
            }
            catch (Exception)
            {
                // Clearing the text raises TextChanged again, but the empty text passes the check,
                // so the warning does not repeat.
                MessageBox.Show(@"只能输入数字！", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((TextBox)sender).Text = "";
            }
        }
    }
}
