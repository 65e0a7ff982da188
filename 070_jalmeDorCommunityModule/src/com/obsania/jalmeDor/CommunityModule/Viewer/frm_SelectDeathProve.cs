using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.obsania.jalmeDor.CommunityModule.Viewer
{
    /// <summary>
    /// 居民死亡证明信息(只读显示): frmDeaht 双击居民时打开, 设 m_StrPatientCardNo(居民档案号);
    /// 显示时 clsCtl_InhabitantdieProve.m_mthGetInhabitantDeathInfo 把该居民的第一条死亡记录填入各文本框。
    /// (no file held this view; written plainly from its callers)
    /// </summary>
    public class frm_SelectDeathProve : Form
    {
        internal System.Windows.Forms.TextBox txt_xm;
        internal System.Windows.Forms.TextBox txt_xb;
        internal System.Windows.Forms.TextBox txt_hyzk;
        internal System.Windows.Forms.TextBox txt_sfzh;
        internal System.Windows.Forms.TextBox txt_mz;
        internal System.Windows.Forms.TextBox txt_whcd;
        internal System.Windows.Forms.TextBox txt_gzdw;
        internal System.Windows.Forms.TextBox txt_zy;
        internal System.Windows.Forms.TextBox txt_csrq;
        internal System.Windows.Forms.TextBox txt_tbrq;
        internal System.Windows.Forms.TextBox txt_swrq;
        internal System.Windows.Forms.TextBox txt_swdd;
        internal System.Windows.Forms.TextBox txt_lxr;
        internal System.Windows.Forms.TextBox txt_lxfs;
        internal System.Windows.Forms.TextBox txt_hkdz;
        internal System.Windows.Forms.TextBox txt_zjdzA;
        internal System.Windows.Forms.TextBox txt_aTime;
        internal System.Windows.Forms.TextBox txt_AICD;
        internal System.Windows.Forms.TextBox txt_BYA;
        internal System.Windows.Forms.TextBox txt_bTime;
        internal System.Windows.Forms.TextBox txt_BICD;
        internal System.Windows.Forms.TextBox txt_CYB;
        internal System.Windows.Forms.TextBox txt_cTime;
        internal System.Windows.Forms.TextBox txt_CICD;
        internal System.Windows.Forms.TextBox txt_qtzd;
        internal System.Windows.Forms.TextBox txt_fbDieJG;
        internal System.Windows.Forms.TextBox txt_zgzddw;
        internal System.Windows.Forms.TextBox txt_zgzdyj;
        internal System.Windows.Forms.TextBox txt_ysqm;
        internal System.Windows.Forms.TextBox txt_gbswyy;
        internal System.Windows.Forms.TextBox txt_gbswyyicd;
        internal System.Windows.Forms.TextBox txt_gbswyy_flh;
        internal System.Windows.Forms.TextBox txt_zdyy;
        internal System.Windows.Forms.TextBox txt_zdyy_eid;
        internal System.Windows.Forms.TextBox txt_zdyy_flh;
        private TableLayoutPanel m_tlpMain;
        private string m_strPatientCardNo = string.Empty;

        /// <summary>
        /// 居民档案号
        /// </summary>
        public string m_StrPatientCardNo
        {
            get { return m_strPatientCardNo; }
            set { m_strPatientCardNo = value; }
        }

        public frm_SelectDeathProve()
        {
            InitializeComponent();
        }

        private void frm_SelectDeathProve_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_strPatientCardNo))
            {
                new global::jalmeDor.CommunityModule.clsCtl_InhabitantdieProve().m_mthGetInhabitantDeathInfo(m_strPatientCardNo, this);
            }
        }

        private void InitializeComponent()
        {
            this.m_tlpMain = new TableLayoutPanel();
            this.SuspendLayout();
            this.m_tlpMain.Dock = DockStyle.Fill;
            this.m_tlpMain.AutoScroll = true;
            this.m_tlpMain.ColumnCount = 6;
            for (int i = 0; i < 3; i++)
            {
                this.m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
                this.m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            }
            this.txt_xm = m_txtAdd("姓名", 0);
            this.txt_xb = m_txtAdd("性别", 1);
            this.txt_hyzk = m_txtAdd("婚姻状况", 2);
            this.txt_sfzh = m_txtAdd("身份证号", 3);
            this.txt_mz = m_txtAdd("民族", 4);
            this.txt_whcd = m_txtAdd("文化程度", 5);
            this.txt_gzdw = m_txtAdd("工作单位", 6);
            this.txt_zy = m_txtAdd("职业", 7);
            this.txt_csrq = m_txtAdd("出生日期", 8);
            this.txt_tbrq = m_txtAdd("填报日期", 9);
            this.txt_swrq = m_txtAdd("死亡日期", 10);
            this.txt_swdd = m_txtAdd("死亡地点", 11);
            this.txt_lxr = m_txtAdd("联系人", 12);
            this.txt_lxfs = m_txtAdd("联系方式", 13);
            this.txt_hkdz = m_txtAdd("户口地址", 14);
            this.txt_zjdzA = m_txtAdd("(A)直接导致死亡的疾病", 15);
            this.txt_aTime = m_txtAdd("(A)发病至死亡间隔", 16);
            this.txt_AICD = m_txtAdd("(A)ICD编码", 17);
            this.txt_BYA = m_txtAdd("(B)引起(A)的疾病", 18);
            this.txt_bTime = m_txtAdd("(B)发病至死亡间隔", 19);
            this.txt_BICD = m_txtAdd("(B)ICD编码", 20);
            this.txt_CYB = m_txtAdd("(C)引起(B)的疾病", 21);
            this.txt_cTime = m_txtAdd("(C)发病至死亡间隔", 22);
            this.txt_CICD = m_txtAdd("(C)ICD编码", 23);
            this.txt_qtzd = m_txtAdd("其他疾病诊断", 24);
            this.txt_fbDieJG = m_txtAdd("其他疾病发病至死亡间隔", 25);
            this.txt_zgzddw = m_txtAdd("最高诊断单位", 26);
            this.txt_zgzdyj = m_txtAdd("最高诊断依据", 27);
            this.txt_ysqm = m_txtAdd("医生签名", 28);
            this.txt_gbswyy = m_txtAdd("根本死亡原因", 29);
            this.txt_gbswyyicd = m_txtAdd("根本死亡原因ICD编码", 30);
            this.txt_gbswyy_flh = m_txtAdd("根本死亡原因分类号", 31);
            this.txt_zdyy = m_txtAdd("损伤中毒原因", 32);
            this.txt_zdyy_eid = m_txtAdd("损伤中毒E编码", 33);
            this.txt_zdyy_flh = m_txtAdd("损伤中毒分类号", 34);
            this.Controls.Add(this.m_tlpMain);
            this.ClientSize = new Size(900, 480);
            this.Font = new Font("宋体", 10.5F);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "居民死亡证明信息";
            this.Load += new EventHandler(frm_SelectDeathProve_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 第p_intIndex个栏目: 标签和只读文本框, 每行三栏
        /// </summary>
        private TextBox m_txtAdd(string p_strCaption, int p_intIndex)
        {
            Label lbl = new Label();
            lbl.Text = p_strCaption;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Dock = DockStyle.Fill;
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Dock = DockStyle.Fill;
            this.m_tlpMain.Controls.Add(lbl, (p_intIndex % 3) * 2, p_intIndex / 3);
            this.m_tlpMain.Controls.Add(txt, (p_intIndex % 3) * 2 + 1, p_intIndex / 3);
            return txt;
        }
    }
}
