/*
 * Runs a dialog for recording an intraoperative infusion or transfusion item: the user picks an
 * item from a category tree, enters a dosage and a time, and the entry is saved through
 * clsOperationAnaLiquidDomain and mirrored into the parent frmAnaesthesiaRecord. The constructors
 * set objItem and m_objGoodsArg, and Load has the domain object (which receives this form) load
 * categories and then items before m_mthInitAnaLiquid fills the editor from objItem. On OK,
 * m_objGetDrugXML turns the editor fields into an item XML tag. The save then either adds a new
 * record or modifies an existing one, depending on whether m_objGoodsArg still holds a liquid
 * info. Delete removes the record through the domain and drops the matching row from the parent's
 * supply-liquid list view.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class frmOperationAnaLiquid : System.Windows.Forms.Form
    {
        /// <summary>
        /// The setter copies the value into m_lblBloodType; the rest of the form reads the label
        /// text, not this property, when it builds the item name and the XML blood type.
        /// </summary>
        public String m_strBloodType
        {
            get { return m_strBloodTypeValue; }
            set 
            {
                m_strBloodTypeValue = value;
                m_lblBloodType.Text = m_strBloodTypeValue;
            }
        }

        /// <summary>
        /// Whether its m_objAnaSupplyLiquidInfo is null chooses between the add path and the modify
        /// path in m_cmdOK_Click.
        /// </summary>
        private clsGoodsArg m_objGoodsArg;
        /// <summary>
        /// Copied into the record as m_intAnaid_int on every add or modify; -1 until set from
        /// outside.
        /// </summary>
        internal Int32 m_intAnaID = -1;

        /// <summary>
        /// Set by a tree double-click, or by m_mthInitAnaLiquid for an unsaved item; when null,
        /// unit and ID fall back to m_objGoodsArg's liquid info.
        /// </summary>
        private clsAnaDrugDesc m_objDrugInfo;
        /// <summary>
        /// The record being edited; null when the dialog opens for a new entry.
        /// </summary>
        private clsAnaSupplyLiquidInfo objItem;

        private String m_strBloodTypeValue = "";
        private clsParamSetting m_objCollectSetting;
        private clsOperationAnaLiquidDomain m_objDomain;
        private System.Windows.Forms.Form m_frmPartent;

        protected internal System.Windows.Forms.TextBox m_txtQuantity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label71;
        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        private System.Windows.Forms.Label m_lblName;
        internal System.Windows.Forms.TreeView m_trvList;
        private System.Windows.Forms.CheckBox m_chkBoold;
        private System.Windows.Forms.Label lblAnaTime;
        private PinkieControls.ButtonXP m_cmdDelete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox m_chkIsChild;
        private System.Windows.Forms.Label m_lblBloodType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.DateTimePicker m_dtpDate;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// objItem stays null here, so Load only stamps the current time and the quantity box keeps
        /// its designer default of 500.
        /// </summary>
        public frmOperationAnaLiquid(System.Windows.Forms.Form frmPartent, clsParamSetting p_objCollectSetting)
        {
            InitializeComponent();
            this.m_frmPartent = frmPartent;
            m_objCollectSetting = p_objCollectSetting;
            this.m_objDomain = new clsOperationAnaLiquidDomain(this, frmPartent);
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();
        }

        /// <summary>
        /// Takes the record to edit from the goods argument's m_objAnaSupplyLiquidInfo.
        /// </summary>
        public frmOperationAnaLiquid(System.Windows.Forms.Form frmPartent, jalmeDor.Ana.ValueObject.clsGoodsArg objGoodsArg, clsParamSetting p_objCollectSetting, enmRecordType p_enmRecordType)
        {
            InitializeComponent();
            this.m_frmPartent = frmPartent;
            
            m_objGoodsArg = objGoodsArg;
            m_objCollectSetting = p_objCollectSetting;

            this.m_objDomain = new clsOperationAnaLiquidDomain(this, frmPartent);

            objItem = objGoodsArg.m_objAnaSupplyLiquidInfo;
        }

        /// <summary>
        /// Wraps the given record in a fresh goods argument marked SupplyLiquid, so the parent can
        /// later locate and update it.
        /// </summary>
        public frmOperationAnaLiquid(System.Windows.Forms.Form frmPartent, clsAnaSupplyLiquidInfo p_objSupplyLiquidInfo, clsParamSetting p_objCollectSetting, enmRecordType p_enmRecordType)
        {
            InitializeComponent();
            this.m_frmPartent = frmPartent;
            objItem = p_objSupplyLiquidInfo;
            m_objCollectSetting = p_objCollectSetting;

            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();

            this.m_objDomain = new clsOperationAnaLiquidDomain(this, frmPartent);
            m_objGoodsArg.m_objAnaSupplyLiquidInfo = p_objSupplyLiquidInfo;
            m_objGoodsArg.m_enmUseThing = enmOperateUseThing.SupplyLiquid;
        }

        /// <summary>
        /// Places the form at a fixed screen point (StartPosition is Manual), loads the tree
        /// through the domain, and only then initialises the editor from objItem.
        /// </summary>
        private void frmOperationAnaLiquid_Load(object sender, System.EventArgs e)
        {
            this.Location = new Point(600, 88);

            this.m_objDomain.m_mthGetDrugCategory();
            this.m_objDomain.m_mthGetDrugItemsOnCategory();

            m_mthInitAnaLiquid( objItem);

            try
            {
                // Focusing and selecting the first node are wrapped in a try so that a failure
                // here does not abort loading.
                if (m_trvList.CanFocus) m_trvList.Focus();
                if (m_trvList.Nodes.Count > 0) m_trvList.SelectedNode = m_trvList.Nodes[0];
            }
            catch (Exception) { }

            //小儿补液提示
            try
            {
                // Guarded on its own because it casts the parent and parses age and weight text,
                // any of which can throw.
                this.m_mthInitChildMessageTip();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Top-level nodes have no parent and are ignored; leaf nodes carry a clsAnaDrugDesc in
        /// Tag. Under the "输血" (transfusion) category the blood type is prefixed: type "A" with
        /// item "RBC" shows "A型 RBC". The quantity box is preset to the item's default amount.
        /// </summary>
        public void m_trvList_DoubleClick(object sender, System.EventArgs e)
        {
            if (objItem == null) objItem = new clsAnaSupplyLiquidInfo();

            if (m_trvList.SelectedNode.Parent == null) return;
            m_objDrugInfo = (jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_trvList.SelectedNode.Tag;
            if (m_trvList.SelectedNode.Parent.Text.Trim() == "输血") m_lblName.Text = this.m_lblBloodType.Text + "型 " + m_objDrugInfo.strDrugName;
            else m_lblName.Text = m_objDrugInfo.strDrugName;

            m_txtQuantity.Text = m_objDrugInfo.fltQuantity.ToString();
            this.m_txtQuantity.Focus();
        }
        /// <summary>
        /// Enter in the tree behaves like a double-click.
        /// </summary>
        private void m_trvList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_trvList_DoubleClick(sender, null);
            }
        }

        /// <summary>
        /// 初始化术中补液项目
        /// </summary>
        private void m_mthInitAnaLiquid(clsAnaSupplyLiquidInfo p_objAnaSupplyLiquidDrug)
        {
            DateTime now = clsSystemTime.m_dtmNow;
            if (p_objAnaSupplyLiquidDrug == null)
            {
                m_dtpDate.Value = now;
            }
            else
            {
                clsAnaDrugsItemXML objTag;
                if (p_objAnaSupplyLiquidDrug.m_objTag == null)
                {
                    objTag = new clsAnaDrugsItemXML(p_objAnaSupplyLiquidDrug.strDescXML);
                    p_objAnaSupplyLiquidDrug.m_objTag = objTag;
                }
                else
                {
                    objTag = (clsAnaDrugsItemXML)p_objAnaSupplyLiquidDrug.m_objTag;
                }
                m_lblName.Text = objTag.strItemName;

                // A stored dosage of 0 leaves the box empty, so OK refuses to save until a dosage
                // is typed.
                if (objTag.dmlDosage == 0) m_txtQuantity.Text = "";
                else m_txtQuantity.Text = objTag.dmlDosage.ToString();

                // An empty m_strID marks an item not yet saved. Clearing the goods argument's info
                // sends OK down the add path, m_objDrugInfo is rebuilt from the tag's ID and name
                // only (no unit), and delete is disabled.
                if (p_objAnaSupplyLiquidDrug.m_strID == "")
                {
                    this.m_objGoodsArg.m_objAnaSupplyLiquidInfo = null;
                    m_objDrugInfo = new clsAnaDrugDesc();
                    m_objDrugInfo.strDrugID = objTag.strItemID;
                    m_objDrugInfo.strDrugName = objTag.strItemName;
                    m_dtpDate.Value = now;
                    m_cmdDelete.Enabled = false;

                    p_objAnaSupplyLiquidDrug.m_objTag = objTag;
                }
                else
                {
                    // A saved item keeps its recorded operate time instead of now.
                    m_dtpDate.Value = p_objAnaSupplyLiquidDrug.m_DtmOperateTime;
                }
                // Flag "6" means the child rate applies; m_objGetDrugXML writes "6" or "5" from
                // the same check box.
                if (objTag.strFlag.Trim() == "6")
                {
                    this.m_chkIsChild.Checked = true;
                }
                else
                {
                    this.m_chkIsChild.Checked = false;
                }
            }
        }

        /// <summary>
        /// Always returns 1. The picker shows only the time, but its Value carries the date too, so
        /// 2:05 PM yields "yyyy-MM-dd 14:05:00".
        /// </summary>
        private Int64 m_lngGetUserInputTime(out String p_strUserInputTime)
        {
            p_strUserInputTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            return 1;
        }

        /// <summary>
        /// Reads the current editor state into a new item XML tag. Text such as "1.2." gets past
        /// the key filter but throws in Convert.ToDecimal; the caller's catch shows the error.
        /// </summary>
        private clsAnaDrugsItemXML m_objGetDrugXML()
        {
            clsAnaDrugsItemXML p_objTag = new clsAnaDrugsItemXML();

            String p_strItemName = m_lblName.Text.Trim();
            decimal p_dmlDosage = Convert.ToDecimal(m_txtQuantity.Text);
            bool ischild = this.m_chkIsChild.Checked;
            String p_strUnitID = m_objDrugInfo == null ? "" : m_objDrugInfo.strUnitID;
            // With no m_objDrugInfo, the unit and ID come from the goods argument's liquid info,
            // which must then be non-null.
            String p_strUnit = m_objDrugInfo == null ? this.m_objGoodsArg.m_objAnaSupplyLiquidInfo.strUnit : m_objDrugInfo.strUnitName;
            String p_strItemID = m_objDrugInfo == null ? this.m_objGoodsArg.m_objAnaSupplyLiquidInfo.m_strID : m_objDrugInfo.strDrugID;
            String p_strBloodType = m_lblBloodType.Text.Trim();

            String u_strTime = "";
            Int64 lngRes = m_lngGetUserInputTime(out u_strTime);

            p_objTag.m_mthSetMainInfo(p_strItemID, p_strItemName, "", "", u_strTime, (ischild ? "6" : "5"), p_dmlDosage, p_strUnitID, p_strUnit, p_strBloodType);
            // Adds a single drug entry that repeats the main item's ID, name and unit.
            p_objTag.m_mthAddDrugInfo(p_strItemID, p_strItemName, 0, p_strUnitID, p_strUnit);
            return p_objTag;
        }

        /// <summary>
        /// Blank name or blank dosage stops with a message. Any exception thrown during the save is
        /// shown as a message box, and the form then stays open.
        /// </summary>
        public void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_lblName.Text.Trim() == "")
                {
                    clsMessageBox.Show("请选择补液内容！");
                    return;
                }

                if (m_txtQuantity.Text.Trim() == "")
                {
                    clsMessageBox.Show("请选择用量！");
                    return;
                }

                Int64 lngRes = 0;

                clsAnaDrugsItemXML p_objTag = m_objGetDrugXML();

                // The parent is identified by its type name before it is cast.
                if (m_frmPartent.GetType().Name == "frmAnaesthesiaRecord")
                {
                    // No existing info means a new record: a fresh clsAnaSupplyLiquidInfo is
                    // filled from m_objDrugInfo, the label and the XML tag.
                    if (this.m_objGoodsArg.m_objAnaSupplyLiquidInfo == null)
                    {
                        objItem = new clsAnaSupplyLiquidInfo();
                        try
                        {
                            objItem.fltQuantity = Convert.ToSingle(m_txtQuantity.Text.Trim());
                        }
                        catch
                        {
                            clsMessageBox.Show("补液数量必须为整数！");
                        }

                        objItem.m_mthSetDrugInfoFromVO(m_objDrugInfo);
                        objItem.m_strName = m_lblName.Text.Trim();
                        objItem.strDescXML = p_objTag.m_strGetXML();
                        objItem.m_objTag = p_objTag;
                        objItem.m_intAnaid_int = m_intAnaID;

                        // A result of 0 or less leaves the dialog open and the parent untouched;
                        // otherwise the new item is appended to the parent's list.
                        lngRes = m_objDomain.m_lngAddAnaDrugRecord(objItem, m_objCollectSetting, p_objTag.strDateTime);
                        if (lngRes <= 0)
                        {
                            return;
                        }

                        ((frmAnaesthesiaRecord)this.m_frmPartent).m_mthAddAnaItem(objItem);
                    }
                    else
                    {  
                        // The list is read by position: time, name, quantity, ID, unit, XML. Both
                        // branches keep this order; the second uses the fixed unit "ml".
                        List<Object> u_arlDrugNames = new List<Object>();
                        u_arlDrugNames.Add(Convert.ToDateTime(p_objTag.strDateTime));

                        if (m_objDrugInfo != null)
                        {
                            u_arlDrugNames.Add(m_objDrugInfo.strDrugName.Trim());
                            u_arlDrugNames.Add(m_txtQuantity.Text);
                            u_arlDrugNames.Add(m_objDrugInfo.strDrugID.Trim());
                            u_arlDrugNames.Add(m_objDrugInfo.strUnitName.Trim());
                            u_arlDrugNames.Add(p_objTag.m_strGetXML());
                        }
                        else if (m_objGoodsArg != null)
                        {
                            u_arlDrugNames.Add(m_objGoodsArg.m_objAnaSupplyLiquidInfo.m_strName.Trim());
                            u_arlDrugNames.Add(m_txtQuantity.Text.Trim());
                            u_arlDrugNames.Add(m_objGoodsArg.m_objAnaSupplyLiquidInfo.m_strID.Trim());
                            u_arlDrugNames.Add("ml");
                            u_arlDrugNames.Add(p_objTag.m_strGetXML());
                        }

                        // objItem here is the existing record supplied at construction, updated in
                        // place with the new XML and tag.
                        objItem.strDescXML = p_objTag.m_strGetXML();
                        objItem.m_objTag = p_objTag;
                        objItem.m_intAnaid_int = m_intAnaID;
                        lngRes = m_objDomain.m_lngModifyAnaDrugRecord(objItem, u_arlDrugNames, m_objCollectSetting);
                        if (lngRes <= 0)
                        {
                            return;
                        }
                        ((frmAnaesthesiaRecord)this.m_frmPartent).m_mthModifyGoodsItem(m_objGoodsArg, u_arlDrugNames);
                    }
                }
                ((frmAnaesthesiaRecord)this.m_frmPartent).m_mthSortListView(enmOperationAnaItem.SupplyLiquid);
                ((frmAnaesthesiaRecord)this.m_frmPartent).m_tbcAnaItem.SelectedIndex = 3;
                // Reached only after a successful save.
                this.Close();
            }
            catch (Exception ee)
            {
                clsMessageBox.Show(ee.ToString());
            }
        }

        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes through the domain first; a result of 0 or less stops everything. The parent
        /// then drops the goods argument, and the list view row whose Tag is the same object
        /// reference as objItem is removed. Sorting is switched off before the removal and
        /// re-applied afterwards through m_mthSortListView.
        /// </summary>
        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {
            if (objItem == null) return;
            Int64 lngRes = m_objDomain.m_lngDeleteLiquidDrug(objItem, m_objCollectSetting);
            if (lngRes <= 0)
            {
                return;
            }

            ((frmAnaesthesiaRecord)this.m_frmPartent).m_mthDeleteDrugItem(m_objGoodsArg);

            for (int i = 0; i < ((frmAnaesthesiaRecord)this.m_frmPartent).m_lsvSupplyLiquid.Items.Count; i++)
            {
                if (objItem == (clsAnaSupplyLiquidInfo)((frmAnaesthesiaRecord)this.m_frmPartent).m_lsvSupplyLiquid.Items[i].Tag)
                {
                    ((frmAnaesthesiaRecord)this.m_frmPartent).m_lsvSupplyLiquid.ListViewItemSorter = null;
                    try
                    {
                        ((frmAnaesthesiaRecord)this.m_frmPartent).m_lsvSupplyLiquid.Items.RemoveAt(i);
                    }
                    catch (Exception ee)
                    {
                        clsMessageBox.Show(ee.ToString());
                    }
                    break;
                }
            }
            this.Close();
            ((frmAnaesthesiaRecord)this.m_frmPartent).m_mthSortListView(enmOperationAnaItem.SupplyLiquid);
            ((frmAnaesthesiaRecord)this.m_frmPartent).m_tbcAnaItem.SelectedIndex = 3;
        }

        /// <summary>
        /// Enter in the quantity box submits as if OK were clicked.
        /// </summary>
        private void m_txtQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_cmdOK_Click(null, null);
            }
        }

        private void frmOperationAnaLiquid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Digits 0–9 and '.' pass, and backspace (char 8) returns early. Every other key is
        /// suppressed by setting Handled. More than one '.' is accepted.
        /// </summary>
        private void m_txtQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool IsCancel = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    IsCancel = false;
                    break;
                }
            }

            if (e.KeyChar.ToString() == ".".ToString())
            {
                IsCancel = false;
            }

            if (e.KeyChar == Convert.ToChar(8))
            {
                return;
            }

            if (e.KeyChar.ToString() != Keys.Back.ToString())
                e.Handled = IsCancel;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog from any control.
        /// </summary>
        private void frmOperationAnaLiquid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.Escape:
                    Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clicking the tip hides it for the rest of the session.
        /// </summary>
        private void m_lblMessage_Click(object sender, EventArgs e)
        {
            this.m_lblMessage.Visible = false;
        }

        /// <summary>
        /// 小儿补液提示信息
        /// </summary>
        private void m_mthInitChildMessageTip()
        {
            String agae = ((frmAnaesthesiaRecord)this.m_frmPartent).m_strGetPatientAge().Trim();
            if (agae == "") return;
            int i = agae.IndexOf("岁",0);
            int pageint = 0;
            if (i > 0)
            {
                pageint = (int)Convert.ToDecimal(agae.Substring(0,i));
            }
            if (pageint > 14) return;

            String weight = ((frmAnaesthesiaRecord)this.m_frmPartent).m_strGetWeight();

            decimal weightdc = Convert.ToDecimal(weight);

            if (weightdc <= 0)
            {
                clsMessageBox.Show("请正确指定病人体重!");
                return;
            }
            decimal hour1 = 0;
            decimal hour2 = 0;

            // Tiered by body weight in kg. Up to 10: 20·w and 12·w. From 10 to 20: 10·w+100 and
            // 6·w+60. From 20 to 30: 5·w+200 and 3·w+120. Above 30: no tip. For 15 kg the tip
            // shows 250 ml and 150 ml; the tiers meet at 10 kg (200/120) and 20 kg (300/180).
            if (weightdc>0&&weightdc <= 10)
            {
                hour1 = 20 * weightdc;
                hour2 = 12 * weightdc;
            }
            else if (weightdc > 10 && weightdc <= 20)
            {
                hour1 = 10 * weightdc + 100;
                hour2 = 6 * weightdc + 60;
            }
            else if (weightdc > 20 && weightdc <= 30)
            {
                hour1 = 5 * weightdc + 200;
                hour2 = 3 * weightdc + 120;
            }
            else if (weightdc > 30)
            {
                return;
            }
            this.m_lblMessage.Text = "小儿补液提示: 第1小时补液量:" + hour1.ToString() + " ml \r\n              第2小时补液量:" + hour2.ToString() + " ml";
            this.m_lblMessage.Visible = true;
            this.m_lblMessage.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            //当置为 true 时表示要释放所有托管资源  
            if (disposing)
            {
                //释放组件占用的所有资源  
                if (components != null)
                {
                    components.Dispose();
                }
            }
            //调用父窗体的方法，进行相关释放  
            base.Dispose(disposing);
        }

        /// <summary>
        /// All event wiring lives here. The quantity box starts at "500" and is limited to 8
        /// characters, all three buttons carry DialogResult.Cancel, and m_chkBoold stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_trvList = new System.Windows.Forms.TreeView();
            this.m_txtQuantity = new System.Windows.Forms.TextBox();
            this.m_lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_chkBoold = new System.Windows.Forms.CheckBox();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblBloodType = new System.Windows.Forms.Label();
            this.m_chkIsChild = new System.Windows.Forms.CheckBox();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvList
            // 
            this.m_trvList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_trvList.HideSelection = false;
            this.m_trvList.ItemHeight = 18;
            this.m_trvList.Location = new System.Drawing.Point(9, 3);
            this.m_trvList.Name = "m_trvList";
            this.m_trvList.Size = new System.Drawing.Size(237, 509);
            this.m_trvList.TabIndex = 10;
            this.m_trvList.DoubleClick += new System.EventHandler(this.m_trvList_DoubleClick);
            this.m_trvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trvList_KeyDown);
            // 
            // m_txtQuantity
            // 
            this.m_txtQuantity.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtQuantity.Location = new System.Drawing.Point(43, 37);
            this.m_txtQuantity.MaxLength = 8;
            this.m_txtQuantity.Name = "m_txtQuantity";
            this.m_txtQuantity.Size = new System.Drawing.Size(63, 23);
            this.m_txtQuantity.TabIndex = 30;
            this.m_txtQuantity.Text = "500";
            this.m_txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantity_KeyDown);
            this.m_txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtQuantity_KeyPress);
            // 
            // m_lblName
            // 
            this.m_lblName.AutoSize = true;
            this.m_lblName.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblName.Location = new System.Drawing.Point(43, 13);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.Size = new System.Drawing.Size(0, 14);
            this.m_lblName.TabIndex = 29275;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 29274;
            this.label1.Text = "项目:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.BackColor = System.Drawing.SystemColors.Control;
            this.label71.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label71.Location = new System.Drawing.Point(3, 41);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(42, 14);
            this.label71.TabIndex = 29273;
            this.label71.Text = "剂量:";
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(184, 67);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(48, 25);
            this.m_cmdCancel.TabIndex = 70;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(79, 67);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(48, 25);
            this.m_cmdOK.TabIndex = 50;
            this.m_cmdOK.Text = "确 定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_chkBoold
            // 
            this.m_chkBoold.Location = new System.Drawing.Point(189, 568);
            this.m_chkBoold.Name = "m_chkBoold";
            this.m_chkBoold.Size = new System.Drawing.Size(48, 17);
            this.m_chkBoold.TabIndex = 29276;
            this.m_chkBoold.Text = "血液";
            this.m_chkBoold.Visible = false;
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(108, 41);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(42, 14);
            this.lblAnaTime.TabIndex = 29278;
            this.lblAnaTime.Text = "时间:";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(133, 67);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(48, 25);
            this.m_cmdDelete.TabIndex = 60;
            this.m_cmdDelete.Text = "删 除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtpDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_lblBloodType);
            this.groupBox1.Controls.Add(this.lblAnaTime);
            this.groupBox1.Controls.Add(this.m_cmdOK);
            this.groupBox1.Controls.Add(this.m_cmdCancel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_lblName);
            this.groupBox1.Controls.Add(this.m_txtQuantity);
            this.groupBox1.Controls.Add(this.label71);
            this.groupBox1.Controls.Add(this.m_cmdDelete);
            this.groupBox1.Controls.Add(this.m_chkIsChild);
            this.groupBox1.Location = new System.Drawing.Point(9, 518);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(237, 97);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(156, 37);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(81, 23);
            this.m_dtpDate.TabIndex = 29282;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(157, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 29281;
            this.label2.Text = "血型:";
            // 
            // m_lblBloodType
            // 
            this.m_lblBloodType.AutoSize = true;
            this.m_lblBloodType.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblBloodType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblBloodType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblBloodType.Location = new System.Drawing.Point(201, 13);
            this.m_lblBloodType.Name = "m_lblBloodType";
            this.m_lblBloodType.Size = new System.Drawing.Size(0, 14);
            this.m_lblBloodType.TabIndex = 29280;
            // 
            // m_chkIsChild
            // 
            this.m_chkIsChild.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsChild.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkIsChild.Location = new System.Drawing.Point(4, 70);
            this.m_chkIsChild.Name = "m_chkIsChild";
            this.m_chkIsChild.Size = new System.Drawing.Size(80, 18);
            this.m_chkIsChild.TabIndex = 29279;
            this.m_chkIsChild.Text = "小儿速率";
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.m_lblMessage.Location = new System.Drawing.Point(15, 467);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(228, 36);
            this.m_lblMessage.TabIndex = 29277;
            this.m_lblMessage.Text = "小儿补液提示:";
            this.m_lblMessage.Visible = false;
            this.m_lblMessage.Click += new System.EventHandler(this.m_lblMessage_Click);
            // 
            // frmOperationAnaLiquid
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(258, 616);
            this.Controls.Add(this.m_lblMessage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_trvList);
            this.Controls.Add(this.m_chkBoold);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperationAnaLiquid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "术中补液输血";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmOperationAnaLiquid_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOperationAnaLiquid_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOperationAnaLiquid_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
