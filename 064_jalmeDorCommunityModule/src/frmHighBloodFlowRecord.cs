using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 高血压病情流程记录: 新增(p_objRecord为null, 新记录放在 m_gboHBFlow.Tag)或修改一条流程记录并保存
    /// (no file held this view; written from its callers in ctlChronicDiseasesManageMain and its controller clsCtl_HighBloodFlowRecord)
    /// </summary>
    public class frmHighBloodFlowRecord : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_HighBloodFlowRecord m_objController;
        private ctlChronicDiseasesManageMain m_ctlOwner;
        private clsHBRecordFlow_VO m_objRecord;
        private bool m_blnIsNew;

        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpCheckedDate;
        internal TextBox m_txtSymptom, m_txtStature, m_txtWeight, m_txtWeightExponential, m_txtShrink, m_txtExtend,
            m_txtAuscultateHeart, m_txtEyeground, m_txtCardiogram, m_txtEmictionRoutine, m_txtCholesterin, m_txtGlycerin,
            m_txtLowLipoprotein, m_txtHighLipoprotein, m_txtChymistryOther, m_txtCheckedOther, m_txtTreatment, m_txtHealthInstruct;
        internal ComboBox m_cboDutyDoctor;
        internal Button m_cmdOK, m_cmdCancel;

        public frmHighBloodFlowRecord(ctlChronicDiseasesManageMain p_ctlOwner, clsHBRecordFlow_VO p_objRecord)
        {
            m_ctlOwner = p_ctlOwner;
            m_blnIsNew = p_objRecord == null;
            m_objRecord = p_objRecord ?? new clsHBRecordFlow_VO();
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_HighBloodFlowRecord();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.Text = "高血压病情流程";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(720, 520);
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Top;
            tlp.Height = 470;
            tlp.ColumnCount = 4;
            tlp.AutoScroll = true;
            m_dtpCheckedDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_cboDutyDoctor = new ComboBox();
            m_cboDutyDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            m_txtSymptom = new TextBox(); m_txtStature = new TextBox(); m_txtWeight = new TextBox(); m_txtWeightExponential = new TextBox();
            m_txtShrink = new TextBox(); m_txtExtend = new TextBox(); m_txtAuscultateHeart = new TextBox(); m_txtEyeground = new TextBox();
            m_txtCardiogram = new TextBox(); m_txtEmictionRoutine = new TextBox(); m_txtCholesterin = new TextBox(); m_txtGlycerin = new TextBox();
            m_txtLowLipoprotein = new TextBox(); m_txtHighLipoprotein = new TextBox(); m_txtChymistryOther = new TextBox(); m_txtCheckedOther = new TextBox();
            m_txtTreatment = new TextBox(); m_txtHealthInstruct = new TextBox();
            object[] objItemArr = new object[] {
                "检查日期", m_dtpCheckedDate, "责任医生", m_cboDutyDoctor, "症状", m_txtSymptom, "身高(cm)", m_txtStature,
                "体重(kg)", m_txtWeight, "体重指数", m_txtWeightExponential, "收缩压", m_txtShrink, "舒张压", m_txtExtend,
                "心脏听诊", m_txtAuscultateHeart, "眼底", m_txtEyeground, "心电图", m_txtCardiogram, "尿常规", m_txtEmictionRoutine,
                "胆固醇", m_txtCholesterin, "甘油三酯", m_txtGlycerin, "低密度脂蛋白", m_txtLowLipoprotein, "高密度脂蛋白", m_txtHighLipoprotein,
                "化验其他", m_txtChymistryOther, "检查其他", m_txtCheckedOther, "治疗", m_txtTreatment, "健康指导", m_txtHealthInstruct };
            for (int i = 0; i < objItemArr.Length; i += 2)
            {
                Label lbl = new Label();
                lbl.Text = (string)objItemArr[i];
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                Control ctl = (Control)objItemArr[i + 1];
                ctl.Width = 220;
                tlp.Controls.Add(lbl);
                tlp.Controls.Add(ctl);
            }
            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(520, 480);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(610, 480);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(tlp);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmHighBloodFlowRecord_Load);
        }

        private void frmHighBloodFlowRecord_Load(object sender, EventArgs e)
        {
            if (m_objController.m_lngGetEmployee() > 0 && m_objController.m_dtEmployee != null && m_objController.m_dtEmployee.Columns.Count > 1)
            {
                m_cboDutyDoctor.DisplayMember = m_objController.m_dtEmployee.Columns.Contains("lastname_vchr") ? "lastname_vchr" : m_objController.m_dtEmployee.Columns[1].ColumnName;
                m_cboDutyDoctor.ValueMember = m_objController.m_dtEmployee.Columns.Contains("empid_chr") ? "empid_chr" : m_objController.m_dtEmployee.Columns[0].ColumnName;
                m_cboDutyDoctor.DataSource = m_objController.m_dtEmployee;
                m_cboDutyDoctor.SelectedIndex = -1;
            }
            if (m_blnIsNew)
            {
                m_dtpCheckedDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                return;
            }
            m_dtpCheckedDate.Text = m_objRecord.m_strCHECKEDDATE_DAT;
            if (!string.IsNullOrEmpty(m_objRecord.m_strDUTYDOCTORID_CHR) && m_cboDutyDoctor.DataSource != null)
            {
                m_cboDutyDoctor.SelectedValue = m_objRecord.m_strDUTYDOCTORID_CHR;
            }
            m_txtSymptom.Text = m_objRecord.m_strSYMPTOM_VCHR;
            m_txtStature.Text = m_objRecord.m_intSTATURE_INT.ToString();
            m_txtWeight.Text = m_objRecord.m_dblAVOIRDUPOIS_INT.ToString();
            m_txtWeightExponential.Text = m_objRecord.m_dblHEALTHSTATUS_INT.ToString();
            m_txtShrink.Text = m_objRecord.m_intSHRINK_INT.ToString();
            m_txtExtend.Text = m_objRecord.m_intEXTEND_INT.ToString();
            m_txtAuscultateHeart.Text = m_objRecord.m_strAUSCULTATEHEART_VCHR;
            m_txtEyeground.Text = m_objRecord.m_strEYEGROUND_VCHR;
            m_txtCardiogram.Text = m_objRecord.m_strCARDIOGRAM_VCHR;
            m_txtEmictionRoutine.Text = m_objRecord.m_strEMICTIONROUTINE_VCHR;
            m_txtCholesterin.Text = m_objRecord.m_dblCHOLESTERIN_INT.ToString();
            m_txtGlycerin.Text = m_objRecord.m_dblGLYCERIN_INT.ToString();
            m_txtLowLipoprotein.Text = m_objRecord.m_dblLOWLIPOPROTEIN_INT.ToString();
            m_txtHighLipoprotein.Text = m_objRecord.m_dblHIGHLIPOPROTEIN_INT.ToString();
            m_txtChymistryOther.Text = m_objRecord.m_strCHYMISTRYOTHER_VCHR;
            m_txtCheckedOther.Text = m_objRecord.m_strCHECKEDOTHER_VCHR;
            m_txtTreatment.Text = m_objRecord.m_strTREATMENT_VCHR;
            m_txtHealthInstruct.Text = m_objRecord.m_strHEALTHINSTRUCT_VCHR;
        }

        private static int m_intValue(TextBox p_txt)
        {
            int intValue;
            int.TryParse(p_txt.Text.Trim(), out intValue);
            return intValue;
        }

        private static double m_dblValue(TextBox p_txt)
        {
            double dblValue;
            double.TryParse(p_txt.Text.Trim(), out dblValue);
            return dblValue;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            DateTime dtmChecked;
            if (!jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpCheckedDate.Text, out dtmChecked))
            {
                MessageBox.Show("请填写检查日期！", "高血压病情流程", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_blnIsNew)
            {
                if (m_ctlOwner.m_objController.m_objHBMainRecord == null)
                {
                    return;
                }
                m_objRecord.m_strINHABITANTID_CHR = m_ctlOwner.m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR;
                m_objRecord.m_strRECORDDATE_DAT = m_ctlOwner.m_objController.m_objHBMainRecord.m_strRECORDDATE_DAT;
                m_objRecord.m_intSTATUS_INT = (int)enmDeleteStatus.Normal;
            }
            m_objRecord.m_strCHECKEDDATE_DAT = dtmChecked.ToString("yyyy-MM-dd");
            m_objRecord.m_strSYMPTOM_VCHR = m_txtSymptom.Text.Trim();
            m_objRecord.m_intSTATURE_INT = m_intValue(m_txtStature);
            m_objRecord.m_dblAVOIRDUPOIS_INT = m_dblValue(m_txtWeight);
            m_objRecord.m_dblHEALTHSTATUS_INT = m_dblValue(m_txtWeightExponential);
            m_objRecord.m_intSHRINK_INT = m_intValue(m_txtShrink);
            m_objRecord.m_intEXTEND_INT = m_intValue(m_txtExtend);
            m_objRecord.m_strAUSCULTATEHEART_VCHR = m_txtAuscultateHeart.Text.Trim();
            m_objRecord.m_strEYEGROUND_VCHR = m_txtEyeground.Text.Trim();
            m_objRecord.m_strCARDIOGRAM_VCHR = m_txtCardiogram.Text.Trim();
            m_objRecord.m_strEMICTIONROUTINE_VCHR = m_txtEmictionRoutine.Text.Trim();
            m_objRecord.m_dblCHOLESTERIN_INT = m_dblValue(m_txtCholesterin);
            m_objRecord.m_dblGLYCERIN_INT = m_dblValue(m_txtGlycerin);
            m_objRecord.m_dblLOWLIPOPROTEIN_INT = m_dblValue(m_txtLowLipoprotein);
            m_objRecord.m_dblHIGHLIPOPROTEIN_INT = m_dblValue(m_txtHighLipoprotein);
            m_objRecord.m_strCHYMISTRYOTHER_VCHR = m_txtChymistryOther.Text.Trim();
            m_objRecord.m_strCHECKEDOTHER_VCHR = m_txtCheckedOther.Text.Trim();
            m_objRecord.m_strTREATMENT_VCHR = m_txtTreatment.Text.Trim();
            m_objRecord.m_strHEALTHINSTRUCT_VCHR = m_txtHealthInstruct.Text.Trim();
            if (m_cboDutyDoctor.SelectedIndex >= 0)
            {
                m_objRecord.m_strDUTYDOCTORID_CHR = Convert.ToString(m_cboDutyDoctor.SelectedValue);
                m_objRecord.m_strDUTYDOCTORName = m_cboDutyDoctor.Text;
            }
            // 1 保存新记录, 2 更新
            if (m_objController.m_lngSaveHBRecord(m_objRecord, m_blnIsNew ? 1 : 2) <= 0)
            {
                MessageBox.Show("保存失败！", "高血压病情流程", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_blnIsNew)
            {
                m_ctlOwner.m_gboHBFlow.Tag = m_objRecord;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
