using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径节点医嘱生成 (clsCtl_NodeOrderGenerate 的界面), 由 frmListCp "生成医嘱" 打开:
    /// 列出病人当前路径节点的模板医嘱(m_dtvCpNodeDetail, 勾选要生成的), 下方为所选医嘱的收费项目(m_dtvChangeList).
    /// "确定"时由控制器 SaveTheGroup 校验并组成 m_arrGroupOrder, 再经 clsDcl_CpDomainControl.m_lngAddNewOrderByGroup 保存,
    /// 成功后 DialogResult = OK.
    /// </summary>
    public class frmNodeOrderGenerate : frmMDI_Child_Base
    {
        #region 控制器使用的字段
        /// <summary>新医嘱的公共信息(病人、开单人、时间)</summary>
        public clsBIHOrder baseBIHOrder = new clsBIHOrder();
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>();
        /// <summary>不在此显示的医嘱类型ID</summary>
        public ArrayList m_strOrderCateList = new ArrayList();
        /// <summary>SaveTheGroup 组成的待保存医嘱</summary>
        public ArrayList m_arrGroupOrder = new ArrayList();
        public bool m_blStopControl = true;
        public bool m_blDeableMedControl = false;
        internal int m_intAttachType = 0;
        internal Dictionary<string, clsBIHOrderGroupOPUnit_VO> m_gDicOPUnit = new Dictionary<string, clsBIHOrderGroupOPUnit_VO>();
        internal Dictionary<string, string> m_gDicIDRefFreq = new Dictionary<string, string>();
        internal string m_strDeptID = string.Empty;
        public DataGridView m_dtvCpNodeDetail;
        public DataGridView m_dtvChangeList;
        internal Label m_lblChargeSum;
        internal RadioButton ra_selectAll;
        internal RadioButton ra_selectBack;
        #endregion

        private clsCtl_NodeOrderGenerate m_objController;
        private string m_strRegisterID = string.Empty;
        private string m_strCpId = string.Empty;
        private int m_intNowNode = 0;
        private Button m_btnOK;
        private Button m_btnCancel;

        public frmNodeOrderGenerate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 住院登记号、路径ID、病人当前节点(从1开始)
        /// </summary>
        public frmNodeOrderGenerate(string p_strRegisterID, string p_strCpId, int p_intNowNode)
            : this()
        {
            m_strRegisterID = p_strRegisterID;
            m_strCpId = p_strCpId;
            m_intNowNode = p_intNowNode;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_NodeOrderGenerate();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_dtvCpNodeDetail = new DataGridView();
            this.m_dtvChangeList = new DataGridView();
            this.m_lblChargeSum = new Label();
            this.ra_selectAll = new RadioButton();
            this.ra_selectBack = new RadioButton();
            this.m_btnOK = new Button();
            this.m_btnCancel = new Button();
            Panel pnlTop = new Panel();
            Panel pnlBottom = new Panel();
            SplitContainer split = new SplitContainer();

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 30;
            this.ra_selectAll.Text = "全选";
            this.ra_selectAll.Checked = true;
            this.ra_selectAll.AutoSize = true;
            this.ra_selectAll.Location = new Point(10, 6);
            this.ra_selectAll.CheckedChanged += new EventHandler(this.ra_select_CheckedChanged);
            this.ra_selectBack.Text = "全不选";
            this.ra_selectBack.AutoSize = true;
            this.ra_selectBack.Location = new Point(80, 6);
            pnlTop.Controls.Add(this.ra_selectAll);
            pnlTop.Controls.Add(this.ra_selectBack);

            m_mthInitGrid(this.m_dtvCpNodeDetail);
            this.m_dtvCpNodeDetail.ReadOnly = false;
            DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
            colCheck.Name = "dtv_Check";
            colCheck.HeaderText = "选择";
            colCheck.TrueValue = "1";
            colCheck.FalseValue = "0";
            colCheck.Width = 40;
            this.m_dtvCpNodeDetail.Columns.Add(colCheck);
            m_mthAddColumns(this.m_dtvCpNodeDetail, new string[,] {
                { "dtv_DetalNo", "序号" }, { "dtv_RecipeNo", "方号" }, { "dtv_ExecuteType", "类型" }, { "dtv_Name", "医嘱名称" },
                { "dtv_Dosage", "剂量" }, { "dtv_UseType", "用法" }, { "dtv_Freq", "频率" }, { "dtv_Get", "领量" },
                { "dtv_method", "执行方式" }, { "ATTACHTIMES_INT", "补次" }, { "m_dgrExecTime", "执行时间" }, { "dtv_sum", "金额" },
                { "RATETYPE_INT", "收费类型" }, { "classname", "医嘱类别" }, { "ZalranexTypeName", "诊疗类型" }, { "dtv_ENTRUST", "嘱托" },
                { "m_dgrRemark", "备注" }, { "dtv_DeleteReason", "删除理由" } });
            foreach (DataGridViewColumn col in this.m_dtvCpNodeDetail.Columns)
            {
                col.ReadOnly = col.Name != "dtv_Check" && col.Name != "dtv_DeleteReason";
            }
            this.m_dtvCpNodeDetail.SelectionChanged += new EventHandler(this.m_dtvCpNodeDetail_SelectionChanged);

            m_mthInitGrid(this.m_dtvChangeList);
            m_mthAddColumns(this.m_dtvChangeList, new string[,] {
                { "dtv_NO", "序号" }, { "dtv_ItemName", "收费项目" }, { "dtv_ChargeClass", "收费类别" }, { "dtv_ITEMSPEC_VCHR", "规格" },
                { "dtv_MinPrice", "单价" }, { "dtv_QTY_INT", "数量" }, { "dtv_priceAdd", "金额" } });

            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(this.m_dtvCpNodeDetail);
            split.Panel2.Controls.Add(this.m_dtvChangeList);

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Size = new Size(790, 40);
            this.m_lblChargeSum.AutoSize = true;
            this.m_lblChargeSum.Location = new Point(10, 12);
            this.m_lblChargeSum.Text = "费用合计:0.00";
            this.m_btnOK.Text = "生成医嘱(&O)";
            this.m_btnOK.Size = new Size(96, 26);
            this.m_btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnOK.Location = new Point(600, 7);
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.Text = "取消(&C)";
            this.m_btnCancel.Size = new Size(80, 26);
            this.m_btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnCancel.Location = new Point(702, 7);
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.Add(this.m_lblChargeSum);
            pnlBottom.Controls.Add(this.m_btnOK);
            pnlBottom.Controls.Add(this.m_btnCancel);

            this.ClientSize = new Size(790, 560);
            this.Controls.Add(split);
            this.Controls.Add(pnlTop);
            this.Controls.Add(pnlBottom);
            this.CancelButton = this.m_btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "临床路径节点医嘱生成";
            this.Load += new EventHandler(this.frmNodeOrderGenerate_Load);
        }

        private static void m_mthInitGrid(DataGridView p_dgv)
        {
            p_dgv.Dock = DockStyle.Fill;
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.ReadOnly = true;
            p_dgv.RowHeadersVisible = false;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            p_dgv.MultiSelect = false;
            p_dgv.BackgroundColor = Color.White;
        }

        private static void m_mthAddColumns(DataGridView p_dgv, string[,] p_strCols)
        {
            for (int i = 0; i < p_strCols.GetLength(0); i++)
            {
                p_dgv.Columns.Add(p_strCols[i, 0], p_strCols[i, 1]);
            }
        }
        #endregion

        private void frmNodeOrderGenerate_Load(object sender, EventArgs e)
        {
            m_strDeptID = this.LoginInfo.m_strDepartmentID;
            DateTime dtNow = DateTime.Now;
            baseBIHOrder.m_strRegisterID = m_strRegisterID;
            baseBIHOrder.m_strCreatorID = this.LoginInfo.m_strEmpID;
            baseBIHOrder.m_strCreator = this.LoginInfo.m_strEmpName;
            baseBIHOrder.m_strDOCTORID_CHR = this.LoginInfo.m_strEmpID;
            baseBIHOrder.m_strDOCTOR_VCHR = this.LoginInfo.m_strEmpName;
            baseBIHOrder.m_dtCreatedate = dtNow;
            baseBIHOrder.m_dtStartDate = dtNow;

            m_objController.m_mthInit();
            m_objController.bindGroupListView(m_strCpId, m_intNowNode);
            // 载入时选中的第一行还没有医嘱(Tag), 列出它的收费项目
            m_dtvCpNodeDetail_SelectionChanged(this, EventArgs.Empty);
        }

        private void ra_select_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.m_dtvCpNodeDetail.Rows)
            {
                object objTag = row.Cells["dtv_Check"].Tag;
                if (this.ra_selectAll.Checked && (objTag == null || objTag.ToString() != "0"))
                {
                    row.Cells["dtv_Check"].Value = "1";
                }
                else
                {
                    row.Cells["dtv_Check"].Value = "0";
                }
            }
        }

        private void m_dtvCpNodeDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_dtvCpNodeDetail.SelectedRows.Count > 0 && this.m_dtvCpNodeDetail.SelectedRows[0].Tag is clsBIHOrder)
            {
                m_objController.m_lngBindChargeListByGroupDetail();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            this.m_dtvCpNodeDetail.EndEdit();
            this.m_arrGroupOrder.Clear();
            if (!m_objController.SaveTheGroup())
            {
                return;
            }
            string[] strRecordIDArr = null;
            long lngRes = new clsDcl_CpDomainControl().m_lngAddNewOrderByGroup(out strRecordIDArr, this.m_arrGroupOrder, m_strRegisterID, m_strCpId, m_intNowNode);
            if (lngRes <= 0)
            {
                MessageBox.Show("生成医嘱失败！", "临床路径系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
