using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 退药明细：按退药时间、医生、操作员、药品、病人和换药/退药查询退药记录（控制器 clsCtl_Report_RecedeDrugDetail）
    /// </summary>
    public class frmRecedeDrugDetail : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal DateTimePicker dtpStart = new DateTimePicker { Location = new Point(80, 12), Width = 130, Format = DateTimePickerFormat.Short };
        internal DateTimePicker dtpEnd = new DateTimePicker { Location = new Point(280, 12), Width = 130, Format = DateTimePickerFormat.Short };
        internal ComboBox cmbAll = new ComboBox { Location = new Point(480, 12), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        internal ctlTextBoxItemSelected txtDoctor = new ctlTextBoxItemSelected { Location = new Point(80, 44), Width = 130 };
        internal ctlTextBoxItemSelected tlvOperNO = new ctlTextBoxItemSelected { Location = new Point(280, 44), Width = 130 };
        internal ctlTextBoxItemSelected txtItem = new ctlTextBoxItemSelected { Location = new Point(480, 44), Width = 160 };
        internal TextBox txtPatient = new TextBox { Location = new Point(720, 44), Width = 110 };
        internal Sybase.DataWindow.DataWindowControl m_dwShow = new Sybase.DataWindow.DataWindowControl();

        public frmRecedeDrugDetail()
        {
            this.Text = "退药明细";
            this.ClientSize = new Size(980, 600);
            cmbAll.Items.AddRange(new object[] { "全部", "换药", "退药" });
            cmbAll.SelectedIndex = 0;
            dtpStart.Value = DateTime.Today;
            Button btnQuery = new Button { Text = "查询(&F)", Location = new Point(850, 42), Width = 90 };
            btnQuery.Click += delegate { ((clsCtl_Report_RecedeDrugDetail)this.objController).m_mthFindRecedeDrugDetail(); };
            m_dwShow.Location = new Point(12, 80);
            m_dwShow.Size = new Size(956, 508);
            m_dwShow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                new Label { Text = "退药时间:", Location = new Point(12, 16), AutoSize = true }, dtpStart,
                new Label { Text = "至", Location = new Point(250, 16), AutoSize = true }, dtpEnd,
                new Label { Text = "类型:", Location = new Point(430, 16), AutoSize = true }, cmbAll,
                new Label { Text = "医生:", Location = new Point(12, 48), AutoSize = true }, txtDoctor,
                new Label { Text = "操作员:", Location = new Point(220, 48), AutoSize = true }, tlvOperNO,
                new Label { Text = "药品:", Location = new Point(430, 48), AutoSize = true }, txtItem,
                new Label { Text = "病人:", Location = new Point(670, 48), AutoSize = true }, txtPatient,
                btnQuery, m_dwShow });
            this.Load += frmRecedeDrugDetail_Load;
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_Report_RecedeDrugDetail();
            objController.Set_GUI_Apperance(this);
        }

        private void frmRecedeDrugDetail_Load(object sender, EventArgs e)
        {
            clsCtl_Report_RecedeDrugDetail objCtl = (clsCtl_Report_RecedeDrugDetail)this.objController;
            DataTable dtb;
            objCtl.m_lngGetDoctorEMP(out dtb);
            m_mthBind(txtDoctor, dtb, "empno_chr", "lastname_vchr", "工号", "姓名");
            objCtl.m_lngGetEMP(out dtb);
            m_mthBind(tlvOperNO, dtb, "empno_chr", "lastname_vchr", "工号", "姓名");
            objCtl.m_lngGetMedicine(out dtb);
            m_mthBind(txtItem, dtb, "itemid_chr", "itemname_vchr", "编码", "药品");
        }

        private static void m_mthBind(ctlTextBoxItemSelected p_txt, DataTable p_dtb, string p_strValue, string p_strText, string p_strValueTitle, string p_strTextTitle)
        {
            if (p_dtb == null)
                return;
            p_txt.ValueMember = p_strValue;
            p_txt.DisplayMember = p_strText;
            p_txt.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn(p_strValue, p_strValueTitle, 80));
            p_txt.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn(p_strText, p_strTextTitle, 140));
            p_txt.DataSource = p_dtb;
        }
    }

    /// <summary>
    /// 退药明细的业务: 经 Opd.Pharmacy.Svc 的退药明细查询
    /// </summary>
    public class clsDcl_RecedeDrugDetail : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public long m_lngGetRecedeDrugDetail(string p_strSql, out DataTable p_dtbDetail)
        {
            p_dtbDetail = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_RecedeDrugDetail_Query>().m_lngGetRecedeDrugDetail(p_strSql, out p_dtbDetail);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_RecedeDrugDetail_Query)操作异常，" + ex.Message);
                return -1;
            }
        }

        public long m_lngGetEMP(out DataTable p_dtbEmp)
        {
            p_dtbEmp = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_RecedeDrugDetail_Query>().m_lngGetEMP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEmp);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_RecedeDrugDetail_Query)操作异常，" + ex.Message);
                return -1;
            }
        }

        public long m_lngGetDoctorEMP(out DataTable p_dtbEmp)
        {
            p_dtbEmp = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_RecedeDrugDetail_Query>().m_lngGetDoctorEMP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEmp);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_RecedeDrugDetail_Query)操作异常，" + ex.Message);
                return -1;
            }
        }

        public long m_lngGetMedicine(out DataTable p_dtbMedicine)
        {
            p_dtbMedicine = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_RecedeDrugDetail_Query>().m_lngGetMedicine(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbMedicine);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_RecedeDrugDetail_Query)操作异常，" + ex.Message);
                return -1;
            }
        }
    }
}
