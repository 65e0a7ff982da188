using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility.WaitForm;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 药品追溯码录入(发药/退药)：clsTraceCodeInterface.OpenTraceCodeInputWithLaterRemark 传入合并后的发药明细
    /// (PatName MedID DrugName Spec Amount Unit YBCode outpatrecipeid_chr TraceCode7 TraceCode)，
    /// 扫码录入每个药品的追溯码(TraceCode 一行一个)，确定时经 clsDcl_Common.m_lngAddZSMSale 保存。
    /// 不可编辑(已有追溯码或退药)时只显示；退药确定时按显示的追溯码保存退药记录。
    /// </summary>
    public class frmDrugTraceCodeInput : Form
    {
        private readonly DataTable m_dtSource;
        private readonly bool m_blnRefund;
        private readonly bool m_blnEditable;
        private readonly clsDcl_Common m_objSvc = new clsDcl_Common();
        /// <summary>首次扫码学到的 追溯码前7位 -> 药品ID，保存时写入追溯码字典</summary>
        private readonly Dictionary<string, string> m_dicNewPre7 = new Dictionary<string, string>();
        private bool m_blnShowingCodes;

        internal Label lblRemark;
        internal Label lblTip;
        internal TextBox txtScan;
        internal DataGridView dgvDrug;
        internal TextBox txtCodes;
        internal Button btnOK;
        internal Button btnCancel;

        public frmDrugTraceCodeInput(DataTable p_dtSource, bool p_isRefund, string p_strLaterRemark, bool p_isEditable)
        {
            m_dtSource = p_dtSource;
            m_blnRefund = p_isRefund;
            m_blnEditable = p_isEditable;
            InitializeComponent();
            this.Text = p_isRefund ? "药品追溯码录入 - [退药]" : "药品追溯码录入";
            string strRemark = p_isEditable ? "请逐个扫描药品追溯码(20位)，扫码自动归入对应药品；也可先选中药品再扫码。" : (p_isRefund ? "退药：以下追溯码将随退药退回。" : "已录入追溯码，仅供查看。");
            if (!string.IsNullOrEmpty(p_strLaterRemark))
                strRemark += "  " + p_strLaterRemark;
            lblRemark.Text = strRemark;
            txtScan.Enabled = p_isEditable;
            txtCodes.ReadOnly = !p_isEditable;
            dgvDrug.DataSource = m_dtSource;
        }

        private void InitializeComponent()
        {
            this.lblRemark = new Label();
            this.lblTip = new Label();
            this.txtScan = new TextBox();
            this.dgvDrug = new DataGridView();
            this.txtCodes = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            Label lblScan = new Label();
            Label lblCodes = new Label();
            Panel pnlTop = new Panel();
            Panel pnlBottom = new Panel();
            Panel pnlRight = new Panel();

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 64;
            lblRemark.AutoSize = false;
            lblRemark.ForeColor = Color.Red;
            lblRemark.SetBounds(8, 6, 860, 20);
            lblScan.Text = "扫码：";
            lblScan.AutoSize = true;
            lblScan.Location = new Point(8, 36);
            txtScan.SetBounds(52, 32, 260, 21);
            txtScan.KeyDown += new KeyEventHandler(txtScan_KeyDown);
            lblTip.AutoSize = true;
            lblTip.ForeColor = Color.Blue;
            lblTip.Location = new Point(324, 36);
            pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { lblRemark, lblScan, txtScan, lblTip });

            pnlRight.Dock = DockStyle.Right;
            pnlRight.Width = 230;
            lblCodes.Text = "追溯码(一行一个)：";
            lblCodes.Dock = DockStyle.Top;
            txtCodes.Multiline = true;
            txtCodes.ScrollBars = ScrollBars.Vertical;
            txtCodes.Dock = DockStyle.Fill;
            txtCodes.TextChanged += new EventHandler(txtCodes_TextChanged);
            pnlRight.Controls.Add(txtCodes);
            pnlRight.Controls.Add(lblCodes);

            dgvDrug.Dock = DockStyle.Fill;
            dgvDrug.AllowUserToAddRows = false;
            dgvDrug.AllowUserToDeleteRows = false;
            dgvDrug.ReadOnly = true;
            dgvDrug.MultiSelect = false;
            dgvDrug.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDrug.RowHeadersVisible = false;
            dgvDrug.AutoGenerateColumns = false;
            m_mthAddColumn("PatName", "患者", 70);
            m_mthAddColumn("DrugName", "药品名称", 180);
            m_mthAddColumn("Spec", "规格", 100);
            m_mthAddColumn("Amount", "数量", 50);
            m_mthAddColumn("Unit", "单位", 45);
            m_mthAddColumn("YBCode", "医保编码", 120);
            m_mthAddColumn("TraceCode7", "追溯码前7位", 80);
            DataGridViewTextBoxColumn colCount = new DataGridViewTextBoxColumn();
            colCount.Name = "CodeCount";
            colCount.HeaderText = "已录码数";
            colCount.Width = 65;
            dgvDrug.Columns.Add(colCount);
            dgvDrug.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvDrug_CellFormatting);
            dgvDrug.SelectionChanged += new EventHandler(dgvDrug_SelectionChanged);

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            btnOK.Text = "确定(&O)";
            btnOK.SetBounds(660, 8, 90, 26);
            btnOK.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "取消(&C)";
            btnCancel.SetBounds(760, 8, 90, 26);
            btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] { btnOK, btnCancel });

            this.ClientSize = new Size(880, 460);
            this.Controls.Add(dgvDrug);
            this.Controls.Add(pnlRight);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.Shown += delegate { txtScan.Focus(); };
        }

        private void m_mthAddColumn(string p_strField, string p_strHeader, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strField;
            col.DataPropertyName = p_strField;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            dgvDrug.Columns.Add(col);
        }

        /// <summary>
        /// 一行的追溯码列表
        /// </summary>
        private static List<string> m_lstCodes(DataRow p_dr)
        {
            return Regex.Split(p_dr["TraceCode"].ToString().Trim(), @"\r?\n").Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        private DataRow m_drCurrent()
        {
            if (dgvDrug.CurrentRow == null)
                return null;
            DataRowView drv = dgvDrug.CurrentRow.DataBoundItem as DataRowView;
            return drv == null ? null : drv.Row;
        }

        private void dgvDrug_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || dgvDrug.Columns[e.ColumnIndex].Name != "CodeCount")
                return;
            DataRowView drv = dgvDrug.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv != null)
                e.Value = m_lstCodes(drv.Row).Count.ToString();
        }

        private void dgvDrug_SelectionChanged(object sender, EventArgs e)
        {
            DataRow dr = m_drCurrent();
            m_blnShowingCodes = true;
            txtCodes.Text = dr == null ? "" : string.Join("\r\n", m_lstCodes(dr));
            m_blnShowingCodes = false;
        }

        private void txtCodes_TextChanged(object sender, EventArgs e)
        {
            if (m_blnShowingCodes || !m_blnEditable)
                return;
            DataRow dr = m_drCurrent();
            if (dr == null)
                return;
            dr["TraceCode"] = txtCodes.Text;
            dgvDrug.InvalidateRow(dgvDrug.CurrentRow.Index);
        }

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            string strCode = txtScan.Text.Trim();
            txtScan.Clear();
            if (strCode.Length == 0)
                return;
            m_mthAddCode(strCode);
        }

        /// <summary>
        /// 扫一个码：校验20位数字、去重，按前7位归入药品(已知前7位 -> 追溯码字典 -> 当前选中药品)
        /// </summary>
        internal bool m_mthAddCode(string p_strCode)
        {
            if (!Regex.IsMatch(p_strCode, @"^\d{20}$"))
            {
                lblTip.Text = "追溯码应为20位数字：" + p_strCode;
                return false;
            }
            foreach (DataRow dr in m_dtSource.Rows)
            {
                if (m_lstCodes(dr).Contains(p_strCode))
                {
                    lblTip.Text = "重复扫码：" + p_strCode + " 已录入到 " + dr["DrugName"];
                    return false;
                }
            }
            string strPre7 = p_strCode.Substring(0, 7);
            List<DataRow> lstRows = m_dtSource.AsEnumerable().Where(r => r["TraceCode7"].ToString() == strPre7).ToList();
            if (lstRows.Count == 0)
            {
                DataTable dtDic;
                m_objSvc.m_lngQueryTraceCodeDic(strPre7, out dtDic);
                if (dtDic != null && dtDic.Columns.Contains("MEDICINEID_CHR"))
                {
                    List<string> lstMedID = dtDic.AsEnumerable().Select(r => r["MEDICINEID_CHR"].ToString()).ToList();
                    lstRows = m_dtSource.AsEnumerable().Where(r => lstMedID.Contains(r["MedID"].ToString())).ToList();
                }
            }
            DataRow drTarget = null;
            if (lstRows.Count > 0)
            {
                // 同一药品有多行(多个处方)时，先填未录满的行
                drTarget = lstRows.FirstOrDefault(r => m_lstCodes(r).Count < m_intNeedCount(r)) ?? lstRows[0];
            }
            else
            {
                drTarget = m_drCurrent();
                if (drTarget == null)
                {
                    lblTip.Text = "未识别的药品追溯码，请先选中对应药品再扫码：" + p_strCode;
                    return false;
                }
                if (drTarget["TraceCode7"].ToString().Length > 0 && drTarget["TraceCode7"].ToString() != strPre7
                    && MessageBox.Show("追溯码前7位(" + strPre7 + ")与该药品已有的(" + drTarget["TraceCode7"] + ")不同，是否仍录入到 " + drTarget["DrugName"] + "？", "温馨提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
                if (drTarget["TraceCode7"].ToString().Length == 0)
                    drTarget["TraceCode7"] = strPre7;
                m_dicNewPre7[strPre7] = drTarget["MedID"].ToString();
            }
            List<string> lstCode = m_lstCodes(drTarget);
            lstCode.Add(p_strCode);
            drTarget["TraceCode"] = string.Join("\r\n", lstCode);
            foreach (DataGridViewRow dgvr in dgvDrug.Rows)
            {
                DataRowView drv = dgvr.DataBoundItem as DataRowView;
                if (drv != null && drv.Row == drTarget)
                {
                    dgvDrug.CurrentCell = dgvr.Cells["DrugName"];
                    break;
                }
            }
            dgvDrug_SelectionChanged(null, null);
            dgvDrug.Invalidate();
            lblTip.Text = "已录入：" + drTarget["DrugName"] + " (" + lstCode.Count + ")";
            return true;
        }

        /// <summary>
        /// 数量取整(向上)，作为该行应扫码数的参考
        /// </summary>
        private static int m_intNeedCount(DataRow p_dr)
        {
            decimal decAmount;
            if (!decimal.TryParse(p_dr["Amount"].ToString(), out decAmount))
                return 0;
            return (int)Math.Ceiling(Math.Abs(decAmount));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!m_blnEditable && !m_blnRefund)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            DataTable dtSave = new DataTable();
            foreach (string strCol in new string[] { "outpatrecipeid_chr", "medicineid_chr", "sourcecode_vchr", "patname_vchr", "medicinename_vchr", "medspec_vchr", "amount_dec", "unit_vchr", "ybcode_vchr", "operid_chr", "opername_vchr" })
                dtSave.Columns.Add(strCol);
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            string strEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            foreach (DataRow dr in m_dtSource.Rows)
            {
                foreach (string strCode in m_lstCodes(dr))
                {
                    dtSave.Rows.Add(dr["outpatrecipeid_chr"], dr["MedID"], strCode, dr["PatName"], dr["DrugName"], dr["Spec"], dr["Amount"], dr["Unit"], dr["YBCode"], strEmpID, strEmpName);
                }
            }
            if (dtSave.Rows.Count == 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // 调用方未给医保编码的，取药品的医保编码(上传 3505 用)
            List<string> lstNoYBCode = dtSave.AsEnumerable().Where(r => r["ybcode_vchr"].ToString().Length == 0).Select(r => r["medicineid_chr"].ToString()).Distinct().ToList();
            if (lstNoYBCode.Count > 0)
            {
                DataTable dtMed;
                m_objSvc.m_lngGetMedBaseInfo(lstNoYBCode, out dtMed);
                if (dtMed != null && dtMed.Columns.Contains("insuranceid_vchr"))
                {
                    foreach (DataRow drMed in dtMed.Rows)
                    {
                        foreach (DataRow dr in dtSave.Select("medicineid_chr = '" + drMed["medicineid_chr"].ToString().Replace("'", "''") + "'"))
                        {
                            if (dr["ybcode_vchr"].ToString().Length == 0)
                                dr["ybcode_vchr"] = drMed["insuranceid_vchr"].ToString();
                        }
                    }
                }
            }
            List<string> lstAll = dtSave.AsEnumerable().Select(r => r["sourcecode_vchr"].ToString()).ToList();
            foreach (string strCode in lstAll)
            {
                if (!Regex.IsMatch(strCode, @"^\d{20}$"))
                {
                    MessageBox.Show("追溯码应为20位数字：" + strCode, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (lstAll.Distinct().Count() != lstAll.Count)
            {
                MessageBox.Show("存在重复的追溯码，请检查。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!m_blnRefund)
            {
                DataTable dtUsed;
                m_objSvc.m_lngGetUsedCodeCount(lstAll, out dtUsed);
                if (dtUsed != null && dtUsed.Rows.Count > 0)
                {
                    string strUsed = string.Join("\r\n", dtUsed.AsEnumerable().Select(r => r["SOURCECODE_VCHR"].ToString()));
                    MessageBox.Show("以下追溯码已被使用(已发药未退)，请检查：\r\n" + strUsed, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            long lngRes = 0;
            WaittingUI.WaittingForWork("正在保存，请稍侯...", (o) =>
            {
                lngRes = m_objSvc.m_lngAddZSMSale(dtSave, m_blnRefund);
                if (lngRes > 0 && m_dicNewPre7.Count > 0)
                {
                    DataTable dtDic = new DataTable();
                    dtDic.Columns.Add("codepre7_chr");
                    dtDic.Columns.Add("medicineid_chr");
                    foreach (KeyValuePair<string, string> kv in m_dicNewPre7)
                        dtDic.Rows.Add(kv.Key, kv.Value);
                    m_objSvc.m_lngUpdateZSMDic(dtDic);
                }
            });
            if (lngRes <= 0)
            {
                MessageBox.Show("追溯码保存失败，请重试或稍后补录。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
