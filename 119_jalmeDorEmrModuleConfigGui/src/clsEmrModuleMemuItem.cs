/*
 * Fills a ContextMenuStrip with items built from an EMR module tree that the config service proxy
 * returns. Each public entry point gets the root node and hands its children to the recursive
 * m_mthInitModuleNodes pair: one overload appends to the strip, the other to a parent item's
 * drop-down. Leaf items keep their module value object in Tag and share item_Click, which
 * late-binds into Emr.Base.Gui.dll. Items are appended and never cleared, so filling the same
 * strip twice duplicates them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// Emr菜单项填充
    /// </summary>
    public class clsEmrModuleMemuItem
    {
        /// <summary>
        /// Static, so all instances share it; once a fetch returns a tree it is kept, and nothing
        /// in this class resets it.
        /// </summary>
        private static clsEmrModuleNode_VO m_objEmrModuleNode = null;
        public void m_mthGetEmrModuleMemu(ContextMenuStrip p_cmsParent)
        {
            if (p_cmsParent == null)
                return;

            // A null result leaves the cache empty, so the service is asked again on the next
            // call; the long return code is not consulted.
            if (m_objEmrModuleNode == null)
            {
                clsEmrModuleNode_VO m_objEmrModuleNode_Local;
                Inf_clsConfigService m_objService = clsServiceProxyFactory.Create<Inf_clsConfigService>();
                // Scoped by the current hjalriria and employee. The _AllUse variant passes no
                // employee and is fetched on every call.
                long m_lngRes = m_objService.m_lngGetModuleInfo(
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    null,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    out m_objEmrModuleNode_Local
                    );

                m_objEmrModuleNode = m_objEmrModuleNode_Local;
                m_objService = null;
            }


            // The root itself is never shown; the menu starts at its children.
            if (m_objEmrModuleNode != null)
            {                
                m_mthInitModuleNodes(m_objEmrModuleNode.m_ArlChilds, ref p_cmsParent);
            }
        }

        public void m_mthGetEmrModuleMemu_AllUse(ContextMenuStrip p_cmsParent)
        {
            if (p_cmsParent == null)
                return;
            clsEmrModuleNode_VO m_objEmrModuleNode;
            Inf_clsConfigService m_objService = clsServiceProxyFactory.Create<Inf_clsConfigService>();
            long m_lngRes = m_objService.m_lngGetModuleInfo_AllUse(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                null,
                out m_objEmrModuleNode
                );
            m_objService = null;
            if (m_objEmrModuleNode != null)
            {
                m_mthInitModuleNodes(m_objEmrModuleNode.m_ArlChilds, ref p_cmsParent);
            }
        } 

        public void m_mthGetEmrModuleMemuForOPDept(ContextMenuStrip p_cmsParent)
        {
            if (p_cmsParent == null)
                return;
            m_mthGetEmrModuleMemu_AllUse(p_cmsParent);
            // Only the first top-level item whose text equals 医嘱 is hidden, and it stays in Items;
            // drop-down entries are not searched.
            foreach (ToolStripMenuItem d_objItem in p_cmsParent.Items)
            {
                if (d_objItem.Text == "医嘱")
                {
                    d_objItem.Visible = false;
                    break;
                }
            }

        }


        /// <summary>
        /// Nodes whose m_IntIsMenuitem is 0 are skipped along with their whole subtree. Example: A
        /// (flag 1, children B and C) and D (flag 0) yield one item A whose drop-down holds B and
        /// C; D never appears.
        /// </summary>
        private void m_mthInitModuleNodes(List<clsEmrModuleNode_VO> p_arlModule, ref ContextMenuStrip p_cmsParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    clsEmrModuleNode_VO d_objItem = p_arlModule[i];

                    if (d_objItem.m_ObjCurrentModuleNode.m_IntIsMenuitem == 0)
                    {
                        continue;
                    }

                    ToolStripMenuItem d_tsmiTemp = new ToolStripMenuItem(d_objItem.m_ObjCurrentModuleNode.m_StrModuleName);
                    if (d_objItem.m_ArlChilds.Count > 0)
                        m_mthInitModuleNodes(d_objItem.m_ArlChilds, ref d_tsmiTemp);

                    // Only leaves get Tag and the click handler; a parent just opens its
                    // drop-down, and a leaf whose text trims to "-" gets neither.
                    if (d_tsmiTemp.Text.Trim() != "-" && d_objItem.m_ArlChilds.Count == 0)
                    {
                        d_tsmiTemp.Tag = d_objItem.m_ObjCurrentModuleNode;
                        d_tsmiTemp.Click += new EventHandler(item_Click);
                    }
                    p_cmsParent.Items.Add(d_tsmiTemp);
                    d_objItem = null;
                }
            }
        }

        /// <summary>
        /// Same rules as the strip overload, used below the top level so the tree can nest to any
        /// depth.
        /// </summary>
        private void m_mthInitModuleNodes(List<clsEmrModuleNode_VO> p_arlModule, ref ToolStripMenuItem p_tsmiParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    clsEmrModuleNode_VO d_objItem = p_arlModule[i];

                    if (d_objItem != null && d_objItem.m_ObjCurrentModuleNode.m_IntIsMenuitem == 0)
                    {
                        continue;
                    }
                    ToolStripMenuItem d_tsmiTemp = new ToolStripMenuItem(d_objItem.m_ObjCurrentModuleNode.m_StrModuleName);

                    if (d_objItem.m_ArlChilds.Count > 0)
                        m_mthInitModuleNodes(d_objItem.m_ArlChilds, ref d_tsmiTemp);

                    if (d_tsmiTemp.Text.Trim() != "-" && d_objItem.m_ArlChilds.Count == 0)
                    {
                        d_tsmiTemp.Tag = d_objItem.m_ObjCurrentModuleNode;
                        d_tsmiTemp.Click += new EventHandler(item_Click);
                    }
                    p_tsmiParent.DropDownItems.Add(d_tsmiTemp);
                    d_objItem = null;
                }
            }
        }

        /// <summary>
        /// Passes the clsEmrModule_VO from Tag to m_mthSetEmrMenuItemClick on a clsEmrModuleTool,
        /// which is loaded from Emr.Base.Gui.dll in the startup folder on each click and called
        /// through dynamic.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem _MenuItem = sender as ToolStripMenuItem;
            clsEmrModule_VO _EmrMenu = _MenuItem.Tag as clsEmrModule_VO;
            if (_EmrMenu == null)
                return;
            try
            {
                Assembly _Assymbly = Assembly.LoadFrom(Application.StartupPath + "\\" + "Emr.Base.Gui.dll");
                Object _Object = _Assymbly.CreateInstance("jalmeDor.Emr.Base.Gui.clsEmrModuleTool");
                dynamic o = _Object as dynamic;
                o.m_mthSetEmrMenuItemClick(_EmrMenu);//设置
            }
            catch (Exception _Ex)
            {
                // Any failure in loading, creating or calling ends here; the message is not shown,
                // so the click has no visible effect.
                string _Msg = _Ex.Message;
            }
        }      
    }
}
