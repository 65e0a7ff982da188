using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Viewer
{
    /// <summary>
    /// 互认记录对话框的共同布局: 上方检验检查记录, 下方不互认原因(列 ChoiceXh / NoRecognitionReason),
    /// 按钮 查看详情 / 互认 / 不互认 / 关闭. 派生类给出详情查询与互认上传.
    /// </summary>
    public class frmRecognitionRecordBase : frmMDI_Child_Base
    {
        internal DataGridView dgvItems;
        internal DataGridView dgvReason;
        internal Panel pnlBottom;
        internal Button btnDetail;
        internal Button btnRecognition;
        internal Button btnNoRecognition;
        internal Button btnClose;

        /// <summary>
        /// 已查看过详情的记录(行号 -> 详情)
        /// </summary>
        protected Dictionary<int, object> m_dicDetail = new Dictionary<int, object>();

        public frmRecognitionRecordBase()
        {
            m_mthInitLayout();
        }

        private void m_mthInitLayout()
        {
            this.SuspendLayout();
            this.Text = "检查检验互认记录";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(900, 560);

            this.dgvItems = new DataGridView();
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.Dock = DockStyle.Fill;
            this.dgvItems.ReadOnly = true;
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.MultiSelect = false;
            this.dgvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvItems_CellDoubleClick);

            this.dgvReason = new DataGridView();
            this.dgvReason.Name = "dgvReason";
            this.dgvReason.Dock = DockStyle.Fill;
            this.dgvReason.ReadOnly = true;
            this.dgvReason.AllowUserToAddRows = false;
            this.dgvReason.AllowUserToDeleteRows = false;
            this.dgvReason.MultiSelect = false;
            this.dgvReason.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn colXh = new DataGridViewTextBoxColumn();
            colXh.Name = "ChoiceXh";
            colXh.HeaderText = "原因代码";
            DataGridViewTextBoxColumn colReason = new DataGridViewTextBoxColumn();
            colReason.Name = "NoRecognitionReason";
            colReason.HeaderText = "不互认原因";
            colReason.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvReason.Columns.AddRange(new DataGridViewColumn[] { colXh, colReason });

            this.btnDetail = new Button();
            this.btnDetail.Text = "查看详情";
            this.btnDetail.Size = new Size(80, 26);
            this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
            this.btnRecognition = new Button();
            this.btnRecognition.Text = "互认";
            this.btnRecognition.Size = new Size(80, 26);
            this.btnRecognition.Click += new EventHandler(this.btnRecognition_Click);
            this.btnNoRecognition = new Button();
            this.btnNoRecognition.Text = "不互认";
            this.btnNoRecognition.Size = new Size(80, 26);
            this.btnNoRecognition.Click += new EventHandler(this.btnNoRecognition_Click);
            this.btnClose = new Button();
            this.btnClose.Text = "关闭";
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Right;
            pnlButtons.Width = 100;
            pnlButtons.FlowDirection = FlowDirection.TopDown;
            pnlButtons.Controls.AddRange(new Control[] { this.btnDetail, this.btnRecognition, this.btnNoRecognition, this.btnClose });

            this.pnlBottom = new Panel();
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 170;
            this.pnlBottom.Controls.Add(this.dgvReason);
            this.pnlBottom.Controls.Add(pnlButtons);

            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.pnlBottom);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 不互认原因字典(第一列代码、第二列名称)填入原因表
        /// </summary>
        protected void m_mthFillReason(DataTable p_dtReason)
        {
            this.dgvReason.Rows.Clear();
            if (p_dtReason == null || p_dtReason.Columns.Count == 0)
                return;
            int intNameCol = p_dtReason.Columns.Count > 1 ? 1 : 0;
            foreach (DataRow dr in p_dtReason.Rows)
            {
                this.dgvReason.Rows.Add(dr[0].ToString(), dr[intNameCol].ToString());
            }
        }

        /// <summary>
        /// 检验检查记录列表转表格(列同门诊/住院医生站的互认记录: Xh Jgmc Xmsj Xmlx Xmmc XmID)
        /// </summary>
        protected static DataTable m_dtItems<T>(List<T> p_lstItems) where T : Jcjylb
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Xh");
            dt.Columns.Add("Jgmc");
            dt.Columns.Add("Xmsj");
            dt.Columns.Add("Xmlx");
            dt.Columns.Add("Xmmc");
            dt.Columns.Add("XmID");
            if (p_lstItems == null)
                return dt;
            int n = 1;
            foreach (T item in p_lstItems)
            {
                DataRow dr = dt.NewRow();
                dr["Xh"] = n++;
                dr["Jgmc"] = item.JBXX;
                dr["Xmsj"] = item.JCSJ;
                dr["Xmlx"] = item.JCJYLX == "1" ? "检查" : (item.JCJYLX == "2" ? "检验" : "");
                dr["Xmmc"] = item.JCJYXM_MC;
                dr["XmID"] = item.JCJYJLID;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 详情对象的属性(名称/值)表格, 嵌套对象展开为 名称.子名称
        /// </summary>
        internal static DataGridView m_dgvDetail(object p_objDetail)
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.Columns.Add("colName", "项目");
            dgv.Columns.Add("colValue", "内容");
            dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_mthAddDetailRows(dgv, p_objDetail, string.Empty);
            return dgv;
        }

        private static void m_mthAddDetailRows(DataGridView p_dgv, object p_objDetail, string p_strPrefix)
        {
            if (p_objDetail == null)
                return;
            foreach (PropertyInfo objProp in p_objDetail.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                object objValue = objProp.GetValue(p_objDetail, null);
                if (objValue != null && !(objValue is string) && objProp.PropertyType.IsClass)
                    m_mthAddDetailRows(p_dgv, objValue, p_strPrefix + objProp.Name + ".");
                else
                    p_dgv.Rows.Add(p_strPrefix + objProp.Name, objValue == null ? string.Empty : objValue.ToString());
            }
        }

        /// <summary>
        /// 查询选中记录的详情, 无详情返回 null
        /// </summary>
        protected virtual object m_objQueryDetail(int p_intRowIndex)
        {
            return null;
        }

        /// <summary>
        /// 上传互认结果: p_strFlag 2 互认 1 不互认
        /// </summary>
        protected virtual void m_mthUpload(int p_intRowIndex, string p_strFlag, string p_strViewedFlag, DataGridViewRow p_objReasonRow, object p_objDetail)
        {
        }

        protected int m_intSelectedRow
        {
            get { return this.dgvItems.CurrentRow == null ? -1 : this.dgvItems.CurrentRow.Index; }
        }

        /// <summary>
        /// 显示详情窗体
        /// </summary>
        protected void m_mthShowDetail(object p_objDetail)
        {
            if (p_objDetail is ResponseWithJCDetails)
            {
                using (frmJcDetailsInformation frm = new frmJcDetailsInformation((ResponseWithJCDetails)p_objDetail))
                    frm.ShowDialog(this);
            }
            else if (p_objDetail is ResponseWithJYDetails)
            {
                using (frmJyDetailsInformation frm = new frmJyDetailsInformation((ResponseWithJYDetails)p_objDetail))
                    frm.ShowDialog(this);
            }
        }

        private void m_mthDetail()
        {
            int intRow = m_intSelectedRow;
            if (intRow < 0)
                return;
            object objDetail = m_objQueryDetail(intRow);
            if (objDetail == null)
                return;
            m_dicDetail[intRow] = objDetail;
            m_mthShowDetail(objDetail);
        }

        private void dgvItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                m_mthDetail();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            m_mthDetail();
        }

        private void m_mthRecognition(string p_strFlag)
        {
            int intRow = m_intSelectedRow;
            if (intRow < 0)
            {
                UtilHelper.ShowWarn("请先选择检验检查记录！");
                return;
            }
            DataGridViewRow objReasonRow = this.dgvReason.CurrentRow;
            if (p_strFlag == "1" && objReasonRow == null)
            {
                UtilHelper.ShowWarn("请选择不互认原因！");
                return;
            }
            object objDetail;
            string strViewed = m_dicDetail.TryGetValue(intRow, out objDetail) ? "1" : "0";
            m_mthUpload(intRow, p_strFlag, strViewed, objReasonRow, objDetail);
        }

        private void btnRecognition_Click(object sender, EventArgs e)
        {
            m_mthRecognition("2");
        }

        private void btnNoRecognition_Click(object sender, EventArgs e)
        {
            m_mthRecognition("1");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
