/*
 * Builds the department and item tree for the item form. Item rows are loaded into dtvItem first.
 * The department table is then walked from the row whose parentId is '0', adding each department's
 * items and then its child departments beneath it. Every node's Tag is a two-string array of id
 * and kind (根, 部门 or 项目). While the tree is built, the item node whose id equals strTargetId is
 * kept in strTargeTreeNode.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

using jalmeDor.Pe.ValueObject;


namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// clsCtl_Item
    /// </summary>
    public class clsCtl_Item : clsController_Base
    {
        private clsDcl_ItemGroup clsDomain;
        frmItem m_objViewer;
        public DataView dtvChargeItem;
        /// <summary>
        /// View over all items, created by m_mthListItem and filtered again for each department
        /// while the tree is built.
        /// </summary>
        private DataView dtvItem;

        /// <summary>
        /// View over the table from clsDomain.m_mthDist, created after the tree is built.
        /// </summary>
        private DataView dvDept;
        private string itemID = "";
        /// <summary>
        /// Item id to look for while building the tree; cleared once its node is found, so only the
        /// first match is kept.
        /// </summary>
        private string strTargetId;
        private TreeNode strTargeTreeNode;


        /// <summary>
        /// 用于数据库操作 is insert or update
        /// </summary>
        bool s_blnOper = false;


        public clsCtl_Item()
        {
            clsDomain = new clsDcl_ItemGroup();
        }

        /// <summary>
        ///initial 
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmItem)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 创建部门及项目树
        /// </summary>
        /// <param name="tv"></param>
        public long m_lngGetDeptName(TreeView tv)
        {
            DataTable myDataTable = new DataTable();
            clsDomain.m_lngthInitialTable(ref myDataTable);
            // Items must be loaded before the tree is built, because m_mthCreateTree filters
            // dtvItem for each department.
            m_mthListItem();
            //创建树（根）
            m_mthCreateTree(myDataTable, string.Empty, null, tv);
            dvDept = new DataView(clsDomain.m_mthDist());
            // Always returns 1; errors raised while building the tree are only logged.
            return 1;
        }

        /// <summary>
        /// 创建树(递归)
        /// </summary>
        void m_mthCreateTree(DataTable dt, string pId, TreeNode pNode, TreeView tv)
        {
            //部门和项目的序号
            string deptId = "";
            string deptName = "";
            string deptBM = "";
            string deptBMMC = "";
            TreeNode itemTN = null;
            string[] arrSave = new string[2];//存储部门的ID和名称
            DataView dv = new DataView(dt);
            try
            {
                //对根进行处理
                if (pId == string.Empty)
                {
                    // The first row with parentId '0' becomes the root; if there is no such row,
                    // dv[0] throws, the error is logged and no tree is built.
                    dv.RowFilter = "parentId='0'";

                    deptBM = dv[0]["deptid_chr"].ToString();
                    deptBMMC = dv[0]["deptname_vchr"].ToString().Trim();

                    itemTN = new TreeNode(deptBMMC);
                    arrSave[0] = deptBM;
                    arrSave[1] = "根";
                    itemTN.Tag = arrSave;
                    itemTN.Name = deptBMMC;
                    itemTN.ImageIndex = 0;
                    tv.Nodes.Add(itemTN);
                    m_mthCreateTree(dt, deptBM, itemTN, tv);
                }
                else
                {
                    // Child departments are matched on parent id and ordered by shortNo_chr.
                    dv.RowFilter = "parentId='" + pId + "'";
                    dv.Sort = "shortNo_chr";//部门按简码排序
                    foreach (DataRowView DRV in dv)
                    {
                        deptId = DRV["deptid_chr"].ToString();
                        deptName = DRV["deptname_vchr"].ToString().Trim();

                        TreeNode tn = new TreeNode(deptName);
                        tn.ImageIndex = 1;
                        pNode.Nodes.Add(tn);
                        //assign
                        string[] arrTmp = new string[2];
                        arrTmp[0] = deptId;
                        arrTmp[1] = "部门";
                        tn.Tag = arrTmp;
                        tn.Name = deptName;

                        //get

                        dtvItem.RowFilter = "deptid_chr = '" + deptId + "'";

                        dtvItem.Sort = "disporder,itemcode_vchr";

                        if (dtvItem.Count > 0)
                        {
                            DataRowView dtr = null;
                            for (int icount = 0; icount < dtvItem.Count; icount++)
                            {
                                string[] arrT = new string[2];
                                dtr = dtvItem[icount];

                                TreeNode tnItem;
                                tnItem = new TreeNode(dtr["itemname_vchr"].ToString().Trim());
                                tnItem.ImageIndex = 2;
                                tn.Nodes.Add(tnItem);
                                arrT[0] = dtr["itemid_chr"].ToString().Trim();
                                arrT[1] = "项目";

                                //记录目标项目节点
                                if (strTargetId == arrT[0])
                                {
                                    strTargeTreeNode = tnItem;
                                    strTargetId = "";
                                }

                                // Only items have been added to tn at this point, so
                                // tn.Nodes[icount] is tnItem; child departments are appended later
                                // by the recursion.
                                tn.Nodes[icount].Tag = arrT;
                                tn.Nodes[icount].Name = dtr["itemname_vchr"].ToString().Trim();
                            }
                        }


                        //递归
                        m_mthCreateTree(dt, deptId, tn, tv);

                    }
                }
            }
            catch (Exception er)
            {
                // Any exception stops building at that point; nodes added so far stay, and the
                // message is written to the log.
                string strError = er.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(strError);
            }
        }
        private void m_mthListItem()
        {
            DataTable myDataTable;
            clsDomain.m_mthListItem(out myDataTable);
            dtvItem = new DataView(myDataTable);
        }

        /// <summary>
        /// 获取科室信息
        /// </summary>
        public void m_GetDataDepartName()
        {
            if (m_objViewer.lsvDepartName.Nodes.Count > 0)
            {
                m_objViewer.lsvDepartName.Nodes.Clear();
            }
            // Drawing is suspended while the tree is rebuilt; afterwards the root is expanded and
            // selected.
            m_objViewer.lsvDepartName.BeginUpdate();
            m_lngGetDeptName(m_objViewer.lsvDepartName);
            m_objViewer.lsvDepartName.Focus();
            if (m_objViewer.lsvDepartName.Nodes.Count > 0)
            {
                m_objViewer.lsvDepartName.Nodes[0].Expand();
            }
            m_objViewer.lsvDepartName.EndUpdate();
            if (m_objViewer.lsvDepartName.Nodes.Count > 0)
            {
                m_objViewer.lsvDepartName.SelectedNode = m_objViewer.lsvDepartName.Nodes[0];
            }
        }


        /// <summary>
        /// Returns -1 for null or empty text, 0 when the trimmed text converts to 1, and 1 for any
        /// other number; Convert.ToInt16 throws on non-numeric text. Example: " 1 " gives 0 and "2"
        /// gives 1.
        /// </summary>
        private int m_intCheckEmpty(string p_strCombo)
        {
            if (string.IsNullOrEmpty(p_strCombo))
            {
                return -1;
            }

            return Convert.ToInt16(p_strCombo.Trim()) == 1 ? 0 : 1;
        }

    }

}
