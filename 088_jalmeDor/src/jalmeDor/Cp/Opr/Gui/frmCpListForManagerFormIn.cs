using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 路径管理中的"进入临床路径" (clsCtl_CpManager.m_mthCpInFromManageForm): 列出临床路径(可按名称查询), 选定后
    /// 与 frmListCp 入径相同: 保存病人入径信息(m_lngSaveCpPatient)并写入第1阶段执行过程(m_lngInsertCpExecuteProcess),
    /// 成功则 DialogResult = OK.
    /// </summary>
    public class frmCpListForManagerFormIn : frmMDI_Child_Base
    {
        public string m_strRegisterID = string.Empty;
        public string m_strPatientID = string.Empty;
        public string m_strOprName = string.Empty;
        public string m_strDoctorID = string.Empty;
        public string m_strDeptID = string.Empty;

        private TextBox m_txtQuery;
        private ListView m_lsvCp;

        public frmCpListForManagerFormIn()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_txtQuery = new TextBox();
            this.m_lsvCp = new ListView();
            Panel pnlTop = new Panel();
            Panel pnlBottom = new Panel();
            Label lblQuery = new Label();
            Button btnQuery = new Button();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 36;
            lblQuery.Text = "路径名称";
            lblQuery.AutoSize = true;
            lblQuery.Location = new Point(8, 11);
            this.m_txtQuery.Location = new Point(68, 7);
            this.m_txtQuery.Size = new Size(200, 21);
            this.m_txtQuery.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) m_mthQuery(); };
            btnQuery.Text = "查询";
            btnQuery.Location = new Point(276, 6);
            btnQuery.Size = new Size(70, 24);
            btnQuery.Click += delegate { m_mthQuery(); };
            pnlTop.Controls.AddRange(new Control[] { lblQuery, this.m_txtQuery, btnQuery });

            this.m_lsvCp.Dock = DockStyle.Fill;
            this.m_lsvCp.View = View.Details;
            this.m_lsvCp.FullRowSelect = true;
            this.m_lsvCp.GridLines = true;
            this.m_lsvCp.HideSelection = false;
            this.m_lsvCp.MultiSelect = false;
            this.m_lsvCp.Columns.Add("编码", 80);
            this.m_lsvCp.Columns.Add("临床路径", 220);
            this.m_lsvCp.Columns.Add("适用对象", 200);
            this.m_lsvCp.DoubleClick += new EventHandler(this.btnOK_Click);

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 38;
            btnOK.Text = "进入路径";
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new Point(336, 6);
            btnOK.Size = new Size(80, 26);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(422, 6);
            btnCancel.Size = new Size(80, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.AddRange(new Control[] { btnOK, btnCancel });

            this.ClientSize = new Size(510, 420);
            this.Controls.Add(this.m_lsvCp);
            this.Controls.Add(pnlTop);
            this.Controls.Add(pnlBottom);
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "进入临床路径";
            this.Load += delegate { m_mthQuery(); };
        }

        /// <summary>
        /// 按名称查询临床路径(空为全部)
        /// </summary>
        private void m_mthQuery()
        {
            DataTable dtCp = null;
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                //2: 按项目名称查询
                objSvc.m_lngSeachCp(this.m_txtQuery.Text.Trim(), out dtCp, 2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Dict.Svc.clsCpDictQuerySvc操作异常，m_lngSeachCp" + objEx.Message);
            }
            this.m_lsvCp.Items.Clear();
            if (dtCp == null)
            {
                return;
            }
            foreach (DataRow dr in dtCp.Rows)
            {
                //停用的路径不能进入
                if (dr["isused_int"].ToString() == "0")
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(dr["cpcode_vchr"].ToString());
                item.SubItems.Add(dr["cpname_vchr"].ToString());
                item.SubItems.Add(dr["suittarget_vchr"].ToString());
                item.Tag = dr["cpid_vchr"].ToString();
                this.m_lsvCp.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_lsvCp.SelectedItems.Count <= 0 || string.IsNullOrEmpty(m_strRegisterID))
            {
                return;
            }
            string strCpId = this.m_lsvCp.SelectedItems[0].Tag.ToString();
            string strCpName = this.m_lsvCp.SelectedItems[0].SubItems[1].Text;
            if (MessageBox.Show("是否进入“" + strCpName + "”病种路径", "临床路径系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            clsCpPatient_VO objPatientVO = new clsCpPatient_VO();
            objPatientVO.strCpID = strCpId;
            objPatientVO.strRegisterID = m_strRegisterID;
            objPatientVO.strDeptID = m_strDeptID;
            objPatientVO.strDoctorID = m_strDoctorID;
            objPatientVO.strPatientID = m_strPatientID;
            objPatientVO.dtmInCp = objTime.m_dtmDateTimeNow();

            long lngRes = 0;
            try
            {
                global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
                lngRes = objSvc.m_lngSaveCpPatient(objPatientVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    //进入第1阶段
                    clsCpExecuteProcess_VO objProcessVO = new clsCpExecuteProcess_VO();
                    objProcessVO.strRegsiterId = m_strRegisterID;
                    objProcessVO.strCpId = strCpId;
                    objProcessVO.strDoctorId = m_strDoctorID;
                    objProcessVO.intCpNode = 1;
                    objProcessVO.intNowFlag = 0;
                    objProcessVO.dtmCpIndate = objTime.m_dtmDateTimeNow();
                    lngRes = objSvc.m_lngInsertCpExecuteProcess(objProcessVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Opr.Svc.clsCpRequired_Svc操作异常，m_lngSaveCpPatient" + objEx.Message);
                lngRes = 0;
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("进入临床路径失败！", "系统提示");
                return;
            }
            MessageBox.Show("进入临床路径成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }
    }
}
