// 医保出院登记信息对话框: 按 clsCtl_IpdManage.m_mthYBOutHospial 的调用写出(原窗体文件缺失).
// 录入出院时间、离院方式、手术与生育信息及出院诊断; 确定后 mdtrtinfo 与 m_lstOutDiagnose 供 2402 出院办理使用.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBIpdOutHjalriria : Form
    {
        /// <summary>住院病人</summary>
        public clsBihPatient_VO BihPatient_VO { get; set; }
        /// <summary>医疗类别</summary>
        public string med_type { get; set; }
        /// <summary>病种编码</summary>
        public string dise_codg { get; set; }
        /// <summary>出院信息</summary>
        public RequestApi2402_mdtrtinfo_Vo mdtrtinfo = new RequestApi2402_mdtrtinfo_Vo();
        /// <summary>出院诊断: 编码, 名称</summary>
        public List<KeyValuePair<string, string>> m_lstOutDiagnose = new List<KeyValuePair<string, string>>();

        private TableLayoutPanel tlpInfo = new TableLayoutPanel();
        private DateTimePicker dtpEndTime = new DateTimePicker();
        private TextBox txt_dscg_way = new TextBox();
        private TextBox txt_dscg_bed = new TextBox();
        private TextBox txt_oprn_oprt_code = new TextBox();
        private TextBox txt_oprn_oprt_name = new TextBox();
        private TextBox txt_die_date = new TextBox();
        private TextBox txt_fpsc_no = new TextBox();
        private TextBox txt_matn_type = new TextBox();
        private TextBox txt_birctrl_type = new TextBox();
        private TextBox txt_latechb_flag = new TextBox();
        private TextBox txt_geso_val = new TextBox();
        private TextBox txt_fetts = new TextBox();
        private TextBox txt_fetus_cnt = new TextBox();
        private TextBox txt_pret_flag = new TextBox();
        private TextBox txt_birctrl_matn_date = new TextBox();
        private TextBox txt_cmplct_flag = new TextBox();
        private TextBox txt_expi_gestation_nub_of_m = new TextBox();
        private DataGridView dgvDiagnose = new DataGridView();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmYBIpdOutHjalriria()
        {
            this.Text = "医保出院登记";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(560, 640);
            tlpInfo.Dock = DockStyle.Top;
            tlpInfo.AutoSize = true;
            tlpInfo.ColumnCount = 2;
            dtpEndTime.Format = DateTimePickerFormat.Custom;
            dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            m_mthAddField("出院时间", dtpEndTime);
            m_mthAddField("离院方式", txt_dscg_way);
            m_mthAddField("出院床位", txt_dscg_bed);
            m_mthAddField("手术操作代码", txt_oprn_oprt_code);
            m_mthAddField("手术操作名称", txt_oprn_oprt_name);
            m_mthAddField("死亡日期", txt_die_date);
            m_mthAddField("计划生育服务证号", txt_fpsc_no);
            m_mthAddField("生育类别", txt_matn_type);
            m_mthAddField("计划生育手术类别", txt_birctrl_type);
            m_mthAddField("晚育标志", txt_latechb_flag);
            m_mthAddField("孕周数", txt_geso_val);
            m_mthAddField("胎次", txt_fetts);
            m_mthAddField("胎儿数", txt_fetus_cnt);
            m_mthAddField("早产标志", txt_pret_flag);
            m_mthAddField("计划生育手术或生育日期", txt_birctrl_matn_date);
            m_mthAddField("伴有并发症标志", txt_cmplct_flag);
            m_mthAddField("产检次数", txt_expi_gestation_nub_of_m);
            dgvDiagnose.Dock = DockStyle.Fill;
            dgvDiagnose.Columns.Add("diag_code", "出院诊断编码");
            dgvDiagnose.Columns.Add("diag_name", "出院诊断名称");
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Bottom;
            flp.AutoSize = true;
            btnOK.Text = "确定";
            btnCancel.Text = "取消";
            flp.Controls.Add(btnOK);
            flp.Controls.Add(btnCancel);
            this.Controls.Add(dgvDiagnose);
            this.Controls.Add(tlpInfo);
            this.Controls.Add(flp);
            btnOK.Click += btnOK_Click;
            btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; };
            this.Load += (s, e) =>
            {
                if (BihPatient_VO != null && !string.IsNullOrEmpty(BihPatient_VO.InDiagnos))
                    dgvDiagnose.Rows.Add(string.Empty, BihPatient_VO.InDiagnos);
            };
        }

        private void m_mthAddField(string p_strTitle, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            p_ctl.Width = 260;
            tlpInfo.Controls.Add(lbl);
            tlpInfo.Controls.Add(p_ctl);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_lstOutDiagnose.Clear();
            foreach (DataGridViewRow row in dgvDiagnose.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string strCode = Convert.ToString(row.Cells["diag_code"].Value).Trim();
                string strName = Convert.ToString(row.Cells["diag_name"].Value).Trim();
                if (strCode != string.Empty || strName != string.Empty)
                    m_lstOutDiagnose.Add(new KeyValuePair<string, string>(strCode, strName));
            }
            if (m_lstOutDiagnose.Count == 0)
            {
                UtilHelper.ShowWarn("请录入出院诊断");
                return;
            }
            mdtrtinfo.endtime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            mdtrtinfo.dscg_way = txt_dscg_way.Text.Trim();
            mdtrtinfo.dscg_bed = txt_dscg_bed.Text.Trim();
            mdtrtinfo.oprn_oprt_code = txt_oprn_oprt_code.Text.Trim();
            mdtrtinfo.oprn_oprt_name = txt_oprn_oprt_name.Text.Trim();
            mdtrtinfo.die_date = txt_die_date.Text.Trim();
            mdtrtinfo.fpsc_no = txt_fpsc_no.Text.Trim();
            mdtrtinfo.matn_type = txt_matn_type.Text.Trim();
            mdtrtinfo.birctrl_type = txt_birctrl_type.Text.Trim();
            mdtrtinfo.latechb_flag = txt_latechb_flag.Text.Trim();
            mdtrtinfo.geso_val = txt_geso_val.Text.Trim();
            mdtrtinfo.fetts = txt_fetts.Text.Trim();
            mdtrtinfo.fetus_cnt = txt_fetus_cnt.Text.Trim();
            mdtrtinfo.pret_flag = txt_pret_flag.Text.Trim();
            mdtrtinfo.birctrl_matn_date = txt_birctrl_matn_date.Text.Trim();
            mdtrtinfo.cmplct_flag = txt_cmplct_flag.Text.Trim();
            mdtrtinfo.expi_gestation_nub_of_m = txt_expi_gestation_nub_of_m.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
