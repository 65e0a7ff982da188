using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 选择工伤待遇类别与就诊类型: 待遇类别取 clsDcl_Common.m_lngGetGSBizTypeInfo, 就诊类型随类别取
    /// m_lngGetGSTreatmentTypeInfo(两表第一列为代码, 第二列为名称). 确定后 m_eumResultType 为 OK.
    /// </summary>
    public class frmYB_GDSGS_Api_ChooseType : Form
    {
        public enum eumFormResultType
        {
            OK,
            Cancel
        }

        public eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        public string DefaultPayType = string.Empty;
        public string DefaultChooseType = string.Empty;
        public string m_strBizTypeCode = string.Empty;
        public string m_strBizTypeName = string.Empty;
        public string m_strTreatmentTypeCode = string.Empty;
        public string m_strTreatmentTypeName = string.Empty;

        private ComboBox cboBizType;
        private ComboBox cboTreatmentType;
        private clsDcl_Common m_objDomain = new clsDcl_Common();

        public frmYB_GDSGS_Api_ChooseType()
        {
            cboBizType = new ComboBox();
            cboTreatmentType = new ComboBox();
            cboBizType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTreatmentType.DropDownStyle = ComboBoxStyle.DropDownList;
            FlowLayoutPanel pnl = clsFormLayout.Panel(DockStyle.Fill, 0);
            clsFormLayout.Add(pnl, "待遇类别", cboBizType, 200);
            clsFormLayout.Add(pnl, "就诊类型", cboTreatmentType, 200);
            pnl.Controls.Add(clsFormLayout.Button("确定", new EventHandler(btnOK_Click)));
            pnl.Controls.Add(clsFormLayout.Button("取消", new EventHandler(btnCancel_Click)));
            this.Controls.Add(pnl);
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "选择待遇类别";
            this.Load += new EventHandler(frm_Load);
        }

        private static void m_mthBind(ComboBox p_cbo, DataTable p_dt, string p_strDefault)
        {
            p_cbo.DataSource = null;
            if (p_dt == null || p_dt.Columns.Count < 2) return;
            p_cbo.ValueMember = p_dt.Columns[0].ColumnName;
            p_cbo.DisplayMember = p_dt.Columns[1].ColumnName;
            p_cbo.DataSource = p_dt;
            if (!string.IsNullOrEmpty(p_strDefault)) p_cbo.SelectedValue = p_strDefault;
        }

        private void frm_Load(object sender, EventArgs e)
        {
            DataTable dtBizType;
            m_objDomain.m_lngGetGSBizTypeInfo(out dtBizType);
            m_mthBind(cboBizType, dtBizType, DefaultPayType);
            cboBizType.SelectedIndexChanged += new EventHandler(cboBizType_SelectedIndexChanged);
            cboBizType_SelectedIndexChanged(null, null);
        }

        private void cboBizType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dtTreatment = null;
            if (cboBizType.SelectedValue != null)
                m_objDomain.m_lngGetGSTreatmentTypeInfo(cboBizType.SelectedValue.ToString(), out dtTreatment);
            m_mthBind(cboTreatmentType, dtTreatment, DefaultChooseType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboBizType.SelectedValue == null || cboTreatmentType.SelectedValue == null)
            {
                clsPublic.ShowWarn("请选择待遇类别和就诊类型");
                return;
            }
            m_strBizTypeCode = cboBizType.SelectedValue.ToString();
            m_strBizTypeName = cboBizType.Text;
            m_strTreatmentTypeCode = cboTreatmentType.SelectedValue.ToString();
            m_strTreatmentTypeName = cboTreatmentType.Text;
            m_eumResultType = eumFormResultType.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.Cancel;
            this.Close();
        }
    }
}
