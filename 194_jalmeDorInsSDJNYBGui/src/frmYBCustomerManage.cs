/*
 * Builds a function browser for the insurance interface. On load, four fixed lists that pair a
 * display name with a control type fill the four toolbox categories in designer order.
 * Double-clicking an entry shows the matching user control in the right-hand container. Each
 * control type is created once, cached in dicContainer and reused afterwards, so its state
 * survives switching between functions. ybEnum must be set before the form loads, because both the
 * title suffix and every newly created control read it.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.SDJNYB.Gui.Properties;
using jalmeDor.Ins.QUADERO.Gui;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBCustomerManage : frmMDI_Child_Base
    {
        /// <summary>
        /// Holds the shown control cast to IEvnetHandler; it is null when that control does not
        /// implement the interface.
        /// </summary>
        private IEvnetHandler currentYBCustomer;
        /// <summary>
        /// Keyed by control type, so each function control has at most one instance per form;
        /// entries are only added, in toolBox1_DoubleClickItem.
        /// </summary>
        private Dictionary<Type, UserControl> dicContainer = new Dictionary<Type, UserControl>();
        public frmYBCustomerManage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Defaults to the city mode and is copied into each function control when it is first
        /// created, so a control already cached keeps the mode it was built with.
        /// </summary>
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        public void ShowShengFenvelio()
        {
            // Set before Show so that the Load handler picks the matching title suffix and
            // controls created later inherit this mode.
            ybEnum = YBClassEnum.ShengFenvelioYiBao;
            this.Show();
        }
        private void DgvBABL_DoubleClick(object sender, EventArgs e)
        {
        }
        private void frmYBCustomerManage_Load(object sender, EventArgs e)
        {
            // The indexes 0 to 3 rely on the designer adding the categories in the order ZHCX,
            // MLGL, BABL, SWBC; each item carries its FunctionClass in Tag for the double-click
            // handler.
            foreach (FunctionClass item in GetZHCX())
            {
                toolBox1.Categories[0].Items.Add(new ToolBoxItem() { Name = item.Name, Tag=item });
            }
            foreach (FunctionClass item in GetMLGL())
            {
                toolBox1.Categories[1].Items.Add(new ToolBoxItem() { Name = item.Name, Tag = item });
            }
            foreach (FunctionClass item in GetBABL())
            {
                toolBox1.Categories[2].Items.Add(new ToolBoxItem() { Name = item.Name, Tag = item });
            }
            foreach (FunctionClass item in GetSWBC())
            {
                toolBox1.Categories[3].Items.Add(new ToolBoxItem() { Name = item.Name, Tag = item });
            }
            if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                // Appended once per load; in the default mode the base title becomes 医保接口管理（市医保）.
                this.Text = this.Text + "（省直医保）";
            }
            else
            {
                this.Text = this.Text + "（市医保）";
            }
        }

        /// <summary>
        /// Each Content type is later built with Activator.CreateInstance and cast to
        /// UserControlBase, so it needs a public parameterless constructor and must derive from
        /// UserControlBase.
        /// </summary>
        private List<FunctionClass> GetBABL()
        {
            List<FunctionClass> list = new List<FunctionClass>();
            list.Add(new FunctionClass { Name = "科室备案", Content = typeof(UCYBCustomerM401) });
            list.Add(new FunctionClass { Name = "医师备案", Content = typeof(UCYBCustomerM403) });
            list.Add(new FunctionClass { Name = "操作员备案", Content = typeof(UCYBCustomerM407) });
            return list;
        }
        private List<FunctionClass> GetMLGL()
        {
            List<FunctionClass> list = new List<FunctionClass>();
            list.Add(new FunctionClass { Name = "数据字典下载", Content = typeof(DownLoadYBdic)});
            list.Add(new FunctionClass { Name = "医院目录下载", Content = typeof(DownLoadData) });
            list.Add(new FunctionClass { Name = "医保目录下载", Content = typeof(DownLoadYBItem) });
            list.Add(new FunctionClass { Name = "医保疾病目录", Content = typeof(UCYBCustomerSick) });
            return list;
        }
        private List<FunctionClass> GetZHCX()
        {
            List<FunctionClass> list = new List<FunctionClass>();
            list.Add(new FunctionClass { Name = "查询医院医师信息", Content = typeof(UCYBCustomerYS) });
            list.Add(new FunctionClass { Name = "查询在院病人信息", Content = typeof(UCYBCustomerBR) });
            list.Add(new FunctionClass { Name = "查询在院病人费用明细", Content = typeof(UCYBCustomerBRFY) });
            list.Add(new FunctionClass { Name = "查询医院医保科室信息", Content = typeof(UCYBCustomerKS) });
            list.Add(new FunctionClass { Name = "查询病人费用明细", Content = typeof(UCYBCustomerBRFYMX) });
            list.Add(new FunctionClass { Name = "查询参保人就医信息",Content = typeof(UCYBCustomerCBRJY) });
            list.Add(new FunctionClass { Name = "查询工伤认定记录",Content = typeof(UCYBCustomerGSRD) });
            list.Add(new FunctionClass { Name = "查询参保人签约", Content = typeof(UCYBCustomerCBRQY) });
            list.Add(new FunctionClass { Name = "查询居民“两病”签约疾病", Content = typeof(UCYBCustomerJMMZLB) });
            list.Add(new FunctionClass { Name = "查询医疗政策标识", Content = typeof(UCYBCustomeYLZCBS) });
            return list;
        }
        private List<FunctionClass> GetSWBC()
        {
            List<FunctionClass> list = new List<FunctionClass>();
            list.Add(new FunctionClass { Name = "门诊对账查询", Content = typeof(UCYBCustomerMZDZ) });
            list.Add(new FunctionClass { Name = "查询结算信息", Content = typeof(UCYBCustomerJS) });
            list.Add(new FunctionClass { Name = "病案首页上传", Content = typeof(UCYBCustomer4401) });
            list.Add(new FunctionClass { Name = "结算清单上传", Content = typeof(UCYBCustomerList_Edit) });
            return list;
        }
        private void toolBox1_DoubleClickItem(ToolBoxItem boxItem)
        {
            FunctionClass fc = boxItem.Tag as FunctionClass;
            // Items without a FunctionClass tag are ignored.
            if (fc == null) return;
            //其他功能全部隐藏
            foreach (var key in dicContainer.Keys)
            {
                // Every cached control is hidden first, so only the chosen one stays visible in
                // plContainer.
                dicContainer[key].Visible = false;
            }
            // For example, the first double-click on 科室备案 finds no UCYBCustomerM401 key and
            // creates one; a second double-click finds the key and re-shows that same instance.
            if (dicContainer.ContainsKey(fc.Content))
            {
                //字典中有直接显示
                lblTitle.Text = (dicContainer[fc.Content].Tag as FunctionClass)?.Name;
                dicContainer[fc.Content].Visible = true;
                // Puts it above the other fill-docked siblings.
                dicContainer[fc.Content].BringToFront();
                currentYBCustomer = dicContainer[fc.Content] as IEvnetHandler;
            }
            else
            {
                //实例
                UserControlBase util = (UserControlBase)Activator.CreateInstance(fc.Content);
                // Tag keeps the FunctionClass so that a later re-show can rebuild the title from
                // it.
                util.Tag = fc;
                util.Dock = DockStyle.Fill;
                util.ybEnum = this.ybEnum;
                lblTitle.Text = fc.Name;
                // If CreateInstance or the cast throws, the control is never added or cached, and
                // the next double-click tries again.
                plContainer.Controls.Add(util);//最终还是只创建一个实例然后显示
                dicContainer.Add(fc.Content, util);
                currentYBCustomer = util as IEvnetHandler;
            }
        }
        private void frmYBCustomerManage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
            }
        }
    }
}
