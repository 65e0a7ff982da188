using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 自动记录界面的趋势图停靠文档; 工具栏上的事件/单次用药/补液输血/持续用药按钮
    /// 通知主界面打开相应的录入面板
    /// </summary>
    public class frmTrendGraph : jalmeDor.Ana.Control.Docking.DockContent
    {
        private ToolStrip m_tsMain;
        private Panel m_pnlGraph;

        public event EventHandler EventButtonClicked;
        public event EventHandler SingleClicked;
        public event EventHandler LiquidClicked;
        public event EventHandler ContinuousClicked;

        public frmTrendGraph()
        {
            m_tsMain = new ToolStrip();
            m_pnlGraph = new Panel();
            m_pnlGraph.Dock = DockStyle.Fill;
            m_pnlGraph.BackColor = Color.White;
            m_tsMain.Items.Add(new ToolStripButton("事件", null, delegate(object s, EventArgs e) { if (EventButtonClicked != null) EventButtonClicked(this, e); }));
            m_tsMain.Items.Add(new ToolStripButton("单次用药", null, delegate(object s, EventArgs e) { if (SingleClicked != null) SingleClicked(this, e); }));
            m_tsMain.Items.Add(new ToolStripButton("补液输血", null, delegate(object s, EventArgs e) { if (LiquidClicked != null) LiquidClicked(this, e); }));
            m_tsMain.Items.Add(new ToolStripButton("持续用药", null, delegate(object s, EventArgs e) { if (ContinuousClicked != null) ContinuousClicked(this, e); }));
            this.Controls.Add(m_pnlGraph);
            this.Controls.Add(m_tsMain);
            this.ClientSize = new Size(800, 500);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Text = "趋势图";
        }
    }

    /// <summary>
    /// 自动记录界面的属性停靠面板
    /// </summary>
    public class frmProperty : jalmeDor.Ana.Control.Docking.DockContent
    {
        private PropertyGrid m_pgdProperty;

        public frmProperty()
        {
            m_pgdProperty = new PropertyGrid();
            m_pgdProperty.Dock = DockStyle.Fill;
            this.Controls.Add(m_pgdProperty);
            this.ClientSize = new Size(240, 400);
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "属性";
        }

        /// <summary>
        /// 显示属性的对象
        /// </summary>
        public object SelectedObject
        {
            get { return m_pgdProperty.SelectedObject; }
            set { m_pgdProperty.SelectedObject = value; }
        }
    }

    /// <summary>
    /// 自动记录界面的参数选择停靠面板: 列出 DataCapture\Base.Control.Select.xml 中的参数
    /// </summary>
    public class frmParamSelection : jalmeDor.Ana.Control.Docking.DockContent
    {
        private CheckedListBox m_lstParam;

        public frmParamSelection()
        {
            m_lstParam = new CheckedListBox();
            m_lstParam.Dock = DockStyle.Fill;
            m_lstParam.CheckOnClick = true;
            this.Controls.Add(m_lstParam);
            this.ClientSize = new Size(240, 400);
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "参数选择";
            this.Load += new EventHandler(frmParamSelection_Load);
        }

        private void frmParamSelection_Load(object sender, EventArgs e)
        {
            string strPath = System.IO.Path.Combine(Application.StartupPath, "DataCapture\\Base.Control.Select.xml");
            if (!System.IO.File.Exists(strPath)) return;
            System.Data.DataTable dt = clsXmlConverter.XmlFileToDataTable(strPath);
            if (dt == null) return;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                string strName = dt.Columns.Contains("name") ? row["name"].ToString() : row[0].ToString();
                m_lstParam.Items.Add(strName, true);
            }
        }
    }
}
