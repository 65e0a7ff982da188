/*
 * Lists settlement records for a date range and filter set, lets the user tick rows and upload
 * them through a shared Api4101ADataUpload, and hands the selected row to an embedded edit
 * submodule for saving or deleting. The Load handler must run before uploads or selection changes,
 * because it builds the upload object from department and employee tables and the pay-type list
 * used by the multi-select popup. Query results are bound to the grid, and for the
 * ShengFenvelioYiBao enum they are filtered on the client by pay type. Row ticks live in the first
 * column as "T"/"F" strings, which both the upload and the check-all handlers read or write. When
 * the selection changes, the current row and the upload object are pushed to the submodule, after
 * a prompt to save pending edits.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.SDJNYB.Gui.Viewer;
using jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class UCYBCustomerList_Edit : UserControlBase
    {


        internal YBProjectApiProvider ybInterface = null;
        /// <summary>
        /// All database reads in this control go through this object, which the constructor
        /// creates.
        /// </summary>
        private clsDcl_Common objDomain = null;

        /// <summary>
        /// Built in Load only when the pay-type query returns rows; otherwise it stays null.
        /// </summary>
        OptionMultiSelect multiSelectForm;
        Popup popupCombobox;//下拉表格
        /// <summary>
        /// Null until Load runs; after that the same instance is used for batch uploads and is
        /// handed to the edit submodule on each selection change.
        /// </summary>
        Api4101ADataUpload upload = null;

        /// <summary>
        /// Pay-type options for the popup; starts as an empty list, so the count check in
        /// txtPayType_Click works even when Load found no pay types.
        /// </summary>
        IList<ListBoxDataGridItem> items = new List<ListBoxDataGridItem>();
        System.Windows.Forms.SaveFileDialog m_objSave = new System.Windows.Forms.SaveFileDialog();//导出excel
        public UCYBCustomerList_Edit()
        {
            InitializeComponent();
            objDomain = new clsDcl_Common();
            // Only the designer columns are shown, each bound by its DataPropertyName to a column
            // of the queried table.
            dgvReturnData.AutoGenerateColumns = false;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            dgvReturnData.DataSource = null;
            string inpatid = this.txtInpatId.Text.Trim();
            // Tag holds the comma-joined codes written by GetMultiSelectedText; if no selection
            // has been made it is null and null is passed as the pay-type filter.
            string paytypeid = txtPayType.Tag?.ToString();
            // Index 0 ("全部") becomes "" for no filter; index 1 ("已上传") is passed as "1" and index
            // 2 ("未上传") as "2".
            string upStatus = cboUploadStatus.SelectedIndex == 0 ? "" : cboUploadStatus.SelectedIndex.ToString();

            DataTable myTable;
            objDomain.m_lngGetChargePatients(
                dtpBeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                  inpatid, paytypeid, upStatus, out myTable);

            //省直医保筛选省直支付
            if (myTable?.Rows.Count > 0 && ybEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                // Clone copies only the schema, so the filtered table starts empty and ImportRow
                // adds matching rows with their values.
                var blMyTable = myTable.Clone();

                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    // For this insurance type, a row is kept only if its pay type code is in
                    // App.ShengFenvelioPayTypeArr; other rows from the query are dropped on the client.
                    if (App.ShengFenvelioPayTypeArr.Contains(myTable.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        blMyTable.ImportRow(myTable.Rows[i]);
                    }
                }
                myTable = blMyTable;
            }


            dgvReturnData.DataSource = myTable;

        }

        private void UCYBCustomer4101_Load(object sender, EventArgs e)
        {

            cboUploadStatus.SelectedIndex = 0;
            // Defaults the range to the whole of today, 00:00:00 through 23:59:59, by formatting
            // the current date and parsing it back.
            dtpBeginDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            dtpEndDate.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));


            DataTable dt1;
            objDomain.m_lngGetHisDeptInfo(out dt1);
            DataTable dt2;
            objDomain.m_lngGetHisEmpInfo(out dt2);
            // The uploader receives the department and employee tables, so they must be read
            // before it is built.
            upload = new Api4101ADataUpload(ybEnum, dt1, dt2);


            DataTable dt;
            objDomain.m_lngPatientPayType(out dt);
            if (dt?.Rows.Count > 0)
            {
                // Each pay-type row becomes a Code/Name item; these codes are what end up in
                // txtPayType.Tag.
                items = dt.Rows.Cast<DataRow>().Select(p => new ListBoxDataGridItem()
                {
                    Code = p["paytypeid_chr"].ToString(),
                    Name = p["paytypename_vchr"].ToString(),
                }).ToList();

                ProDataGridCellAdvConfig proDataGridCellAdvConfig = new ProDataGridCellAdvConfig { ValueConfig = items };
                multiSelectForm = new OptionMultiSelect(proDataGridCellAdvConfig);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {

            // Ticked rows are those whose first cell equals the string "T", the TrueValue of the
            // Colsel column.
            var dgrs = dgvReturnData.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value?.ToString() == "T").ToList();

            if (dgrs.Count > 0)
            {
                List<ApiResultError> errorList = new List<ApiResultError>();
                int successCount = 0, failCount = 0;
                // The loop runs inside the waiting dialog; o updates the progress text, for
                // example "(3/10) ...", and the counters and error list are captured by the
                // closures.
                WaittingUI.WaittingForWork("正在组合数据，并上传，稍等...", (o) =>
                 {
                     for (int i = 0; i < dgrs.Count; i++)
                     {
                         o.UpdateMessage(string.Format("({0}/{1}) 正在组合数据，并上传，稍等...", (i + 1).ToString(), dgrs.Count));

                         var drw = (dgrs[i].DataBoundItem as DataRowView).Row;

                         // Returning here leaves the whole loop, so rows after this one are not
                         // processed.
                         if (drw == null)
                             return;

                         // The callback runs on failure and records the request and error text; a
                         // positive return value counts as success.
                         var ret = upload.UploadData(drw, (input, errmsg) =>
                         {
                             failCount++;
                             errorList.Add(new ApiResultError() { 出参 = errmsg, 入参 = input });
                         });
                         if (ret > 0)
                         {
                             successCount++;
                         }
                     }

                 }, null);

                // Any failure opens the list of failed rows with a summary of total, succeeded and
                // failed counts; with no failures only a plain success message is shown.
                if (failCount > 0)
                {
                    string tips = string.Format("共计{0}，上传成功{1}条，失败{2}条", dgrs.Count, successCount, failCount);
                    using (frmFailListDisplay frm = new frmFailListDisplay(tips))
                    {
                        frm.ErrorList = errorList;
                        frm.ShowDialog();
                    }
                }
                else
                {
                    UtilHelper.ShowWarn("上传成功");
                }
            }
            else
            {
                UtilHelper.ShowWarn("请先选择一条记录");
            }
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvReturnData.Rows.Count; i++)
            {
                // Sets every row's tick to match the header check box, using the same "T"/"F"
                // strings the upload filter reads.
                dgvReturnData.Rows[i].Cells[0].Value = checkBox1.Checked == true ? "T" : "F";
            }
        }

        private void dgvReturnData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Because the grid's EditMode is EditProgrammatically, clicking the check box cell
            // does not change it, so the value is toggled here by hand.
            if (e.RowIndex > -1 && e.ColumnIndex == 0)//第1列复选框
            {
                if (dgvReturnData.Rows[e.RowIndex].Cells[0].Value?.ToString() == "T")
                {
                    dgvReturnData.Rows[e.RowIndex].Cells[0].Value = "F";
                }
                else
                {
                    dgvReturnData.Rows[e.RowIndex].Cells[0].Value = "T";
                }

            }
        }

        private void ucButtonEx1_Click(object sender, EventArgs e)
        {

        }


        private void btnExport_Click(object sender, EventArgs e)
        {

            if (dgvReturnData.Rows.Count > 0)
            {
                // Assumes the grid is bound to the DataTable set by btnQuery_Click.
                DataTable dt = (DataTable)dgvReturnData.DataSource;
                m_objSave.DefaultExt = "xls";
                m_objSave.Filter = "Excel文件(*.xls)|*.xls";
                if (m_objSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    clsExcelExporterNPOI objExcel = new clsExcelExporterNPOI();

                    DataSet ds = new DataSet();
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // grid keeps the original.
                    ds.Tables.Add(dt.Copy());
                    objExcel.DataSource = ds;


                    // The success message appears only when the exporter returns true.
                    if (objExcel.m_mthExport(m_objSave.FileName))
                        System.Windows.Forms.MessageBox.Show("导出成功");
                }
            }
        }

        private void ucButtonEx3_Click(object sender, EventArgs e)
        {
            edit.SaveData();
        }

        private void dgvReturnData_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged also fires when the grid is rebound or cleared; with no selected
            // row there is nothing to hand over.
            if (dgvReturnData.SelectedRows.Count == 0)
            {
                return;
            }

            //选择变更时针对修改做提示
            if (edit.IsModify)
            {
                // Choosing OK saves the pending edits first; either way the submodule then
                // switches to the newly selected row.
                if (System.Windows.Forms.MessageBox.Show("基金结算清单内容已修改，是否保存？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    edit.SaveData();
                }
            }

            edit.upload = upload;
            // The submodule edits the DataRow behind the first selected grid row.
            edit.drwSelect = (dgvReturnData.SelectedRows[0].DataBoundItem as DataRowView).Row;
        }

        private void txtPayType_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Names are shown and codes are kept in Tag for the query; for example, items A (code 1)
        /// and B (code 2) give Text "A,B" and Tag "1,2", and null clears both.
        /// </summary>
        void GetMultiSelectedText(List<ListBoxDataGridItem> items)
        {
            if (items != null)
            {
                txtPayType.Text = string.Join(",", items.Select(p => p.Name).ToArray());
                txtPayType.Tag = string.Join(",", items.Select(p => p.Code).ToArray());
            }
            else
            {
                txtPayType.Text = "";
                txtPayType.Tag = "";
            }
        }

        private void txtPayType_Click(object sender, EventArgs e)
        {
            // A new popup is created on each click; with 7 or fewer items the height is fixed,
            // e.g. 7 items gives 23*7+40 = 201, so no scroll bar appears.
            popupCombobox = new Popup(multiSelectForm);
            //有七条取消下拉滚动——高度强制改变
            if (items.Count <= 7)
                popupCombobox.Height = (23 * items.Count) + 40;
            popupCombobox.Show(txtPayType);

            // The handler is attached to this fresh popup only, so when it closes its chosen items
            // are copied once into txtPayType.
            popupCombobox.Closed += (s, o) =>
            {
                GetMultiSelectedText(multiSelectForm.SelectedItem);
            };
        }

        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            // Deleting is handled entirely by the submodule for the row it was last given.
            edit.DeleteData();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter bar above the grid, which is docked left at 742 pixels wide; the
        /// splitter and edit submodule fill the remaining width, and Colsel maps checked and
        /// unchecked to "T" and "F".
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCYBCustomerList_Edit));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucPanelEx2 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edit = new jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer.UCYBCustomer4101A_Edit_Submodule();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dgvReturnData = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Colsel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Comdtrt_sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_setl_lv = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comedcasno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codcla_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copsn_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cogend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobrdy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cocertno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Conaty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coprfs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cocurr_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coposcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copatn_rlts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coinsuplc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cosp_psn_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coopsp_diag_caty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coopsp_mdtrt_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_way = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cotrt_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_caty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coldscg_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobill_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plTitle = new jalmeDor.Base.Control.UCPanelEx();
            this.ucButtonEx2 = new jalmeDor.Base.Control.UCButtonEx();
            this.cboUploadStatus = new System.Windows.Forms.ComboBox();
            this.txtInpatId = new System.Windows.Forms.TextBox();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.txtPayType = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.btnUpload = new jalmeDor.Base.Control.UCButtonEx();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnData)).BeginInit();
            this.plTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ucPanelEx2);
            this.panel1.Controls.Add(this.plTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1244, 780);
            this.panel1.TabIndex = 0;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.White;
            this.ucPanelEx2.Controls.Add(this.panel2);
            this.ucPanelEx2.Controls.Add(this.splitter1);
            this.ucPanelEx2.Controls.Add(this.checkBox1);
            this.ucPanelEx2.Controls.Add(this.dgvReturnData);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx2.Location = new System.Drawing.Point(0, 50);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new System.Drawing.Size(1244, 730);
            this.ucPanelEx2.TabIndex = 52;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.edit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(743, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(501, 730);
            this.panel2.TabIndex = 260;
            // 
            // edit
            // 
            this.edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edit.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.edit.Location = new System.Drawing.Point(0, 0);
            this.edit.Name = "edit";
            this.edit.Size = new System.Drawing.Size(501, 730);
            this.edit.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.DarkCyan;
            this.splitter1.Location = new System.Drawing.Point(742, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 730);
            this.splitter1.TabIndex = 258;
            this.splitter1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(13, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // dgvReturnData
            // 
            this.dgvReturnData.AllowUserToAddRows = false;
            this.dgvReturnData.AllowUserToDeleteRows = false;
            this.dgvReturnData.AllowUserToResizeRows = false;
            this.dgvReturnData.BackgroundColor = System.Drawing.Color.White;
            this.dgvReturnData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReturnData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReturnData.ColumnHeadersHeight = 28;
            this.dgvReturnData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvReturnData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Colsel,
            this.Comdtrt_sn,
            this.Cohi_setl_lv,
            this.TYPE,
            this.Cohi_no,
            this.Comedcasno,
            this.Codcla_time,
            this.Copsn_name,
            this.Cogend,
            this.Cobrdy,
            this.Cocertno,
            this.Cohi_type,
            this.Column1,
            this.Contly,
            this.Conaty,
            this.Coprfs,
            this.Coage,
            this.Cocurr_addr,
            this.Coemp_name,
            this.Coemp_addr,
            this.Coemp_tel,
            this.Coposcode,
            this.Coconer_name,
            this.Copatn_rlts,
            this.Coconer_addr,
            this.Coconer_tel,
            this.Coinsuplc,
            this.Cosp_psn_type,
            this.Coopsp_diag_caty,
            this.Coopsp_mdtrt_date,
            this.Coadm_way,
            this.Cotrt_type,
            this.Coadm_time,
            this.Coadm_caty,
            this.Coldscg_time,
            this.Cobill_no});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReturnData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReturnData.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvReturnData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvReturnData.EnableHeadersVisualStyles = false;
            this.dgvReturnData.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvReturnData.Location = new System.Drawing.Point(0, 0);
            this.dgvReturnData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvReturnData.Name = "dgvReturnData";
            this.dgvReturnData.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvReturnData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReturnData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReturnData.RowHeadersVisible = false;
            this.dgvReturnData.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvReturnData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvReturnData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvReturnData.RowTemplate.Height = 26;
            this.dgvReturnData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReturnData.Size = new System.Drawing.Size(742, 730);
            this.dgvReturnData.TabIndex = 257;
            this.dgvReturnData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReturnData_CellClick);
            this.dgvReturnData.SelectionChanged += new System.EventHandler(this.dgvReturnData_SelectionChanged);
            // 
            // Colsel
            // 
            this.Colsel.FalseValue = "F";
            this.Colsel.Frozen = true;
            this.Colsel.HeaderText = "     ";
            this.Colsel.MinimumWidth = 30;
            this.Colsel.Name = "Colsel";
            this.Colsel.TrueValue = "T";
            this.Colsel.Width = 35;
            // 
            // Comdtrt_sn
            // 
            this.Comdtrt_sn.DataPropertyName = "mdtrt_id";
            this.Comdtrt_sn.HeaderText = "就医流水号";
            this.Comdtrt_sn.Name = "Comdtrt_sn";
            this.Comdtrt_sn.Width = 85;
            // 
            // Cohi_setl_lv
            // 
            this.Cohi_setl_lv.DataPropertyName = "hi_setl_lv";
            this.Cohi_setl_lv.HeaderText = "医保结算等级 ";
            this.Cohi_setl_lv.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级"});
            this.Cohi_setl_lv.Name = "Cohi_setl_lv";
            this.Cohi_setl_lv.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cohi_setl_lv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Cohi_setl_lv.Visible = false;
            this.Cohi_setl_lv.Width = 110;
            // 
            // TYPE
            // 
            this.TYPE.DataPropertyName = "TYPE";
            this.TYPE.HeaderText = "门诊/住院";
            this.TYPE.Name = "TYPE";
            this.TYPE.Width = 70;
            // 
            // Cohi_no
            // 
            this.Cohi_no.DataPropertyName = "hi_no";
            this.Cohi_no.HeaderText = "医保编号";
            this.Cohi_no.Name = "Cohi_no";
            this.Cohi_no.Visible = false;
            // 
            // Comedcasno
            // 
            this.Comedcasno.DataPropertyName = "medcasno";
            this.Comedcasno.HeaderText = "病案号";
            this.Comedcasno.Name = "Comedcasno";
            this.Comedcasno.Width = 60;
            // 
            // Codcla_time
            // 
            this.Codcla_time.DataPropertyName = "dcla_time";
            this.Codcla_time.HeaderText = "申报时间";
            this.Codcla_time.Name = "Codcla_time";
            // 
            // Copsn_name
            // 
            this.Copsn_name.DataPropertyName = "psn_name";
            this.Copsn_name.HeaderText = "人员姓名";
            this.Copsn_name.Name = "Copsn_name";
            this.Copsn_name.Width = 65;
            // 
            // Cogend
            // 
            this.Cogend.DataPropertyName = "gend";
            this.Cogend.HeaderText = "性别";
            this.Cogend.Name = "Cogend";
            this.Cogend.Width = 50;
            // 
            // Cobrdy
            // 
            this.Cobrdy.DataPropertyName = "brdy";
            this.Cobrdy.HeaderText = "出生日期";
            this.Cobrdy.Name = "Cobrdy";
            this.Cobrdy.Width = 80;
            // 
            // Cocertno
            // 
            this.Cocertno.DataPropertyName = "certno";
            this.Cocertno.HeaderText = "证件号码";
            this.Cocertno.Name = "Cocertno";
            // 
            // Cohi_type
            // 
            this.Cohi_type.DataPropertyName = "paytypename_vchr";
            this.Cohi_type.HeaderText = "医保类型";
            this.Cohi_type.Name = "Cohi_type";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "SETL_LIST_ERRORMSG";
            this.Column1.HeaderText = "上传失败原因";
            this.Column1.Name = "Column1";
            // 
            // Contly
            // 
            this.Contly.DataPropertyName = "ntly";
            this.Contly.HeaderText = "国籍";
            this.Contly.Name = "Contly";
            this.Contly.Visible = false;
            // 
            // Conaty
            // 
            this.Conaty.DataPropertyName = "naty";
            this.Conaty.HeaderText = "民族";
            this.Conaty.Name = "Conaty";
            this.Conaty.Width = 80;
            // 
            // Coprfs
            // 
            this.Coprfs.DataPropertyName = "prfs";
            this.Coprfs.HeaderText = "职业";
            this.Coprfs.Name = "Coprfs";
            this.Coprfs.Visible = false;
            // 
            // Coage
            // 
            this.Coage.DataPropertyName = "age";
            this.Coage.HeaderText = "年龄";
            this.Coage.Name = "Coage";
            this.Coage.Width = 80;
            // 
            // Cocurr_addr
            // 
            this.Cocurr_addr.DataPropertyName = "curr_addr";
            this.Cocurr_addr.HeaderText = "现住址";
            this.Cocurr_addr.Name = "Cocurr_addr";
            this.Cocurr_addr.Visible = false;
            // 
            // Coemp_name
            // 
            this.Coemp_name.DataPropertyName = "emp_name";
            this.Coemp_name.HeaderText = "单位名称";
            this.Coemp_name.Name = "Coemp_name";
            this.Coemp_name.Visible = false;
            // 
            // Coemp_addr
            // 
            this.Coemp_addr.DataPropertyName = "emp_addr";
            this.Coemp_addr.HeaderText = "单位地址";
            this.Coemp_addr.Name = "Coemp_addr";
            this.Coemp_addr.Visible = false;
            // 
            // Coemp_tel
            // 
            this.Coemp_tel.DataPropertyName = "emp_tel";
            this.Coemp_tel.HeaderText = "单位电话";
            this.Coemp_tel.Name = "Coemp_tel";
            this.Coemp_tel.Visible = false;
            // 
            // Coposcode
            // 
            this.Coposcode.DataPropertyName = "poscode";
            this.Coposcode.HeaderText = "邮编";
            this.Coposcode.Name = "Coposcode";
            this.Coposcode.Visible = false;
            // 
            // Coconer_name
            // 
            this.Coconer_name.DataPropertyName = "coner_name";
            this.Coconer_name.HeaderText = "联系人姓名";
            this.Coconer_name.Name = "Coconer_name";
            this.Coconer_name.Visible = false;
            // 
            // Copatn_rlts
            // 
            this.Copatn_rlts.DataPropertyName = "patn_rlts";
            this.Copatn_rlts.HeaderText = "与患者关系";
            this.Copatn_rlts.Name = "Copatn_rlts";
            this.Copatn_rlts.Visible = false;
            // 
            // Coconer_addr
            // 
            this.Coconer_addr.DataPropertyName = "coner_addr";
            this.Coconer_addr.HeaderText = "联系人地址";
            this.Coconer_addr.Name = "Coconer_addr";
            this.Coconer_addr.Visible = false;
            // 
            // Coconer_tel
            // 
            this.Coconer_tel.DataPropertyName = "coner_tel";
            this.Coconer_tel.HeaderText = "联系人电话";
            this.Coconer_tel.Name = "Coconer_tel";
            this.Coconer_tel.Visible = false;
            // 
            // Coinsuplc
            // 
            this.Coinsuplc.DataPropertyName = "insuplc";
            this.Coinsuplc.HeaderText = "参保地";
            this.Coinsuplc.Name = "Coinsuplc";
            this.Coinsuplc.Visible = false;
            // 
            // Cosp_psn_type
            // 
            this.Cosp_psn_type.DataPropertyName = "sp_psn_type";
            this.Cosp_psn_type.HeaderText = "特殊人员类型";
            this.Cosp_psn_type.Name = "Cosp_psn_type";
            this.Cosp_psn_type.Visible = false;
            // 
            // Coopsp_diag_caty
            // 
            this.Coopsp_diag_caty.DataPropertyName = "opsp_diag_caty";
            this.Coopsp_diag_caty.HeaderText = "门诊慢特病诊断";
            this.Coopsp_diag_caty.Name = "Coopsp_diag_caty";
            this.Coopsp_diag_caty.Visible = false;
            // 
            // Coopsp_mdtrt_date
            // 
            this.Coopsp_mdtrt_date.DataPropertyName = "opsp_mdtrt_date";
            this.Coopsp_mdtrt_date.HeaderText = "门诊慢特病就诊日期";
            this.Coopsp_mdtrt_date.Name = "Coopsp_mdtrt_date";
            this.Coopsp_mdtrt_date.Visible = false;
            // 
            // Coadm_way
            // 
            this.Coadm_way.DataPropertyName = "adm_way";
            this.Coadm_way.HeaderText = "入院途径";
            this.Coadm_way.Name = "Coadm_way";
            this.Coadm_way.Visible = false;
            // 
            // Cotrt_type
            // 
            this.Cotrt_type.DataPropertyName = "trt_type";
            this.Cotrt_type.HeaderText = "治疗类别";
            this.Cotrt_type.Name = "Cotrt_type";
            this.Cotrt_type.Visible = false;
            // 
            // Coadm_time
            // 
            this.Coadm_time.DataPropertyName = "adm_time";
            this.Coadm_time.HeaderText = "入院时间";
            this.Coadm_time.Name = "Coadm_time";
            this.Coadm_time.Width = 120;
            // 
            // Coadm_caty
            // 
            this.Coadm_caty.DataPropertyName = "adm_caty";
            this.Coadm_caty.HeaderText = "入院科别";
            this.Coadm_caty.Name = "Coadm_caty";
            this.Coadm_caty.Visible = false;
            // 
            // Coldscg_time
            // 
            this.Coldscg_time.DataPropertyName = "dscg_time";
            this.Coldscg_time.HeaderText = "出院时间";
            this.Coldscg_time.Name = "Coldscg_time";
            this.Coldscg_time.Width = 120;
            // 
            // Cobill_no
            // 
            this.Cobill_no.DataPropertyName = "bill_no";
            this.Cobill_no.HeaderText = "票据号码";
            this.Cobill_no.Name = "Cobill_no";
            this.Cobill_no.Visible = false;
            // 
            // plTitle
            // 
            this.plTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.plTitle.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.plTitle.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.plTitle.Controls.Add(this.ucButtonEx2);
            this.plTitle.Controls.Add(this.cboUploadStatus);
            this.plTitle.Controls.Add(this.txtInpatId);
            this.plTitle.Controls.Add(this.dtpEndDate);
            this.plTitle.Controls.Add(this.txtPayType);
            this.plTitle.Controls.Add(this.label5);
            this.plTitle.Controls.Add(this.label4);
            this.plTitle.Controls.Add(this.label1);
            this.plTitle.Controls.Add(this.btnSave);
            this.plTitle.Controls.Add(this.dtpBeginDate);
            this.plTitle.Controls.Add(this.btnUpload);
            this.plTitle.Controls.Add(this.btnQuery);
            this.plTitle.Controls.Add(this.label2);
            this.plTitle.Controls.Add(this.label3);
            this.plTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(1244, 50);
            this.plTitle.TabIndex = 51;
            // 
            // ucButtonEx2
            // 
            this.ucButtonEx2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx2.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.ucButtonEx2.ConerRadius = 5;
            this.ucButtonEx2.FlatAppearance.BorderSize = 0;
            this.ucButtonEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucButtonEx2.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx2.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx2.Image")));
            this.ucButtonEx2.ImageNameDefalut = "删除";
            this.ucButtonEx2.ImageNameMouseMove = "删除";
            this.ucButtonEx2.IsRadius = true;
            this.ucButtonEx2.IsShowRect = true;
            this.ucButtonEx2.Location = new System.Drawing.Point(1150, 10);
            this.ucButtonEx2.Margin = new System.Windows.Forms.Padding(2);
            this.ucButtonEx2.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx2.Name = "ucButtonEx2";
            this.ucButtonEx2.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx2.RectWidth = 1;
            this.ucButtonEx2.Size = new System.Drawing.Size(70, 32);
            this.ucButtonEx2.TabIndex = 245;
            this.ucButtonEx2.Text = "删除";
            this.ucButtonEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx2.UseVisualStyleBackColor = false;
            this.ucButtonEx2.Click += new System.EventHandler(this.ucButtonEx2_Click);
            // 
            // cboUploadStatus
            // 
            this.cboUploadStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUploadStatus.FormattingEnabled = true;
            this.cboUploadStatus.Items.AddRange(new object[] {
            "全部",
            "已上传",
            "未上传"});
            this.cboUploadStatus.Location = new System.Drawing.Point(631, 13);
            this.cboUploadStatus.Name = "cboUploadStatus";
            this.cboUploadStatus.Size = new System.Drawing.Size(99, 27);
            this.cboUploadStatus.TabIndex = 241;
            // 
            // txtInpatId
            // 
            this.txtInpatId.Location = new System.Drawing.Point(490, 14);
            this.txtInpatId.Name = "txtInpatId";
            this.txtInpatId.Size = new System.Drawing.Size(74, 24);
            this.txtInpatId.TabIndex = 239;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd 23:59:59";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(263, 14);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(2);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(172, 24);
            this.dtpEndDate.TabIndex = 28;
            // 
            // txtPayType
            // 
            this.txtPayType.BackColor = System.Drawing.Color.White;
            this.txtPayType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic);
            this.txtPayType.Location = new System.Drawing.Point(797, 15);
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.ReadOnly = true;
            this.txtPayType.Size = new System.Drawing.Size(117, 23);
            this.txtPayType.TabIndex = 243;
            this.txtPayType.Click += new System.EventHandler(this.txtPayType_Click);
            this.txtPayType.Enter += new System.EventHandler(this.txtPayType_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(729, 17);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 244;
            this.label5.Text = "医保类型：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(563, 17);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 19);
            this.label4.TabIndex = 242;
            this.label4.Text = "上传状态：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(436, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 240;
            this.label1.Text = "住院号：";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnSave.ConerRadius = 5;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageNameDefalut = "修改";
            this.btnSave.ImageNameMouseMove = "修改";
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = true;
            this.btnSave.Location = new System.Drawing.Point(1076, 10);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(70, 32);
            this.btnSave.TabIndex = 238;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.ucButtonEx3_Click);
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(77, 14);
            this.dtpBeginDate.Margin = new System.Windows.Forms.Padding(2);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(172, 24);
            this.dtpBeginDate.TabIndex = 27;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUpload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnUpload.ConerRadius = 5;
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnUpload.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.ImageNameDefalut = "上传";
            this.btnUpload.ImageNameMouseMove = "上传";
            this.btnUpload.IsRadius = true;
            this.btnUpload.IsShowRect = true;
            this.btnUpload.Location = new System.Drawing.Point(1002, 10);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpload.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUpload.RectWidth = 1;
            this.btnUpload.Size = new System.Drawing.Size(70, 32);
            this.btnUpload.TabIndex = 50;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.ImageNameDefalut = "";
            this.btnQuery.ImageNameMouseMove = "";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(919, 10);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(78, 32);
            this.btnQuery.TabIndex = 26;
            this.btnQuery.Text = "查  询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 17);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "结算时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 19);
            this.label3.TabIndex = 30;
            this.label3.Text = "~";
            // 
            // UCYBCustomerList_Edit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCYBCustomerList_Edit";
            this.Size = new System.Drawing.Size(1244, 780);
            this.Load += new System.EventHandler(this.UCYBCustomer4101_Load);
            this.panel1.ResumeLayout(false);
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnData)).EndInit();
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        internal jalmeDor.Base.Control.UCButtonEx btnQuery;
        internal jalmeDor.Base.Control.UCButtonEx btnUpload;
        private System.Windows.Forms.Panel ucPanelEx2;
        private jalmeDor.Base.Control.UCPanelEx plTitle;
        private System.Windows.Forms.CheckBox checkBox1;
        internal jalmeDor.Base.Control.UCButtonEx btnSave;
        /// <summary>
        /// Shows the query results; its SelectionChanged drives the edit submodule and its first
        /// column holds the row ticks.
        /// </summary>
        private jalmeDor.Base.Control.UCDataGridViewEx dgvReturnData;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Receives upload and drwSelect on each selection change and carries out the Save and
        /// Delete button actions.
        /// </summary>
        private jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer.UCYBCustomer4101A_Edit_Submodule edit;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ComboBox cboUploadStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInpatId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Colsel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comdtrt_sn;
        private System.Windows.Forms.DataGridViewComboBoxColumn Cohi_setl_lv;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cohi_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comedcasno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codcla_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copsn_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cogend;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobrdy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cocertno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cohi_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Conaty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coprfs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cocurr_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coposcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copatn_rlts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coinsuplc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cosp_psn_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coopsp_diag_caty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coopsp_mdtrt_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_way;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cotrt_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_caty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coldscg_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobill_no;
        private System.Windows.Forms.TextBox txtPayType;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Control.UCButtonEx ucButtonEx2;
    }
}
