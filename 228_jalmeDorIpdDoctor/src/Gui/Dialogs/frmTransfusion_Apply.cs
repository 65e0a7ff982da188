using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 住院输血申请单: 病人信息、产次/输血史/孕次、输血目的与方式、各血液成分申请量、预定输血日期, 以及输血前检验结果.
    /// 业务在 clsCtl_Transfusion.
    /// </summary>
    public class frmTransfusion_Apply : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal clsBIHPatientInfo m_objPatientInfo;
        internal clsBIHOrder m_objOrder;
        /// <summary>输血前检验的申请单元(参数 3004)</summary>
        internal string[] m_strAppUnitArr = new string[0];
        /// <summary>已有结果的申请单元</summary>
        internal string[] m_strAppTmp = new string[0];

        internal TextBox txtName, txtSex, txtAge, txtInpatientID, txtBedNo, txtDept, txtDosg, txtPaytype;
        internal TextBox txtBlood, txtRBC, txtDosPlatelet, txtGetPlatelet, txtTlasma, txtPrecipt;
        internal ComboBox cobBirth, cobHis, cobPregnat, cobUsage, cobAppType;
        internal DateTimePicker dtpTranDate;
        internal DataGridView dgvResult;

        public frmTransfusion_Apply(clsBIHPatientInfo p_objPatient, clsBIHOrder p_objOrder)
        {
            m_objPatientInfo = p_objPatient;
            m_objOrder = p_objOrder;
            m_mthInitComponent();
            this.Load += delegate { ((clsCtl_Transfusion)objController).m_mthInit(); };
        }

        public override void CreateController()
        {
            objController = new clsCtl_Transfusion();
            objController.Set_GUI_Apperance(this);
        }

        private int m_intX = 8, m_intY = 8;

        private T m_objAdd<T>(string p_strLabel, T p_ctl, int p_intWidth) where T : System.Windows.Forms.Control
        {
            Label lbl = new Label(); lbl.Text = p_strLabel; lbl.AutoSize = true; lbl.Location = new Point(m_intX, m_intY + 3);
            p_ctl.Location = new Point(m_intX + 70, m_intY); p_ctl.Width = p_intWidth;
            this.Controls.Add(lbl);
            this.Controls.Add(p_ctl);
            m_intX += 80 + p_intWidth;
            if (m_intX > 640) { m_intX = 8; m_intY += 28; }
            return p_ctl;
        }

        private TextBox m_txtReadOnly(string p_strLabel, int p_intWidth)
        {
            TextBox txt = new TextBox(); txt.ReadOnly = true;
            return m_objAdd(p_strLabel, txt, p_intWidth);
        }

        private ComboBox m_cboNew(string p_strLabel, int p_intWidth, params string[] p_arrItem)
        {
            ComboBox cbo = new ComboBox(); cbo.Items.AddRange(p_arrItem);
            return m_objAdd(p_strLabel, cbo, p_intWidth);
        }

        private void m_mthInitComponent()
        {
            this.Text = "住院输血申请单";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(820, 560);
            txtName = m_txtReadOnly("姓名", 90); txtSex = m_txtReadOnly("性别", 40); txtAge = m_txtReadOnly("年龄", 50); txtInpatientID = m_txtReadOnly("住院号", 100);
            m_intX = 8; m_intY += 28;
            txtBedNo = m_txtReadOnly("床号", 60); txtDept = m_txtReadOnly("科室", 120); txtPaytype = m_txtReadOnly("费别", 100);
            m_intX = 8; m_intY += 28;
            txtDosg = m_txtReadOnly("诊断", 600);
            m_intX = 8; m_intY += 28;
            cobBirth = m_cboNew("产次", 60, "0", "1", "2", "3", "4", "5");
            cobBirth.DropDownStyle = ComboBoxStyle.DropDownList;
            cobHis = m_cboNew("输血史", 60, "无", "有");
            cobHis.DropDownStyle = ComboBoxStyle.DropDownList;
            cobPregnat = m_cboNew("孕次", 60, "0", "1", "2", "3", "4", "5");
            cobPregnat.DropDownStyle = ComboBoxStyle.DropDownList;
            m_intX = 8; m_intY += 28;
            cobUsage = m_cboNew("输血目的", 200, "纠正贫血", "补充血容量", "补充凝血因子", "手术备血");
            cobAppType = m_cboNew("输血方式", 150, "常规", "紧急", "大量", "自体");
            m_intX = 8; m_intY += 28;
            txtBlood = m_objAdd("全血ml", new TextBox(), 60);
            txtRBC = m_objAdd("红细胞U", new TextBox(), 60);
            txtDosPlatelet = m_objAdd("单采血小板", new TextBox(), 60);
            txtGetPlatelet = m_objAdd("手工血小板", new TextBox(), 60);
            m_intX = 8; m_intY += 28;
            txtTlasma = m_objAdd("血浆ml", new TextBox(), 60);
            txtPrecipt = m_objAdd("冷沉淀U", new TextBox(), 60);
            dtpTranDate = m_objAdd("预定日期", new DateTimePicker(), 150);
            m_intX = 8; m_intY += 32;
            dgvResult = new DataGridView();
            dgvResult.Location = new Point(8, m_intY); dgvResult.Size = new Size(804, 500 - m_intY);
            dgvResult.AllowUserToAddRows = false; dgvResult.ReadOnly = true; dgvResult.RowHeadersVisible = false;
            for (int i = 0; i < 3; i++)
            {
                dgvResult.Columns.Add("colname" + i, "项目");
                dgvResult.Columns.Add("colresult" + i, "结果");
            }
            this.Controls.Add(dgvResult);
            Button cmdRec = new Button(); cmdRec.Text = "取检验结果"; cmdRec.Location = new Point(520, 520); cmdRec.Width = 90;
            cmdRec.Click += delegate { ((clsCtl_Transfusion)objController).m_mthRecResult(); };
            Button cmdSave = new Button(); cmdSave.Text = "保存(&S)"; cmdSave.Location = new Point(620, 520);
            cmdSave.Click += delegate
            {
                if (((clsCtl_Transfusion)objController).m_intSave() > 0)
                {
                    MessageBox.Show(this, "保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
            Button cmdClose = new Button(); cmdClose.Text = "关闭(&C)"; cmdClose.Location = new Point(710, 520);
            cmdClose.Click += delegate { this.Close(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { cmdRec, cmdSave, cmdClose });
        }
    }

    /// <summary>
    /// 输血申请的服务调用
    /// </summary>
    public class clsDcl_Transfusion : clsDcl_GetSvcObject
    {
        public long m_lngGetTransfusion(string p_strOrderID, string p_strInpatientID, string[] p_strApplyUnitID, out clsTranfusionMain_VO p_objMain,
            out clsTranfusionResult_VO[] p_objResultArr, out string[] p_strAppUnitIDArr, out int p_intExists)
        {
            Inf_clsTransfusion_svc objSvc = clsServiceProxyFactory.Create<Inf_clsTransfusion_svc>();
            return objSvc.m_lngGetTransfusion(objPrincipal, p_strOrderID, p_strInpatientID, p_strApplyUnitID, out p_objMain, out p_objResultArr, out p_strAppUnitIDArr, out p_intExists);
        }

        public long m_lngRecItemResult(string p_strInpatientID, string p_strOrderID, string[] p_strUnit)
        {
            Inf_clsTransfusion_svc objSvc = clsServiceProxyFactory.Create<Inf_clsTransfusion_svc>();
            return objSvc.m_lngRecItemResult(objPrincipal, p_strInpatientID, p_strOrderID, p_strUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngUpdateTransfusion(clsTranfusionMain_VO p_objMain)
        {
            Inf_clsTransfusion_svc objSvc = clsServiceProxyFactory.Create<Inf_clsTransfusion_svc>();
            return objSvc.m_lngUpdateTransfusion(objPrincipal, p_objMain, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngAddTransfusionApp(clsTranfusionResult_VO[] p_objResultArr, clsTranfusionMain_VO p_objMain)
        {
            Inf_clsTransfusion_svc objSvc = clsServiceProxyFactory.Create<Inf_clsTransfusion_svc>();
            return objSvc.m_lngAddTransfusionApp(objPrincipal, p_objResultArr, p_objMain, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
