/*
 * Backs the interface settings form. The parameterless m_mthLoadInterfaceInfo binds the platform
 * list to a combo box, narrowed to the form's PlatId when one is given. Changing the selection
 * calls the overload, which loads field types into AppGlobalData.DBFieldsType and rebuilds a
 * two-level interface tree. Select, save and delete all act on the tree's selected node, whose Tag
 * holds an InterfaceInfoData_Vo, together with the ucInterfaceColumns editor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller
{
    internal class clsCtl_PlatInterfaceSetting : clsController_Base
    {
        private frmPlatInterfaceSetting m_objViewer;
        private clsDcl_Common m_objSvc;

        public clsCtl_PlatInterfaceSetting()
        {
            this.m_objSvc = new clsDcl_Common();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmPlatInterfaceSetting.
            this.m_objViewer = (frmPlatInterfaceSetting)frmMDI_Child_Base_in;
        }

        internal void m_mthLoadInterfaceInfo()
        {
            ResponseResult<List<InterfacePlatInfo_Vo>> resPlat = null;

            WaittingUI.WaittingForWork((o) =>
            {
                // resPlat is assigned inside this callback and read right after the call.
                resPlat = m_objSvc.m_lngGetPlatList();
            }, null);
            if (resPlat.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(resPlat.message);
                return;
            }
            else if (resPlat.data != null)
            {
                if (!m_objViewer.PlatId.IsNullOrEmpty())
                {
                    // A non-empty PlatId limits the list to that platform. If nothing matches, a
                    // warning is shown and the combo box stays unbound.
                    resPlat.data = resPlat.data.Where(p => p.PlatId == m_objViewer.PlatId).ToList();
                    if (resPlat.data?.Count == 0)
                    {
                        MessageUtil.ShowWarn("传入的平台id" + m_objViewer.PlatId + "不存在，请检查！");
                        return;
                    }
                }

                // The handler is attached before DataSource is set, so selection changes,
                // including those from binding, reload the tree.
                m_objViewer.cboPlatList.SelectedIndexChanged += (s, e) =>
                {
                    // A null SelectedValue leaves PlatId null or empty, and the overload then
                    // returns at once.
                    m_objViewer.PlatId = m_objViewer.cboPlatList.SelectedValue?.ToString();
                    m_mthLoadInterfaceInfo(m_objViewer.PlatId);
                };
                m_objViewer.cboPlatList.DisplayMember = "PlatName";
                m_objViewer.cboPlatList.ValueMember = "PlatId";
                m_objViewer.cboPlatList.DataSource = resPlat.data;
            }
        }

        internal void m_mthLoadInterfaceInfo(string platId)
        {
            if (platId.IsNullOrEmpty())
            {
                return;
            }

            // Clearing the editor and tree first means any failed fetch below leaves both empty
            // rather than showing another platform's data.
            m_objViewer.ucInterfaceColumns.InitColumnsData();
            m_objViewer.tvInterface.Nodes.Clear();

            var curPlat = m_objViewer.cboPlatList.SelectedItem as InterfacePlatInfo_Vo;
            if (null != curPlat)
            {
                // Which editor columns are visible depends on the selected platform's DbType.
                m_objViewer.ucInterfaceColumns.VisibleColumns(curPlat.DbType);
            }

            var resType = m_objSvc.m_lngGetPlatDBFieldTypes(platId);
            if (resType.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(resType.message);
                return;
            }
            var listType = resType.data;
            if (null != listType)
            {
                // Replaces the global field-type list. If data is null, the previous platform's
                // list remains.
                AppGlobalData.DBFieldsType = listType.Select(p => new ListBoxItem() { Code = p.TypeId, Name = p.TypeName }).ToList();
            }

            var res = m_objSvc.m_lngGetInterfaceInfo(platId);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var list = res.data;
            if (null != list && list.Count > 0)
            {
                // Only two levels are built: roots have ParentId "0", and children match a root's
                // InterfaceId. Entries nested deeper, or whose parent is missing, are not shown.
                var roots = list.Where(t => t.ParentId == "0").ToList();
                for (int i = 0; i < roots.Count; i++)
                {
                    TreeNode typeNode = new TreeNode(roots[i].InterfaceName);//创建有一个节点
                    typeNode.Tag = roots[i];
                    m_objViewer.tvInterface.Nodes.Add(typeNode);//根节点添加到根级

                    var subList = list.Where(p => p.ParentId == roots[i].InterfaceId).ToList();
                    for (int j = 0; j < subList.Count; j++)
                    {
                        TreeNode subNode = new TreeNode(subList[j].InterfaceName);//创建有一个节点
                        subNode.Tag = subList[j];
                        typeNode.Nodes.Add(subNode);
                    }
                }
                m_objViewer.tvInterface.ExpandAll();
            }
        }

        internal void m_mthSelectInterfaceInfo()
        {
            var node = m_objViewer.tvInterface.SelectedNode;
            var info = node?.Tag as InterfaceInfoData_Vo;
            if (null == info)
            {
                return;
            }

            // Root and child nodes both carry an InterfaceInfoData_Vo, so either kind can be
            // loaded into the editor.
            m_objViewer.ucInterfaceColumns.InterfaceId = info.InterfaceId;
        }

        internal bool m_mthSaveInterfaceColumnAndSql()
        {
            var node = m_objViewer.tvInterface.SelectedNode;
            var data = node?.Tag as InterfaceInfoData_Vo;

            if (null == data)
            {
                return false;
            }

            var iRtn = this.m_objViewer.ucInterfaceColumns.GetColumnsData(out List<InterfaceInfoColumn_Vo> columns, out InterfaceInfoSql_Vo sql, out List<ReportItemFilter_Vo> filters);

            // A negative result from the editor cancels the save with no message shown here.
            if (iRtn < 0) return false;

            var final = new InterfaceInfo_Vo();
            final.Data = data;
            final.Columns = columns;
            final.Sql = sql;
            final.Filters = filters;

            var res = m_objSvc.m_lngSaveInterfaceColumnAndSql(final);
            if (res.code == ResultStatus.Success)
            {
                // The editing flag is cleared only when the save succeeds, so a failed save keeps
                // the edits marked as pending.
                this.m_objViewer.ucInterfaceColumns.IsEditting = false;
                MessageUtil.ShowOk("保存成功");
                return true;
            }
            else
            {
                MessageUtil.ShowWarn("保存失败。" + res.message);
                return false;
            }
        }

        internal void m_mthDeleteInterfaceInfo()
        {
            var node = m_objViewer.tvInterface.SelectedNode;
            var info = node?.Tag as InterfaceInfoData_Vo;
            if (null == info)
            {
                return;
            }
            if (MessageBox.Show("确定删除该接口吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var res = this.m_objSvc.m_lngDeleteInterfaceInfo(info.InterfaceId);
                if (res.code != ResultStatus.Success)
                {
                    MessageUtil.ShowWarn("删除失败。" + res.message);
                }
                else
                {
                    // Clearing InterfaceId empties the editor. Removing a root node also removes
                    // its child nodes from the tree.
                    this.m_objViewer.ucInterfaceColumns.InterfaceId = "";
                    this.m_objViewer.tvInterface.Nodes.Remove(this.m_objViewer.tvInterface.SelectedNode);
                    MessageUtil.ShowOk("删除成功");
                }
            }
        }
    }
}
