using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 今日提醒设置：病程记录特殊科室(勾选科室，切换页面时保存)
    /// </summary>
    public class ctlEmrDiseaseDeptSetting : UserControl, IWorkItem
    {
        private CheckedListBox m_clbDept;
        private Label m_lblTitle;
        private bool m_blnLoaded = false;

        public ctlEmrDiseaseDeptSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_lblTitle = new Label();
            this.m_clbDept = new CheckedListBox();
            this.SuspendLayout();
            this.m_lblTitle.Dock = DockStyle.Top;
            this.m_lblTitle.Height = 24;
            this.m_lblTitle.Text = "病程记录特殊科室";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_clbDept.Dock = DockStyle.Fill;
            this.m_clbDept.CheckOnClick = true;
            this.m_clbDept.Name = "m_clbDept";
            this.Controls.Add(this.m_clbDept);
            this.Controls.Add(this.m_lblTitle);
            this.Name = "ctlEmrDiseaseDeptSetting";
            this.Size = new System.Drawing.Size(400, 500);
            this.ResumeLayout(false);
        }

        private class clsDeptItem
        {
            internal string m_strDeptID;
            internal string m_strDeptName;
            public override string ToString() { return m_strDeptName; }
        }

        #region IWorkItem 成员

        string IWorkItem.Title
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        void IWorkItem.Activate()
        {
            m_clbDept.Items.Clear();
            m_blnLoaded = false;
            Base.BaseInfo.Gui.Inf_clsDeptManageSvc deptProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<Base.BaseInfo.Gui.Inf_clsDeptManageSvc>();
            DataTable dtbDept = null;
            long result = deptProxy.m_lngGetAllDept(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDept);
            deptProxy = null;
            if (result <= 0 || dtbDept == null) return;

            string[] strDeptArr = null;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            result = m_objConfigService.m_lngGetDiseaseDept(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out strDeptArr);
            m_objConfigService = null;
            if (result <= 0) return;
            List<string> lstChecked = new List<string>(strDeptArr ?? new string[0]);

            foreach (DataRow dr in dtbDept.Rows)
            {
                clsDeptItem item = new clsDeptItem();
                item.m_strDeptID = dr["deptid_chr"].ToString();
                item.m_strDeptName = dr["deptname_vchr"].ToString();
                m_clbDept.Items.Add(item, lstChecked.Contains(item.m_strDeptID));
            }
            m_blnLoaded = true;
        }

        void IWorkItem.Save()
        {
            // 未成功读出原设置时不保存，免得清掉已有设置
            if (!m_blnLoaded) return;
            List<string> lstDept = new List<string>();
            foreach (object item in m_clbDept.CheckedItems)
                lstDept.Add(((clsDeptItem)item).m_strDeptID);
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            m_objConfigService.m_lngSaveDiseaseDept(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, lstDept.ToArray());
            m_objConfigService = null;
        }

        void IWorkItem.Clear()
        {
            m_clbDept.Items.Clear();
            m_blnLoaded = false;
        }

        void IWorkItem.Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
