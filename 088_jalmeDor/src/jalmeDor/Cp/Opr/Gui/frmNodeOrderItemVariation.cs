using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cp.Opr.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 申请单医嘱变异登记：生成检验/检查申请单时，路径中被取消的重要项目("删除")和手工加入的项目("增加")
    /// 由 clsCtl_NodeOrderGenerate_Dalvaria 放入 lstOrderVariaVO(clsOrderItemVaria_VO)。
    /// 医生选择变异类型、填写每项的变异原因，"保存"经 Inf_clsCpOprDalvariaRequired_Svc.m_lngSaveOrderItemVaria 写入医嘱调整表，
    /// 成功后 DialogResult = OK。
    /// </summary>
    public class frmNodeOrderItemVariation : Form
    {
        /// <summary>申请单医嘱调整表数据(clsOrderItemVaria_VO)</summary>
        public ArrayList lstOrderVariaVO = new ArrayList();
        public string strRegisterId = string.Empty;
        public string strCpId = string.Empty;
        public int intNowNode = 0;
        public string strRecordEmp = string.Empty;
        public string strDeptId = string.Empty;

        private Label lblVariaType;
        private ComboBox cboVariaType;
        private DataGridView dgvVaria;
        private Button btnSave;
        private Button btnCancel;

        public frmNodeOrderItemVariation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblVariaType = new Label();
            this.cboVariaType = new ComboBox();
            this.dgvVaria = new DataGridView();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            Panel pnlTop = new Panel();
            Panel pnlBottom = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVaria)).BeginInit();
            this.SuspendLayout();

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            this.lblVariaType.AutoSize = true;
            this.lblVariaType.Location = new Point(10, 10);
            this.lblVariaType.Text = "变异类型：";
            this.cboVariaType.Location = new Point(80, 6);
            this.cboVariaType.Size = new Size(220, 20);
            pnlTop.Controls.Add(this.lblVariaType);
            pnlTop.Controls.Add(this.cboVariaType);

            this.dgvVaria.Dock = DockStyle.Fill;
            this.dgvVaria.AllowUserToAddRows = false;
            this.dgvVaria.AllowUserToDeleteRows = false;
            this.dgvVaria.RowHeadersVisible = false;
            this.dgvVaria.BackgroundColor = Color.White;
            this.dgvVaria.Columns.Add("colAddOrDel", "增/删");
            this.dgvVaria.Columns.Add("colOrderClass", "类别");
            this.dgvVaria.Columns.Add("colOrderCode", "项目代码");
            this.dgvVaria.Columns.Add("colOrderName", "项目名称");
            this.dgvVaria.Columns.Add("colVariaDetail", "变异原因");
            this.dgvVaria.Columns["colAddOrDel"].Width = 50;
            this.dgvVaria.Columns["colOrderClass"].Width = 50;
            this.dgvVaria.Columns["colOrderName"].Width = 180;
            this.dgvVaria.Columns["colVariaDetail"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (DataGridViewColumn col in this.dgvVaria.Columns)
            {
                col.ReadOnly = col.Name != "colVariaDetail";
            }

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Size = new Size(80, 26);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(424, 7);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(510, 7);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.Add(this.btnSave);
            pnlBottom.Controls.Add(this.btnCancel);

            this.ClientSize = new Size(600, 360);
            this.Controls.Add(this.dgvVaria);
            this.Controls.Add(pnlTop);
            this.Controls.Add(pnlBottom);
            this.CancelButton = this.btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "医嘱变异登记";
            this.Load += new EventHandler(this.frmNodeOrderItemVariation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVaria)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmNodeOrderItemVariation_Load(object sender, EventArgs e)
        {
            DataTable dtVariaType = null;
            DataTable dtVariaEffect = null;
            Inf_clsCpSupported_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                objSvc.m_lngGetCpBasicInfoVaria(out dtVariaType, out dtVariaEffect, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取变异类型出错：" + ex.Message, "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                objSvc = null;
            }
            if (dtVariaType != null)
            {
                foreach (DataRow dr in dtVariaType.Rows)
                {
                    this.cboVariaType.Items.Add(dr["variatypename_vchr"].ToString());
                }
            }

            foreach (clsOrderItemVaria_VO objVaria in lstOrderVariaVO)
            {
                int intRow = this.dgvVaria.Rows.Add(objVaria.strOderAddOrDel, objVaria.strOrderClass == "C" ? "检验" : (objVaria.strOrderClass == "D" ? "检查" : objVaria.strOrderClass),
                    objVaria.strOrderCode, objVaria.strOrderName, objVaria.strOrderVariaDetail);
                this.dgvVaria.Rows[intRow].Tag = objVaria;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.dgvVaria.EndEdit();
            if (this.cboVariaType.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请选择变异类型！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboVariaType.Focus();
                return;
            }
            string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            clsOrderItemVaria_VO[] arrVaria = new clsOrderItemVaria_VO[this.dgvVaria.Rows.Count];
            for (int i = 0; i < this.dgvVaria.Rows.Count; i++)
            {
                clsOrderItemVaria_VO objVaria = (clsOrderItemVaria_VO)this.dgvVaria.Rows[i].Tag;
                object objDetail = this.dgvVaria.Rows[i].Cells["colVariaDetail"].Value;
                objVaria.strOrderVariaType = this.cboVariaType.Text.Trim();
                objVaria.strOrderVariaDetail = objDetail == null ? string.Empty : objDetail.ToString().Trim();
                objVaria.strRegisterId = strRegisterId;
                objVaria.strCpId = strCpId;
                objVaria.intNowNode = intNowNode;
                objVaria.strRecordEmp = strRecordEmp;
                objVaria.strDeptId = strDeptId;
                objVaria.strRecordDat = strNow;
                arrVaria[i] = objVaria;
            }

            long lngRes = -1;
            Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                lngRes = objSvc.m_lngSaveOrderItemVaria(arrVaria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存变异信息出错：" + ex.Message, "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("保存变异信息失败！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
