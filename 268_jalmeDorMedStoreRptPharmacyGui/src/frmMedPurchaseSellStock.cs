/*
 * Builds a pharmacy medicine report form that collects a medicine-type selection and a date range,
 * then hands loading and querying to a controller. The read-only medicine-type box opens a checked
 * list built from the keys of dicMedType. Leaving that list writes the ticked names back into the
 * box's Text and their mapped values into its Tag. Both controller casts assume objController was
 * set by CreateController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui {
    public class frmMedPurchaseSellStock:frmDataWindowReportBase {
        private Label label1;
        private Label label3;
        private Label label2;
        internal TextBox txtMedType;
        internal CheckedListBox chklist;
        internal DateTimePicker Begin;
        internal DateTimePicker End;
        public Dictionary<string, string> dicMedType = new Dictionary<string, string>();
        internal string m_strDrugStoreid = string.Empty; private System.ComponentModel.IContainer components = null;
        public frmMedPurchaseSellStock() {
            InitializeComponent();         
        }

        private void txtMedType_Enter(object sender, EventArgs e) {//药物类型
            chklist.Visible = true;
            //清空chklist，并重新初始值
            mthSetChklistItem();
           
        }
        /// <summary>
        /// Items are rebuilt only when dicMedType has entries; otherwise the list keeps what it
        /// had. For box text "A,B", the split gives "A" and "B", and each one found among the items
        /// is ticked. Any exception is swallowed.
        /// </summary>
        private void mthSetChklistItem() {
            try {
                if (dicMedType.Count > 0) {
                    chklist.Items.Clear();
                    foreach (string key in dicMedType.Keys) {
                        this.chklist.Items.Add(key);
                    }

                    string[] tagInMedTypeText = txtMedType.Text.Trim().Split(new char[] { ',' });
                    for (int i = 0; i < tagInMedTypeText.Length; i++) {
                        if (this.chklist.Items.Contains(tagInMedTypeText[i])) {
                            this.chklist.SetItemChecked(this.chklist.Items.IndexOf(tagInMedTypeText[i]), true);
                        }
                    }
                }
            }
            catch {
            }
        }

        private void txtMedType_Leave(object sender, EventArgs e) {
            // Keeps the list open when focus has moved into it, so the user can tick items.
            if (this.ActiveControl.Name != "chklist") {
                chklist.Visible = false;
            }
        }

        private void chklist_Leave(object sender, EventArgs e) {
            chklist.Visible = false;
            string selectTags = string.Empty;
            string str_ClickIndex = string.Empty;
            //这里的非空验证用于：光标放在这个控件上，直接关闭系统所报的错
            if (dicMedType.Count > 0 && chklist.CheckedItems.Count > 0) {
                foreach (string tag in chklist.CheckedItems) {
                    if (this.dicMedType.ContainsKey(tag)) {
                        // For ticked "A" and "B" mapping to "1" and "2", Tag becomes "1*2" and
                        // Text becomes "A,B" once the trailing separator is cut off below. With
                        // nothing ticked, both become empty.
                        selectTags += this.dicMedType[tag] + "*";
                        str_ClickIndex += tag + ",";
                    }
                }
            }
            this.txtMedType.Text = str_ClickIndex.Length > 0 ? str_ClickIndex.Substring(0,str_ClickIndex.Length  - 1) : string.Empty; //赋值
            this.txtMedType.Tag = selectTags.Length > 0 ? selectTags.Substring(0, selectTags.Length - 1) : string.Empty; 
        }


        /// <summary>
        /// An empty id shows a message and the form is never shown. The id is stored before Show,
        /// so it is already set when the first Show raises Load and the controller initialises.
        /// </summary>
        public void m_mthShowid(string p_strDrugstoreid) {
            if (string.IsNullOrEmpty(p_strDrugstoreid)) {
                MessageBox.Show("请重新维护界面挂接，请与系统管理员联系！！！");
            }
            else {
                m_strDrugStoreid = p_strDrugstoreid;
                this.Show();
            }
        }

        public override void CreateController() {
            //把Cotroller挂接到GUI上去
            this.objController = new clsCtl_MedPurchaseSellStock();
            // Gives the controller this form so it can read the query controls.
            this.objController.Set_GUI_Apperance(this);
        }


        private void frmMedPurchaseSellStock_Load(object sender, EventArgs e) {
            ((clsCtl_MedPurchaseSellStock)objController).m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            ((clsCtl_MedPurchaseSellStock)objController).m_mthQuery();
        }



        #region "Windows 窗体设计器生成的代码"

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.chklist = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMedType = new System.Windows.Forms.TextBox();
            this.End = new System.Windows.Forms.DateTimePicker();
            this.Begin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.chklist);
            this.pnlQueryBox.Controls.Add(this.Begin);
            this.pnlQueryBox.Controls.Add(this.txtMedType);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.End);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 39);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 222);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.End, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtMedType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.Begin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.chklist, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(135, 156);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // chklist
            // 
            this.chklist.FormattingEnabled = true;
            this.chklist.Location = new System.Drawing.Point(80, 41);
            this.chklist.Name = "chklist";
            this.chklist.Size = new System.Drawing.Size(129, 109);
            this.chklist.TabIndex = 10050;
            this.chklist.Visible = false;
            this.chklist.Leave += new System.EventHandler(this.chklist_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(46, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 20);
            this.label3.TabIndex = 10053;
            this.label3.Text = "至";
            // 
            // txtMedType
            // 
            this.txtMedType.Location = new System.Drawing.Point(75, 13);
            this.txtMedType.Name = "txtMedType";
            this.txtMedType.ReadOnly = true;
            this.txtMedType.Size = new System.Drawing.Size(134, 26);
            this.txtMedType.TabIndex = 10051;
            this.txtMedType.Enter += new System.EventHandler(this.txtMedType_Enter);
            this.txtMedType.Leave += new System.EventHandler(this.txtMedType_Leave);
            // 
            // End
            // 
            this.End.CustomFormat = "yyyy年MM月dd日";
            this.End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.End.Location = new System.Drawing.Point(75, 87);
            this.End.Name = "End";
            this.End.Size = new System.Drawing.Size(134, 26);
            this.End.TabIndex = 10049;
            this.End.Value = new System.DateTime(2014, 3, 17, 0, 0, 0, 0);
            // 
            // Begin
            // 
            this.Begin.CustomFormat = "yyyy年MM月dd日";
            this.Begin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Begin.Location = new System.Drawing.Point(75, 55);
            this.Begin.Name = "Begin";
            this.Begin.Size = new System.Drawing.Size(134, 26);
            this.Begin.TabIndex = 10048;
            this.Begin.Value = new System.DateTime(2014, 3, 17, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 10047;
            this.label1.Text = "统计时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(2, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 10052;
            this.label2.Text = "药物分类：";
            // 
            // frmMedPurchaseSellStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 746);
            this.ConditionPanelSize = new System.Drawing.Size(240, 746);
            this.FooterPanelSize = new System.Drawing.Size(941, 0);
            this.Name = "frmMedPurchaseSellStock";
            this.Text = "药房药品进销存报表";
            this.Load += new System.EventHandler(this.frmMedPurchaseSellStock_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
