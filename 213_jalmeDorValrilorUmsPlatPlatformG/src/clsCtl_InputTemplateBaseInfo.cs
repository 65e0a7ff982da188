/*
 * Drives the input-template screen. It fetches the platform list into a combo box and builds a
 * two-level tree of interfaces for the chosen platform. It then passes the selected node's
 * interface to the template control. Choosing a platform stores its id on the view and reloads the
 * tree, so the parameterless load must run before any tree or selection work.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
	internal class clsCtl_InputTemplateBaseInfo : clsController_Base
	{
		private frmInputTemplateBaseInfo m_objViewer;
		private clsDcl_Common m_objSvc;

		#region 生成代码

		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			m_objViewer = (frmInputTemplateBaseInfo)frmMDI_Child_Base_in;
		}

		#endregion

		public clsCtl_InputTemplateBaseInfo()
		{
			this.m_objSvc = new clsDcl_Common();
		}
		internal void m_mthLoadInterfaceInfo()
		{
            ResponseResult<List<InterfacePlatInfo_Vo>> res = null;
            // res is filled inside the delegate handed to WaittingForWork and is read right after
            // that call returns.
            WaittingUI.WaittingForWork(o => {
                res = m_objSvc.m_lngGetPlatList();
            }, null);
			if (res.code != ResultStatus.Success)
			{
				MessageUtil.ShowWarn(res.message);
				return;
			}
			if (res.data != null)
			{
				// A preset PlatId narrows the list to that one platform. For example, [A,B] with
				// PlatId B binds only B, while an unknown id shows a warning and leaves the combo
				// unbound.
				if (!m_objViewer.PlatId.IsNullOrEmpty())
				{
					res.data = res.data.Where(p => p.PlatId == m_objViewer.PlatId).ToList();
					if (res.data?.Count == 0)
					{
						MessageUtil.ShowWarn(string.Concat("传入的平台id", m_objViewer.PlatId, "不存在，请检查！"));
						return;
					}
				}
				// The handler is hooked before DataSource is set, so the selection made by binding
				// also stores the id and loads that platform's tree.
				m_objViewer.cboPlatList.SelectedIndexChanged += (s, e) =>
				{
					m_objViewer.PlatId = m_objViewer.cboPlatList.SelectedValue?.ToString();
					m_mthLoadInterfaceInfo(m_objViewer.PlatId);
				};
				m_objViewer.cboPlatList.DisplayMember = "PlatName";
				m_objViewer.cboPlatList.ValueMember = "PlatId";
				m_objViewer.cboPlatList.DataSource = res.data;
			}
		}
		internal void m_mthLoadInterfaceInfo(string platId)
		{
			if (platId.IsNullOrEmpty())
				return;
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
                // 过滤接口
                var roots = data.Where(p => p.InterfaceType == "2").ToList();
                // Only type "2" entries and their direct children are kept. For example, a type 2
                // item with id 10 survives, and so does an item whose ParentId is 10; everything
                // else is dropped.
                var roots2 = data.Where(p => roots.Any(it => it.ParentId == p.InterfaceId)).ToList();
                roots.AddRange(roots2);
                data = roots;

				// Entries with ParentId "0" become top nodes, and only their direct children
				// become leaves, so deeper levels are not shown.
				var roots_1 = data.Where(t => t.ParentId == "0").ToList();
				for (int i = 0; i < roots_1.Count; i++)
				{
					var node = new TreeNode(roots_1[i].InterfaceName);
					node.Tag = roots_1[i];
					m_objViewer.tvInterface.Nodes.Add(node);

					var leafs = data.Where(p => p.ParentId == roots_1[i].InterfaceId).ToList();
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
			// Each node's Tag holds its InterfaceInfoData_Vo, so the selected node's record
			// supplies the id.
			var selectNode = m_objViewer.tvInterface.SelectedNode?.Tag as InterfaceInfoData_Vo;
			if (selectNode == null)
				return;
		    m_objViewer.ucInputTemplate.BindInterface(selectNode.InterfaceId, selectNode.InterfaceId, "");
		}
	}
}
