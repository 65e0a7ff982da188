/*
 * Controller behind a form that copies module (menu) assignments from a source hjalriria to a
 * target hjalriria, using two combo boxes and two tree views on frmHjalririaMoudle.
 * m_mthGetHjalririaList fills the combos from a service, and m_mthGetMoudleByHjalriria loads the
 * selected hjalriria's modules into the matching tree, storing the module array in the tree's Tag.
 * The add and remove methods then edit the target tree in memory, and m_mthSaveModule sends every
 * module left in it to the service. The search and rebind methods filter the target combo against
 * the table kept in m_dtTargetHjalririaList, so that table must be loaded first. Service failures
 * are logged and not rethrown.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Remoting;

using System.Data;


using jalmeDor.Base.Gui;

using jalmeDor.Pub.Utility;
using System.Collections.Generic;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.BaseInfo;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 系统菜单配置信息控制层
    /// </summary>
    public class clsCtl_HjalririaMoudle : clsController_Base
    {
        #region Field

        /// <summary>
        /// Set by Set_GUI_Apperance; every other method reads controls through it, so it must be
        /// set first.
        /// </summary>
        private frmHjalririaMoudle m_objViewer = null;
        /// <summary>
        /// Full target hjalriria list, copied only when m_mthGetHjalririaList runs with an empty
        /// id. SearchHjalririaInfo filters it, and m_mthReBindHjalririaInfo restores the combo from
        /// it.
        /// </summary>
        public System.Data.DataTable m_dtTargetHjalririaList = new System.Data.DataTable();

        #endregion


        #region Initiate

        /// <summary>
        /// The cast binds this controller to one form type before the base class does its own
        /// setup.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Throws InvalidCastException if the form is not a frmHjalririaMoudle.
            this.m_objViewer = (frmHjalririaMoudle)frmMDI_Child_Base_in;

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        #endregion

        /// <summary>
        /// 根据hjalririaid_chr加载医院信息
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        public void m_mthGetHjalririaList(string p_strHjalririaId)
        {
            // Only the local reference is cleared in finally; nothing else is released.
            Inf_clsHjalririaManageSvc p_objSvc = null;

            try
            {
                //实例化服务接口
                p_objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();

                System.Data.DataTable dt = new System.Data.DataTable("dtHjalriria");
                long lngRes = p_objSvc.m_lngGetHjalririaList(p_strHjalririaId, out dt);

                // A result of zero or less, or a null table, adds nothing and leaves the stored
                // target table unchanged.
                if (lngRes > 0 && dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Items are appended without clearing the combo, so entries already in the
                        // list are kept.
                        ComboxItem item = null;

                        //单体医院挂接菜单情况
                        if (!String.IsNullOrEmpty(p_strHjalririaId))
                        {
                            // A non-empty id fills only the source combo and does not touch
                            // m_dtTargetHjalririaList.
                            foreach (DataRow dr in dt.Rows)
                            {
                                item = new ComboxItem(dr["hjalriria_name_chr"].ToString(), dr["hjalririaid_chr"].ToString());
                                this.m_objViewer.cboSouceHosp.Items.Add(item);
                            }
                        }
                        else
                        {
                            //是系统所有医院的挂接菜单
                            this.m_dtTargetHjalririaList = dt.Copy();

                            foreach (DataRow dr in dt.Rows)
                            {
                                item = new ComboxItem(dr["hjalriria_name_chr"].ToString(), dr["hjalririaid_chr"].ToString());
                                this.m_objViewer.cboTargeHosp.Items.Add(item);
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including creating the proxy, is only logged, so the combos may be
                // partly filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsHjalririaManageSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (p_objSvc != null)
                {
                    p_objSvc = null;
                }
            }

        }

        /// <summary>
        /// 根据医院查询获得菜单
        /// </summary>
        /// <param name="intFlag"></param>
        public void m_mthGetMoudleByHjalriria(int intFlag)
        {
            // intFlag 1 loads the source tree; any other value loads the target tree.
            Inf_clsRoleManageSvc pObjSvc = null;
            
            try
            {
                //实例化服务接口
                pObjSvc = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();

                clsModule[] modules = null;

               
                System.Data.DataTable dt = new System.Data.DataTable();

                // With no selected item, an empty id is passed to the service.
                string srtHjalririaId = "";
                //查询源医院菜单
                if (intFlag == 1)
                {

                    ComboxItem item = this.m_objViewer.cboSouceHosp.SelectedItem as ComboxItem;

                    if (item != null)
                        srtHjalririaId = item.Value;

                    long lngRes = pObjSvc.m_lngGetAllSysModule(srtHjalririaId, out modules);
                    // A failed query gives an empty array, so the tree is cleared rather than left
                    // with stale nodes.
                    if (lngRes < 1) modules = new clsModule[0];

                    iTreeStruct[] arrRoles = modules;
                    TreeNode[] nodeRoleArrays = new clsTreeStruct(arrRoles).m_mthGetRootNode();

                    this.m_objViewer.tvAllMoudle.Nodes.Clear();
                    this.m_objViewer.tvAllMoudle.Nodes.AddRange(nodeRoleArrays);

                    // The source array is kept in Tag because m_mthTargetHjalririaRemoveMoudle
                    // matches checked target nodes against it.
                    this.m_objViewer.tvAllMoudle.Tag = modules;
                }
                else//目标医院菜单
                {
                    ComboxItem item = this.m_objViewer.cboTargeHosp.SelectedItem as ComboxItem;

                    if (item != null)
                        srtHjalririaId = item.Value;

                    long lngRes = pObjSvc.m_lngGetAllSysModule(srtHjalririaId, out modules);
                    if (lngRes < 1) modules = new clsModule[0];

                    iTreeStruct[] arrRoles = modules;
                    TreeNode[] nodeRoleArrays = new clsTreeStruct(arrRoles).m_mthGetRootNode();

                    this.m_objViewer.tvTargetMoudle.Nodes.Clear();
                    this.m_objViewer.tvTargetMoudle.Nodes.AddRange(nodeRoleArrays);

                    // m_mthTargetHjalririaAddMoudle rebuilds tvTargetMoudle's nodes but does not
                    // update this Tag.
                    this.m_objViewer.tvTargetMoudle.Tag = modules;
                }

                
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText(); 
                objLogger.LogError("连接中间件Inf_clsHjalririaManageSvc操作异常，" + ex.Message); 
            }
            finally
            {
                if (pObjSvc != null)
                {
                    pObjSvc = null;
                }
            }
        }

        /// <summary>
        /// 加载左侧菜单选中的节点到目标医院挂接菜单树
        /// </summary>
        public void m_mthTargetHjalririaAddMoudle()
        {
            // Only the combo's text is tested, so typed text with no selected item still passes.
            if (!String.IsNullOrEmpty(this.m_objViewer.cboTargeHosp.Text))
            {
                // Every target node, not just checked ones, is kept as the base of the merge.
                TreeNode[] arrTargetNode = clsTreeTool.s_arrGetAllNodes(this.m_objViewer.tvTargetMoudle);

                clsModule[] arrTargetModule = m_arrGetModule(arrTargetNode);

                TreeNode[] arrSouceCheckedNodes = clsTreeTool.s_arrGetCheckedNodes(this.m_objViewer.tvAllMoudle);
                clsModule[] arrSouceCheckedModule = m_arrGetModule(arrSouceCheckedNodes);

                // s_arrCombinArray joins the current target modules with the checked source
                // modules. The tree is then rebuilt from the result, so the node objects are new
                // after this call.
                clsModule[] arrResultModule = clsTreeTool.s_arrCombinArray(arrTargetModule, arrSouceCheckedModule);

                this.m_objViewer.tvTargetMoudle.Nodes.Clear();

                this.m_objViewer.tvTargetMoudle.Nodes.AddRange(new clsTreeStruct(arrResultModule).m_mthGetRootNode());
            }
            else
            {
                MessageBox.Show("请先选择目标医院！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
           
        }

        /// <summary>
        /// 保存挂接菜单
        /// </summary>
        public void m_mthSaveModule()
        {
           // Every node in the target tree, not only the checked ones, becomes part of the saved
           // set.
           TreeNode[] arrAllNode = clsTreeTool.s_arrGetAllNodes(this.m_objViewer.tvTargetMoudle);//目标医院所有菜单节点

           clsModule[] arrModule = new clsModule[arrAllNode.Length];

           for (int i = 0; i < arrAllNode.Length; i++)
           {
               // A node whose Tag is not a clsModule leaves a null entry in the array sent to the
               // service.
               arrModule[i] = arrAllNode[i].Tag as clsModule;
           }

           Inf_clsModuleManageSvc_Modify pObjSvc = null;
            

            try
            {
                //实例化服务接口
                pObjSvc = clsServiceProxyFactory.Create <Inf_clsModuleManageSvc_Modify >();

                //目标医院id
                ComboxItem item = this.m_objViewer.cboTargeHosp.SelectedItem as ComboxItem;

                // With no selected target hjalriria nothing is saved and no message is shown. A
                // failed save also shows no message.
                if (item != null)
                {
                    string strHjalririaId = item.Value;

                    // The whole module array is sent for the target id, and a result above zero
                    // counts as success.
                    long lngRes = pObjSvc.m_lngSaveModule(arrModule, strHjalririaId);

                    if (lngRes > 0)
                    {
                        MessageBox.Show("挂接修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }


            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsModuleManageSvc_Modify操作异常，" + ex.Message);
            }
            finally
            {
                if (pObjSvc != null)
                {
                    pObjSvc = null;
                }
            }
        }


        #region 辅助方法
        /// <summary>
        /// 根据结点获取菜单实例
        /// </summary>
        /// <param name="arrNode"></param>
        /// <returns></returns>
        private clsModule[] m_arrGetModule(TreeNode[] arrNode)
        {
            // A null input gives an empty array instead of throwing.
            if (arrNode == null) return new clsModule[0];

            clsModule[] arrModule = new clsModule[arrNode.Length];

            for (int i = 0; i < arrModule.Length; i++)
            {
                // Entries stay index-aligned with the nodes, so a Tag that is not a clsModule
                // yields null at that index.
                arrModule[i] = arrNode[i].Tag as clsModule;
            }

            return arrModule;
        }

        /// <summary>
        /// 目标医院移除选中的菜单
        /// </summary>
        public void m_mthTargetHjalririaRemoveMoudle()
        {
            
            //获取目标菜单选中菜单节点集合
            TreeNode[] arrCheckNodes = clsTreeTool.s_arrGetCheckedNodes(this.m_objViewer.tvTargetMoudle);

            // Comes from the last m_mthGetMoudleByHjalriria call with flag 1. If the source tree
            // was never loaded this is null, the filter returns an empty array and nothing is
            // removed.
            clsModule[] arrModuleTemp = this.m_objViewer.tvAllMoudle.Tag as clsModule[];

            // Only checked target nodes whose module also appears in the source tree's array are
            // kept.
            arrCheckNodes =  m_arrCheckNodeModule(arrCheckNodes, arrModuleTemp);

            // After sorting, nodes are walked from the end of the array.
            clsTreeTool.s_mthSortByDept(arrCheckNodes);

            for (int i = arrCheckNodes.Length - 1; i >= 0; i--)
            {
                // Nodes that still have children are skipped, so a checked parent is removed only
                // if all its children were removed first in this loop.
                if(arrCheckNodes[i].Nodes.Count>0)
                { 
                }
                else 
                {
                    arrCheckNodes[i].Remove();
                }
            }
        }

        /// <summary>
        /// 选中的节点中储存的菜单是否在arrModule中查找到
        /// </summary>
        /// <param name="arrNode"></param>
        /// <param name="arrModule"></param>
        /// <returns></returns>
        private TreeNode[] m_arrCheckNodeModule(TreeNode[] arrNode, clsModule[] arrModule)
        {
            // A null argument gives an empty result, so the caller's loop does nothing.
            if (arrNode == null || arrModule == null) return new TreeNode[0]; ArrayList l = new ArrayList();

            for (int i = 0; i < arrNode.Length; i++)
            {
                clsModule m = arrNode[i].Tag as clsModule;

                // Nodes without a clsModule Tag are never returned.
                if (m == null) continue;

                for (int j = 0; j < arrModule.Length; j++)
                {
                    if (arrModule[j] == null) continue;

                    // The match uses clsModule.Equals. The break keeps each node at most once even
                    // if several modules match.
                    if (m.Equals(arrModule[j]))
                    {
                        l.Add(arrNode[i]);
                        break;
                    }
                }
            }

            return (TreeNode[])l.ToArray(typeof(TreeNode));
        }

        /// <summary>
        /// 转义过滤表达式中LIKE的特殊字符
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            // Null or empty is returned unchanged. In the filter, string concatenation turns null
            // into an empty string, giving like '%%', which matches every non-null name.
            if (String.IsNullOrEmpty(p_strValue)) return p_strValue;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(p_strValue.Length);

            foreach (char c in p_strValue)
            {
                switch (c)
                {
                    // A single quote would end the filter's string literal, so it is doubled:
                    // O'Neil becomes O''Neil.
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        // Characters the LIKE pattern treats specially are wrapped in brackets to
                        // match literally: 50% becomes 50[%].
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// 将目标医院集合重新加载到目标医院控件中
        /// </summary>
        public void m_mthReBindHjalririaInfo()
        {
            // An empty or missing stored list returns early and leaves the combo as it is.
            if (this.m_dtTargetHjalririaList == null || !(this.m_dtTargetHjalririaList.Rows.Count > 0)) return;
            // Clearing first replaces any filtered subset with the full list.
            this.m_objViewer.cboTargeHosp.Items.Clear();
            foreach (DataRow dr in this.m_dtTargetHjalririaList.Rows)
            {
                ComboxItem item = new ComboxItem(dr["hjalriria_name_chr"].ToString(), dr["hjalririaid_chr"].ToString());
                this.m_objViewer.cboTargeHosp.Items.Add(item);
            }
        }

        /// <summary>
        /// 切换界面查询，过滤医院信息
        /// </summary>
        /// <param name="p_strSearchText"></param>
        /// <param name="p_objCBO"></param>
        public void SearchHjalririaInfo(string p_strSearchText, ComboBox p_objCBO)
        {
            // Nothing happens until the stored list is loaded, so the combo keeps its current
            // items.
            if (this.m_dtTargetHjalririaList != null && this.m_dtTargetHjalririaList.Rows.Count > 0)
            {
                DataView dv = new DataView(this.m_dtTargetHjalririaList);

                // The filter always runs over the full stored list, and the matches always go into
                // cboTargeHosp. Clearing first means an empty match leaves the combo with no
                // entries until m_mthReBindHjalririaInfo restores it.
                dv.RowFilter = " hjalriria_name_chr like '%" + m_strEscapeLikeValue(p_strSearchText) + "%'";

                // ToTable copies only the rows that pass the filter. For a search of A%B the
                // filter is like '%A[%]B%', which keeps names that contain the literal text A%B.
                DataTable dtSearchReslt = dv.ToTable();
                
                 this.m_objViewer.cboTargeHosp.Items.Clear();

                foreach (DataRow dr in dtSearchReslt.Rows)
                {
                    ComboxItem item = new ComboxItem(dr["hjalriria_name_chr"].ToString(), dr["hjalririaid_chr"].ToString());
                    this.m_objViewer.cboTargeHosp.Items.Add(item);
                }
            }
        }
    }
}
