using System;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Mt.Lis.Gui
{
    /// <summary>
    /// 检验结果查询: 列出住院病人的检验结果, 勾选的结果拼成文本(m_StrResult)返回给病历
    /// </summary>
    public class frmLisCheckResult : Form
    {
        /// <summary>
        /// 住院号
        /// </summary>
        protected string m_strInPatientID = string.Empty;
        /// <summary>
        /// 病人姓名
        /// </summary>
        protected string m_strPatientName = string.Empty;
        /// <summary>
        /// 勾选的检验结果文本(确定后有效)
        /// </summary>
        public string m_StrResult = string.Empty;

        internal ListView m_lsvResult;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private Label m_lblPatient;

        public frmLisCheckResult()
        {
            InitializeComponent();
        }

        public frmLisCheckResult(string p_strInPatientID, string p_strName)
            : this()
        {
            m_strInPatientID = p_strInPatientID;
            m_strPatientName = p_strName;
        }

        private void InitializeComponent()
        {
            this.m_lblPatient = new Label();
            this.m_lsvResult = new ListView();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_lblPatient.Dock = DockStyle.Top;
            this.m_lblPatient.Height = 24;
            this.m_lblPatient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lsvResult.CheckBoxes = true;
            this.m_lsvResult.FullRowSelect = true;
            this.m_lsvResult.GridLines = true;
            this.m_lsvResult.View = View.Details;
            this.m_lsvResult.Location = new System.Drawing.Point(4, 28);
            this.m_lsvResult.Size = new System.Drawing.Size(776, 486);
            this.m_lsvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_lsvResult.Columns.Add("检验日期", 130);
            this.m_lsvResult.Columns.Add("检验内容", 160);
            this.m_lsvResult.Columns.Add("项目", 160);
            this.m_lsvResult.Columns.Add("结果", 90);
            this.m_lsvResult.Columns.Add("单位", 70);
            this.m_lsvResult.Columns.Add("参考范围", 120);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new System.Drawing.Point(600, 522);
            this.m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new System.Drawing.Point(690, 522);
            this.m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new System.Drawing.Size(784, 554);
            this.Controls.Add(this.m_lsvResult);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_lblPatient);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "检验结果查询";
            this.Load += new EventHandler(frmLisCheckResult_Load);
            this.ResumeLayout(false);
        }

        private void frmLisCheckResult_Load(object sender, EventArgs e)
        {
            m_lblPatient.Text = "住院号: " + m_strInPatientID + "    姓名: " + m_strPatientName;
            m_mthLoadResult();
        }

        /// <summary>
        /// 查询病人的检验结果并列出
        /// </summary>
        protected void m_mthLoadResult()
        {
            m_lsvResult.Items.Clear();
            if (string.IsNullOrEmpty(m_strInPatientID))
            {
                return;
            }
            clsLISPatientCheckResultInfoVO[] objResultArr = null;
            Inf_clsHISLis_Serv objSvc = clsServiceProxyFactory.Create<Inf_clsHISLis_Serv>();
            objSvc.m_blnGetPatientReport(m_strInPatientID, string.Empty, string.Empty,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResultArr);
            if (objResultArr == null)
            {
                return;
            }
            m_lsvResult.BeginUpdate();
            foreach (clsLISPatientCheckResultInfoVO objInfo in objResultArr)
            {
                if (objInfo == null || objInfo.m_objResults == null)
                {
                    continue;
                }
                string strContent = objInfo.m_objApp == null ? string.Empty : objInfo.m_objApp.m_strCheckContent;
                foreach (clsCheckResult_VO objResult in objInfo.m_objResults)
                {
                    ListViewItem item = new ListViewItem(new string[] { objResult.m_strCheck_Dat, strContent, objResult.m_strCheck_Item_Name,
                        objResult.m_strResult, objResult.m_strUnit, objResult.m_strRefrange });
                    item.Tag = objResult;
                    m_lsvResult.Items.Add(item);
                }
            }
            m_lsvResult.EndUpdate();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            StringBuilder sbResult = new StringBuilder();
            string strLastContent = null;
            foreach (ListViewItem item in m_lsvResult.CheckedItems)
            {
                string strContent = item.SubItems[1].Text;
                if (strContent != strLastContent)
                {
                    if (sbResult.Length > 0) sbResult.Append(Environment.NewLine);
                    sbResult.Append(item.SubItems[0].Text).Append(" ").Append(strContent).Append(": ");
                    strLastContent = strContent;
                }
                else
                {
                    sbResult.Append("，");
                }
                sbResult.Append(item.SubItems[2].Text).Append(" ").Append(item.SubItems[3].Text).Append(item.SubItems[4].Text);
            }
            m_StrResult = sbResult.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 检验结果查询(按当前病人): 由病人信息取住院号、姓名, 结果文本由 Result 返回
    /// </summary>
    public class frmLISResult_jalmeDor : frmLisCheckResult
    {
        /// <summary>
        /// 当前病人
        /// </summary>
        public jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO SetPatientInfo
        {
            set
            {
                m_strInPatientID = value == null ? string.Empty : value.m_strInPatientID;
                m_strPatientName = value == null ? string.Empty : value.m_strName;
            }
        }

        /// <summary>
        /// 勾选的检验结果文本
        /// </summary>
        public string Result
        {
            get { return m_StrResult; }
        }
    }
}
