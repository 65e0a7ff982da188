using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// 临床路径基本信息(新增/修改): 路径名称、编码、诊断、住院日、费用、适用对象,
    /// 入径标准(ICD)、出径标准、诊断别名和阶段(节点)列表. 由 frmCPMainInfo 的"新增"/"修改"菜单打开;
    /// 保存成功后 DialogResult = OK, m_strCpId / m_intCpNode / dicCpNodeDec 为保存后的路径ID、阶段数和各阶段说明.
    /// </summary>
    public class frmCpBasicInfo : Form
    {
        #region 公共字段
        /// <summary>路径ID(修改时传入, 新增保存后由服务返回)</summary>
        public string m_strCpId = string.Empty;
        /// <summary>阶段数</summary>
        public int m_intCpNode = 0;
        /// <summary>阶段号(从1开始) -> 阶段说明</summary>
        public Dictionary<int, string> dicCpNodeDec = new Dictionary<int, string>();
        #endregion

        private string m_strDeptName = string.Empty;
        private string m_strDeptID = string.Empty;
        private clsCpDict_VO m_objCpVO = null;

        private TextBox txtName;
        private TextBox txtCode;
        private TextBox txtPyCode;
        private TextBox txtDept;
        private TextBox txtICD10;
        private TextBox txtDiag;
        private TextBox txtCost;
        private NumericUpDown numMinDay;
        private NumericUpDown numMaxDay;
        private TextBox txtSuitable;
        private TextBox txtDec;
        private DataGridView dgvNode;
        private DataGridView dgvInFull;
        private DataGridView dgvOutFull;
        private DataGridView dgvAlias;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// 新增: 传入科室名称和科室ID
        /// </summary>
        public frmCpBasicInfo(string p_strDeptName, string p_strDeptID)
        {
            m_strDeptName = p_strDeptName;
            m_strDeptID = p_strDeptID;
            InitializeComponent();
            this.Text = "新增临床路径";
            this.txtDept.Text = m_strDeptName;
        }

        /// <summary>
        /// 修改: 传入路径ID
        /// </summary>
        public frmCpBasicInfo(string p_strCpId)
        {
            m_strCpId = p_strCpId;
            InitializeComponent();
            this.Text = "修改临床路径";
            this.Load += new EventHandler(frmCpBasicInfo_Load);
        }

        #region 界面
        private void InitializeComponent()
        {
            this.SuspendLayout();
            TableLayoutPanel tlpBase = new TableLayoutPanel();
            tlpBase.Dock = DockStyle.Top;
            tlpBase.Height = 150;
            tlpBase.ColumnCount = 6;
            tlpBase.RowCount = 5;
            for (int i = 0; i < 3; i++)
            {
                tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
                tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
            }

            txtName = new TextBox();
            txtName.Leave += new EventHandler(txtName_Leave);
            txtCode = new TextBox();
            txtPyCode = new TextBox();
            txtDept = new TextBox();
            txtDept.ReadOnly = true;
            txtICD10 = new TextBox();
            txtDiag = new TextBox();
            txtCost = new TextBox();
            txtCost.Text = "0";
            numMinDay = new NumericUpDown();
            numMinDay.Maximum = 999;
            numMaxDay = new NumericUpDown();
            numMaxDay.Maximum = 999;
            txtSuitable = new TextBox();
            txtDec = new TextBox();

            m_mthAddField(tlpBase, "路径名称", txtName, 0, 0);
            m_mthAddField(tlpBase, "编码", txtCode, 1, 0);
            m_mthAddField(tlpBase, "拼音码", txtPyCode, 2, 0);
            m_mthAddField(tlpBase, "科室", txtDept, 0, 1);
            m_mthAddField(tlpBase, "ICD10", txtICD10, 1, 1);
            m_mthAddField(tlpBase, "诊断", txtDiag, 2, 1);
            m_mthAddField(tlpBase, "标准费用", txtCost, 0, 2);
            m_mthAddField(tlpBase, "最短住院日", numMinDay, 1, 2);
            m_mthAddField(tlpBase, "最长住院日", numMaxDay, 2, 2);
            m_mthAddField(tlpBase, "适用对象", txtSuitable, 0, 3);
            tlpBase.SetColumnSpan(txtSuitable, 5);
            m_mthAddField(tlpBase, "说明", txtDec, 0, 4);
            tlpBase.SetColumnSpan(txtDec, 5);

            dgvNode = m_dgvCreate(new string[] { "阶段说明", "最短天数", "最长天数" });
            dgvInFull = m_dgvCreate(new string[] { "ICD编码", "诊断名称" });
            dgvOutFull = m_dgvCreate(new string[] { "出径标准" });
            dgvAlias = m_dgvCreate(new string[] { "诊断别名" });

            TabControl tab = new TabControl();
            tab.Dock = DockStyle.Fill;
            tab.TabPages.Add(m_tabCreate("阶段", dgvNode));
            tab.TabPages.Add(m_tabCreate("入径标准", dgvInFull));
            tab.TabPages.Add(m_tabCreate("出径标准", dgvOutFull));
            tab.TabPages.Add(m_tabCreate("诊断别名", dgvAlias));

            Panel pnlBottom = new Panel();
            pnlBottom.Dock = DockStyle.Bottom;
            // Full width before the right-anchored buttons are placed, or the anchors push them out of sight.
            pnlBottom.Size = new Size(684, 40);
            btnSave = new Button();
            btnSave.Text = "保存";
            btnSave.Size = new Size(75, 26);
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.Location = new Point(520, 7);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Size = new Size(75, 26);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(602, 7);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.Add(btnSave);
            pnlBottom.Controls.Add(btnCancel);

            this.ClientSize = new Size(684, 480);
            this.Controls.Add(tab);
            this.Controls.Add(tlpBase);
            this.Controls.Add(pnlBottom);
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }

        private static void m_mthAddField(TableLayoutPanel p_tlp, string p_strLabel, Control p_ctl, int p_intCol, int p_intRow)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Dock = DockStyle.Fill;
            p_ctl.Dock = DockStyle.Fill;
            p_tlp.Controls.Add(lbl, p_intCol * 2, p_intRow);
            p_tlp.Controls.Add(p_ctl, p_intCol * 2 + 1, p_intRow);
        }

        private static DataGridView m_dgvCreate(string[] p_strColumns)
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = true;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.RowHeadersWidth = 30;
            foreach (string strCol in p_strColumns)
            {
                dgv.Columns.Add(strCol, strCol);
            }
            return dgv;
        }

        private static TabPage m_tabCreate(string p_strText, Control p_ctl)
        {
            TabPage page = new TabPage(p_strText);
            page.Controls.Add(p_ctl);
            return page;
        }
        #endregion

        #region 读取
        private void frmCpBasicInfo_Load(object sender, EventArgs e)
        {
            clsCpDict_VO objCpVO = null;
            clsCpDictOutFull_VO[] objOutFullArr = null;
            clsCpDictInFull_VO[] objInFullArr = null;
            clsCpAlias_VO[] objAliasArr = null;
            DataTable dtCpNode = null;
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                objSvc.m_lngGetCpBasicRelationInfo(m_strCpId, out objCpVO, out objOutFullArr, out objInFullArr, out objAliasArr, out dtCpNode,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Dict.Svc.clsCpDictQuerySvc操作异常，m_lngGetCpBasicRelationInfo" + objEx.Message);
                MessageBox.Show("读取路径信息失败！", "提示");
                return;
            }

            if (objCpVO != null)
            {
                m_objCpVO = objCpVO;
                txtName.Text = objCpVO.m_strNAME_CHR;
                txtCode.Text = objCpVO.m_strCODE_VCHR;
                txtPyCode.Text = objCpVO.m_strPYCODE_CHR;
                m_strDeptID = objCpVO.m_strCpDeptID;
                m_strDeptName = objCpVO.m_strCpDeptName;
                txtDept.Text = objCpVO.m_strCpDeptName;
                txtICD10.Text = objCpVO.m_strCpICD10;
                txtDiag.Text = objCpVO.m_strCpDiag;
                txtCost.Text = objCpVO.m_decStandardcost_mny.ToString();
                numMinDay.Value = Math.Min(numMinDay.Maximum, Math.Max(0, objCpVO.m_intMinday_int));
                numMaxDay.Value = Math.Min(numMaxDay.Maximum, Math.Max(0, objCpVO.m_intMaxday_int));
                txtSuitable.Text = objCpVO.m_strCpSuitable;
                txtDec.Text = objCpVO.m_strCpDec;
            }
            if (dtCpNode != null)
            {
                foreach (DataRow dr in dtCpNode.Rows)
                {
                    dgvNode.Rows.Add(dtCpNode.Columns.Contains("nodedec_vchr") ? dr["nodedec_vchr"].ToString() : string.Empty,
                        dtCpNode.Columns.Contains("minday_int") ? dr["minday_int"].ToString() : "0",
                        dtCpNode.Columns.Contains("maxday_int") ? dr["maxday_int"].ToString() : "0");
                }
            }
            if (objInFullArr != null)
            {
                foreach (clsCpDictInFull_VO vo in objInFullArr)
                {
                    dgvInFull.Rows.Add(vo.m_strIcdCode, vo.m_strIcdName);
                }
            }
            if (objOutFullArr != null)
            {
                foreach (clsCpDictOutFull_VO vo in objOutFullArr)
                {
                    dgvOutFull.Rows.Add(vo.m_strCpOutFull);
                }
            }
            if (objAliasArr != null)
            {
                foreach (clsCpAlias_VO vo in objAliasArr)
                {
                    dgvAlias.Rows.Add(vo.strDiagAlias);
                }
            }
        }
        #endregion

        private void txtName_Leave(object sender, EventArgs e)
        {
            if (txtPyCode.Text.Trim() == string.Empty && txtName.Text.Trim() != string.Empty)
            {
                txtPyCode.Text = new clsCreateChinaCode().m_strCreateChinaPinyinCode(txtName.Text.Trim());
            }
        }

        private static string m_strCell(DataGridViewRow p_dr, int p_intCol)
        {
            object obj = p_dr.Cells[p_intCol].Value;
            return obj == null ? string.Empty : obj.ToString().Trim();
        }

        private static int m_intCell(DataGridViewRow p_dr, int p_intCol)
        {
            int intValue;
            int.TryParse(m_strCell(p_dr, p_intCol), out intValue);
            return intValue;
        }

        #region 保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入路径名称！", "提示");
                txtName.Focus();
                return;
            }
            decimal decCost;
            if (!decimal.TryParse(txtCost.Text.Trim() == string.Empty ? "0" : txtCost.Text.Trim(), out decCost))
            {
                MessageBox.Show("标准费用必须是数字！", "提示");
                txtCost.Focus();
                return;
            }

            clsCpDict_VO objCpVO = m_objCpVO != null ? m_objCpVO : new clsCpDict_VO();
            objCpVO.m_strCPID_CHR = m_strCpId;
            objCpVO.m_strNAME_CHR = txtName.Text.Trim();
            objCpVO.m_strCODE_VCHR = txtCode.Text.Trim();
            objCpVO.m_strPYCODE_CHR = txtPyCode.Text.Trim() != string.Empty ? txtPyCode.Text.Trim() : new clsCreateChinaCode().m_strCreateChinaPinyinCode(objCpVO.m_strNAME_CHR);
            objCpVO.m_strWBCODE_CHR = new clsCreateChinaCode().m_strCreateChinaWubiCode(objCpVO.m_strNAME_CHR);
            objCpVO.m_strCpDeptID = m_strDeptID;
            objCpVO.m_strCpDeptName = m_strDeptName;
            objCpVO.m_strCpICD10 = txtICD10.Text.Trim();
            objCpVO.m_strCpDiag = txtDiag.Text.Trim();
            objCpVO.m_decStandardcost_mny = decCost;
            objCpVO.m_intMinday_int = (int)numMinDay.Value;
            objCpVO.m_intMaxday_int = (int)numMaxDay.Value;
            objCpVO.m_strCpSuitable = txtSuitable.Text.Trim();
            objCpVO.m_strCpDec = txtDec.Text.Trim();
            if (m_objCpVO == null)
            {
                objCpVO.m_strCREATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objCpVO.m_strCREATEDATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            //阶段
            List<clsCpNodeInfo> lstNode = new List<clsCpNodeInfo>();
            Dictionary<int, string> dicNode = new Dictionary<int, string>();
            foreach (DataGridViewRow dr in dgvNode.Rows)
            {
                if (dr.IsNewRow || m_strCell(dr, 0) == string.Empty) continue;
                clsCpNodeInfo objNode = new clsCpNodeInfo();
                objNode.m_strCpId = m_strCpId;
                objNode.m_intCpNodeNo = lstNode.Count + 1;
                objNode.m_strCpNodeDes = m_strCell(dr, 0);
                objNode.m_intMinDay = m_intCell(dr, 1);
                objNode.m_intMaxDay = m_intCell(dr, 2);
                lstNode.Add(objNode);
                dicNode[objNode.m_intCpNodeNo] = objNode.m_strCpNodeDes;
            }
            if (lstNode.Count == 0)
            {
                MessageBox.Show("请至少输入一个阶段！", "提示");
                return;
            }
            objCpVO.m_intNodeCount = lstNode.Count;

            //入径标准
            List<clsCpDictInFull_VO> lstInFull = new List<clsCpDictInFull_VO>();
            foreach (DataGridViewRow dr in dgvInFull.Rows)
            {
                if (dr.IsNewRow || (m_strCell(dr, 0) == string.Empty && m_strCell(dr, 1) == string.Empty)) continue;
                clsCpDictInFull_VO vo = new clsCpDictInFull_VO();
                vo.m_strCpID = m_strCpId;
                vo.m_strIcdCode = m_strCell(dr, 0);
                vo.m_strIcdName = m_strCell(dr, 1);
                lstInFull.Add(vo);
            }
            //出径标准
            List<clsCpDictOutFull_VO> lstOutFull = new List<clsCpDictOutFull_VO>();
            foreach (DataGridViewRow dr in dgvOutFull.Rows)
            {
                if (dr.IsNewRow || m_strCell(dr, 0) == string.Empty) continue;
                clsCpDictOutFull_VO vo = new clsCpDictOutFull_VO();
                vo.m_strCpID = m_strCpId;
                vo.m_strCpOutFull = m_strCell(dr, 0);
                lstOutFull.Add(vo);
            }
            //诊断别名
            List<clsCpAlias_VO> lstAlias = new List<clsCpAlias_VO>();
            foreach (DataGridViewRow dr in dgvAlias.Rows)
            {
                if (dr.IsNewRow || m_strCell(dr, 0) == string.Empty) continue;
                clsCpAlias_VO vo = new clsCpAlias_VO();
                vo.strCpId = m_strCpId;
                vo.strAliasSeq = (lstAlias.Count + 1).ToString();
                vo.strDiagAlias = m_strCell(dr, 0);
                lstAlias.Add(vo);
            }

            long lngRes = 0;
            string strCpId = m_strCpId;
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                lngRes = objSvc.m_lngAddNewCp(objCpVO, lstInFull.ToArray(), lstOutFull.ToArray(), lstNode.ToArray(), lstAlias.ToArray(), ref strCpId,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Dict.Svc.clsCpDictRequireSvc操作异常，m_lngAddNewCp" + objEx.Message);
                lngRes = 0;
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("保存临床路径失败！", "提示");
                return;
            }
            m_strCpId = strCpId;
            m_intCpNode = lstNode.Count;
            dicCpNodeDec = dicNode;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
