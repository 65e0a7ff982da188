using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Dict.Gui.Controls
{
    /// <summary>
    /// 临床路径一个阶段(节点)的显示页: 阶段说明 lblNodeDec, 诊疗/医嘱/护理/病历四棵树,
    /// "编辑"按钮打开 frmCpEditOrder 维护本阶段内容. 由 clsCtl_CPMainInfo 逐个阶段建立, 放在 flowLayoutPanel1 中.
    /// </summary>
    public class ctlCPSetting : UserControl
    {
        #region 公共字段
        /// <summary>阶段说明</summary>
        public Label lblNodeDec;
        /// <summary>诊疗工作</summary>
        public TreeView trvTreat;
        /// <summary>医嘱</summary>
        public TreeView trvOrder;
        /// <summary>护理工作</summary>
        public TreeView trvNurse;
        /// <summary>病历文书</summary>
        public TreeView trvEmr;
        /// <summary>阶段号(从1开始)</summary>
        public int intNode = 0;
        /// <summary>科室ID</summary>
        public string strID = string.Empty;
        /// <summary>路径ID</summary>
        public string m_strCpId = string.Empty;
        /// <summary>本阶段已选的病历文书</summary>
        public List<clsCpEmrDic_VO> lstEmrVOCheckNode = new List<clsCpEmrDic_VO>();
        #endregion

        private Button m_btnEdit;
        private TableLayoutPanel m_tlpTrees;
        private bool m_blnCtlExpand = true;

        public ctlCPSetting()
        {
            this.BackColor = Color.White;
            this.Margin = new Padding(0, 0, 0, 10);

            lblNodeDec = new Label();
            lblNodeDec.AutoSize = false;
            lblNodeDec.Dock = DockStyle.Top;
            lblNodeDec.Height = 28;
            lblNodeDec.TextAlign = ContentAlignment.MiddleCenter;
            lblNodeDec.Font = new Font(this.Font.FontFamily, 10.5f, FontStyle.Bold);
            lblNodeDec.BackColor = Color.FromArgb(240, 244, 248);

            m_btnEdit = new Button();
            m_btnEdit.Text = "编辑";
            m_btnEdit.Size = new Size(60, 24);
            // Left end of the stage title: the main form's page arrows lie over its right end.
            m_btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_btnEdit.Location = new Point(4, 2);
            m_btnEdit.Click += new EventHandler(m_btnEdit_Click);

            trvTreat = m_trvCreate();
            trvOrder = m_trvCreate();
            trvNurse = m_trvCreate();
            trvEmr = m_trvCreate();

            m_tlpTrees = new TableLayoutPanel();
            m_tlpTrees.Dock = DockStyle.Fill;
            m_tlpTrees.ColumnCount = 2;
            m_tlpTrees.RowCount = 2;
            m_tlpTrees.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            m_tlpTrees.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            m_tlpTrees.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            m_tlpTrees.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            m_tlpTrees.Controls.Add(m_grpCreate("主要诊疗工作", trvTreat), 0, 0);
            m_tlpTrees.Controls.Add(m_grpCreate("重点医嘱", trvOrder), 1, 0);
            m_tlpTrees.Controls.Add(m_grpCreate("主要护理工作", trvNurse), 0, 1);
            m_tlpTrees.Controls.Add(m_grpCreate("病历文书", trvEmr), 1, 1);

            this.Controls.Add(m_tlpTrees);
            this.Controls.Add(lblNodeDec);
            this.Controls.Add(m_btnEdit);
            m_btnEdit.BringToFront();
            this.Size = new Size(600, 400);
        }

        /// <summary>
        /// 是否展开(显示四棵树)
        /// </summary>
        public bool blnCtlExpand
        {
            get { return m_blnCtlExpand; }
            set
            {
                m_blnCtlExpand = value;
                m_tlpTrees.Visible = value;
            }
        }

        /// <summary>
        /// 按容器大小调整本页大小: 宽度占满容器(留出左右边距), 高度为容器高度
        /// </summary>
        public void setAutoWidth(int p_intWidth, int p_intHeight)
        {
            int intWidth = p_intWidth - 40;
            int intHeight = p_intHeight - 20;
            this.Size = new Size(Math.Max(300, intWidth), Math.Max(200, intHeight));
        }

        /// <summary>
        /// 打开本阶段的医嘱/诊疗/护理/病历维护界面
        /// </summary>
        private void m_btnEdit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strCpId) || intNode == 0)
            {
                return;
            }
            frmCpEditOrder frmEdit = new frmCpEditOrder();
            frmEdit.m_strCpId = m_strCpId;
            frmEdit.m_intNode = intNode;
            frmEdit.strID = strID;
            frmEdit.lstEmrVOCheckNode = lstEmrVOCheckNode;
            frmEdit.ShowDialog();
        }

        private static TreeView m_trvCreate()
        {
            TreeView trv = new TreeView();
            trv.Dock = DockStyle.Fill;
            trv.BorderStyle = BorderStyle.None;
            return trv;
        }

        private static GroupBox m_grpCreate(string p_strText, TreeView p_trv)
        {
            GroupBox grp = new GroupBox();
            grp.Text = p_strText;
            grp.Dock = DockStyle.Fill;
            grp.Controls.Add(p_trv);
            return grp;
        }
    }
}
