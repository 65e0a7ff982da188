using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Assist
{
    /// <summary>
    /// 病人透支设置(透支额、担保、截止时间、备注)
    /// </summary>
    public class frmOverDraftNote : Form
    {
        /// <summary>
        /// 保存成功后的透支信息;未保存为null
        /// </summary>
        public clsOverDraftVO m_objOverDraftVO = null;

        private clsOverDraftVO m_objSource;
        private string m_strAreaName;
        private int m_intOverDraftMode;
        private clsCtl_OverDraftNote m_objController = new clsCtl_OverDraftNote();

        private Label m_lblPatient;
        private NumericUpDown m_numOverDraft;
        private CheckBox m_chkNoLimit;
        private ComboBox m_cboKind;
        private TextBox m_txtGuarantor;
        private DateTimePicker m_dtpEnd;
        private TextBox m_txtNote;
        private Button m_cmdSave;
        private Button m_cmdStop;
        private Button m_cmdPrint;
        private Button m_cmdClose;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_objOverDraft">病人透支信息</param>
        /// <param name="p_strAreaName">病区名称</param>
        /// <param name="p_intOverDraftMode">透支模式(2:按担保类别)</param>
        public frmOverDraftNote(clsOverDraftVO p_objOverDraft, string p_strAreaName, int p_intOverDraftMode)
        {
            m_objSource = p_objOverDraft;
            m_strAreaName = p_strAreaName;
            m_intOverDraftMode = p_intOverDraftMode;
            m_mthInitComponent();
            m_mthShowData();
        }

        private void m_mthInitComponent()
        {
            this.Text = "透支设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 300);
            this.Font = new Font("宋体", 10.5F);

            m_lblPatient = new Label();
            m_lblPatient.Location = new Point(12, 12);
            m_lblPatient.Size = new Size(396, 40);

            Label lblOverDraft = m_lblNew("透支金额:", 60);
            m_numOverDraft = new NumericUpDown();
            m_numOverDraft.Location = new Point(100, 58);
            m_numOverDraft.Size = new Size(140, 23);
            m_numOverDraft.DecimalPlaces = 2;
            m_numOverDraft.Maximum = 99999999M;
            m_chkNoLimit = new CheckBox();
            m_chkNoLimit.Text = "不限金额";
            m_chkNoLimit.Location = new Point(260, 58);
            m_chkNoLimit.Size = new Size(120, 23);
            m_chkNoLimit.Enabled = m_objController.m_blnIsCanNoLimit;
            m_chkNoLimit.CheckedChanged += delegate { m_numOverDraft.Enabled = !m_chkNoLimit.Checked; };

            Label lblKind = m_lblNew("担保类别:", 92);
            m_cboKind = new ComboBox();
            m_cboKind.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboKind.Location = new Point(100, 90);
            m_cboKind.Size = new Size(140, 23);
            m_cboKind.Items.AddRange(new object[] { "", "职工担保", "主任担保", "特批" });
            m_cboKind.Enabled = (m_intOverDraftMode == 2);

            Label lblGuarantor = m_lblNew("担保人:", 124);
            m_txtGuarantor = new TextBox();
            m_txtGuarantor.Location = new Point(100, 122);
            m_txtGuarantor.Size = new Size(140, 23);

            Label lblEnd = m_lblNew("截止时间:", 156);
            m_dtpEnd = new DateTimePicker();
            m_dtpEnd.Format = DateTimePickerFormat.Custom;
            m_dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            m_dtpEnd.Location = new Point(100, 154);
            m_dtpEnd.Size = new Size(180, 23);

            Label lblNote = m_lblNew("备注:", 188);
            m_txtNote = new TextBox();
            m_txtNote.Location = new Point(100, 186);
            m_txtNote.Size = new Size(300, 50);
            m_txtNote.Multiline = true;

            m_cmdSave = m_cmdNew("保存(&S)", 20);
            m_cmdStop = m_cmdNew("终止透支(&T)", 120);
            m_cmdPrint = m_cmdNew("打印(&P)", 220);
            m_cmdClose = m_cmdNew("关闭(&C)", 320);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdStop.Click += new EventHandler(m_cmdStop_Click);
            m_cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            m_cmdClose.Click += delegate { this.Close(); };
            this.CancelButton = m_cmdClose;

            this.Controls.AddRange(new Control[] { m_lblPatient, lblOverDraft, m_numOverDraft, m_chkNoLimit, lblKind, m_cboKind,
                lblGuarantor, m_txtGuarantor, lblEnd, m_dtpEnd, lblNote, m_txtNote, m_cmdSave, m_cmdStop, m_cmdPrint, m_cmdClose });
        }

        private Label m_lblNew(string p_strText, int p_intTop)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.Location = new Point(12, p_intTop);
            lbl.Size = new Size(86, 20);
            lbl.TextAlign = ContentAlignment.MiddleRight;
            return lbl;
        }

        private Button m_cmdNew(string p_strText, int p_intLeft)
        {
            Button cmd = new Button();
            cmd.Text = p_strText;
            cmd.Location = new Point(p_intLeft, 252);
            cmd.Size = new Size(92, 30);
            return cmd;
        }

        private void m_mthShowData()
        {
            if (m_objSource == null)
            {
                m_cmdSave.Enabled = false;
                m_cmdStop.Enabled = false;
                m_cmdPrint.Enabled = false;
                return;
            }
            m_lblPatient.Text = m_strAreaName + "  " + m_objSource.m_strBedNo + "床  " + m_objSource.m_strPateintName
                + "  住院号:" + m_objSource.m_strInpatientNo + "\r\n预交金:" + m_objSource.m_dcmPrepay.ToString("0.00")
                + "  费用:" + m_objSource.m_dcmTotalMoney.ToString("0.00") + "  余额:" + m_objSource.m_dcmRemain.ToString("0.00");
            // 透支额为负表示不限金额
            if (m_objSource.m_dcmOverDraft < 0)
            {
                m_chkNoLimit.Checked = true;
            }
            else
            {
                m_numOverDraft.Value = Math.Min(m_objSource.m_dcmOverDraft, m_numOverDraft.Maximum);
            }
            if (m_objSource.m_intOverDraftKind > 0 && m_objSource.m_intOverDraftKind < m_cboKind.Items.Count)
            {
                m_cboKind.SelectedIndex = m_objSource.m_intOverDraftKind;
            }
            m_txtGuarantor.Text = m_objSource.m_strGuarantor;
            m_txtNote.Text = m_objSource.m_strOverDraftNote;
            if (m_objSource.m_dtmEnd > m_dtpEnd.MinDate && m_objSource.m_dtmEnd < m_dtpEnd.MaxDate)
            {
                m_dtpEnd.Value = m_objSource.m_dtmEnd;
            }
            else
            {
                m_dtpEnd.Value = DateTime.Now.AddDays(7);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            clsOverDraftVO objVo = m_objSource;
            objVo.m_dcmOverDraft = m_chkNoLimit.Checked ? -1 : m_numOverDraft.Value;
            objVo.m_intOverDraftKind = m_cboKind.SelectedIndex < 0 ? 0 : m_cboKind.SelectedIndex;
            objVo.m_strGuarantor = m_txtGuarantor.Text.Trim();
            objVo.m_strOverDraftNote = m_txtNote.Text.Trim();
            objVo.m_dtmBegin = DateTime.Now;
            objVo.m_dtmEnd = m_dtpEnd.Value;
            objVo.m_strOperator = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_objController.m_mthUpdatePateintOverDraft(objVo);
            m_objOverDraftVO = objVo;
            this.DialogResult = DialogResult.OK;
        }

        private void m_cmdStop_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定终止该病人的透支吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            m_objController.m_mthStopPatientOverDraft(m_objSource.m_strRegisterID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            m_objController.m_mthPrint("", m_objSource.m_strInpatientNo, 1, m_intOverDraftMode);
        }
    }
}
