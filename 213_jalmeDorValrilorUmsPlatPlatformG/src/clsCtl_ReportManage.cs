/*
 * Drives the report screen. It loads the platform list in a background task, fills a combo box,
 * and builds a two-level tree of interfaces for the chosen platform. Selecting a child node opens
 * that interface's report in a tab, reusing an existing tab whose Tag matches its InterfaceId.
 * Picking a platform stores its id on the view and rebuilds the tree, so the combo must be loaded
 * before any tree or tab action can happen.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using static System.Net.WebRequestMethods;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    internal class clsCtl_ReportManage : clsController_Base
    {
        private frmReportManage m_objViewer;
        private clsDcl_Common m_objSvc;

        #region 生成代码

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmReportManage)frmMDI_Child_Base_in;
        }

        #endregion

        public clsCtl_ReportManage()
        {
            this.m_objSvc = new clsDcl_Common();        
        }
        internal void m_mthLoadInterfaceInfo()
        {
            ResponseResult<List<InterfacePlatInfo_Vo>> res = null;
            // The service call runs on a task, and res is read only in the continuation that
            // follows it.
            Task.Factory.StartNew(() =>
            { 
                res = m_objSvc.m_lngGetPlatList();
            }).ContinueWithSync(t =>
            {
                if (res.code != ResultStatus.Success)
                {
                    MessageUtil.ShowWarn(res.message);
                    return;
                }
                if (res.data != null)
                {
                    // A preset PlatId narrows the list to that platform; if no entry matches, a
                    // warning is shown and the combo stays unbound.
                    if (!m_objViewer.PlatId.IsNullOrEmpty())
                    {
                        res.data = res.data.Where(p => p.PlatId == m_objViewer.PlatId).ToList();
                        if (res.data?.Count == 0)
                        {
                            MessageUtil.ShowWarn(string.Concat("传入的平台id", m_objViewer.PlatId, "不存在，请检查！"));
                            return;
                        }
                    }
                    // The handler is attached before DataSource is set, so the selection made by
                    // binding stores the id and loads that platform's tree.
                    m_objViewer.cboPlatList.SelectedIndexChanged += (s, e) =>
                    {
                        m_objViewer.PlatId = m_objViewer.cboPlatList.SelectedValue?.ToString();
                        m_mthLoadInterfaceInfo(m_objViewer.PlatId);
                    };
                    m_objViewer.cboPlatList.DisplayMember = "PlatName";
                    m_objViewer.cboPlatList.ValueMember = "PlatId";
                    m_objViewer.cboPlatList.DataSource = res.data;
                }
            })
            ;

           
        }

        internal void m_mthLoadInterfaceInfo(string platId)
        {
            if (platId.IsNullOrEmpty())
                return;
            // The tree is cleared before the service call, so a failed call leaves it empty.
            m_objViewer.tvInterface.Nodes.Clear();

            var res = m_objSvc.m_lngGetInterfaceInfo(platId); 
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var data = res.data;
            if (data != null && data.Count > 0)
            {
                // All interfaces are shown unfiltered: entries with ParentId "0" are top nodes and
                // their direct children are leaves. For example, root id 5 gets every entry whose
                // ParentId is 5.
                var roots = data.Where(t => t.ParentId == "0").ToList();
                for (int i = 0; i < roots.Count; i++)
                {
                    var node = new TreeNode(roots[i].InterfaceName);
                    node.Tag = roots[i];
                    m_objViewer.tvInterface.Nodes.Add(node);

                    var leafs = data.Where(p => p.ParentId == roots[i].InterfaceId).ToList();
                    for (int j = 0; j < leafs.Count; j++)
                    {
                        TreeNode leafNode = new TreeNode(leafs[j].InterfaceName);
                        leafNode.Tag = leafs[j];
                        node.Nodes.Add(leafNode);
                    }
                }
                m_objViewer.tvInterface.ExpandAll();
            }
        }

        internal void m_mthSelectInterfaceInfo()
        {
            var selectNode = m_objViewer.tvInterface.SelectedNode?.Tag as InterfaceInfoData_Vo;
            if (selectNode == null)
                return;
            // Top-level nodes open no tab.
            if (selectNode.ParentId == "0")
            {
                return;
            }
            // Tabs are keyed by the InterfaceId stored in Tag, so selecting an interface that is
            // already open just switches to its tab instead of adding a duplicate.
            for (int i = 0; i < this.m_objViewer.tabControlEx1.TabPages.Count; i++)
            {
				if (selectNode.InterfaceId == (this.m_objViewer.tabControlEx1.TabPages[i].Tag)?.ToString())
                {
                    this.m_objViewer.tabControlEx1.SelectedTab = this.m_objViewer.tabControlEx1.TabPages[i];
                    return;
                }
            }
            TabPage tabPage = new TabPage(selectNode.InterfaceName + "  ")
            {
                Tag = selectNode.InterfaceId
            };

            // The preview form is embedded as a borderless, non-top-level child that fills the
            // tab; TopLevel must be false for a Form to be added to another control's Controls.
            frmReportPreview frm = new frmReportPreview();
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.TopLevel = false;
            frm.Padding = new Padding(0);
            frm.ShowByInterfaceId(selectNode.InterfaceId);
            tabPage.Controls.Add(frm);
            this.m_objViewer.tabControlEx1.TabPages.Add(tabPage);
            this.m_objViewer.tabControlEx1.SelectedTab = tabPage;
        }
    }
}
