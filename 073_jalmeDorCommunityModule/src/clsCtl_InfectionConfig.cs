/*
 * Controller for the infection configuration view. It loads infection types from the domain into a
 * tree, then loads the configuration records for a chosen type and marks them onto rows already
 * present in the view's list. Insert, delete and update arrays are passed straight through to the
 * domain. The constructor creates three pending lists for add, delete and insert edits; they only
 * grow here and nothing in this class empties or sends them, so the caller decides when to pass
 * them to the save methods. m_mthGetConfigInfo expects the list view to already hold one row per
 * entry in the view's objArrConfigVO, each tagged with a clsInfectionConfig_VO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule.Controls;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_InfectionConfig : clsController_Base
    {
        #region Init
        private ctlInfectionConfig m_objView;
        private clsDcl_InfectionConfig m_objDomain;
        #endregion

        #region Member
        /// <summary>
        /// Created on the first successful load and cleared on each later successful load, so it
        /// holds the result of the last successful fetch.
        /// </summary>
        private List<clsCommunityDict_VO> m_lstInfectionType;//传染病类型
        /// <summary>
        /// Records from the last m_mthGetConfigInfo call; that call creates the list, so it is null
        /// before then.
        /// </summary>
        internal List<clsInfectionConfig_VO> arrListVo;
        /// <summary>
        /// Pending edits collected by m_mthAddDelList, m_mthAddList and m_mthAddInsertList;
        /// duplicates are not filtered out.
        /// </summary>
        internal List<clsInfectionConfig_VO> arrListDeleteVo;
        internal List<clsInfectionConfig_VO> arrListAddVo;
        internal List<clsInfectionConfig_VO> arrListInsertVo;

        #endregion

        #region 方法
        public clsCtl_InfectionConfig(ctlInfectionConfig p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_InfectionConfig();
            arrListDeleteVo = new List<clsInfectionConfig_VO>();
            arrListAddVo = new List<clsInfectionConfig_VO>();
            arrListInsertVo = new List<clsInfectionConfig_VO>();
        }

        /// <summary>
        /// 获取传染病类型
        /// </summary>
        internal void m_mthGetInfectionType()
        {
            clsCommunityDict_VO[] objRecordArr = null;

            // On failure only the message is shown; the tree and m_lstInfectionType stay as they
            // were.
            if (m_objDomain.m_lngGetSelectKindDict(out objRecordArr) > 0)
            {
                if(m_lstInfectionType==null)
                    m_lstInfectionType = new List<clsCommunityDict_VO>();
                m_lstInfectionType.Clear();

                if (objRecordArr != null && objRecordArr.Length != 0)
                {
                    m_lstInfectionType.AddRange(objRecordArr);
                }
                //显示到树里面
                m_mthAddTNToTreeNode(m_objView.m_trvInfectionType, m_lstInfectionType.ToArray());
            }
            else
            {
                MessageBox.Show("获取传染病类型失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 构建树列表
        /// </summary>
        /// <param name="p_tvNode"></param>
        /// <param name="p_objRecordArr"></param>
        private void m_mthAddTNToTreeNode(TreeView p_tvNode, clsCommunityDict_VO[] p_objRecordArr)
        {
            // The tree is cleared first, so a null or empty record array leaves it empty.
            p_tvNode.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length == 0)
                return;
            TreeNode[] objTreeNode = null;
            TreeNode objDubTreeNode = null;

            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                objDubTreeNode = new TreeNode(p_objRecordArr[i].m_strCommunityDictName);
                objDubTreeNode.Tag = p_objRecordArr[i];
                // Each node's Name is its dictionary sequence number, and later records look up
                // their parent by that Name.
                objDubTreeNode.Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
                // A record is nested under the node whose Name equals its kind, searched through
                // the whole tree. This happens only if exactly one such node exists and was added
                // earlier in the array; otherwise the record goes to the top level. Example: a
                // record of kind 5 lands under the node for sequence 5 only if that node came
                // before it.
                objTreeNode = p_tvNode.Nodes.Find(p_objRecordArr[i].m_intCommunityDictKind.ToString(), true);
                if (objTreeNode != null && objTreeNode.Length == 1)
                {
                    objTreeNode[0].Nodes.Add(objDubTreeNode);
                }
                else
                {
                    p_tvNode.Nodes.Add(objDubTreeNode);
                }
            }
        }

        /// <summary>
        /// 将配置信息显示到列表
        /// </summary>
        internal void m_mthShowToListView(List<clsInfectionConfig_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate is paired with EndUpdate in finally, which also runs after the early
                // return below and after a caught exception.
                p_ListView.BeginUpdate();
                if (p_objList == null || p_objList.Count <= 0) return;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    clsInfectionConfig_VO objTemp = p_objList[i];
                    // Rows are matched by namespace, not by position. For each record, the first
                    // objArrConfigVO.Count rows are scanned and every row whose tagged VO has the
                    // same namespace is updated. Existing rows are only updated, never added or
                    // removed.
                    for (int j = 0; j < m_objView.objArrConfigVO.Count; j++)
                    {
                        // If the list view has fewer rows than objArrConfigVO.Count, or a row's
                        // Tag is not a clsInfectionConfig_VO, the exception is caught below and
                        // shown as a message.
                        if (((clsInfectionConfig_VO)p_ListView.Items[j].Tag).m_strnamespace_vchr == objTemp.m_strnamespace_vchr)
                        {
                            // Status 1 checks the row, shows the operation order and stores the
                            // record's sequence id in Name. Any other status leaves text and check
                            // state as they were and sets Name to "-1".
                            if (objTemp.m_intstatus_int == 1)
                            {
                                p_ListView.Items[j].Text = objTemp.m_intoprorder_int.ToString();
                                p_ListView.Items[j].Checked = true;
                                p_ListView.Items[j].Name = objTemp.m_intseqid_int.ToString();
                                p_ListView.Items[j].Tag = objTemp;
                            }
                            else
                            {
                                p_ListView.Items[j].Name = "-1";
                                p_ListView.Items[j].Tag = objTemp;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "传染病管理",MessageBoxButtons.OK , MessageBoxIcon.Error);
                return;
            }
            finally
            {
                p_ListView.EndUpdate();
            }
            return;
        }

        /// <summary>
        /// 添加至增加的arrlist
        /// </summary>
        /// <param name="objTemp"></param>
        internal void m_mthAddList(clsInfectionConfig_VO objTemp)
        {
            arrListAddVo.Add(objTemp);
        }

        /// <summary>
        /// 添加至删除的arrlist
        /// </summary>
        /// <param name="objTemp"></param>
        internal void m_mthAddDelList(clsInfectionConfig_VO objTemp)
        {
            arrListDeleteVo.Add(objTemp);
        }

        /// <summary>
        /// 添加至插入的arrlist
        /// </summary>
        /// <param name="objTemp"></param>
        internal void m_mthAddInsertList(clsInfectionConfig_VO objTemp)
        {
            arrListInsertVo.Add(objTemp);
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="p_strID"></param>
        internal void m_mthGetConfigInfo(int p_strID)
        {
            clsInfectionConfig_VO[] objRecordArr = null;
            // The list is emptied before the query, so after a failed fetch it is empty while the
            // list view keeps its previous marks.
            if(arrListVo==null)
                arrListVo = new List<clsInfectionConfig_VO>();
            else
                arrListVo.Clear();
            // The parameter is an int despite its name, and it is passed straight to the domain.
            if (m_objDomain.m_mthGetConfigInfo(p_strID, out objRecordArr) > 0)
            {
                if (objRecordArr != null && objRecordArr.Length != 0)
                {
                    arrListVo.AddRange(objRecordArr);
                }
            }
            else
            {
                MessageBox.Show("获取配置信息失败！", "传染病管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_mthShowToListView(arrListVo, m_objView.m_lsvConfig);
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="p_ArrVO"></param>
        /// <returns></returns>
        internal long m_lngInsertListConfig(clsInfectionConfig_VO[]p_ArrVO)
        {
            // This and the next two pass-through methods return the domain's result unchanged and
            // show no message, so callers must check it.
            return m_objDomain.m_lngInsertListConfig(p_ArrVO);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_ListVo"></param>
        /// <returns></returns>
        internal long m_lngDeleteListConfig(clsInfectionConfig_VO[] p_ListVo)
        {
            return m_objDomain.m_lngDeleteListConfig(p_ListVo);
        }


        /// <summary>
        /// 更新配置记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngUpdateInfecConfig(clsInfectionConfig_VO[]clsInfectionConfig_VO)
        {
            return m_objDomain.m_lngUpdateInfecConfig(clsInfectionConfig_VO);
        }

        #endregion
    }
}
