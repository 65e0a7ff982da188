/*
 * Acts as the controller for an ultrasound examination form: it clears the form for a new entry,
 * checks patient and request fields, saves reports through a service proxy, and builds AR_CONTENT
 * rows from the form's controls. m_objViewer is assigned only in Set_GUI_Apperance, so that call
 * must come before any other method that touches the form. A save runs the field checks, then
 * m_lngSaveRecord (add or modify through the service, followed by m_mthSaveImages), then updates
 * the lists. m_strAddOrEdit is the shared mode flag: it switches to "Edit" after a successful add
 * and back to "Add" when the form is cleared. Controls take part in clearing and content saving
 * only when their AccessibleName, trimmed, starts with "0".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.Opr.US.Gui;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
      /// <summary>
    /// B超检查工作站
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation : jalmeDor.Base.Gui.clsController_Base
    {
        #region 字段
        #region 窗体管理相关字段
        /// <summary>
        /// Created in the constructor; used for the patient lookup by card ID and for the
        /// submit-date query.
        /// </summary>
        clsDomain_BultrasoundWorkStation m_objMainDomain;
        /// <summary>
        /// Set only by Set_GUI_Apperance; almost every method reads form controls through it.
        /// </summary>
        frmBultrasoundWorkStation m_objViewer;
        public frmSelectedTitle frmTitle;
        /// <summary>
        /// Iterated by m_mthSaveImages; a box whose Tag is null and whose Image is set counts as
        /// not yet saved.
        /// </summary>
        internal System.Windows.Forms.PictureBox[] PicBox;
        System.Windows.Forms.CheckBox[] ChkBox;
        System.Windows.Forms.Label[] Lbl;
        /// <summary>
        /// m_mthClearControlData sets each link label's Tag to its own index.
        /// </summary>
        System.Windows.Forms.LinkLabel[] Llbl;
        internal System.Windows.Forms.LinkLabel lblCapture;
        #endregion
        #region 业务管理相关字段
        /// <summary>
        /// Copied onto every report built in m_lngSaveRecord as its m_strExecDeptID.
        /// </summary>
        private string _strExecDeptID = null;

        //外部定义资料变量
        private string m_strHjalririaName;
        private string m_strReportTitle;

        private string m_strBeginDate = System.DateTime.Now.ToString("yyyy-MM-dd");
        private string m_strEndDate = System.DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// When true, a save requires a non-empty apply ID, and a successful add removes the
        /// selected item from the apply list; m_mthClearAllInfo sets it back to false.
        /// </summary>
        private bool m_blnApply = false;
        private System.Collections.ArrayList ImageIDArr_DB = new System.Collections.ArrayList();
        private System.Collections.ArrayList ImageIDArr_Pacs = new System.Collections.ArrayList();
        protected string m_strGls = "c:\\Gls.Bmp"; //图象放大缓存
        /// <summary>
        /// Holds "Add" or "Edit" and picks the service call and the SQL shape; it becomes "Edit"
        /// after a successful add and "Add" again in m_mthClearAllInfo. With any other value
        /// m_lngSaveRecord returns 0, which callers treat as a failed save.
        /// </summary>
        public string m_strAddOrEdit = "Add";
        private string m_strSetID = "8001";
        private string m_strTableName = "ar_content";
        private string m_strColName = "pathologyid"; //表的唯一性父类字段
        private bool m_blnSaveToDisk = true;
        /// <summary>
        /// Filled from the global m_strHJALRIRIAID_CHR in the constructor.
        /// </summary>
        internal string m_strHjalririaID = null;
        private string m_strRecordID_P = string.Empty;
        private string m_strPatientCardID = string.Empty;
        /// <summary>
        /// Set from the lookup result in m_blnCheckPatientRegister_new; passed to the image saver
        /// and to the Add-mode AR_CONTENT SQL.
        /// </summary>
        internal string m_strPatientID = string.Empty;
        private string m_strSaveDate = string.Empty;
        /// <summary>
        /// Set to the ultrasound ID after a successful add and passed to m_strGetRecordID when a
        /// record ID is needed.
        /// </summary>
        private string m_strPathologyID = string.Empty;
        /// <summary>
        /// Passed as the modality argument for every image that m_mthSaveImages writes.
        /// </summary>
        private string m_strModality = "US";


        #region 发布报告改造参数
        /// <summary>
        /// Holds the construction time until m_mthSave succeeds; it then holds that report's
        /// m_dtmReportDate.
        /// </summary>
        public System.DateTime finishDate = System.DateTime.Now;//完成时间，由Save保存，发布使用
        /// <summary>
        /// Filled by m_mthGetSubmitDateByRecordid and read by the Edit branch of the parameterized
        /// m_mthSaveRecordDetil, so that call must come first; m_mthClearAllInfo empties it.
        /// </summary>
        public string m_strEditRecodid = string.Empty;
        #endregion 发布报告改造参数
        #endregion
        #region 资料、类型、值等
        private string XMLFile =
            System.Windows.Forms.Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";

        private string m_strCaptureCardType = "0";
        public System.Data.DataTable dtRecords = new System.Data.DataTable();
        private int m_intPicMaxQuantity = 4;//一项记录单图像数量限制
        private bool m_blnIsShowAllergichintInfomation = false;
        private clsBultraSoundVO m_objBultraSoundVo = null;

        private Font objFontHjalririaTitle = null;//医院标题
        private Font objFontNormal = null;
        private Font objFontNormaler = null;
        private Font objFontBold = null;//医院标题粗体
        private Font objFontBoldReportTitle = null;//报告单抬头标题
        private Image objImage = null;//签名
        public bool m_blnSeePrinted = false;
        public bool m_blnTipPrinted = false;

        private string m_strTemp = "";

        public int m_intCurrentpage = 1;//检查单前页码
        public int m_intTotalPage = 1;//共计页码
        private float m_intY = 0;//打印竖坐标全局变量
        private float m_intLeftX = 0;//左节点
        private float m_intX = 0;//打印横坐标全局变量
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// Creates the domain object, reads the capture card type, and copies the global
        /// m_strHJALRIRIAID_CHR into m_strHjalririaID.
        /// </summary>
        public clsCtlBultrasoundWorkStation()
        {
            m_objMainDomain = new clsDomain_BultrasoundWorkStation();
            m_mthGetCardType();

            System.Threading.Thread thrClearDisc =
                new System.Threading.Thread(new System.Threading.ThreadStart(m_mthClearDisc));

            m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }
        #endregion
        /// <summary>
        /// Runs clsImageFileManager.m_mthClearDisc and writes any exception message to the text
        /// log, so a failure never reaches the caller.
        /// </summary>
        private void m_mthClearDisc()
        {
            try
            {
                clsImageFileManager objmanager = new clsImageFileManager();
                objmanager.m_mthClearDisc();
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objlog = new jalmeDor.Pub.Utility.clsLogText();
                objlog.LogError(e.Message);
            }
        }
        #region 控制属性

        /// <summary>
        /// Runs the base setup first and then keeps the form cast to frmBultrasoundWorkStation; the
        /// cast throws if a different form type is passed in.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBultrasoundWorkStation)frmMDI_Child_Base_in;
        }

        //this function is for initialization of outlook bar like join bands with parent.
        public void m_mthInitOutLookBar()
        {
            // Makes outlookBar the parent of each band's child control; bands that have no child
            // control are skipped.
            for (int i = 0; i < m_objViewer.outlookBar.Bands.Count; i++)
            {
                if (m_objViewer.outlookBar.Bands[i].ChildControl != null)
                    m_objViewer.outlookBar.Bands[i].ChildControl.Parent = m_objViewer.outlookBar;
            }
        }
        public string m_StrAddOrEdit
        {
            get
            {
                return m_strAddOrEdit;
            }
        }
        #endregion
        #region 业务函数
        /// <summary>
        /// Gets a query-service proxy from clsServiceProxyFactory and forwards the filter SQL and
        /// parameters together with the global m_strHJALRIRIAID_CHR.
        /// </summary>
        public long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam,
            out List<clsUltraSoundReport> p_lstReport)
        {
            // Starts the out list as null so the caller has a defined value before the service
            // call fills it.
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc jalmedorService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
            if (jalmedorService == null)
            {
                MessageBox.Show("获取中间件失败，请联系管理员重新注册中间件");
            }
            return jalmedorService.m_lngGetReportTitleList(p_strSqlCase, p_lstParam, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstReport);
        }
        /// <summary>
        /// Returns the form to a blank new-entry state: clears marked controls, restores the
        /// default combo texts, selects band 1 and the first tab, zeroes both counters, and resets
        /// the mode, apply flag and edit record ID.
        /// </summary>
        public void m_mthClearAllInfo()
        {
            m_mthClearControlData(m_objViewer);
            // The secondary form m_objForm is cleared only when the viewer status is "1".
            if (m_objViewer.m_strStatus == "1")
            {
                m_mthClearControlData(m_objViewer.m_objForm);
            }

            m_objViewer.m_lblNewInfo.Visible = true;
            m_objViewer.m_cboInType.Text = "门诊";
            m_objViewer.m_cboSex.Text = "男";
            m_objViewer.m_cboAge.Text = "岁";
            m_objViewer.m_cboNegative.Text = "阴性";

            m_objViewer.outlookBar.CurrentBand = 1;
            m_objViewer.tabControl.SelectedIndex = 0;
            m_strPathologyID = "";
            m_strAddOrEdit = "Add";
            m_objViewer.m_objNumPositive.Value = 0;
            m_objViewer.m_objNumHeart.Value = 0;
            m_blnApply = false;
            m_objViewer.m_txtBultraSoundID.Clear();
            m_objViewer.m_txtCardID.Focus();

            m_strEditRecodid = string.Empty;
        }

        /// <summary>
        /// Recursively walks the control tree and resets each control whose trimmed AccessibleName
        /// starts with "0", based on its exact runtime type name. Because the match is an exact
        /// full-name string, a subclass of TextBox or ComboBox is not reset by these branches.
        /// </summary>
        public void m_mthClearControlData(System.Windows.Forms.Control p_ctlControl)
        {
            string strType = p_ctlControl.GetType().FullName;
            if (p_ctlControl.AccessibleName != null)
            {
                if (p_ctlControl.AccessibleName.Trim().StartsWith("0"))
                {
                    // Each branch casts to the type it just matched by name, so every cast fits
                    // the control it is applied to.
                    if (strType == "jalmeDor.Base.Control.ctlRichTextBox")
                    {
                        ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_mthClearText();
                    }
                    else if (strType == "System.Windows.Forms.TreeView")
                    {
                        // Removes only the children of the first root node; the root node itself
                        // is kept.
                        if (((System.Windows.Forms.TreeView)p_ctlControl).Nodes.Count > 0)
                            ((System.Windows.Forms.TreeView)p_ctlControl).Nodes[0].Nodes.Clear();
                    }
                    else if (strType == "System.Windows.Forms.ListView")
                        ((System.Windows.Forms.ListView)p_ctlControl).Items.Clear();
                    else if (strType == "System.Windows.Forms.DateTimePicker")
                    {
                        ((System.Windows.Forms.DateTimePicker)p_ctlControl).Value =
                            System.DateTime.Now;
                        // A date picker is set to the current time and also enabled again.
                        p_ctlControl.Enabled = true;
                    }
                    else if (strType == "System.Windows.Forms.TextBox")
                        ((System.Windows.Forms.TextBox)p_ctlControl).Text = "";
                    else if (strType == "jalmeDor.Base.Control.ctlComboBox")
                        ((jalmeDor.Base.Control.ctlComboBox)p_ctlControl).Text = "";
                    else if (strType == "System.Windows.Forms.CheckBox")
                    {
                        ((System.Windows.Forms.CheckBox)p_ctlControl).Checked = false;
                    }
                    else if (strType == "System.Windows.Forms.RadioButton")
                        ((System.Windows.Forms.RadioButton)p_ctlControl).Checked = false;
                    else if (strType == "jalmeDor.Base.Control.ctlPaintContainer")
                        ((jalmeDor.Base.Control.ctlPaintContainer)p_ctlControl).m_mthClear(true);
                    else if (strType == "System.Windows.Forms.ComboBox")
                    {
                        // The filter combo returns at once, which skips its children and the
                        // link-label Tag reset at the end of this call.
                        if (((System.Windows.Forms.ComboBox)p_ctlControl).Name == "m_cboFilter")
                        { return; }
                        // Combos named "qhyfx" or "MV" go back to their first entry; every other
                        // plain ComboBox gets a single space as its text instead of an empty
                        // string.
                        if (((System.Windows.Forms.ComboBox)p_ctlControl).Name == "qhyfx"
                            || ((System.Windows.Forms.ComboBox)p_ctlControl).Name == "MV")
                        {
                            ((System.Windows.Forms.ComboBox)p_ctlControl).SelectedIndex = 0;
                        }
                        else
                        {
                            ((System.Windows.Forms.ComboBox)p_ctlControl).Text = " ";
                        }
                    }
                    else if (strType == "System.Windows.Forms.PictureBox")
                    {
                        ((System.Windows.Forms.PictureBox)p_ctlControl).Image = null;
                        ((System.Windows.Forms.PictureBox)p_ctlControl).Tag = null;
                    }
                    else if (strType == "jalmeDor.Base.Control.ctlTextBoxItemSelected")
                    {
                        ((jalmeDor.Base.Control.ctlTextBoxItemSelected)p_ctlControl).Clear();
                    }
                    else if (strType == "System.Windows.Forms.Label")
                        ((System.Windows.Forms.Label)p_ctlControl).Text = "";
                    else if (strType == "System.Windows.Forms.NumericUpDown")
                        ((System.Windows.Forms.NumericUpDown)p_ctlControl).Value = 0;
                }
            }
            // Recursion reaches children even when the parent itself was not marked, but it does
            // not descend into DataGrid or DateTimePicker children.
            if (p_ctlControl.HasChildren)
            {
                if (strType != "System.Windows.Forms.DataGrid" &&
                    strType != "System.Windows.Forms.DateTimePicker")
                {
                    foreach (System.Windows.Forms.Control child in p_ctlControl.Controls)
                    {
                        m_mthClearControlData(child);
                    }
                }
            }

            // This step sits at the end of every recursive call, so it runs once for each control
            // visited (apart from the filter combo).
            if (Llbl == null)
            { return; }
            for (int i = 0; i < Llbl.Length; i++)
            {
                Llbl[i].Tag = i;
            }
        }

        /// <summary>
        /// A save path that does not use m_blnCheckBaseInfo: it requires a name (and an apply ID in
        /// apply mode), and in Add mode it generates the ultrasound ID and finds the patient before
        /// calling m_lngSaveRecord.
        /// </summary>
        public bool m_mthSaveApply()
        {
            bool blnRes = true;
            if (m_blnApply)
            {
                if (m_objViewer.m_txtApplyID.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("申请单转为正式登记资料时，申请单号不能为空。", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            if (m_objViewer.m_txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("姓名不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtName.Focus();
                return false;
            }
            else
            {
                // The counters are zeroed and a new ultrasound ID is taken before the patient
                // check, so an ID is written into the form even when that check then fails.
                if (m_strAddOrEdit == "Add")
                {
                    m_objViewer.m_objNumHeart.Value = 0;
                    m_objViewer.m_objNumPositive.Value = 0;
                    m_objViewer.m_txtBultraSoundID.Text = m_mthGetBultraSoundID();
                    if (!m_blnCheckPatientRegister_new())
                    {
                        return false;
                    }
                }
                clsUltraSoundReport objReport = null;
                // The service returns a positive value on success; zero or less leaves blnRes
                // false.
                if (m_lngSaveRecord(m_strAddOrEdit, out objReport) > 0)
                {
                    if (m_strAddOrEdit.Equals("Add"))
                    {
                        if (m_blnApply)
                        {
                            m_mthRemoveApplyListSelectedItem();
                        }
                        m_objViewer.m_lblNewInfo.Visible = false;
                        m_strPathologyID = m_objViewer.m_txtBultraSoundID.Text.Trim();
                        m_strAddOrEdit = "Edit";
                        m_objViewer.m_btnSave.Tag = m_objViewer.m_strReportID;
                        // The new row's serial is the current row count plus one; with 5 rows in
                        // the register list the new row shows "6".
                        int nextSerialNumber = m_objViewer.lsvRegisterList.Items.Count + 1;
                        ListViewItem objItem = new ListViewItem(Convert.ToString(nextSerialNumber), 0);
                        objItem.SubItems.Add(m_objViewer.m_cboInType.Text);
                        objItem.SubItems.Add(m_objViewer.m_txtBultraSoundID.Text);
                        objItem.SubItems.Add(m_objViewer.m_txtName.Text);
                        objItem.SubItems.Add(m_objViewer.m_cboSex.Text);
                        objItem.SubItems.Add(m_objViewer.m_txtAge.Text);
                        // The saved report is kept in the row's Tag, where m_strGetCreatotID later
                        // reads its report ID.
                        objItem.Tag = objReport;
                        m_objViewer.lsvRegisterList.Items.Add(objItem);
                        m_objViewer.lsvRegisterList.Refresh();
                        // Re-sorts the register list on column 2, the ultrasound ID column of the
                        // row built above.
                        m_objViewer.m_mthSort(m_objViewer.lsvRegisterList, 2);
                    }
                }
                else
                {
                    blnRes = false;
                }
                // Called on both success and failure with whatever pathology ID is current; after
                // a failed add that is still the empty string.
                m_mthHighShowPatient(m_strPathologyID);

                return blnRes;
            }
        }

        /// <summary>
        /// Saves every picture that has an image but no Tag through clsImageFileManager and stores
        /// the result in the Tag, so a later call does not save the same picture again. Clearing
        /// the form sets the Tags back to null. m_objViewer.m_strReportID is passed in, so it must
        /// already hold the new ID in Add mode.
        /// </summary>
        public void m_mthSaveImages()
        {
            jalmeDor.Ris.Base.Utility.Gui.clsImageFileManager p_objFileManager = new Ris.Base.Utility.Gui.clsImageFileManager();
            jalmeDor.Ris.ValueObject.clsRISImageInfo objImage = null;
            string strExt = "";

            // PicBox must already be filled here, because m_lngSaveRecord calls this method on
            // every save.
            foreach (System.Windows.Forms.PictureBox pic in PicBox)
            {
                if ((pic.Image != null) && (pic.Tag == null))
                {
                    objImage = new jalmeDor.Ris.ValueObject.clsRISImageInfo();
                    pic.Tag = p_objFileManager.m_objSaveImage(
                        "", m_objViewer.m_strReportID, m_strPatientID, m_strModality,
                        m_objViewer.m_dtpRecordDate.Value, pic.Image, ref strExt, 0);
                }
            }
        }
        /// <summary>
        /// Main save path: checks the fields, saves the record, starts m_mthFileImage on a
        /// background thread, then updates the lists and the commit button. The background flag
        /// means that thread does not keep the process alive when the application exits.
        /// </summary>
        public bool m_mthSave(bool blnReuse)
        {
            bool blnRes = true;
            if (!m_blnCheckBaseInfo(blnReuse))
            {
                return false;
            }
            clsUltraSoundReport objReport = null;
            if (m_lngSaveRecord(m_strAddOrEdit, out objReport) > 0)
            {
                System.Threading.Thread p_objSaveImage = new System.Threading.Thread(new
                    System.Threading.ThreadStart(m_mthFileImage));
                p_objSaveImage.IsBackground = true;
                p_objSaveImage.Start();
                // Captures the saved report's date for later publishing.
                finishDate = objReport.m_dtmReportDate;

                if (m_strAddOrEdit.Equals("Add"))
                {
                    if (m_blnApply)
                    {
                        m_mthRemoveApplyListSelectedItem();
                    }
                    m_objViewer.m_lblNewInfo.Visible = false;
                    m_strPathologyID = m_objViewer.m_txtBultraSoundID.Text.Trim();
                    m_strAddOrEdit = "Edit";
                    // After an add the patient list is reloaded and band 1 is shown, unlike
                    // m_mthSaveApply, which appends a single row by hand.
                    m_mthShowPatientList();
                    m_objViewer.outlookBar.CurrentBand = 1;
                    m_objViewer.m_mthSort(m_objViewer.lsvRegisterList, 2);
                }
                else
                {
                    // In Edit mode the current list item takes the report that was just saved, so
                    // its Tag matches the stored data.
                    m_objViewer.m_objCurrentItem.Tag = objReport;
                }
                m_objViewer.m_btnSave.Tag = m_objViewer.m_strReportID;
            }
            else
            {
                blnRes = false;
            }

            m_mthHighShowPatient(m_strPathologyID);

            // A report with status 1 disables the commit button; any other status enables it.
            if (objReport.m_intStatus == 1)
            {
                m_objViewer.m_btnCommit.Enabled = false;
            }
            else
            {
                m_objViewer.m_btnCommit.Enabled = true;
            }
            return blnRes;
        }

        /// <summary>
        /// Removes the form's current item from the apply list when one is selected.
        /// </summary>
        public void m_mthRemoveApplyListSelectedItem()
        {
            if (m_objViewer.m_objCurrentItem != null)
            {
                m_objViewer.lsvApplyList.Items.Remove(m_objViewer.m_objCurrentItem);
                m_objViewer.lsvApplyList.Refresh();
            }
        }

        /// <summary>
        /// Builds the report from the form, stamps it with the viewer's m_strHjalririaID and
        /// _strExecDeptID, then calls m_lngAddNew or m_lngModify depending on the mode. Pictures
        /// are saved after the call, so in Add mode they use the report ID the service has just
        /// returned.
        /// </summary>
        private long m_lngSaveRecord(string p_strAddOrEdit, out clsUltraSoundReport p_objReport)
        {
            Inf_clsBultrasoundWorkStationSvc jalmedorService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
            if (jalmedorService == null)
            {
                MessageBox.Show("获取中间件失败，请联系管理员重新注册中间件");
            }
            p_objReport = m_objViewer.m_objGetReport();
            p_objReport.m_strHjalririaID = m_objViewer.m_strHjalririaID;
            p_objReport.m_strExecDeptID = _strExecDeptID;
            long lngRes = 0;
            if (p_strAddOrEdit == "Add")
            {
                string strReportID = string.Empty;
                lngRes = jalmedorService.m_lngAddNew(p_objReport, out strReportID);
                // Stores the new report ID on the viewer, where m_mthSaveImages and the save
                // button's Tag read it.
                m_objViewer.m_strReportID = strReportID;
            }
            else if (p_strAddOrEdit == "Edit")
            {
                lngRes = jalmedorService.m_lngModify(p_objReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            // Runs for every mode and result, including a failed or zero-result save.
            m_mthSaveImages();
            return lngRes;
        }

        /// <summary>
        /// Looks up the AR_APPLY_REPORT record for the current pathology ID and returns its
        /// submitdate. It falls back to the current time when there is no row or the column is
        /// DBNull. As a side effect it sets m_strEditRecodid.
        /// </summary>
        public DateTime m_mthGetSubmitDateByRecordid()
        {
            string sqlGet = @"select a.recordid, a.submitdate
            from ar_apply_report a
            where a.recordid = ?";
            DataTable dt = new DataTable();
            m_strEditRecodid = m_strGetRecordID(this.m_strPathologyID);
            m_objMainDomain.m_lngGetDataByParmArr(sqlGet, ref dt, new object[] { m_strEditRecodid }, true);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["submitdate"] != System.DBNull.Value)
                    return Convert.ToDateTime(dt.Rows[0]["submitdate"]);
            }
            return System.DateTime.Now;
        }

        /// <summary>
        /// Returns the report ID kept in the current list item's Tag; the result is empty when no
        /// item is selected or its Tag is not a clsUltraSoundReport.
        /// </summary>
        public string m_strGetCreatotID()
        {
            if (this.m_objViewer.m_objCurrentItem != null)
            {
                clsUltraSoundReport objreport = this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
                if (objreport != null)
                {
                    return objreport.m_strReportID;
                }
            }
            return string.Empty;
        }

        #region 将记录存入AR_CONTENT表
        /// <summary>
        /// Recursively turns each marked control into AR_CONTENT SQL text added to p_arry; single
        /// quotes are doubled, so "O'Neil" is written as 'O''Neil'. Check boxes and radio buttons
        /// store "True" or "False", and date pickers store yyyy-MM-dd HH:mm:ss text.
        /// </summary>
        protected void m_mthSaveRecordDetil(System.Windows.Forms.Control p_ctl,
            string p_strSaveDate, ref System.Collections.ArrayList p_arry, string p_strAddOrEdit)
        {
            string ctlText, ctlXML;
            string strSql = "";
            foreach (System.Windows.Forms.Control ctl in p_ctl.Controls)
            {
                ctlText = "";
                ctlXML = "";
                if (ctl.AccessibleName != null)
                {
                    if (ctl.AccessibleName.Trim().StartsWith("0"))
                    {
                        // A marked control whose type is not listed here, or a ctlPaintContainer,
                        // still gets a row, with empty text and XML.
                        switch (ctl.GetType().FullName)
                        {
                            case "System.Windows.Forms.NumericUpDown":
                                ctlText = ((System.Windows.Forms.NumericUpDown)ctl).Value.ToString();
                                break;
                            case "System.Windows.Forms.TextBox":
                                ctlText = ((System.Windows.Forms.TextBox)ctl).Text.Trim();
                                break;
                            case "System.Windows.Forms.ComboBox":
                                ctlText = ((System.Windows.Forms.ComboBox)ctl).Text;
                                break;
                            case "System.Windows.Forms.CheckBox":
                                ctlText = ((System.Windows.Forms.CheckBox)ctl).Checked.ToString();
                                break;
                            case "System.Windows.Forms.RadioButton":
                                ctlText = ((System.Windows.Forms.RadioButton)ctl).Checked.ToString();
                                break;
                            case "System.Windows.Forms.DateTimePicker":
                                ctlText = ((System.Windows.Forms.DateTimePicker)ctl).Value.ToString
                                    ("yyyy-MM-dd HH:mm:ss");
                                break;
                            case "jalmeDor.Base.Control.ctlRichTextBox":
                                ctlText = ((jalmeDor.Base.Control.ctlRichTextBox)ctl).Text;
                                ctlXML = ((jalmeDor.Base.Control.ctlRichTextBox)ctl).m_strGetXmlText();
                                break;
                            case "jalmeDor.Base.Control.ctlComboBox":
                                ctlText = ((jalmeDor.Base.Control.ctlComboBox)ctl).Text;
                                break;
                            case "jalmeDor.Base.Control.ctlPaintContainer":
                                break;
                        }
                        // In Add mode the record ID comes from a subquery on form name, patient ID
                        // and creation date, so p_strSaveDate must be in yyyy-mm-dd hh24:mi:ss
                        // form and equal the stored CEATEDDATE.
                        if (p_strAddOrEdit == "Add")
                        {
                            strSql = "insert into AR_CONTENT (RECORDID,CONTROLID,CTL_CONTENT,CTL_CONTENT_XML) "
                                     + " values ((select RECORDID from AR_APPLY_REPORT "
                                     + " where FORMCLSNAME='" + ((System.Windows.Forms.Control)this.m_objViewer).Name.Replace("'", "''")
                                     + "'  and PATIENTID='" + this.m_strPatientID.Replace("'", "''")
                                     + "' and CEATEDDATE=to_date('" + p_strSaveDate.Replace("'", "''") + "','yyyy-mm-dd hh24:mi:ss')),'"
                                     + ctl.Name.Replace("'", "''") + "','" + ctlText.Replace("'", "''") + "','" + ctlXML.Replace("'", "''") + "')";
                        }
                        else if (p_strAddOrEdit == "Edit")
                        {
                            // The record ID is looked up again for each marked control.
                            string strRecordId = m_strGetRecordID(this.m_strPathologyID);
                            string strDelSql = "delete Ar_Content where RECORDID='" + strRecordId.Replace("'", "''") + "' and CONTROLID='" + ctl.Name.Replace("'", "''") + "'";
                            // The delete goes into the list before its insert, so when the list
                            // runs in order each control keeps one fresh row.
                            p_arry.Add(strDelSql);
                            strSql = "insert into AR_CONTENT (RECORDID,CONTROLID,CTL_CONTENT,CTL_CONTENT_XML) "
                                     + " values ('"
                                     + strRecordId.Replace("'", "''")
                                     + "','"
                                     + ctl.Name.Replace("'", "''")
                                     + "','"
                                     + ctlText.Replace("'", "''")
                                     + "','"
                                     + ctlXML.Replace("'", "''")
                                     + "')";
                        }
                        p_arry.Add(strSql);
                    }
                }
                // Recursion runs for every child, whether or not the parent was marked.
                m_mthSaveRecordDetil(ctl, p_strSaveDate, ref p_arry, p_strAddOrEdit);
            }
        }
        #endregion 将记录存入AR_CONTENT表

        #region 将记录存入AR_CONTENT表
        /// <summary>
        /// Same walk as the overload above, but it adds parameterized clsSQLAndParams entries;
        /// parameter values go in as given, without quote doubling.
        /// </summary>
        protected void m_mthSaveRecordDetil(System.Windows.Forms.Control p_ctl,
            string p_strSaveDate, ref List<clsSQLAndParams> m_objList, string p_strAddOrEdit)
        {
            string ctlText, ctlXML;
            string strSql = @"insert into ar_content
            (recordid,
             controlid, ctl_content, ctl_content_xml
            )
            values ((select recordid
                from ar_apply_report
               where formclsname = ?
                 and patientid = ?
                 and ceateddate = to_date (?, 'yyyy-mm-dd hh24:mi:ss')),
             ?, ?, ?
            )";
            clsSQLAndParams p_obj = null;
            object[] objPara = null;
            foreach (System.Windows.Forms.Control ctl in p_ctl.Controls)
            {
                ctlText = "";
                ctlXML = "";
                if (ctl.AccessibleName != null)
                {
                    if (ctl.AccessibleName.Trim().StartsWith("0"))
                    {
                        switch (ctl.GetType().FullName)
                        {
                            case "System.Windows.Forms.NumericUpDown":
                                ctlText = ((System.Windows.Forms.NumericUpDown)ctl).Value.ToString();
                                break;
                            case "System.Windows.Forms.TextBox":
                                ctlText = ((System.Windows.Forms.TextBox)ctl).Text.Trim();
                                break;
                            case "System.Windows.Forms.ComboBox":
                                ctlText = ((System.Windows.Forms.ComboBox)ctl).Text;
                                break;
                            case "System.Windows.Forms.CheckBox":
                                ctlText = ((System.Windows.Forms.CheckBox)ctl).Checked.ToString();
                                break;
                            case "System.Windows.Forms.RadioButton":
                                ctlText = ((System.Windows.Forms.RadioButton)ctl).Checked.ToString();
                                break;
                            case "System.Windows.Forms.DateTimePicker":
                                ctlText = ((System.Windows.Forms.DateTimePicker)ctl).Value.ToString
                                    ("yyyy-MM-dd HH:mm:ss");
                                break;
                            case "jalmeDor.Base.Control.ctlRichTextBox":
                                ctlText = ((jalmeDor.Base.Control.ctlRichTextBox)ctl).Text;
                                ctlXML = ((jalmeDor.Base.Control.ctlRichTextBox)ctl).m_strGetXmlText();
                                break;
                            case "jalmeDor.Base.Control.ctlComboBox":
                                ctlText = ((jalmeDor.Base.Control.ctlComboBox)ctl).Text;
                                break;
                            case "jalmeDor.Base.Control.ctlPaintContainer":
                                break;
                        }
                        // Add mode uses six parameters in the order form name, patient ID, save
                        // date, control name, text, XML, matching the placeholders in the SQL
                        // above.
                        if (p_strAddOrEdit == "Add")
                        {
                            objPara = new object[6];
                            objPara[0] = ((System.Windows.Forms.Control)this.m_objViewer).Name;
                            objPara[1] = this.m_strPatientID;
                            objPara[2] = p_strSaveDate;
                            objPara[3] = ctl.Name;
                            objPara[4] = ctlText;
                            objPara[5] = ctlXML;
                            p_obj = new clsSQLAndParams();
                            p_obj.m_strSQL = strSql;
                            p_obj.m_objArr = objPara;
                            m_objList.Add(p_obj);
                        }
                        else if (p_strAddOrEdit == "Edit")
                        {
                            // Edit mode uses a four-parameter insert keyed on m_strEditRecodid
                            // instead of the subquery.
                            strSql = @"insert into ar_content
            (recordid, controlid, ctl_content, ctl_content_xml
            )
     values (?, ?, ?, ?
            )";
                            objPara = new object[4];
                            objPara[0] = this.m_strEditRecodid;
                            objPara[1] = ctl.Name;
                            objPara[2] = ctlText;
                            objPara[3] = ctlXML;
                            p_obj = new clsSQLAndParams();
                            p_obj.m_strSQL = strSql;
                            p_obj.m_objArr = objPara;
                            m_objList.Add(p_obj);
                        }
                    }
                }
                m_mthSaveRecordDetil(ctl, p_strSaveDate, ref m_objList, p_strAddOrEdit);
            }
        }
        #endregion 将记录存入AR_CONTENT表

        #region 检查病人是否在登记系统中
        /// <summary>
        /// Returns true only when the domain lookup by card ID finds a patient; the card ID and
        /// m_strPatientID are then taken from that result. An empty name shows a warning and
        /// returns false.
        /// </summary>
        private bool m_blnCheckPatientRegister_new()
        {
            if (this.m_objViewer.m_txtName.Text.Trim() != string.Empty)
            {
                clsPatient_VO objPatient = new clsPatient_VO();
                clsPatientCardVO objPatientCard = new clsPatientCardVO();
                clsclsPatientIdxVO objPatientIdx = new clsclsPatientIdxVO();

                DateTime sTime;
                //请求系统时间
                sTime = System.DateTime.Now;

                objPatient.strSex = this.m_objViewer.m_cboSex.Text;
                objPatient.strName = this.m_objViewer.m_txtName.Text;
                // Birth date is now minus the leading number of the age text; an age of "35岁"
                // gives 35 years before the current time.
                objPatient.strBirthDate = sTime.AddYears(-1 * m_intGetYear(m_objViewer.m_txtAge.Text.Trim())).ToString("yyyy-MM-dd HH:mm:ss");
                objPatient.strPatientCardID = m_objViewer.m_txtCardID.Text;
                objPatient.m_strFIRSTDATE_DAT = sTime.ToString("yyyy-MM-dd HH:mm:ss");
                objPatient.m_strMODIFY_DAT = sTime.ToString("yyyy-MM-dd HH:mm:ss");
                objPatient.m_strSEX_CHR = this.m_objViewer.m_cboSex.Text;
                objPatient.m_strNAME_VCHR = this.m_objViewer.m_txtName.Text;
                objPatient.m_strBIRTH_DAT = objPatient.strBirthDate;
                objPatient.m_intERNALFLAG_INT = 0;
                //患者身份默认为本院职工
                objPatient.m_strPAYTYPEID_CHR = "职工";

                objPatientIdx.m_strNAME_VCHR = this.m_objViewer.m_txtName.Text;
                objPatientIdx.m_strSEX_CHR = this.m_objViewer.m_cboSex.Text;
                objPatientIdx.m_strBIRTH_DAT =
                    sTime.AddYears(-1 * m_intGetYear(m_objViewer.m_txtAge.Text.Trim())).ToString("yyyy-MM-dd HH:mm:ss");
                objPatientCard.m_intSTATUS_INT = 3;
                objPatientCard.m_strISSUE_DATE = sTime.ToString("yyyy-MM-dd HH:mm:ss");
                // This lookup decides the result; when it yields no patient the method returns
                // false.
                clsPatientInfo_Value objPatientValue = null; m_objMainDomain.m_lngGetPatientInfo(this.m_objViewer.m_txtCardID.Text.Trim(), out objPatientValue);
                if (objPatientValue != null)
                {
                    this.m_objViewer.m_txtCardID.Text = objPatientValue.m_StrPatientCardID;
                    m_strPatientID = objPatientValue.m_StrPatientID;
                    return true;
                }
            }
            else
            {
                MessageBox.Show("病人姓名不能为空！。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.m_objViewer.m_txtName.Focus();
            }
            return false;
        }
        #endregion

        #region int m_intGetYear(string p_strAge)
        /// <summary>
        /// Reads the leading ASCII digits of the age text and stops at the first other character,
        /// so "35岁" gives 35. Empty text, text without a leading digit, null or an overflowing
        /// number all make the outer parse fail and give 100.
        /// </summary>
        private int m_intGetYear(string p_strAge)
        {
            string strRes = "";
            try
            {
                int i = 0;
                while (i < p_strAge.Length)
                {
                    try
                    {
                        int intYear = Int32.Parse(p_strAge.Substring(i, 1));
                        strRes += intYear.ToString();
                    }
                    catch
                    {
                        break;
                    }
                    i++;
                }
                return Int32.Parse(strRes);
            }
            catch
            {
                return 100;
            }
        }
        #endregion

        #region 检查资料的合法性,不成功返前false
        /// <summary>
        /// Checks in this order: apply ID (in apply mode), name, age, department, applying doctor
        /// and check part; it shows a message and focuses the field on the first failure. In Add
        /// mode it then finds the patient and generates a new ultrasound ID.
        /// </summary>
        private bool m_blnCheckBaseInfo(bool blnReuse)
        {
            string strPathologyNum = "";
            string strPatientName, strApplyDoctor, strCheckPart;
            if (m_blnApply)
            {
                string strApplyID = m_objViewer.m_txtApplyID.Text.Trim();
                if (strApplyID == string.Empty)
                {
                    MessageBox.Show("申请单转为正式登记资料时，申请单号不能为空。", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            strPatientName = m_objViewer.m_txtName.Text.Trim();
            if (strPatientName == string.Empty)
            {
                MessageBox.Show("姓名不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                m_objViewer.m_txtName.Focus();
                return false;
            }
            else
            {
                try
                {
                    // The whole age text must parse as an integer, so "35岁" fails here although
                    // m_intGetYear accepts it; only values above 200 are rejected, so 0 and
                    // negative numbers pass.
                    int intAge = Int32.Parse(m_objViewer.m_txtAge.Text.Trim());
                    if (intAge > 200)
                    {
                        MessageBox.Show("请输入正确的年龄。", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_objViewer.m_txtAge.Focus();
                        return false;
                    }
                }
                catch
                {
                    MessageBox.Show("请输入正确的年龄。", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtAge.Focus();
                    return false;
                }

                // Department and doctor are read from SelectedText, not Text.
                strApplyDoctor = m_objViewer.m_txtDept.SelectedText.Trim();
                if (strApplyDoctor == string.Empty)
                {
                    MessageBox.Show("申请科室不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_objViewer.m_txtDept.Focus();
                    return false;
                }
                strApplyDoctor = m_objViewer.m_txtApplyDoctor.SelectedText.Trim();
                if (strApplyDoctor == string.Empty)
                {
                    MessageBox.Show("申请医师不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_objViewer.m_txtApplyDoctor.Focus();
                    return false;
                }
                strCheckPart = m_objViewer.m_txtCheckPart.Text.Trim();
                if (strCheckPart == string.Empty)
                {
                    MessageBox.Show("检查部位不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_objViewer.m_txtCheckPart.Focus();
                    return false;
                }

                if (m_strAddOrEdit == "Add")
                {
                    // The patient lookup runs before the ID is generated, so a failed lookup
                    // leaves the counters and the ID field unchanged.
                    if (!m_blnCheckPatientRegister_new())
                    {
                        return false;
                    }
                    m_objViewer.m_objNumHeart.Value = 0;
                    m_objViewer.m_objNumPositive.Value = 0;
                    m_objViewer.m_txtBultraSoundID.Text = m_mthGetBultraSoundID();
                }
                else if (m_strAddOrEdit == "Edit")
                {
                    strPathologyNum = m_objViewer.m_txtBultraSoundID.Text;
                }
            }
            return true;
        }
        #endregion
        #endregion
    }
}
