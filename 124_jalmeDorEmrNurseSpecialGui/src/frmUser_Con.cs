/*
 * Builds a nursing record form at runtime from XML layout files and moves its values between the
 * controls and the DataTables of a clsUser_VO. InitializeComponent reads the control descriptions
 * through clsHandleXml, creates each control, and registers it in dictionaries that key the
 * control to the data column name or names it maps to. Those dictionaries are the state every
 * other method shares. m_mthSetGUIFromContent copies row 0 of the content tables into the
 * controls, and m_objGetContentFromGUI writes the controls back into a new clsUser_VO, validating
 * as it goes and returning null to stop a save. Check box and radio button handlers copy scores
 * into linked combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Emr.Nurse.Special.Gui;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    using Control = System.Windows.Forms.Control;
    public partial class frmUser_Con : frmDiseaseTrackBase
    {


        long ifnum=1;
        /// <summary>
        /// Combo boxes and rich text boxes created from the XML, in creation order; m_mthInitJump
        /// walks this list to set Return-key navigation.
        /// </summary>
        private List<Control> m_dtcPUFF = new List<Control>();
        /// <summary>
        /// Built from the form file so its tables carry the form's columns; passed to the service
        /// in m_objGetRecordContent to describe what to load.
        /// </summary>
        private clsUser_VO p_objUseVO;                                   //数据结构
        private System.Windows.Forms.ContextMenuStrip m_cmsDeleteIntake;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteIntake;
        private System.Windows.Forms.ContextMenuStrip m_cmsDeleteOutput;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteOutput;
        private ListView lsvSign;
        private ColumnHeader columnHeader1;
        private GroupBox groupBox1;
        /// <summary>
        /// The OK, template and Cancel buttons, the sign button, the sign list and groupBox1 have
        /// fixed positions for a 763x553 client area. When the XML window height differs, all of
        /// them move down by the height minus 553: for a height of 653, OK moves from y 501 to y
        /// 601.
        /// </summary>
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private Button m_cmbsign;
        private Button m_cmdTemplate;
        /// <summary>
        /// Always created. One page titled "第1页" is added for each tab entry in the XML, using the
        /// same TabPage object each time. When any tab entry exists, labels and XML combo boxes go
        /// on page 0 instead of the form.
        /// </summary>
        private TabControl p_temptabControl;
        private System.Windows.Forms.Panel p_tempPanel;
        public string p_strFormName;
        /// <summary>
        /// The content last shown by m_mthSetGUIFromContent.
        /// </summary>
        private clsUser_VO objContent;				            //取得内容
        /// <summary>
        /// Set to true when a rich text box marked special is placed in groupBox1 and the XML
        /// DataSetType is "1"; in that case the group box is also hidden.
        /// </summary>
        private bool RecordType;
        private clsEmrSignToolCollection m_objSign;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Combo boxes whose XML gives a type. Each list holds the text column, then the xml column
        /// and the right column when they are not empty, then the type, then the item name when one
        /// is given. Index 3 picks the check in m_objGetContentFromGUI and index 4 the required
        /// item.
        /// </summary>
        private Dictionary<ctlComboBox, List<string>> m_dicConorlComBox;
        /// <summary>
        /// The rich text box counterpart of m_dicConorlComBox, with the same list layout.
        /// </summary>
        private Dictionary<ctlRichTextBox, List<string>> m_dicContorlRichBox;
        /// <summary>
        /// Combo boxes with a class type and a score but no type. Their list holds the text, xml
        /// and right columns (the last two only when not empty), then the score, then the item. The
        /// saved value is the largest number entered for the matching item.
        /// </summary>
        private Dictionary<ctlComboBox, List<string>> m_GetFenComBox;
        /// <summary>
        /// Combo boxes with an item type. Their list always has four entries (text, xml, right,
        /// item type), since xml and right are added even when empty, so index 3 is always the item
        /// type the handlers compare against.
        /// </summary>
        private Dictionary<ctlComboBox, List<string>> m_GetItemTypeComBox;
        /// <summary>
        /// One entry per combo box: the name of the check box whose state is shown in it as "√" or
        /// "".
        /// </summary>
        private Dictionary<ctlComboBox, List<string>> m_GetCBNameOnComBox;
        /// <summary>
        /// The list holds the control's own name, then its item type and its score when they are
        /// not empty. The handlers read index 1 as the type and index 2 as the score.
        /// </summary>
        private Dictionary<RadioButton, List<string>> m_GetItemTypeRadioButton;
        private Dictionary<CheckBox, List<string>> m_GetItemTypeCheckBox;
        /// <summary>
        /// Rich text boxes without a type. A three-entry list maps text and xml text to table 1 and
        /// right text to table 3. A one-entry list maps the plain text to table 2.
        /// </summary>
        private Dictionary<ctlRichTextBox, List<string>> m_dicRichConn;
        /// <summary>
        /// Combo boxes without a type or score. Only three-entry lists are read and written.
        /// </summary>
        private Dictionary<ctlComboBox, List<string>> m_dicComBoxConn;
        /// <summary>
        /// Plain combo boxes from the text box section, each mapped to one column of table 2.
        /// </summary>
        private Dictionary<ctlComboBox, string> m_dicComBoxConn2;
        /// <summary>
        /// Text boxes mapped to a column of table 2.
        /// </summary>
        private Dictionary<Control, string> m_dicCustomName;
        /// <summary>
        /// Date pickers, radio buttons, check boxes and panels. The first three are mapped to a
        /// column of table 3; panels map to the panel id that check boxes and radio buttons use to
        /// choose their parent.
        /// </summary>
        private Dictionary<DateTimePicker, string> m_dicCustom2Name;
        private Dictionary<RadioButton, string> m_dicCustom3Name;
        private Dictionary<CheckBox, string> m_dicCustom5Name;
        private Dictionary<System.Windows.Forms.Panel, string> m_dicCustom4Name;
        /// <summary>
        /// Item names that must be filled in before a save. A name is skipped only when it equals
        /// the last name added, so only repeats that are next to each other are removed.
        /// </summary>
        private List<string> itemlist;
        /// <summary>
        /// Each date picker starts with CustomFormat " " so it looks empty. A text of " " therefore
        /// means no date was picked, and m_objGetContentFromGUI checks for exactly that.
        /// </summary>
        private DateTimePicker p_tempDateTimePicker;
        #region - Initial & Dispose -
        public frmUser_Con()
        {
            m_mthSetRichTextBoxAttribInControl(this);

            //签名按钮与列表关联
            m_objSign = new clsEmrSignToolCollection();
            // Binds the sign button to the sign list with sign type 2 for the logged-in employee.
            m_objSign.m_mthBindEmployeeSign(m_cmbsign, lsvSign, 2, true, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
        }
        /// <summary>
        /// 初始化所有控件
        /// </summary>
        /// <param name="p_strFormName"></param>
        /// <param name="FrameText"></param>
        /// <param name="p_datatable"></param>
        public frmUser_Con(string p_strFormName, string FrameText, DataTable p_datatable = null)
        {
            // Must run first: it creates the dictionaries and the sign button and list used below.
            // It reads the layout and window size from the form file with "_Con" inserted four
            // characters before the end ("Nurse.xml" becomes "Nurse_Con.xml"), and the combo box
            // and parameter data from the file itself. XML sign buttons are paired with sign rich
            // text boxes by index only when both counts match.
            InitializeComponent(p_strFormName, FrameText);
            m_mthSetRichTextBoxAttribInControl(this);

            //签名按钮与列表关联
            m_objSign = new clsEmrSignToolCollection();
            m_objSign.m_mthBindEmployeeSign(m_cmbsign, lsvSign, 2, true, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            #region 模版赋值到数据库结构
            // Optional template data: only row 0 is used, so a table without rows throws here.
            // Each control's mapped column must exist in the table, or the row indexer throws.
            if (p_datatable != null)
            {
                foreach (KeyValuePair<Control, string> item in m_dicCustomName)
                {
                    Control con = item.Key as Control;
                    DataRow dr;
                    dr = p_datatable.Rows[0];
                    // Convert.ToString turns DBNull into an empty string, so missing values clear
                    // the control instead of throwing.
                    con.Text = Convert.ToString(dr[item.Value]);
                }
                foreach (KeyValuePair<ctlComboBox, string> item in m_dicComBoxConn2)
                {
                    ctlComboBox item1 = item.Key as ctlComboBox;
                    DataRow dr;
                    dr = p_datatable.Rows[0];
                    item1.Text = Convert.ToString(dr[item.Value]);
                }
            }
            #endregion
        }

        /// <summary>
        /// Releases the designer component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 按配置文件生成界面控件
        /// </summary>
        /// <param name="p_strFormName"></param>
        /// <param name="FrameText"></param>
        private void InitializeComponent(string p_strFormName, string FrameText)
        {
            p_objUseVO = new clsUser_VO();
            groupBox1 = new GroupBox();
            groupBox1.Text = "特 殊 情 况 记 录";
            groupBox1.AutoSize = true;
            p_objUseVO.clsUser_VOForDataTable(p_strFormName);
            p_objUseVO.clsUser_VOForSQL(p_strFormName);
            this.p_strFormName = p_strFormName;
            int intNameLength = this.p_strFormName.Length;
            this.Text = FrameText;
            m_dicRichConn = new Dictionary<ctlRichTextBox, List<string>>();
            m_dicCustomName = new Dictionary<Control, string>();
            m_dicCustom2Name = new Dictionary<DateTimePicker, string>();
            m_dicCustom3Name = new Dictionary<RadioButton, string>();
            m_dicCustom4Name = new Dictionary<System.Windows.Forms.Panel, string>();
            m_dicCustom5Name = new Dictionary<CheckBox, string>();
            m_dicComBoxConn = new Dictionary<ctlComboBox, List<string>>();
            m_dicComBoxConn2 = new Dictionary<ctlComboBox, string>();
            List<int> lstSignType = new List<int>();
            itemlist = new List<string>();
            m_dicConorlComBox = new Dictionary<ctlComboBox, List<string>>();
            m_dicContorlRichBox = new Dictionary<ctlRichTextBox, List<string>>();
            m_GetFenComBox = new Dictionary<ctlComboBox, List<string>>();
            m_GetItemTypeComBox = new Dictionary<ctlComboBox, List<string>>();
            m_GetCBNameOnComBox = new Dictionary<ctlComboBox, List<string>>();
            m_GetItemTypeRadioButton = new Dictionary<RadioButton, List<string>>();
            m_GetItemTypeCheckBox = new Dictionary<CheckBox, List<string>>();

            string strConFileName = p_strFormName.Insert(intNameLength - 4, "_Con");
            clsHandleXml objHandleXml = new clsHandleXml();
            objHandleXml.readXMLFileForCon(strConFileName);
            objHandleXml.readXMLFileWindowsSize(strConFileName);
            objHandleXml.readXMLForComboBox(p_strFormName);
            objHandleXml.readXMLFileParameters(p_strFormName);
            int intItemCount = 0;

            #region 面板
            for (int i = 0; i < objHandleXml.storeForChildPanel.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildPanel[i];
                p_tempPanel = new System.Windows.Forms.Panel();
                p_tempPanel.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                p_tempPanel.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                p_tempPanel.Name = objInfo.Setp_strName();
                p_tempPanel.Size = new Size(objInfo.Setp_intSizeW(), objInfo.Setp_intSizeH());
                p_tempPanel.BackColor = Color.Transparent;
                p_tempPanel.BorderStyle = BorderStyle.None;
                p_tempPanel.AutoScroll = true;
                m_dicCustom4Name.Add(p_tempPanel, objInfo.SetmPanelID());
                Controls.Add(p_tempPanel);
                Controls.SetChildIndex(p_tempPanel, 0);
            }
            #endregion

            #region 复选框
            for (int i = 0; i < objHandleXml.storeForChildCheckBox.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildCheckBox[i];
                CheckBox chkItem = new CheckBox();
                chkItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                chkItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                chkItem.Name = objInfo.Setp_strName();
                chkItem.Size = new Size(objInfo.Setp_intSizeW(), objInfo.Setp_intSizeH());
                if (chkItem.Name == "m_txtYYQKWU")
                {
                    chkItem.CheckedChanged += new EventHandler(OnQKCBCheckedChanged);
                }
                else
                {
                    chkItem.CheckedChanged += new EventHandler(OnCBCheckedChanged);
                }
                List<string> lstItemType = new List<string>();
                lstItemType.Add(objInfo.Setp_strName());
                if (objInfo.SetmItemtype() != "")
                {
                    lstItemType.Add(objInfo.SetmItemtype());
                }
                if (objInfo.SetmFen() != "")
                {
                    lstItemType.Add(objInfo.SetmFen());
                }
                m_GetItemTypeCheckBox.Add(chkItem, lstItemType);
                m_dicCustom5Name.Add(chkItem, objInfo.SetmName());
                foreach (KeyValuePair<System.Windows.Forms.Panel, string> item in m_dicCustom4Name)
                {
                    if (objInfo.SetmPanelID() == item.Value)
                    {
                        item.Key.Controls.Add(chkItem);
                    }
                }
            }
            #endregion

            #region 单选框
            for (int i = 0; i < objHandleXml.storeForChildRadioButton.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildRadioButton[i];
                RadioButton rdoItem = new RadioButton();
                rdoItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                rdoItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                rdoItem.Name = objInfo.Setp_strName();
                rdoItem.Size = new Size(objInfo.Setp_intSizeW(), objInfo.Setp_intSizeH());
                rdoItem.CheckedChanged += new EventHandler(OnRBCheckedChanged);
                List<string> lstItemType = new List<string>();
                lstItemType.Add(objInfo.Setp_strName());
                if (objInfo.SetmItemtype() != "")
                {
                    lstItemType.Add(objInfo.SetmItemtype());
                }
                if (objInfo.SetmFen() != "")
                {
                    lstItemType.Add(objInfo.SetmFen());
                }
                m_GetItemTypeRadioButton.Add(rdoItem, lstItemType);
                m_dicCustom3Name.Add(rdoItem, objInfo.SetmName());
                foreach (KeyValuePair<System.Windows.Forms.Panel, string> item in m_dicCustom4Name)
                {
                    if (objInfo.SetmPanelID() == item.Value)
                    {
                        item.Key.Controls.Add(rdoItem);
                    }
                }
            }
            #endregion

            #region 日期控件
            for (int i = 0; i < objHandleXml.storeForChildDateTimePicker.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildDateTimePicker[i];
                p_tempDateTimePicker = new DateTimePicker();
                p_tempDateTimePicker.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                p_tempDateTimePicker.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                p_tempDateTimePicker.Name = objInfo.Setp_strName();
                p_tempDateTimePicker.Size = new Size(objInfo.Setp_intSizeW(), objInfo.Setp_intSizeH());
                p_tempDateTimePicker.Format = DateTimePickerFormat.Custom;
                p_tempDateTimePicker.CloseUp += new EventHandler(dateTimePicker1_CloseUp);
                p_tempDateTimePicker.CustomFormat = " ";
                m_dicCustom2Name.Add(p_tempDateTimePicker, objInfo.SetmName());
                Controls.Add(p_tempDateTimePicker);
                Controls.SetChildIndex(p_tempDateTimePicker, 0);
            }
            #endregion

            #region 分页控件
            p_temptabControl = new TabControl();
            TabPage tabPage = new TabPage();
            for (int i = 0; i < objHandleXml.storeForChildtabControl.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildtabControl[i];
                p_temptabControl.AutoSize = objInfo.SetAutoSize();
                p_temptabControl.Location = new Point(objInfo.SetLocationX(), objInfo.SetLocationY());
                p_temptabControl.Size = new Size(objInfo.SetSizeW(), objInfo.SetSizeH());
                tabPage.Text = "第1页";
                p_temptabControl.Controls.Add(tabPage);
                Controls.Add(p_temptabControl);
                Controls.SetChildIndex(p_temptabControl, 0);
            }
            #endregion

            #region 标签
            for (int i = 0; i < objHandleXml.storeForChildLabel.Count; i++)
            {
                var objInfo = objHandleXml.storeForChildLabel[i];
                Label lblItem = new Label();
                lblItem.AutoSize = objInfo.SetAutoSize();
                lblItem.Location = new Point(objInfo.SetLocationX(), objInfo.SetLocationY());
                lblItem.ForeColor = Color.Black;
                lblItem.BackColor = Color.Transparent;
                lblItem.Size = new Size(objInfo.SetSizeW(), objInfo.SetSizeH());
                if (objInfo.SetText().Trim() != "")
                {
                    lblItem.Text = objInfo.SetText();
                }
                else
                {
                    lblItem.BorderStyle = BorderStyle.Fixed3D;
                }
                if (objHandleXml.storeForChildtabControl.Count > 0)
                {
                    p_temptabControl.TabPages[0].Controls.Add(lblItem);
                }
                else
                {
                    Controls.Add(lblItem);
                    Controls.SetChildIndex(lblItem, 0);
                }
            }
            #endregion

            #region 文本框
            for (int i = 0; i < objHandleXml.storeForChildTextBox.Count; i++)
            {
                clsChildFrameTextBox objInfo = objHandleXml.storeForChildTextBox[i];
                if (objInfo.m_strNodeName == "ComboBox")
                {
                    ctlComboBox cboItem = new ctlComboBox();
                    cboItem.BackColor = Color.White;
                    cboItem.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    cboItem.ForeColor = SystemColors.WindowText;
                    cboItem.ImeMode = ImeMode.On;
                    cboItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                    cboItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                    cboItem.Name = objInfo.Setp_strName();
                    cboItem.Size = new Size(objInfo.Setp_intSizeH(), objInfo.Setp_intSizeW());
                    Controls.Add(cboItem);
                    Controls.SetChildIndex(cboItem, 0);
                    m_dicComBoxConn2.Add(cboItem, objInfo.SetmName());
                }
                else
                {
                    Control txtItem = new TextBox();
                    txtItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                    txtItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                    txtItem.Name = objInfo.Setp_strName();
                    txtItem.Size = new Size(objInfo.Setp_intSizeW(), objInfo.Setp_intSizeH());
                    Controls.Add(txtItem);
                    Controls.SetChildIndex(txtItem, 0);
                    m_dicCustomName.Add(txtItem, objInfo.SetmName());
                }
            }
            #endregion

            #region 富文本框与下拉框
            for (int i = 0; i < objHandleXml.storeForChildRichTextBox.Count; i++)
            {
                clsChildFrameRichTextBox objInfo = objHandleXml.storeForChildRichTextBox[i];
                List<string> lstText = new List<string>();
                if (objInfo.m_strNodeName == "ComboBox")
                {
                    ctlComboBox cboItem = new ctlComboBox();
                    cboItem.BackColor = Color.White;
                    cboItem.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    cboItem.ForeColor = SystemColors.WindowText;
                    cboItem.ImeMode = ImeMode.On;
                    cboItem.MaxLength = objInfo.Setp_intMaxLength();
                    cboItem.Text = objInfo.Setp_strText();
                    cboItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                    cboItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                    cboItem.Name = objInfo.Setp_strName();
                    cboItem.Size = new Size(objInfo.Setp_intSizeH(), objInfo.Setp_intSizeW());
                    cboItem.TabIndex = objInfo.Setindex();
                    m_dtcPUFF.Add(cboItem);

                    List<string> lstItemType = new List<string>();
                    List<string> lstCBName = new List<string>();
                    lstText.Add(objInfo.Setmtext());
                    lstItemType.Add(objInfo.Setmtext());
                    if (objInfo.Setmxml() != "")
                    {
                        lstText.Add(objInfo.Setmxml());
                    }
                    lstItemType.Add(objInfo.Setmxml());
                    if (objInfo.Setmright() != "")
                    {
                        lstText.Add(objInfo.Setmright());
                    }
                    lstItemType.Add(objInfo.Setmright());
                    if (objInfo.SetItemType() != null)
                    {
                        lstItemType.Add(objInfo.SetItemType());
                        m_GetItemTypeComBox.Add(cboItem, lstItemType);
                    }
                    if (objInfo.SetCBName() != null)
                    {
                        lstCBName.Add(objInfo.SetCBName());
                        m_GetCBNameOnComBox.Add(cboItem, lstCBName);
                    }
                    if (objInfo.SetType() != null)
                    {
                        lstText.Add(objInfo.SetType());
                        if (objInfo.SetItem() != null)
                        {
                            lstText.Add(objInfo.SetItem());
                            if (intItemCount == 0 || itemlist[intItemCount - 1].Trim() != objInfo.SetItem())
                            {
                                itemlist.Add(objInfo.SetItem());
                                intItemCount++;
                            }
                        }
                        m_dicConorlComBox.Add(cboItem, lstText);
                    }
                    else if (objInfo.Setclstype() != null && objInfo.Setfen() != null)
                    {
                        lstText.Add(objInfo.Setfen());
                        lstText.Add(objInfo.SetItem());
                        m_GetFenComBox.Add(cboItem, lstText);
                    }
                    else
                    {
                        m_dicComBoxConn.Add(cboItem, lstText);
                    }

                    if (objHandleXml.storeForChildtabControl.Count > 0)
                    {
                        p_temptabControl.TabPages[0].Controls.Add(cboItem);
                    }
                    else
                    {
                        Controls.Add(cboItem);
                        Controls.SetChildIndex(cboItem, 0);
                    }
                }
                else
                {
                    ctlRichTextBox rtbItem = new ctlRichTextBox();
                    rtbItem.BackColor = Color.White;
                    rtbItem.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    rtbItem.ForeColor = SystemColors.WindowText;
                    rtbItem.ImeMode = ImeMode.On;
                    rtbItem.MaxLength = objInfo.Setp_intMaxLength();
                    rtbItem.Multiline = false;
                    rtbItem.Text = objInfo.Setp_strText();
                    rtbItem.AccessibleDescription = objInfo.Setp_strAccessibleDescription();
                    rtbItem.Location = new Point(objInfo.Setp_intLocationX(), objInfo.Setp_intLocationY());
                    rtbItem.Name = objInfo.Setp_strName();
                    rtbItem.Size = new Size(objInfo.Setp_intSizeH(), objInfo.Setp_intSizeW());
                    rtbItem.TabIndex = objInfo.Setindex();
                    if (objInfo.Setspecial() == "true")
                    {
                        groupBox1.Controls.Add(rtbItem);
                        rtbItem.Multiline = true;
                        if (objHandleXml.DataSetType == "1")
                        {
                            groupBox1.Visible = false;
                            RecordType = true;
                        }
                    }
                    else
                    {
                        Controls.Add(rtbItem);
                        Controls.SetChildIndex(rtbItem, 0);
                    }
                    m_dtcPUFF.Add(rtbItem);

                    lstText.Add(objInfo.Setmtext());
                    if (objInfo.Setmxml() != "")
                    {
                        lstText.Add(objInfo.Setmxml());
                    }
                    if (objInfo.Setmright() != "")
                    {
                        lstText.Add(objInfo.Setmright());
                    }
                    if (objInfo.SetType() != null)
                    {
                        lstText.Add(objInfo.SetType());
                        if (objInfo.SetItem() != null)
                        {
                            lstText.Add(objInfo.SetItem());
                            if (intItemCount == 0 || itemlist[intItemCount - 1].Trim() != objInfo.SetItem())
                            {
                                itemlist.Add(objInfo.SetItem());
                                intItemCount++;
                            }
                        }
                        m_dicContorlRichBox.Add(rtbItem, lstText);
                    }
                    else
                    {
                        m_dicRichConn.Add(rtbItem, lstText);
                    }
                    if (objInfo.SetIsSign() == "true")
                    {
                        objHandleXml.storeForChildRichTextSign.Add(rtbItem);
                    }
                }
            }
            #endregion

            #region 按钮
            for (int i = 0; i < objHandleXml.storeForChildButton.Count; i++)
            {
                clsChildFrameButton objInfo = objHandleXml.storeForChildButton[i];
                Button cmdItem = null;
                if (objInfo.m_strNodeName == "Button")
                {
                    cmdItem = new Button();
                }
                if (cmdItem != null)
                {
                    cmdItem.AccessibleDescription = objInfo.SetAccessibleDescription();
                    cmdItem.Location = new Point(objInfo.SetLocationX(), objInfo.SetLocationY());
                    cmdItem.Name = objInfo.SetName();
                    cmdItem.Size = new Size(objInfo.SetSizeH(), objInfo.SetSizeW());
                    cmdItem.Text = objInfo.SetText();
                    cmdItem.BackColor = Color.FromArgb(0, 236, 233, 216);
                    cmdItem.UseVisualStyleBackColor = false;
                    Controls.Add(cmdItem);
                    Controls.SetChildIndex(cmdItem, 0);
                    if (objInfo.SetstrIsSign() == "true")
                    {
                        objHandleXml.storeForChildButtonSign.Add(cmdItem);
                        lstSignType.Add(objInfo.SetintSignType());
                    }
                }
            }
            #endregion

            #region 固定控件
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            m_cmbsign = new Button();
            m_tsmiDeleteIntake = new ToolStripMenuItem();
            columnHeader1 = new ColumnHeader();
            lsvSign = new ListView();
            m_cmdTemplate = new Button();

            m_trvCreateDate.LineColor = Color.Black;
            m_trvCreateDate.Location = new Point(572, -82);
            m_trvCreateDate.Size = new Size(119, 88);
            m_trvCreateDate.Visible = false;
            m_dtpCreateDate.Location = new Point(87, 7);
            lblCreateDateTitle.BackColor = Color.Transparent;
            lblCreateDateTitle.Location = new Point(7, 11);
            m_pnlNewBase.Location = new Point(611, -73);
            m_pnlNewBase.Size = new Size(13, 60);
            m_ctlEmrPatientInfo.m_BlnIsShowMarriage = true;
            m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            m_ctlEmrPatientInfo.Size = new Size(11, 26);
            m_cmdModifyPatientInfo.Location = new Point(603, -78);
            m_cmdModifyPatientInfo.Size = new Size(72, 30);
            m_tipMain.SetToolTip(m_cmdModifyPatientInfo, "点击查看和修改患者详细信息");
            chkModifyWithoutMatk.Location = new Point(584, -80);

            m_tsmiDeleteIntake.Name = "m_tsmiDeleteIntake";
            m_tsmiDeleteIntake.Size = new Size(94, 22);
            m_tsmiDeleteIntake.Text = "删除";

            m_cmdOK.BackColor = Color.FromArgb(0, 236, 233, 216);
            m_cmdOK.Location = new Point(520, 501);
            m_cmdOK.Name = "m_cmdOK";
            m_cmdOK.Size = new Size(64, 32);
            m_cmdOK.TabIndex = 10000608;
            m_cmdOK.Text = "确定";
            m_cmdOK.UseVisualStyleBackColor = false;
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);

            m_cmdTemplate.BackColor = Color.FromArgb(0, 236, 233, 216);
            m_cmdTemplate.Location = new Point(587, 501);
            m_cmdTemplate.Name = "m_cmdTemplate";
            m_cmdTemplate.Size = new Size(84, 32);
            m_cmdTemplate.TabIndex = 10000608;
            m_cmdTemplate.Text = "生成模版";
            m_cmdTemplate.UseVisualStyleBackColor = false;
            m_cmdTemplate.Visible = true;
            m_cmdTemplate.Click += new EventHandler(m_cmdTempLate_Click);

            m_cmdCancel.BackColor = Color.FromArgb(0, 236, 233, 216);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            m_cmdCancel.Location = new Point(677, 501);
            m_cmdCancel.Name = "m_cmdCancel";
            m_cmdCancel.Size = new Size(64, 32);
            m_cmdCancel.TabIndex = 10000609;
            m_cmdCancel.Text = "取消";
            m_cmdCancel.UseVisualStyleBackColor = false;
            m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);

            lsvSign.AccessibleDescription = "执行签名";
            lsvSign.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            lsvSign.Location = new Point(99, 506);
            lsvSign.MultiSelect = false;
            lsvSign.Name = "lsvSign";
            lsvSign.Size = new Size(280, 29);
            lsvSign.TabIndex = 10000607;
            lsvSign.UseCompatibleStateImageBehavior = false;
            lsvSign.View = View.SmallIcon;
            columnHeader1.Width = 130;

            m_cmbsign.BackColor = Color.FromArgb(0, 236, 233, 216);
            m_cmbsign.Location = new Point(16, 504);
            m_cmbsign.Name = "m_cmbsign";
            m_cmbsign.Size = new Size(79, 32);
            m_cmbsign.TabIndex = 10000606;
            m_cmbsign.Text = "护士签名";
            m_cmbsign.UseVisualStyleBackColor = false;

            groupBox1.Location = new Point(14, 186);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(630, 300);
            groupBox1.TabIndex = 10000604;
            groupBox1.TabStop = false;
            groupBox1.Text = "特 殊 情 况 记 录";

            Controls.Add(groupBox1);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.Add(m_cmbsign);
            Controls.SetChildIndex(m_cmbsign, 0);
            Controls.Add(m_cmdCancel);
            Controls.SetChildIndex(m_cmdCancel, 0);
            Controls.Add(m_cmdOK);
            Controls.SetChildIndex(m_cmdOK, 0);
            Controls.Add(m_cmdTemplate);
            Controls.SetChildIndex(m_cmdTemplate, 0);
            Controls.Add(lsvSign);
            Controls.SetChildIndex(lsvSign, 0);
            #endregion

            #region 窗体大小
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(763, 553);
            if (objHandleXml.WindowsSizeX != 763 || objHandleXml.WindowsSizeY != 553)
            {
                ClientSize = new Size(objHandleXml.WindowsSizeX, objHandleXml.WindowsSizeY);
                int intOffsetY = objHandleXml.WindowsSizeY - 553;
                m_cmbsign.Location = new Point(16, 504 + intOffsetY);
                groupBox1.Location = new Point(14, 186 + intOffsetY);
                m_cmdCancel.Location = new Point(677, 501 + intOffsetY);
                m_cmdOK.Location = new Point(520, 501 + intOffsetY);
                m_cmdTemplate.Location = new Point(587, 501 + intOffsetY);
                lsvSign.Location = new Point(99, 506 + intOffsetY);
            }
            m_pnlNewBase.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
            #endregion

            string strPath = Application.StartupPath + "\\UniversalForm\\";
            p_strFormName = p_strFormName.Replace(strPath, "");
            objHandleXml.readXMLFileForFrame(p_strFormName);
            Name = objHandleXml.FrameName;

            //签名按钮与签名框关联
            if (objHandleXml.storeForChildRichTextSign.Count == objHandleXml.storeForChildButtonSign.Count)
            {
                m_objSign = new clsEmrSignToolCollection();
                for (int i = 0; i < objHandleXml.storeForChildRichTextSign.Count; i++)
                {
                    m_objSign.m_mthBindEmployeeSign(objHandleXml.storeForChildButtonSign[i], objHandleXml.storeForChildRichTextSign[i], lstSignType[i], true, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                }
            }
        }
            #endregion

        #region - Base -
        /// <summary>
        /// Asks the service through a proxy for this form's record, identified by the global
        /// hospital id, the patient's register id and the open date. The result comes back through
        /// the ref argument and stays null if the service sets nothing.
        /// </summary>
        public override clsTrackRecordContent m_objGetRecordContent(clsEmrPatientSessionInfo_VO p_objSelectedPatient, string p_strOpenDate)
        {
            clsTrackRecordContent objContent = null;
            global::Emr.Nurse.Special.Gui.Inf_clsUser_Service objctl = clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsUser_Service>();
            objctl.m_lngGetRecordContentWithServCustom(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objSelectedPatient.m_strRegisterId, p_strOpenDate, p_objUseVO, ref objContent);
            objctl = null;
            return objContent;
        }
        /// <summary>
        /// The record time is read from the date picker before the picker is overwritten with the
        /// loaded record's create date, so the returned info carries the earlier picker value.
        /// </summary>
        public override clsDiseaseTrackInfo m_objGetDiseaseTrackInfo()
        {
            clsIntensiveRecordInfo objInfo = new clsIntensiveRecordInfo();
            objInfo.m_ObjRecordContent = m_objCurrentRecordContent;
            objInfo.m_DtmRecordTime = m_dtpCreateDate.Value;

            if (objInfo.m_ObjRecordContent != null)
            {
                m_dtpCreateDate.Value = objInfo.m_ObjRecordContent.m_dtmCreateDate;
            }
            return objInfo;
        }
        /// <summary>
        /// Resets the sign list to the default employee and hides the modify-patient button.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            clsEmrPublicMethod.m_mthSetDefaulEmployee(lsvSign);
            m_cmdModifyPatientInfo.Visible = false;
        }
        /// <summary>
        /// When patient selection is turned off, the form shows OK and centres itself on its
        /// parent. The maximize box is turned off in both cases.
        /// </summary>
        protected override void m_mthEnablePatientSelectSub(bool p_blnEnable)
        {
            if (!p_blnEnable)
            {
                m_cmdOK.Visible = true;
                CenterToParent();
            }

            MaximizeBox = false;
        }
        protected override void m_mthEnableModifySub(bool p_blnEnable)
        {
        }
        protected override void m_mthSetModifyControlSub(clsTrackRecordContent p_objRecordContent, bool p_blnReset)
        {
            
        }
        /// <summary>
        /// Copies row 0 of the content tables into the controls. Table 2 feeds text boxes and plain
        /// combo boxes, table 3 feeds date pickers, radio buttons and check boxes, and table 1
        /// holds the text of typed fields. Every dictionary is read, so each mapped column must
        /// exist in its table.
        /// </summary>
        protected override void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
        {
            
            objContent = (clsUser_VO)p_objContent;
            m_mthClearRecordInfo();
            foreach (KeyValuePair<Control, string> item in m_dicCustomName)
            {
                Control con = item.Key as Control;
                DataRow dr;
                dr = objContent.p_dtResultForDataTable2.Rows[0];
                con.Text = Convert.ToString(dr[item.Value]);
            }

            foreach (KeyValuePair<ctlComboBox, string> item in m_dicComBoxConn2)
            {
                ctlComboBox item1 = item.Key as ctlComboBox;
                DataRow dr;
                dr = objContent.p_dtResultForDataTable2.Rows[0];
                item1.Text = Convert.ToString(dr[item.Value]);
            }

            foreach (KeyValuePair<DateTimePicker, string> item in m_dicCustom2Name)
            {
                DateTimePicker item2 = item.Key as DateTimePicker;

                DataRow dr;
                dr = objContent.p_dtResultForDataTable3.Rows[0];
                // An empty value gives the blank " " format, so the field counts as not picked
                // when saved again.
                if (Convert.ToString(dr[item.Value]) != "")
                {
                    item2.Format = DateTimePickerFormat.Custom;
                    item2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                    item2.Text = Convert.ToString(dr[item.Value]);
                }
                else
                {
                    item2.Format = DateTimePickerFormat.Custom;
                    item2.CustomFormat = " ";
                }
            }

            foreach (KeyValuePair<RadioButton, string> item in m_dicCustom3Name)
            {
                RadioButton item3 = item.Key as RadioButton;
                DataRow dr;
                dr = objContent.p_dtResultForDataTable3.Rows[0];
                if (Convert.ToString(dr[item.Value]) != "")
                {
                    // m_objGetContentFromGUI stores "True" or "False", which Convert.ToBoolean
                    // reads back.
                    item3.Checked = Convert.ToBoolean(dr[item.Value]);
                }
                else
                {
                    item3.Checked = false;
                }
            }
            foreach (KeyValuePair<CheckBox, string> item in m_dicCustom5Name)
            {
                CheckBox item3 = item.Key as CheckBox;
                DataRow dr;
                dr = objContent.p_dtResultForDataTable3.Rows[0];
                if (Convert.ToString(dr[item.Value]) != "")
                {
                    item3.Checked = Convert.ToBoolean(dr[item.Value]);
                }
                else
                {
                    item3.Checked = false;
                }
            }

            //特殊字段赋值
            foreach (KeyValuePair<ctlRichTextBox, List<string>> item in m_dicRichConn)
            {
                ctlRichTextBox item1 = item.Key as ctlRichTextBox;
                List<string> item2 = item.Value as List<string>;
                // Three entries means both the xml and the right columns were configured, and the
                // text is restored with its xml text. One entry means a plain field in table 2.
                // Lists with two entries are left alone.
                if (item.Value.Count == 3)
                {
                    DataRow dr, dr1;
                    dr = objContent.p_dtResultForDataTable1.Rows[0];
                    dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                    string parameter1, parameter2;
                    parameter1 = Convert.ToString(dr[item2[0]]);
                    parameter2 = Convert.ToString(dr[item2[1]]);
                    Convert.ToString(dr1[item2[2]]);
                    item1.m_mthSetNewText(parameter1, parameter2);
                }
                if (item.Value.Count == 1)
                {
                    DataRow dr1;
                    dr1 = objContent.p_dtResultForDataTable2.Rows[0];
                    item1.Text = Convert.ToString(dr1[item2[0]]);
                }
            }
            //特殊字段赋值
            foreach (KeyValuePair<ctlComboBox, List<string>> item in m_dicComBoxConn)
            {
                List<string> item2 = item.Value as List<string>;
                ctlComboBox item1 = item.Key as ctlComboBox;
                // Only the text column from table 1 is shown in the combo box.
                if (item.Value.Count == 3)
                {
                    DataRow dr, dr1;
                    dr = objContent.p_dtResultForDataTable1.Rows[0];
                    dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                    string parameter1, parameter2, parameter3;
                    parameter1 = Convert.ToString(dr[item2[0]]);
                    parameter2 = Convert.ToString(dr[item2[1]]);
                    parameter3 = Convert.ToString(dr1[item2[2]]);
                    item1.Text = parameter1;
                }
            }

            #region 脉搏赋值
            // Typed combo boxes show the text column from table 1.
            foreach (KeyValuePair<ctlComboBox, List<string>> item in m_dicConorlComBox)
            {
                List<string> item2 = item.Value as List<string>;
                ctlComboBox item1 = item.Key as ctlComboBox;
                if (item.Value.Count >= 4)
                {
                    DataRow dr, dr1;
                    dr = objContent.p_dtResultForDataTable1.Rows[0];
                    dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                    string parameter1, parameter2, parameter3;
                    parameter1 = Convert.ToString(dr[item2[0]]);
                    parameter2 = Convert.ToString(dr[item2[1]]);
                    parameter3 = Convert.ToString(dr1[item2[2]]);
                    item1.Text = parameter1;
                }
            }
            #endregion

            #region 体温赋值
            foreach (KeyValuePair<ctlRichTextBox, List<string>> item in m_dicContorlRichBox)
            {
                List<string> item2 = item.Value as List<string>;
                ctlRichTextBox item1 = item.Key as ctlRichTextBox;
                if (item.Value.Count >= 4)
                {
                    DataRow dr, dr1;
                    dr = objContent.p_dtResultForDataTable1.Rows[0];
                    dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                    string parameter1, parameter2, parameter3;
                    parameter1 = Convert.ToString(dr[item2[0]]);
                    parameter2 = Convert.ToString(dr[item2[1]]);
                    parameter3 = Convert.ToString(dr1[item2[2]]);
                    item1.Text = parameter1;
                }
            }
            #endregion

            #region 人数赋值
            // Score combo boxes show the value saved in their text column.
            foreach (KeyValuePair<ctlComboBox, List<string>> item in m_GetFenComBox)
            {
                List<string> item2 = item.Value as List<string>;
                ctlComboBox item3 = item.Key as ctlComboBox;
                if (item.Value.Count >= 1)
                {
                    DataRow dr, dr1;
                    dr = objContent.p_dtResultForDataTable1.Rows[0];
                    dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                    string parameter1, parameter2, parameter3;
                    parameter1 = Convert.ToString(dr[item2[0]]);
                    parameter2 = Convert.ToString(dr[item2[1]]);
                    parameter3 = Convert.ToString(dr1[item2[2]]);
                    item3.Text = parameter1;
                }
            }
            #endregion
            

            // The signers come from the content, and the record date is locked while a saved
            // record is shown.
            m_mthAddSignToListView(lsvSign, objContent.objSignerArr);
            m_dtpCreateDate.Enabled = false;
        }
        /// <summary>
        /// A deleted record only shows who signed it.
        /// </summary>
        protected override void m_mthSetDeletedGUIFromContent(clsTrackRecordContent p_objContent)
        {
            clsUser_VO objContent = (clsUser_VO)p_objContent;
            m_mthClearRecordInfo();
            m_mthAddSignToListView(lsvSign, objContent.objSignerArr);
            
        }
        /// <summary>
        /// Returns null, with nothing saved, when no patient is selected, when validation fails, or
        /// when any step throws; in the last case the exception message is shown first.
        /// </summary>
        protected override clsTrackRecordContent m_objGetContentFromGUI()
        {
            if (m_ObjCurrentEmrPatient == null)			//没有选病人
            {
                return null;
            }

            // A new VO built from the same form file, so its tables have the columns the
            // dictionaries name.
            clsUser_VO objContent = new clsUser_VO();
            objContent.clsUser_VOForDataTable(p_strFormName);
            objContent.clsUser_VOForSQL(p_strFormName);

            string strItem1 = string.Empty;
            int iValue = 0;

            try
            {
                #region  人数文本框赋值
                // The loop keeps the item at index 4 of the last score combo box. That item picks
                // which typed combo boxes feed the highest value counted below.
                if (m_GetFenComBox.Count > 0)
                {
                    foreach (KeyValuePair<ctlComboBox, List<string>> item in m_GetFenComBox)
                    {
                        List<string> item2 = item.Value as List<string>;
                        ctlComboBox item1 = item.Key as ctlComboBox;
                        strItem1 = item2[4];
                    }
                }
                #endregion

                #region - Get Data -
                objContent.m_dtmCreateDate = DateTime.Now;     //创建时间

                #region 获取textbox值-界面生成XML时调用
                foreach (KeyValuePair<Control, string> item in m_dicCustomName)
                {
                    DataRow dr = objContent.p_dtResultForDataTable2.Rows[0];       //输入对应
                    Control con = item.Key as Control;                 //谁对应输入框
                    string strName = con.Text;                      //输入框内容
                    dr[item.Value] = strName;
                }

                foreach (KeyValuePair<ctlComboBox, string> item in m_dicComBoxConn2)
                {
                    DataRow dr = objContent.p_dtResultForDataTable2.Rows[0];       //输入对应
                    ctlComboBox con = item.Key as ctlComboBox;                 //谁对应输入框
                    string strName = con.Text;                      //输入框内容
                    dr[item.Value] = strName;
                }

                #endregion
                #region 获取DateTimePicker值-界面生成XML时调用
                foreach (KeyValuePair<DateTimePicker, string> item in m_dicCustom2Name)
                {
                    DataRow dr = objContent.p_dtResultForDataTable3.Rows[0];       //输入对应
                    DateTimePicker con = item.Key as DateTimePicker;                 //谁对应输入框
                    // This one picker may be saved without a date, so its blank " " text is stored
                    // as it is.
                    if (item.Key.Name == "m_txtHLSXEND")
                    {
                        dr[item.Value] = con.Text;
                    }
                    else
                    {
                        // The text " " means the picker was never closed on a value. The save
                        // stops and focus goes to the empty field.
                        if (item.Key.Text != " ")
                        {
                            string strName = con.Text;                      //输入框内容
                            dr[item.Value] = strName;
                        }
                        else
                        {
                            MessageBox.Show(con.AccessibleDescription + "：值不能为空！");
                            con.Focus();
                            return null;
                        }
                    }

                }
                #endregion
                #region 获取RadioButton值-界面生成XML时调用
                foreach (KeyValuePair<RadioButton, string> item in m_dicCustom3Name)
                {
                    DataRow dr = objContent.p_dtResultForDataTable3.Rows[0];       //输入对应
                    RadioButton con = item.Key as RadioButton;                 //谁对应输入框
                    bool strName = con.Checked;                      //输入框内容
                    // Stored as "True" or "False" so m_mthSetGUIFromContent can read it back with
                    // Convert.ToBoolean.
                    dr[item.Value] = strName.ToString();
                }
                #endregion
                #region 获取CheckBox值-界面生成XML时调用
                foreach (KeyValuePair<CheckBox, string> item in m_dicCustom5Name)
                {
                    DataRow dr = objContent.p_dtResultForDataTable3.Rows[0];       //输入对应
                    CheckBox con = item.Key as CheckBox;                 //谁对应输入框
                    bool strName = con.Checked;                      //输入框内容
                    dr[item.Value] = strName.ToString();
                }
                #endregion

                #region 特殊富文本框赋值 
                foreach (KeyValuePair<ctlRichTextBox, List<string>> item in m_dicRichConn)
                {
                    ctlRichTextBox con = item.Key as ctlRichTextBox;
                    List<string> item2 = item.Value as List<string>;
                    if (item.Value.Count == 3)
                    {
                        DataRow dr = objContent.p_dtResultForDataTable1.Rows[0];       //输入对应
                        DataRow dr1 = objContent.p_dtResultForDataTable3.Rows[0];       //输入对应
                        string strName = con.Text;                      //输入框内容
                        string strName1 = con.m_strGetXmlText();                      //输入框内容
                        string strName2 = con.m_strGetRightText();                      //输入框内容

                        dr[item2[0]] = strName;
                        dr[item2[1]] = strName1;
                        dr1[item2[2]] = strName2;
                    }
                    if (item.Value.Count == 1)
                    {
                        DataRow dr1 = objContent.p_dtResultForDataTable2.Rows[0];       //输入对应
                        dr1[item2[0]] = con.Text; ;
                    }
                }
                #endregion
                #region 特殊下拉框赋值 
                // Plain combo boxes have no xml text: their text goes into both text columns and
                // the xml column is cleared.
                foreach (KeyValuePair<ctlComboBox, List<string>> item in m_dicComBoxConn)
                {
                    List<string> item2 = item.Value as List<string>;
                    ctlComboBox item1 = item.Key as ctlComboBox;
                    if (item.Value.Count == 3)
                    {
                        DataRow dr, dr1;
                        dr = objContent.p_dtResultForDataTable1.Rows[0];
                        dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                        string parameter1, parameter2, parameter3;

                        parameter1 = item1.Text;                            //输入框内容
                        parameter2 = "";
                        parameter3 = item1.Text;
                        dr[item2[0]] = parameter1;
                        dr[item2[1]] = parameter2;
                        dr1[item2[2]] = parameter3;
                    }
                }
                #endregion

                #region 脉搏赋值-序号1
                // One column per required item, each starting as "0". Any filled field of that
                // item sets it to "1". With items "A" and "B" where only an A field is filled, B
                // stays "0" and the check after the loops stops the save with a message naming B.
                DataTable dtContent = new DataTable();
                if (itemlist != null)
                {
                    for (int j = 0; j < itemlist.Count; j++)
                    {
                        dtContent.Columns.Add(itemlist[j]);
                    }
                    DataRow drContent = dtContent.NewRow();
                    for (int j = 0; j < itemlist.Count; j++)
                    {
                        drContent[itemlist[j]] = "0";
                    }
                    dtContent.Rows.Add(drContent);
                }
                foreach (KeyValuePair<ctlComboBox, List<string>> item in m_dicConorlComBox)
                {
                    List<string> item2 = item.Value as List<string>;
                    ctlComboBox item1 = item.Key as ctlComboBox;
                    if (item.Value.Count >= 4)
                    {
                        DataRow dr, dr1;
                        dr = objContent.p_dtResultForDataTable1.Rows[0];
                        dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                        string parameter1, parameter2, parameter3;
                        parameter1 = item1.Text;
                        parameter2 = "";
                        parameter3 = item1.Text;
                        dr[item2[0]] = parameter1;
                        dr[item2[1]] = parameter2;
                        dr1[item2[2]] = parameter3;
                        //提示完整性
                        switch (item2[3])
                        {
                            case "1":
                                if (!string.IsNullOrEmpty(parameter1) && !IsFloat(parameter1))
                                {
                                    MessageBox.Show("数据:“" + parameter1 + "”包含了非数字，请重新输入！");
                                    return null;
                                }
                                break;
                            case "2":
                                if (!string.IsNullOrEmpty(parameter1))
                                {
                                    try
                                    {
                                        DateTime.Parse(parameter1);
                                    }
                                    catch
                                    {
                                        MessageBox.Show("时间：" + parameter1 + " 填写不正确，格式为：年-月-日 时：分：秒");
                                        return null;
                                    }
                                }
                                break;
                        }

                        // Five entries means the list holds an item name at index 4. That happens
                        // only when the xml column, the right column and the item were all
                        // configured.
                        if (item2.Count == 5)
                        {
                            if (!string.IsNullOrEmpty(parameter1))
                            {
                                dtContent.Rows[0][item2[4]] = "1";
                                if (!string.IsNullOrEmpty(strItem1))
                                {
                                    if (strItem1 == item2[4])
                                    {
                                        // Only fields of the score item are counted, and the
                                        // highest integer wins: values "3" and "7" give iValue 7.
                                        // Text that is not an integer, such as "36.5", throws
                                        // here, and the outer catch turns that into a message and
                                        // a null result.
                                        int x = Convert.ToInt32(parameter1);
                                        if (x > iValue)
                                        {
                                            iValue = x;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                #endregion
                #region  体温赋值-序号5

                foreach (KeyValuePair<ctlRichTextBox, List<string>> item in m_dicContorlRichBox)
                {
                    List<string> item2 = item.Value as List<string>;
                    ctlRichTextBox item1 = item.Key as ctlRichTextBox;
                    if (item.Value.Count >= 4)
                    {
                        DataRow dr, dr1;
                        dr = objContent.p_dtResultForDataTable1.Rows[0];
                        dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                        string parameter1, parameter2, parameter3;
                        parameter1 = item1.Text;
                        parameter2 = item1.m_strGetXmlText();
                        parameter3 = item1.m_strGetRightText();
                        dr[item2[0]] = parameter1;
                        dr[item2[1]] = parameter2;
                        dr1[item2[2]] = parameter3;

                        // The same number and date checks as for typed combo boxes.
                        switch (item2[3])
                        {
                            case "1":
                                if (!string.IsNullOrEmpty(parameter1) && !IsFloat(parameter1))
                                {
                                    MessageBox.Show("数据:“" + parameter1 + "”包含了非数字，请重新输入！");
                                    return null;
                                }
                                break;
                            case "2":
                                if (!string.IsNullOrEmpty(parameter1))
                                {
                                    try
                                    {
                                        DateTime.Parse(parameter1);
                                    }
                                    catch
                                    {
                                        MessageBox.Show("时间：" + parameter1 + " 填写不正确，格式为：年-月-日 时：分：秒");
                                        return null;
                                    }
                                }
                                break;
                        }
                        if (item2.Count == 5)
                        {
                            if (!string.IsNullOrEmpty(parameter1))
                            {
                                dtContent.Rows[0][item2[4]] = "1";
                            }
                        }
                    }
                }

                // Stops at the first item whose column is still "0".
                if (dtContent.Rows.Count > 0)
                {
                    foreach (DataColumn col in dtContent.Columns)
                    {
                        if (dtContent.Rows[0][col.ColumnName].ToString() == "0")
                        {
                            MessageBox.Show("“" + col.ColumnName + "”未填写！");
                            return null;
                        }
                    }
                }
                #endregion

                #region 人数赋值 
                // Each score combo box with more than one entry saves the highest value found (0
                // when none) as both its text and its right text, and clears its xml column.
                if (m_GetFenComBox.Count > 0)
                {
                    foreach (KeyValuePair<ctlComboBox, List<string>> item in m_GetFenComBox)
                    {
                        List<string> item2 = item.Value as List<string>;
                        ctlComboBox item1 = item.Key as ctlComboBox;
                        if (item.Value.Count > 1)
                        {
                            DataRow dr = objContent.p_dtResultForDataTable1.Rows[0];
                            DataRow dr1 = objContent.p_dtResultForDataTable3.Rows[0];
                            string parameter1 = iValue.ToString();                            //输入框内容
                            string parameter2 = "";
                            string parameter3 = iValue.ToString();
                            dr[item2[0]] = parameter1;
                            dr[item2[1]] = parameter2;
                            dr1[item2[2]] = parameter3;
                        }
                    }
                }
                
                #endregion

                //签名信息
                objContent.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                objContent.m_dtmModifyDate = DateTime.Now;      //修改时间
                objContent.m_strModifyUserID =clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objContent.m_dtmRecordDate = this.m_dtpCreateDate.Value;
                // Clears the base fields before m_mthGetSignArr fills the signers and their id and
                // name lists from the sign list view.
                strUserIDList = ""; strUserNameList = "";
                m_mthGetSignArr(new ListView[] { lsvSign }, ref objContent.objSignerArr, ref strUserIDList, ref strUserNameList);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            return objContent;
        }
        /// <summary>
        /// Removes every CRLF, then puts CRLF between characters so the text reads down one
        /// character per line. Text of five characters or fewer also gets a leading CRLF: "ABC"
        /// becomes "\r\nA\r\nB\r\nC", while "ABCDEF" becomes "A\r\nB\r\nC\r\nD\r\nE\r\nF". Null
        /// gives "".
        /// </summary>
        private string m_strFormatCustomName(string p_strText)
        {
            if (p_strText == null)
                return "";
            string strRet = "";
            while (p_strText.IndexOf("\r\n") >= 0)
            {
                p_strText = p_strText.Replace("\r\n", "");
            }
            int li_Length;
            li_Length = p_strText.Length;
            for (int i = 0; i < li_Length; i++)
            {
                if (li_Length > 5)
                {
                    if (i == 0)
                    {
                        strRet += p_strText[i].ToString();
                    }
                    else
                    {
                        strRet = strRet + "\r\n" + p_strText[i].ToString();
                    }
                }
                else
                {
                    strRet = strRet + "\r\n" + p_strText[i].ToString();
                }

            }
            return strRet;
        }
        protected override clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
        {
            // Records from this form belong to the UserConsent track type.
            return new clsDiseaseTrackDomain(enmDiseaseTrackType.UserConsent);
        }
        protected override void m_mthReAddNewRecord(clsTrackRecordContent p_objRecordContent)
        {
            clsUser_VO objContent = (clsUser_VO)p_objRecordContent;

        }
        public override string m_strReloadFormTitle()
        {
            return  "asdasdasd";
        }
        #endregion

        #region - Button事件 -
        /// <summary>
        /// Creates a Return-key jump helper for each XML-created field on its own, then one that
        /// steps through the sign, OK and Cancel buttons.
        /// </summary>
        protected override void m_mthInitJump(clsJumpControl p_objJump)
        {
            for (int i = 0; i < m_dtcPUFF.Count; i++)
            {
                p_objJump = new clsJumpControl(this, new Control[] { m_dtcPUFF[i] }, Keys.Return);
            }
            p_objJump = new clsJumpControl(this, new Control[] { m_cmbsign, m_cmdOK, m_cmdCancel }, Keys.Return);
        }


        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // A positive save result closes the dialog with Yes. Otherwise the form stays open and
            // OK is enabled again for another try.
            if (m_lngSave() > 0)
            {
                DialogResult = DialogResult.Yes;
                Close();
                return;
            }
            m_cmdOK.Enabled = true;
        }
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without reporting a result to the caller.
            DialogResult = DialogResult.None;
            Close();
        }
        #endregion
        #region - 窗体事件 -

        private void m_cmdTempLate_Click(object sender, EventArgs e)
        {
            m_mthNewTemplate();
        }

        /// <summary>
        /// Finds the radio button's own entry, then the first item-type combo box whose type (index
        /// 3) matches the button's type (index 1). That combo box gets the button's score (index 2)
        /// when the button is checked, or "" when it is cleared, and the handler returns, so at
        /// most one combo box changes.
        /// </summary>
        public void OnRBCheckedChanged(object sender, EventArgs e)
        {
            foreach (KeyValuePair<RadioButton, List<string>> item in m_GetItemTypeRadioButton)
            {
                List<string> item2 = item.Value;
                RadioButton rdo = (RadioButton)sender;
                if (rdo.Name == item2[0])
                {
                    foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetItemTypeComBox)
                    {
                        List<string> cboItem = cbo.Value;
                        if (cboItem.Count >= 4 && cboItem[3] == item2[1])
                        {
                            if (rdo.Checked)
                            {
                                cbo.Key.Text = item2[2];
                                return;
                            }
                            cbo.Key.Text = "";
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler only for the check box named m_txtYYQKWU. Checking it clears and disables every
        /// other check box, and each cleared box raises its own CheckedChanged. Clearing it enables
        /// the others again. Its linked combo boxes get "√" or "". Then, for each check box's item
        /// type, the matching item-type combo boxes are set to "0".
        /// </summary>
        public void OnQKCBCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            foreach (KeyValuePair<CheckBox, List<string>> item in m_GetItemTypeCheckBox)
            {
                List<string> item2 = item.Value;
                CheckBox chkOther = item.Key;
                if (chk.Checked)
                {
                    if (chkOther.Name != chk.Name)
                    {
                        chkOther.Checked = false;
                        chkOther.Enabled = false;
                    }
                    foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetCBNameOnComBox)
                    {
                        List<string> cboItem = cbo.Value;
                        if (cboItem.Count >= 1 && cboItem[0] == chk.Name)
                        {
                            cbo.Key.Text = "√";
                        }
                    }
                }
                else
                {
                    if (chkOther.Name != chk.Name)
                    {
                        chkOther.Enabled = true;
                    }
                    foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetCBNameOnComBox)
                    {
                        List<string> cboItem = cbo.Value;
                        if (cboItem.Count >= 1 && cboItem[0] == chk.Name)
                        {
                            cbo.Key.Text = "";
                        }
                    }
                }
                foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetItemTypeComBox)
                {
                    List<string> cboItem = cbo.Value;
                    if (cboItem.Count >= 4 && cboItem[3] == item2[1])
                    {
                        cbo.Key.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Shows "√" or "" in the combo boxes linked to this check box. The check boxes are then
        /// walked in creation order. Until the first checked one is reached, each box resets its
        /// type's combo boxes to "0". The first checked box writes its score into its type's combo
        /// boxes and ends the walk. With boxes A, B and C where only B is checked, A's type is set
        /// to "0", then B's score is written.
        /// </summary>
        public void OnCBCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetCBNameOnComBox)
                {
                    List<string> cboItem = cbo.Value;
                    if (cboItem.Count >= 1 && cboItem[0] == chk.Name)
                    {
                        cbo.Key.Text = "√";
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetCBNameOnComBox)
                {
                    List<string> cboItem = cbo.Value;
                    if (cboItem.Count >= 1 && cboItem[0] == chk.Name)
                    {
                        cbo.Key.Text = "";
                    }
                }
            }

            foreach (KeyValuePair<CheckBox, List<string>> item in m_GetItemTypeCheckBox)
            {
                List<string> item2 = item.Value;
                if (item.Key.Checked)
                {
                    foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetItemTypeComBox)
                    {
                        List<string> cboItem = cbo.Value;
                        if (cboItem.Count >= 4 && cboItem[3] == item2[1])
                        {
                            cbo.Key.Text = item2[2];
                        }
                    }
                    return;
                }
                foreach (KeyValuePair<ctlComboBox, List<string>> cbo in m_GetItemTypeComBox)
                {
                    List<string> cboItem = cbo.Value;
                    if (cboItem.Count >= 4 && cboItem[3] == item2[1])
                    {
                        cbo.Key.Text = "0";
                    }
                }
            }
        }

        private void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            // Closing the drop-down replaces the blank " " format with a full date and time, so
            // the picked value shows and the field no longer counts as empty.
            dtp.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtp.Format = DateTimePickerFormat.Custom;
        }
        #endregion
        #region - 其他函数 -
        //判断是否是数字
        private static long IsNumeric(string str)
        {
            // Returns 1 for null, empty or all-ASCII-digit text, and -1 otherwise. Characters
            // outside ASCII are encoded as '?', so they give -1.
            if (str == null || str.Length == 0)
                return 1;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] bytestr = ascii.GetBytes(str);
            foreach (byte c in bytestr)
            {
                if (c < 48 || c > 57)
                {
                    return -1;

                }
            }
            return 1;
        }
        public static bool IsFloat(string str)
        {
            // An optional minus sign, digits, then an optional dot followed by digits. "36.5" and
            // "-2" match, but ".5", "5." and "1e3" do not. Surrounding spaces are trimmed first.
            // Callers pass only non-empty text, since Trim on null throws.
            string pattern = @"^(-?\d+)(\.\d+)?$";
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(pattern);
            return reg1.IsMatch(str.Trim());
        }
        public static bool IsInteger(string str)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so null counts as an integer here.
                Convert.ToInt32(str);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region - 打印功能 -

        #region 重载
        /// <summary>
        /// 自定义病情跟踪内容结构。
        /// </summary>
        /// <param name="p_objContent"></param>
        protected override void m_mthInitSignDataXML(clsTrackRecordContent p_objContent)
        {
            // Content that is not a clsUser_VO is ignored. The data XML is built from the record
            // and the structure XML from an empty clsUser_VO.
            clsUser_VO p_objUser = p_objContent as clsUser_VO;
            if (p_objUser == null)
                return;
            m_strDigitalSignDataXML = m_strGetRecordContentXML(p_objUser);
            m_strDigitalSignDataXML_Struct = m_strGetRecordContentXML(new clsUser_VO());
        }
      
       
        /// <summary>
        /// 生成签名内容XML
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        private string m_strGetRecordContentXML(clsUser_VO p_objContent)
        {
           // The patient element uses the form's current patient even when the content is an empty
           // VO, so a patient must be selected before this runs.
           StringBuilder strXMLBuilder = new StringBuilder();
            if (p_objContent != null)
            {
                strXMLBuilder.Append("<EMR>");
                strXMLBuilder.Append("<PATIENT NAME='");
                strXMLBuilder.Append(base.m_ObjCurrentEmrPatient.m_strNAME_VCHR);
                strXMLBuilder.Append("' SEX='");
                strXMLBuilder.Append(base.m_ObjCurrentEmrPatient.m_strSEX_CHR);
                strXMLBuilder.Append("' REGISTERID_CHR='");
                strXMLBuilder.Append(base.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR);
                strXMLBuilder.Append("'/>");
                #region TABLE
                strXMLBuilder.Append("<TABLE NAME='BURNSECTIONNURSE_CONTENT'>");
                #region ITEM

                if (p_objContent.m_dtmCreateDate != null)
                {
                    strXMLBuilder.Append("<CREATEDATE>");
                    // For example 2024-03-05 14:07 becomes "2024年03月05日 14:07".
                    strXMLBuilder.Append(p_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日 HH:mm"));
                    strXMLBuilder.Append("</CREATEDATE>");
                }
                #endregion

                strXMLBuilder.Append("<CREATEUSERID>");
                strXMLBuilder.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strCreateUserID));
                strXMLBuilder.Append("</CREATEUSERID>");
                strXMLBuilder.Append("</SPECIAL_RIGHT>");
                #endregion
                strXMLBuilder.Append("</TABLE>");

                strXMLBuilder.Append("</EMR>");
            }
            return strXMLBuilder.ToString();
        }

        #endregion

        #endregion
    }

}
