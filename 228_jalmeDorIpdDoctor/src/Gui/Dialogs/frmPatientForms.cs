using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 病人过敏史: 列出(m_lngGetAllergicInfo), 新增(m_lngSaveAllergicInfo), 删除(m_lngDelAllergicInfo)
    /// </summary>
    public class frmAllergic : Form
    {
        private string m_strPatientID;
        private string m_strRegisterID;
        private ListView m_lsvAllergic;
        private TextBox m_txtMed;
        private TextBox m_txtDesc;

        public frmAllergic(string p_strPatientID, string p_strRegisterID, string p_strName, string p_strSex, string p_strAge)
        {
            m_strPatientID = p_strPatientID;
            m_strRegisterID = p_strRegisterID;
            this.Text = "过敏史 - " + p_strName + " " + p_strSex + " " + p_strAge;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(520, 340);
            m_lsvAllergic = new ListView();
            m_lsvAllergic.View = View.Details; m_lsvAllergic.FullRowSelect = true; m_lsvAllergic.GridLines = true; m_lsvAllergic.MultiSelect = false;
            m_lsvAllergic.Location = new Point(8, 8); m_lsvAllergic.Size = new Size(504, 230);
            m_lsvAllergic.Columns.Add("过敏药物", 140); m_lsvAllergic.Columns.Add("过敏描述", 200); m_lsvAllergic.Columns.Add("登记人", 70); m_lsvAllergic.Columns.Add("登记时间", 90);
            Label lblMed = new Label(); lblMed.Text = "过敏药物"; lblMed.AutoSize = true; lblMed.Location = new Point(8, 252);
            m_txtMed = new TextBox(); m_txtMed.Location = new Point(70, 248); m_txtMed.Width = 160;
            Label lblDesc = new Label(); lblDesc.Text = "描述"; lblDesc.AutoSize = true; lblDesc.Location = new Point(240, 252);
            m_txtDesc = new TextBox(); m_txtDesc.Location = new Point(276, 248); m_txtDesc.Width = 236;
            Button cmdAdd = new Button(); cmdAdd.Text = "增加(&A)"; cmdAdd.Location = new Point(256, 300); cmdAdd.Click += new EventHandler(m_cmdAdd_Click);
            Button cmdDel = new Button(); cmdDel.Text = "删除(&D)"; cmdDel.Location = new Point(344, 300); cmdDel.Click += new EventHandler(m_cmdDel_Click);
            Button cmdClose = new Button(); cmdClose.Text = "关闭(&C)"; cmdClose.Location = new Point(432, 300); cmdClose.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvAllergic, lblMed, m_txtMed, lblDesc, m_txtDesc, cmdAdd, cmdDel, cmdClose });
            this.CancelButton = cmdClose;
            this.Load += delegate { m_mthLoad(); };
        }

        private void m_mthLoad()
        {
            m_lsvAllergic.Items.Clear();
            clsAllergic_VO[] arrVO = null;
            clsDcl_Allergic objDcl = new clsDcl_Allergic();
            if (objDcl.m_lngGetAllergicInfo(m_strPatientID, out arrVO) > 0 && arrVO != null)
            {
                foreach (clsAllergic_VO objVO in arrVO)
                {
                    ListViewItem lvi = new ListViewItem(objVO.ALLERGICMED_VCHR);
                    lvi.SubItems.Add(objVO.ALLERGICDESC_VCHR);
                    lvi.SubItems.Add(objVO.m_strCreateEmpName);
                    lvi.SubItems.Add(objVO.m_dtmCREATE_DAT.ToString("yyyy-MM-dd"));
                    lvi.Tag = objVO;
                    m_lsvAllergic.Items.Add(lvi);
                }
            }
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            if (m_txtMed.Text.Trim() == "" && m_txtDesc.Text.Trim() == "") return;
            clsAllergic_VO objVO = new clsAllergic_VO();
            objVO.PATIENTID_CHR = m_strPatientID;
            objVO.REGISTERID_CHR = m_strRegisterID;
            objVO.ALLERGICMED_VCHR = m_txtMed.Text.Trim();
            objVO.ALLERGICDESC_VCHR = m_txtDesc.Text.Trim();
            objVO.CREATEEMPID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            objVO.m_strCreateEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            objVO.m_dtmCREATE_DAT = DateTime.Now;
            objVO.STATUS_INT = 1;
            clsDcl_Allergic objDcl = new clsDcl_Allergic();
            if (objDcl.m_lngSaveAllergicInfo(objVO) > 0)
            {
                m_txtMed.Text = "";
                m_txtDesc.Text = "";
                m_mthLoad();
            }
            else
            {
                MessageBox.Show("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (m_lsvAllergic.SelectedItems.Count == 0) return;
            clsAllergic_VO objVO = (clsAllergic_VO)m_lsvAllergic.SelectedItems[0].Tag;
            if (MessageBox.Show("删除该过敏记录吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            clsDcl_Allergic objDcl = new clsDcl_Allergic();
            objDcl.m_lngDelAllergicInfo(objVO.PATIENTID_CHR, objVO.m_dtmCREATE_DAT);
            m_mthLoad();
        }
    }

    /// <summary>
    /// 入院诊断(是否进入临床路径): "进入路径"返回 OK, "不进入"(须填原因)返回 No; 两者都登记(m_logInsetAdmissionDiagnosis)
    /// </summary>
    public class frmAdmissionDiagnosis : Form
    {
        public string m_strDeptID = "";
        public string m_strDoctorID = "";
        public string m_strPatientID = "";
        public string m_strRegisterID = "";
        private TextBox m_txtReason;

        public frmAdmissionDiagnosis()
        {
            this.Text = "入院诊断 - 临床路径";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 170);
            Label lbl = new Label(); lbl.Text = "病人符合临床路径入径条件. 不进入路径时请填写原因:"; lbl.AutoSize = true; lbl.Location = new Point(8, 10);
            m_txtReason = new TextBox(); m_txtReason.Multiline = true; m_txtReason.Location = new Point(8, 32); m_txtReason.Size = new Size(384, 90);
            Button cmdIn = new Button(); cmdIn.Text = "进入路径"; cmdIn.Location = new Point(216, 134); cmdIn.Click += new EventHandler(m_cmdIn_Click);
            Button cmdNotIn = new Button(); cmdNotIn.Text = "不进入"; cmdNotIn.Location = new Point(304, 134); cmdNotIn.Click += new EventHandler(m_cmdNotIn_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtReason, cmdIn, cmdNotIn });
        }

        private clsCpPatient_VO m_objGetVO()
        {
            clsCpPatient_VO objVO = new clsCpPatient_VO();
            objVO.strRegisterID = m_strRegisterID;
            objVO.strPatientID = m_strPatientID;
            objVO.strDoctorID = m_strDoctorID;
            objVO.strDeptID = m_strDeptID;
            objVO.dtmInCp = DateTime.Now;
            return objVO;
        }

        private void m_cmdIn_Click(object sender, EventArgs e)
        {
            clsDcl_AdmissionDiagnosis objDcl = new clsDcl_AdmissionDiagnosis();
            objDcl.m_logInsetAdmissionDiagnosis(m_objGetVO(), m_txtReason.Text.Trim(), "1");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_cmdNotIn_Click(object sender, EventArgs e)
        {
            if (m_txtReason.Text.Trim() == "")
            {
                MessageBox.Show("请填写不进入路径的原因!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtReason.Focus();
                return;
            }
            clsDcl_AdmissionDiagnosis objDcl = new clsDcl_AdmissionDiagnosis();
            objDcl.m_logInsetAdmissionDiagnosis(m_objGetVO(), m_txtReason.Text.Trim(), "0");
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
