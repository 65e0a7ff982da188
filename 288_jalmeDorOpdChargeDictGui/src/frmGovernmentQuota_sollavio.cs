/*
 * Lets the user view and set per-doctor-rank money limits for one combination of fee type,
 * prescription type, patient pay type and, for some pay types, district. Fee and prescription
 * types are fixed in code; pay types, technical ranks and districts come from a query service when
 * the form loads. Each grid's CurrentCellChanged handler resets the selection of the next grid and
 * then calls m_mthRefreshQuota, which looks up the stored limits for the current combination and
 * fills the quota column. Saving collects the non-blank limits and sends them with the same key to
 * the update service. Row Tags carry every key, and the district grid's Visible flag decides
 * whether a district is part of that key.
 */
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    public class frmGovernmentQuota_sollavio : Form
    {
        private GroupBox groupBox1;
        private DataGridView m_dgvFeeType;
        private DataGridViewTextBoxColumn colTypeName;
        private GroupBox groupBox2;
        private DataGridView m_dgvRecipeType;
        private DataGridViewTextBoxColumn colRecipeTypeName;
        private GroupBox groupBox3;
        private DataGridView m_dgvPatType;
        private DataGridViewTextBoxColumn colPatTypeName;
        private GroupBox groupBox4;
        /// <summary>
        /// One row per technical rank, whose Tag holds the rank text; colTech is read-only and
        /// colQuota holds the editable amount.
        /// </summary>
        private DataGridView m_dgvQuota;
        private Panel panel1;
        internal Button btnClose;
        internal Button cmdSave;
        /// <summary>
        /// Its Visible property also tells refresh and save whether a district belongs to the key;
        /// when hidden, an empty district string is used.
        /// </summary>
        private DataGridView m_dgvDistrict;
        private DataGridViewTextBoxColumn colDistrict;
        private DataGridViewTextBoxColumn colTech;
        private DataGridViewTextBoxColumn colQuota;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmGovernmentQuota_sollavio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 程序初始化和数据加载
        /// </summary>
        private void frmGovernmentQuota_sollavio_Load(object sender, EventArgs e)
        {
            // 费用类别
            Dictionary<int, string> l_dicFeeType = new Dictionary<int, string>();
            // Keys are stored as row Tags and read back with an (int) cast in refresh, save and
            // the fee-type handler, so they must stay int; key 1 is the only fee type that keeps
            // every prescription type visible.
            l_dicFeeType.Add(1, "药品费用");
            l_dicFeeType.Add(2, "检查检验");
            l_dicFeeType.Add(3, "治疗费用");
            l_dicFeeType.Add(4, "检查+治疗");
            foreach (int l_intKey in l_dicFeeType.Keys)
            {
                int l_intIndex = m_dgvFeeType.Rows.Add();
                m_dgvFeeType.Rows[l_intIndex].Cells["colTypeName"].Value = l_dicFeeType[l_intKey];
                m_dgvFeeType.Rows[l_intIndex].Tag = l_intKey;
            }
            m_dgvFeeType.EndEdit();

            // 处方类别
            Dictionary<int, string> l_dicRecipeType = new Dictionary<int, string>();
            // Key 0 is the only prescription type left visible when the fee type is not 1, and key
            // 1 (chronic-disease prescription) is the only one that opens the disease-type dialog
            // on double-click.
            l_dicRecipeType.Add(0, "普通处方");
            l_dicRecipeType.Add(1, "慢病处方");
            l_dicRecipeType.Add(2, "急诊处方");
            foreach (int l_intKey in l_dicRecipeType.Keys)
            {
                int l_intIndex = m_dgvRecipeType.Rows.Add();
                m_dgvRecipeType.Rows[l_intIndex].Cells["colRecipeTypeName"].Value = l_dicRecipeType[l_intKey];
                m_dgvRecipeType.Rows[l_intIndex].Tag = l_intKey;
            }
            m_dgvRecipeType.EndEdit();

            // 病人身份
            Inf_clsSvc_GovernmentQuota_sollavio_Query l_objQuery =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_GovernmentQuota_sollavio_Query>();
            DataTable l_dtbPatTypeList = null;
            // The returned code is ignored; only the out table is checked, and each pay type's id
            // string becomes its row Tag.
            l_objQuery.m_lngGetGovPayType(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbPatTypeList);
            // Technical ranks and districts are queried only when pay types come back, so with no
            // pay types the quota and district grids stay empty.
            if (l_dtbPatTypeList != null && l_dtbPatTypeList.Rows.Count > 0)
            {
                foreach (DataRow row in l_dtbPatTypeList.Rows)
                {
                    int l_intIndex = m_dgvPatType.Rows.Add();
                    m_dgvPatType.Rows[l_intIndex].Cells["colPatTypeName"].Value = row["paytypename_vchr"].ToString().Trim();
                    m_dgvPatType.Rows[l_intIndex].Tag = row["paytypeid_chr"].ToString().Trim();
                }
                m_dgvPatType.EndEdit();

                //职称
                DataTable l_dtbTechList = null;
                l_objQuery.m_lngGetTechnical(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbTechList);
                if (l_dtbTechList != null && l_dtbTechList.Rows.Count > 0)
                {

                    foreach (DataRow row in l_dtbTechList.Rows)
                    {
                        int l_intIndex = m_dgvQuota.Rows.Add();
                        m_dgvQuota.Rows[l_intIndex].Cells["colTech"].Value = row["technicalrank_chr"].ToString().Trim();
                        // Tag and displayed text are the same rank string; the Tag is both the
                        // filter key in refresh and the technicalrank_vchr value in save.
                        m_dgvQuota.Rows[l_intIndex].Tag = row["technicalrank_chr"].ToString().Trim();
                    }
                    m_dgvQuota.EndEdit();
                }


                // 地区
                DataTable l_dtbDistrictList = null;
                l_objQuery.m_lngGetDistrict(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbDistrictList);
                if (l_dtbDistrictList != null && l_dtbDistrictList.Rows.Count > 0)
                {
                    foreach (DataRow row in l_dtbDistrictList.Rows)
                    {
                        int l_intIndex = m_dgvDistrict.Rows.Add();
                        m_dgvDistrict.Rows[l_intIndex].Cells["colDistrict"].Value = row["pcqname_vchr"].ToString().Trim();
                        // The district name itself is the key stored with a quota.
                        m_dgvDistrict.Rows[l_intIndex].Tag = row["pcqname_vchr"].ToString().Trim();
                    }
                    m_dgvDistrict.EndEdit();
                }
            }

            // 显示数据
            l_objQuery = null;
            // Assigning CurrentCell in these helpers can raise the CurrentCellChanged handlers,
            // which already refresh; the explicit refresh below runs once district visibility has
            // been decided.
            m_mthFeeTypeSelected(0);
            m_mthRecipeTypeSelected(0);
            m_mthPatTypeSelected(0);
           
            if (m_dgvPatType.CurrentRow != null)
            {
                // A pay type whose displayed name contains the character 区 needs a district, so
                // the district grid is shown and its first row selected.
                if (m_dgvPatType.CurrentRow.Cells["colPatTypeName"].EditedFormattedValue.ToString().Contains("区"))
                {
                    m_dgvDistrict.Visible = true;
                    m_mthDistrictSelected(0);
                    m_mthQuotaTypeSelected(0);
                    m_mthRefreshQuota();
                }
                else
                {
                    m_dgvDistrict.Visible = false;
                    m_mthQuotaTypeSelected(0);
                    m_mthRefreshQuota();
                }
            }

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Save needs the same selections as refresh; if any is missing it returns without a
            // message.
            if (m_dgvFeeType.CurrentRow == null || m_dgvFeeType.CurrentRow.Tag == null)
                return;
            if (m_dgvRecipeType.CurrentRow == null || m_dgvRecipeType.CurrentRow.Tag == null)
                return;
            if (m_dgvPatType.CurrentRow == null || m_dgvPatType.CurrentRow.Tag == null)
                return;
            if (m_dgvDistrict.Visible)
            {
                if (m_dgvDistrict.CurrentRow == null || m_dgvDistrict.CurrentRow.Tag == null)
                    return;
            }

            int l_intQuotaType = (int)m_dgvFeeType.CurrentRow.Tag;
            int l_intRecipeType = (int)m_dgvRecipeType.CurrentRow.Tag;
            string l_strPayTypeID = (string)m_dgvPatType.CurrentRow.Tag;
            string l_strDistrict = string.Empty;
            if (m_dgvDistrict.Visible)
            {
                l_strDistrict = (string)m_dgvDistrict.CurrentRow.Tag;
            }
            // Both columns are strings, so the amount is sent exactly as typed, and ranks with a
            // blank amount are left out rather than sent as zero.
            DataTable l_dtbQuotaList = new DataTable();
            l_dtbQuotaList.Columns.Add("technicalrank_vchr", typeof(string));
            l_dtbQuotaList.Columns.Add("quotamoney_dec", typeof(string));
            foreach (DataGridViewRow row in m_dgvQuota.Rows)
            {
                if (row.Tag == null)
                    continue;
                string l_strQuota = row.Cells["colQuota"].EditedFormattedValue.ToString().Trim();
                if (l_strQuota == string.Empty)
                    continue;
                DataRow l_drQuota = l_dtbQuotaList.NewRow();
                l_drQuota["technicalrank_vchr"] = (string)row.Tag;
                l_drQuota["quotamoney_dec"] = l_strQuota;
                l_drQuota.EndEdit();
                l_dtbQuotaList.Rows.Add(l_drQuota);
            }
            // Rows are marked unchanged before the table is handed to the update service.
            l_dtbQuotaList.AcceptChanges();
            Inf_clsSvc_GovernmentQuota_sollavio_Update l_objUpdate
                = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_GovernmentQuota_sollavio_Update>();
            long l_lngRes = l_objUpdate.m_lngSaveQuota(l_intQuotaType, l_intRecipeType, l_strPayTypeID, l_strDistrict, l_dtbQuotaList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            l_objUpdate = null;
            // A non-negative result counts as success; any negative value shows the failure
            // message.
            if (l_lngRes >= 0)
            {
                clsMessageBox.Show("保存成功。");
            }
            else
            {
                clsMessageBox.Show("保存失败。");
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 收费类别选择
        /// </summary>
        private void m_dgvFeeType_CurrentCellChanged(object sender, EventArgs e)
        {

            // The prescription selection is reset before rows are hidden or shown, then the limits
            // are reloaded for the new combination.
            m_mthRecipeTypeSelected(0);
            if (m_dgvFeeType.CurrentRow != null && m_dgvFeeType.CurrentRow.Tag != null && (int)m_dgvFeeType.CurrentRow.Tag == 1)
            {
                foreach (DataGridViewRow row in m_dgvRecipeType.Rows)
                {
                    if (row.Visible == false)
                    {
                        row.Visible = true;
                    }

                }
            }
            else
            {
                // For fee types other than 1, every prescription row whose Tag is not 0 is hidden;
                // rows hidden earlier are shown again only when fee type 1 is chosen.
                foreach (DataGridViewRow row in m_dgvRecipeType.Rows)
                {
                    if (row.Tag == null || (int)row.Tag != 0)
                    {
                        row.Visible = false;
                    }
                }
            }
            m_mthRefreshQuota();

        }

        /// <summary>
        /// 处方类型选择
        /// </summary>
        private void m_dgvRecipeType_CurrentCellChanged(object sender, EventArgs e)
        {
            m_mthPatTypeSelected(0);
            m_mthRefreshQuota();
        }

        /// <summary>
        /// 病人身份选择
        /// </summary>
        private void m_dgvPatType_CurrentCellChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one stops when no pay type with a Tag is current.
            if (m_dgvPatType.CurrentRow == null || m_dgvPatType.CurrentRow.Tag == null)
                return;
            if (m_dgvPatType.CurrentRow.Cells["colPatTypeName"].EditedFormattedValue.ToString().Contains("区"))
            {
                m_dgvDistrict.Visible = true;
                m_mthDistrictSelected(0);
                m_mthRefreshQuota();
            }
            else
            {
                m_dgvDistrict.Visible = false;
                m_mthQuotaTypeSelected(0);
                m_mthRefreshQuota();
            }
        }
        
        /// <summary>
        /// 地区选择
        /// </summary>
        private void m_dgvDistrict_CurrentCellChanged(object sender, EventArgs e)
        {
            m_mthQuotaTypeSelected(0);
            m_mthRefreshQuota();
        }

        /// <summary>
        /// 选中的费用类别
        /// </summary>
        private void m_mthFeeTypeSelected(int p_intRowIndex)
        {
            // Selects the given row only when it lies before the last row; for index 0 this needs
            // at least two rows, e.g. with 4 fee types the allowed indexes are 0 to 2.
            if (m_dgvFeeType.Rows.Count > 0)
            {
                if (p_intRowIndex >= 0 && p_intRowIndex < m_dgvFeeType.Rows.Count - 1)
                {
                    m_dgvFeeType.Rows[p_intRowIndex].Selected = true;
                    m_dgvFeeType.CurrentCell = m_dgvFeeType.Rows[p_intRowIndex].Cells["colTypeName"];
                }
            }
        }

        /// <summary>
        /// 选中的处方类型
        /// </summary>
        private void m_mthRecipeTypeSelected(int p_intRowIndex)
        {
            if (m_dgvRecipeType.Rows.Count > 0)
            {
                if (p_intRowIndex >= 0 && p_intRowIndex < m_dgvRecipeType.Rows.Count - 1)
                {
                    m_dgvRecipeType.Rows[p_intRowIndex].Selected = true;
                    m_dgvRecipeType.CurrentCell = m_dgvRecipeType.Rows[p_intRowIndex].Cells["colRecipeTypeName"];
                }
            }
        }

        /// <summary>
        /// 选中的病人身份
        /// </summary>
        private void m_mthPatTypeSelected(int p_intRowIndex)
        {
            if (m_dgvPatType.Rows.Count > 0)
            {
                if (p_intRowIndex >= 0 && p_intRowIndex < m_dgvPatType.Rows.Count - 1)
                {
                    m_dgvPatType.Rows[p_intRowIndex].Selected = true;
                    m_dgvPatType.CurrentCell = m_dgvPatType.Rows[p_intRowIndex].Cells["colPatTypeName"];
                }
            }
        }

        /// <summary>
        /// 选中的职称
        /// </summary>
        private void m_mthQuotaTypeSelected(int p_intRowIndex)
        {
            if (m_dgvQuota.Rows.Count > 0)
            {
                if (p_intRowIndex >= 0 && p_intRowIndex < m_dgvQuota.Rows.Count - 1)
                {
                    m_dgvQuota.Rows[p_intRowIndex].Selected = true;
                    m_dgvQuota.CurrentCell = m_dgvQuota.Rows[p_intRowIndex].Cells["colTech"];
                }
            }
        }

        /// <summary>
        /// 选中的地区
        /// </summary>
        private void m_mthDistrictSelected(int p_intRowIndex)
        {
            if (m_dgvDistrict.Rows.Count > 0)
            {
                if (p_intRowIndex >= 0 && p_intRowIndex < m_dgvDistrict.Rows.Count - 1)
                {
                    m_dgvDistrict.Rows[p_intRowIndex].Selected = true;
                    m_dgvDistrict.CurrentCell = m_dgvDistrict.Rows[p_intRowIndex].Cells["colDistrict"];
                }
            }
        }

        /// <summary>
        /// 刷新公费限额
        /// </summary>
        private void m_mthRefreshQuota()
        {
            // Returns without touching the quota column when any needed selection or Tag is
            // missing, so old values can stay on screen.
            if (m_dgvFeeType.CurrentRow == null || m_dgvFeeType.CurrentRow.Tag == null)
                return;
            if (m_dgvRecipeType.CurrentRow == null || m_dgvRecipeType.CurrentRow.Tag == null)
                return;
            if (m_dgvPatType.CurrentRow == null || m_dgvPatType.CurrentRow.Tag == null)
                return;
            if (m_dgvDistrict.Visible)
            {
                if (m_dgvDistrict.CurrentRow == null || m_dgvDistrict.CurrentRow.Tag == null)
                    return;
            }

            int l_intQuotaType = (int)m_dgvFeeType.CurrentRow.Tag;
            int l_intRecipeType = (int)m_dgvRecipeType.CurrentRow.Tag;
            string l_strPayTypeID = (string)m_dgvPatType.CurrentRow.Tag;
            string l_strDistrict = string.Empty;
            if (m_dgvDistrict.Visible)
            {
                l_strDistrict = (string)m_dgvDistrict.CurrentRow.Tag;
            }

            DataTable l_dtbCurrentQuota = null;
            Inf_clsSvc_GovernmentQuota_sollavio_Query l_objQuery =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_GovernmentQuota_sollavio_Query>();
            // One query returns the stored limits for the whole combination; each rank row is then
            // matched against it through the table's DefaultView filter.
            l_objQuery.m_lngGetQuota(l_intQuotaType, l_intRecipeType, l_strPayTypeID, l_strDistrict, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out l_dtbCurrentQuota);
            l_objQuery = null;
            foreach (DataGridViewRow row in m_dgvQuota.Rows)
            {
                if (row.Tag == null)
                    continue;
                // With no stored limits every rank shows a blank amount.
                if (l_dtbCurrentQuota == null || l_dtbCurrentQuota.Rows.Count == 0)
                {
                    row.Cells["colQuota"].Value = "";
                    continue;
                }

                // With a district the filter matches that district name; without one it matches
                // only rows whose district_vchr is null.
                if (!string.IsNullOrEmpty(l_strDistrict))
                {
                    l_dtbCurrentQuota.DefaultView.RowFilter = "quotatype_int = " + l_intQuotaType.ToString() + " and recipetype_int = " 
                        + l_intRecipeType.ToString() + " and paytypeid_vchr = '" + l_strPayTypeID + "' and district_vchr = '" 
                        + l_strDistrict + "' and technicalrank_vchr = '" + (string)row.Tag + "'";
                }
                else
                {
                    l_dtbCurrentQuota.DefaultView.RowFilter = "quotatype_int = " + l_intQuotaType.ToString() + " and recipetype_int = " 
                        + l_intRecipeType.ToString() + " and paytypeid_vchr = '" + l_strPayTypeID + "' and district_vchr is null and technicalrank_vchr = '" 
                        + (string)row.Tag + "'";
                }
                // Only the first matching row is used if several match the same rank.
                if (l_dtbCurrentQuota.DefaultView.Count > 0)
                {
                    row.Cells["colQuota"].Value = l_dtbCurrentQuota.DefaultView[0]["quotamoney_dec"].ToString().Trim();
                }
                else
                {
                    row.Cells["colQuota"].Value = "";
                }
            }
        }

        /// <summary>
        /// 编辑开始
        /// </summary>
        private void m_dgvQuota_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the digit filter to the cell's editing control each time editing starts.
            Control l_txt = e.Control;
            l_txt.KeyPress += new KeyPressEventHandler(DgvQuota_KeyPress);
        }

        /// <summary>
        /// 数字输入文本框编辑
        /// </summary>
        private void DgvQuota_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_dgvQuota.CurrentCell == null)
                return;
            if (m_dgvQuota.CurrentCell.OwningColumn.Name != "colQuota")
                return;
            // The check uses the whole cell text as edited so far, not the caret position.
            string p_strQuota = m_dgvQuota.CurrentCell.EditedFormattedValue.ToString().Trim();
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // A digit is refused once two digits follow the dot, e.g. for "12.34" the dot is
                // at index 2, which equals 5 - 3, so a further digit is blocked; "12.3" still
                // accepts one.
                int l_intDotIndex=p_strQuota.IndexOf(".");
                if (l_intDotIndex>0&&l_intDotIndex==p_strQuota.Length-3)
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                // A dot is refused as the first character or when the text already has one.
                if (p_strQuota.Length==0||p_strQuota.Contains("."))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (e.KeyChar == 8 || e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void m_dgvRecipeType_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_dgvRecipeType.CurrentRow == null || m_dgvRecipeType.CurrentRow.Tag == null)
            {
                return;
            }
            // Only the prescription row tagged 1 opens the disease-type dialog, which is shown
            // modally.
            if (!((int)m_dgvRecipeType.CurrentRow.Tag == 1))
            {
                return;
            }
            frmGovernmentQuotaMbSetting l_frmGovernmentQuotaMbSetting = new frmGovernmentQuotaMbSetting();
            l_frmGovernmentQuotaMbSetting.ShowDialog();
        }

        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three 150-pixel-wide group boxes are docked left for fee type, prescription type and pay
        /// type, the quota grid fills the rest, and the save and close buttons sit in a panel
        /// docked right. The district grid is docked to the bottom of the pay-type box. The quota
        /// grid is the only grid that is not read-only and enters edit mode on cell entry.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGovernmentQuota_sollavio));
            this.groupBox1 = new GroupBox();
            this.m_dgvFeeType = new DataGridView();
            this.colTypeName = new DataGridViewTextBoxColumn();
            this.groupBox2 = new GroupBox();
            this.m_dgvRecipeType = new DataGridView();
            this.colRecipeTypeName = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.m_dgvPatType = new DataGridView();
            this.colPatTypeName = new DataGridViewTextBoxColumn();
            this.m_dgvDistrict = new DataGridView();
            this.colDistrict = new DataGridViewTextBoxColumn();
            this.groupBox4 = new GroupBox();
            this.m_dgvQuota = new DataGridView();
            this.colTech = new DataGridViewTextBoxColumn();
            this.colQuota = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.cmdSave = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.m_dgvFeeType)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.m_dgvRecipeType)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.m_dgvPatType)).BeginInit();
            ((ISupportInitialize)(this.m_dgvDistrict)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.m_dgvQuota)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dgvFeeType);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(150, 637);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // m_dgvFeeType
            // 
            this.m_dgvFeeType.AllowUserToAddRows = false;
            this.m_dgvFeeType.AllowUserToDeleteRows = false;
            this.m_dgvFeeType.BackgroundColor = SystemColors.Info;
            this.m_dgvFeeType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFeeType.Columns.AddRange(new DataGridViewColumn[] { this.colTypeName });
            this.m_dgvFeeType.Dock = DockStyle.Fill;
            this.m_dgvFeeType.Location = new Point(3, 19);
            this.m_dgvFeeType.MultiSelect = false;
            this.m_dgvFeeType.Name = "m_dgvFeeType";
            this.m_dgvFeeType.ReadOnly = true;
            this.m_dgvFeeType.RowHeadersWidth = 10;
            this.m_dgvFeeType.RowTemplate.Height = 23;
            this.m_dgvFeeType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFeeType.Size = new Size(144, 615);
            this.m_dgvFeeType.TabIndex = 0;
            this.m_dgvFeeType.CurrentCellChanged += new EventHandler(this.m_dgvFeeType_CurrentCellChanged);
            // 
            // colTypeName
            // 
            this.colTypeName.HeaderText = "费用名称";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.ReadOnly = true;
            this.colTypeName.Width = 130;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_dgvRecipeType);
            this.groupBox2.Dock = DockStyle.Left;
            this.groupBox2.Location = new Point(150, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(150, 637);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // m_dgvRecipeType
            // 
            this.m_dgvRecipeType.AllowUserToAddRows = false;
            this.m_dgvRecipeType.AllowUserToDeleteRows = false;
            this.m_dgvRecipeType.BackgroundColor = SystemColors.Info;
            this.m_dgvRecipeType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRecipeType.Columns.AddRange(new DataGridViewColumn[] { this.colRecipeTypeName });
            this.m_dgvRecipeType.Dock = DockStyle.Fill;
            this.m_dgvRecipeType.Location = new Point(3, 19);
            this.m_dgvRecipeType.MultiSelect = false;
            this.m_dgvRecipeType.Name = "m_dgvRecipeType";
            this.m_dgvRecipeType.ReadOnly = true;
            this.m_dgvRecipeType.RowHeadersWidth = 10;
            this.m_dgvRecipeType.RowTemplate.Height = 23;
            this.m_dgvRecipeType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvRecipeType.Size = new Size(144, 615);
            this.m_dgvRecipeType.TabIndex = 1;
            this.m_dgvRecipeType.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dgvRecipeType_CellDoubleClick);
            this.m_dgvRecipeType.CurrentCellChanged += new EventHandler(this.m_dgvRecipeType_CurrentCellChanged);
            // 
            // colRecipeTypeName
            // 
            this.colRecipeTypeName.HeaderText = "处方类型";
            this.colRecipeTypeName.Name = "colRecipeTypeName";
            this.colRecipeTypeName.ReadOnly = true;
            this.colRecipeTypeName.Width = 130;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dgvPatType);
            this.groupBox3.Controls.Add(this.m_dgvDistrict);
            this.groupBox3.Dock = DockStyle.Left;
            this.groupBox3.Location = new Point(300, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(150, 637);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // m_dgvPatType
            // 
            this.m_dgvPatType.AllowUserToAddRows = false;
            this.m_dgvPatType.AllowUserToDeleteRows = false;
            this.m_dgvPatType.BackgroundColor = SystemColors.Info;
            this.m_dgvPatType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPatType.Columns.AddRange(new DataGridViewColumn[] { this.colPatTypeName });
            this.m_dgvPatType.Dock = DockStyle.Fill;
            this.m_dgvPatType.Location = new Point(3, 19);
            this.m_dgvPatType.MultiSelect = false;
            this.m_dgvPatType.Name = "m_dgvPatType";
            this.m_dgvPatType.ReadOnly = true;
            this.m_dgvPatType.RowHeadersWidth = 10;
            this.m_dgvPatType.RowTemplate.Height = 23;
            this.m_dgvPatType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPatType.Size = new Size(144, 312);
            this.m_dgvPatType.TabIndex = 1;
            this.m_dgvPatType.CurrentCellChanged += new EventHandler(this.m_dgvPatType_CurrentCellChanged);
            // 
            // colPatTypeName
            // 
            this.colPatTypeName.HeaderText = "病人身份";
            this.colPatTypeName.Name = "colPatTypeName";
            this.colPatTypeName.ReadOnly = true;
            this.colPatTypeName.Width = 130;
            // 
            // m_dgvDistrict
            // 
            this.m_dgvDistrict.AllowUserToAddRows = false;
            this.m_dgvDistrict.AllowUserToDeleteRows = false;
            this.m_dgvDistrict.BackgroundColor = SystemColors.Info;
            this.m_dgvDistrict.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvDistrict.Columns.AddRange(new DataGridViewColumn[] { this.colDistrict });
            this.m_dgvDistrict.Dock = DockStyle.Bottom;
            this.m_dgvDistrict.Location = new Point(3, 331);
            this.m_dgvDistrict.MultiSelect = false;
            this.m_dgvDistrict.Name = "m_dgvDistrict";
            this.m_dgvDistrict.ReadOnly = true;
            this.m_dgvDistrict.RowHeadersWidth = 10;
            this.m_dgvDistrict.RowTemplate.Height = 23;
            this.m_dgvDistrict.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvDistrict.Size = new Size(144, 303);
            this.m_dgvDistrict.TabIndex = 2;
            this.m_dgvDistrict.CurrentCellChanged += new EventHandler(this.m_dgvDistrict_CurrentCellChanged);
            // 
            // colDistrict
            // 
            this.colDistrict.HeaderText = "地区";
            this.colDistrict.Name = "colDistrict";
            this.colDistrict.ReadOnly = true;
            this.colDistrict.Width = 130;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_dgvQuota);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(450, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(268, 637);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // m_dgvQuota
            // 
            this.m_dgvQuota.AllowUserToAddRows = false;
            this.m_dgvQuota.AllowUserToDeleteRows = false;
            this.m_dgvQuota.BackgroundColor = SystemColors.Info;
            this.m_dgvQuota.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvQuota.Columns.AddRange(new DataGridViewColumn[] { this.colTech, this.colQuota });
            this.m_dgvQuota.Dock = DockStyle.Fill;
            this.m_dgvQuota.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_dgvQuota.Location = new Point(3, 19);
            this.m_dgvQuota.MultiSelect = false;
            this.m_dgvQuota.Name = "m_dgvQuota";
            this.m_dgvQuota.RowHeadersWidth = 10;
            this.m_dgvQuota.RowTemplate.Height = 23;
            this.m_dgvQuota.Size = new Size(262, 615);
            this.m_dgvQuota.TabIndex = 1;
            this.m_dgvQuota.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.m_dgvQuota_EditingControlShowing);
            // 
            // colTech
            // 
            this.colTech.FillWeight = 130F;
            this.colTech.HeaderText = "医生职称";
            this.colTech.Name = "colTech";
            this.colTech.ReadOnly = true;
            this.colTech.Width = 150;
            // 
            // colQuota
            // 
            this.colQuota.FillWeight = 150F;
            this.colQuota.HeaderText = "限额";
            this.colQuota.Name = "colQuota";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(718, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(100, 637);
            this.panel1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(30, 240);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 388);
            this.label1.TabIndex = 30;
            this.label1.Text = "提示：双击慢病处方可以指定限额的慢病病种";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.btnClose.Location = new Point(8, 67);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 33);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdSave.Location = new Point(8, 28);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(85, 33);
            this.cmdSave.TabIndex = 28;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // frmGovernmentQuota_sollavio
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(818, 637);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGovernmentQuota_sollavio";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "公费限额设置";
            this.Load += new EventHandler(this.frmGovernmentQuota_sollavio_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dgvFeeType)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dgvRecipeType)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dgvPatType)).EndInit();
            ((ISupportInitialize)(this.m_dgvDistrict)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dgvQuota)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
