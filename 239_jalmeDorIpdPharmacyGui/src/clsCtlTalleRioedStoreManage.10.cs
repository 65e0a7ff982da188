/*
 * Loads the ward store's dispensing requests for a date range and builds them into a TreeView
 * under one root node. Rows are fetched through m_objDomain, then narrowed in turn by the viewer's
 * mother/baby, order-type and execute-type combo boxes, each step making a new DataTable with
 * DataView.ToTable. Rows of area '0000001' are grouped by request into date nodes with one child
 * per target area. All remaining rows are grouped by department name and then by date.
 * m_intInitTreeView stays at 1 for the whole rebuild while the selected node is changed several
 * times, and returns to 0 before the root is selected.
 */
using System;
using System.Collections.Generic;
using jalmeDor;

using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using System.Data;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Collections;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        // 获取界面对象
        // 获取域控制对象

        /// <summary>
        /// 0 表示完成TreeView初始化
        /// </summary>

        /// <summary>
        /// TreeView初始化
        /// </summary>
        internal void m_mthInitialTreeView(DateTime dtmBegin, DateTime dtmEnd, TreeView tv)

        {


            //  remove any nodes inthe  TreeView
            m_intInitTreeView = 1;
            
            // Drops nodes from any earlier build, so each call rebuilds the tree from scratch.
            tv.Nodes.Clear();
            //  add an initial node
            TreeNode tnoRoot = new TreeNode("当前已配药所有记录", 15, 15);
            long m_lngRes = -1;
            DataTable m_dtbData = new DataTable();
            
            // Fills m_dtbData for the store held by m_objViewer.m_objMedStore. The check below
            // treats a positive return as success.
            m_lngRes = m_objDomain.m_lngGetCurrentDatePutMedReq(dtmBegin, dtmEnd, m_objViewer.m_objMedStore.m_strMedStoreID,out m_dtbData);
            // The root keeps the table as fetched. Each later filter builds a new table with
            // ToTable and rebinds m_dtbData, so no rows are removed from this one.
            tnoRoot.Tag=m_dtbData;
            tv.Nodes.Add(tnoRoot);
            // On a non-positive result or an empty table the tree keeps only the root, and the
            // method goes straight to the final expand and selection.
            if (m_lngRes > 0 && m_dtbData.Rows.Count > 0)
            {
                DataView dv = null;
                // Mother/baby split applies only when the viewer's m_strDisguIsMomBaby is "1".
                if (m_objViewer.m_strDisguIsMomBaby == "1")
                {
                    dv = new DataView(m_dtbData);
                    // Index 0 keeps rows with no relateregisterid_chr and index 1 keeps rows that
                    // have one. Any other index applies no filter, and ToTable below then just
                    // copies every row.
                    if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                    {
                        dv.RowFilter = "relateregisterid_chr is null";
                    }
                    else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                    {
                        dv.RowFilter = "relateregisterid_chr is not null";
                    }
                    
                    m_dtbData = dv.ToTable();

                }



                // Under YiXian the combo index is shifted so the same switch cases serve a list in
                // a different order. Index 3 maps to case 0 and every other index moves up by one:
                // 0 becomes 1 and 2 becomes 3.
                int m_intOrderType = m_objViewer.m_cboOrderType.SelectedIndex;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                {
                    if (m_intOrderType == 3)
                    {
                        m_intOrderType = 0;
                    }
                    else
                        m_intOrderType = m_intOrderType+1;
                }
                // No case matches a value outside 0 to 4, and then m_dtbData reaches the tree with
                // no order-type or execute-type filter.
                switch (m_intOrderType)
                {
                    case 0:

                        dv = new DataView(m_dtbData);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            // "1=1" matches every row, so execute-type index 0 under case 0 keeps
                            // all order types.
                            dv.RowFilter = "1=1";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                // Under YiXian, activatetype_int 3 is left out of this list. The
                                // usage filters below exclude the same set, so such rows fall into
                                // a usage group instead.
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                //取药
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                //取药
                            }
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                        { //特药
                            // Execute-type indices 1, 2 and 3 use the same filters in every case
                            // of the switch and add no orderexectype_int condition for the order
                            // type.
                            dv.RowFilter = "orderexectype_int=4";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                        { //手术药品
                            // Rows marked 'T' are also excluded from index 1 and from every usage
                            // group, so they are listed only here.
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                // Index 4 and above pick objList[index - 4], so index 4 uses
                                // objList[0]. Its m_strUsageidFilter is spliced verbatim inside in
                                // (...), so it must already be a value list the RowFilter syntax
                                // accepts. Excluding the activatetype set used by index 1, type 4
                                // and 'T' rows keeps each usage group apart from indices 1 to 3.
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                        }

                        break;
                    case 1:
                        dv = new DataView(m_dtbData);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            // With m_intPostOrder at 1, type 3 rows are listed with type 1 here.
                            // Otherwise case 2 takes them, so a type 3 row shows under exactly one
                            // of these two cases.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                dv.RowFilter = "orderexectype_int in(1,3)";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "orderexectype_int=1";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                     
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else
                        {
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    // Same usage-group filter as case 0, with the order-type
                                    // condition of this case added in front.
                                    dv.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    dv.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }

                            
                        }

                        break;
                    case 2:
                        dv = new DataView(m_dtbData);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            
                            // This is the reverse of case 1: with m_intPostOrder at 1 only type 2
                            // is kept, and otherwise types 2 and 3.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                dv.RowFilter = "orderexectype_int=2";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }

                            else
                            {
                                dv.RowFilter = "orderexectype_int in(2,3)";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }

                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                    
                   

                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else
                        {
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    dv.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    dv.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }

                            
                        }

                        break;
                    case 3:
                        dv = new DataView(m_dtbData);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            
                                // Case 3 keeps only orderexectype_int 5, whatever m_intPostOrder
                                // is.
                                dv.RowFilter = "orderexectype_int=5";
                                m_dtbData = dv.ToTable();
                                dv = null;
                           
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {

                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else
                        {
                            // Both m_intPostOrder branches here build the same type 5 plus
                            // usage-group filter.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    dv.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                                {
                                    dv.RowFilter = "orderexectype_int = 5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int = 5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbData = dv.ToTable();
                                    dv = null;
                                }
                            }

                            
                        }

                        break;
                    case 4:
                        dv = new DataView(m_dtbData);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            // Case 4 shows type 3 on its own, apart from the m_intPostOrder
                            // grouping of cases 1 and 2.
                            dv.RowFilter = "orderexectype_int=3";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {

                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                            }
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            m_dtbData = dv.ToTable();
                            dv = null;
                        }
                        else
                        {
                            // As in case 0, the usage groups here carry no orderexectype_int
                            // condition.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YiXian)
                            {
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                m_dtbData = dv.ToTable();
                                dv = null;
                            }
                        }

                        break;
                }

                //  add arootnode wuth children nodes
                System.Data.DataTable m_dtbDataCopy = new DataTable();

                // The filter and sort set here stay on m_dtbData's default view. Only the copied
                // table is used by the first grouping.
                DataView dvReq = m_dtbData.DefaultView;
                dvReq.RowFilter = "areaid_chr='0000001'";
                // Sorting by putmedreqid_chr puts the rows of one request next to each other. The
                // loop below depends on this because it only compares each row with the one before
                // it.
                dvReq.Sort = "putmedreqid_chr asc";
                m_dtbDataCopy = dvReq.ToTable();


                int m_intCount = m_dtbData.Rows.Count;
               

                // AcceptChanges marks every row of m_dtbData as unchanged before the tree is
                // built.
                m_dtbData.AcceptChanges();
                dvReq = null;
                Hashtable m_hasDate = new Hashtable();
                // Holds the areaid_chr2 values already added under the current date node. It is
                // reset whenever a new request starts.
                Hashtable m_hasArea = new Hashtable();
                
                TreeNode tnoType = null;
                
                
                // BeginUpdate holds back repainting until EndUpdate near the end of the method.
                tv.BeginUpdate();
                DataRow m_objData = null;
                // With no area '0000001' rows, no node for this group is created and the root gets
                // only the department nodes below.
                if (m_dtbDataCopy != null && m_dtbDataCopy.Rows.Count > 0)
                {
                    TreeNode tnoDate=null;
                    TreeNode tnoArea=null;
                        // m_intCount now counts only the copied area '0000001' rows.
                        m_intCount = m_dtbDataCopy.Rows.Count;
                        for (int i = 0; i < m_intCount; i++)
                        {
                            m_objData = m_dtbDataCopy.Rows[i];


                            // The first row creates the group node, labelled with that row's
                            // deptname_vchr, and the first date node with its first area child.
                            if (i == 0)
                            {
                                tnoType = new TreeNode(m_objData["deptname_vchr"].ToString(), 16, 16);
                                tnoType.Tag = m_dtbDataCopy;
                                // Date nodes show create_dat as yyyy-MM-dd HH:mm:ss. Their Tag
                                // holds the first row of the request, and each area node's Tag
                                // holds its own row.
                                tnoDate = new TreeNode(Convert.ToDateTime(m_objData["create_dat"]).ToString("yyyy-MM-dd HH:mm:ss"), 16, 14);
                                tnoDate.Name = "1";
                                tnoDate.Tag = m_objData;
                                tnoArea = new TreeNode(m_objData["deptname_vchr2"].ToString(), 16, 14);
                                tnoArea.Tag = m_objData;
                                tnoDate.Nodes.Add(tnoArea);
                                tnoDate.ForeColor = Color.Blue;
                                tv.SelectedNode = tnoDate;
                                // If there is only one row, its date node must be attached now,
                                // because attaching otherwise happens when the next request
                                // starts.
                                if (i == m_dtbDataCopy.Rows.Count - 1)
                                {
                                    tnoType.Nodes.Add(tnoDate);
                                }
                                m_hasArea.Add(m_objData["areaid_chr2"].ToString(), null);
                            }
                            else
                            {

                                // A row of the same request as the previous row adds an area child
                                // only for a new areaid_chr2. Example: rows R1/A, R1/B, R1/A, R2/A
                                // give a date node for R1 with children A and B, then one for R2
                                // with child A.
                                if (m_dtbDataCopy.Rows[i - 1]["putmedreqid_chr"].ToString() == m_objData["putmedreqid_chr"].ToString())
                                {
                                    if(!m_hasArea.ContainsKey(m_objData["areaid_chr2"].ToString()))
                                    {
                                    tnoArea = new TreeNode(m_objData["deptname_vchr2"].ToString(), 16, 14);
                                    tnoArea.Tag = m_objData;
                                    tnoDate.Nodes.Add(tnoArea);
                                    tnoDate.ForeColor = Color.Blue;
                                    m_hasArea.Add(m_objData["areaid_chr2"].ToString(), null);
                                    if (i == m_dtbDataCopy.Rows.Count - 1)
                                    {
                                        tnoType.Nodes.Add(tnoDate);
                                    }
                                    }
                                    else
                                    {
                                        // A repeated area on the last row still has to attach the
                                        // pending date node to the group.
                                        if (i == m_dtbDataCopy.Rows.Count - 1)
                                        {
                                            tnoType.Nodes.Add(tnoDate);
                                        }
                                    }
                                }
                                else
                                {
                                    // A new request closes the previous date node by attaching it,
                                    // then starts a new date node and area child from this row.
                                    tnoType.Nodes.Add(tnoDate);
                                    tnoDate = new TreeNode(Convert.ToDateTime(m_objData["create_dat"]).ToString("yyyy-MM-dd HH:mm:ss"), 16, 14);
                                    tnoDate.Name = "1";
                                    tnoDate.Tag = m_objData;
                                    tnoArea = new TreeNode(m_objData["deptname_vchr2"].ToString(), 16, 14);
                                    tnoArea.Tag = m_objData;
                                    tnoDate.Nodes.Add(tnoArea);
                                    tnoDate.ForeColor = Color.Blue;
                                    tv.SelectedNode = tnoDate;
                                    if (i == m_dtbDataCopy.Rows.Count - 1)
                                    {
                                        tnoType.Nodes.Add(tnoDate);
                                    }
                                    // Area ids are tracked per request, so the same area can
                                    // appear again under a later date node.
                                    m_hasArea.Clear();
                                    m_hasArea.Add(m_objData["areaid_chr2"].ToString(), null);
                                }
                                

                                
                            }

                            
                        }
                        // The group node joins the root only after every date node has been
                        // attached to it.
                        tnoRoot.Nodes.Add(tnoType);
                

                   
                }

                m_objData = null;
                m_dtbDataCopy = null;

                string m_strFlagType = "";
                string m_strFlagCode= "";   //保存日期和部门类型的Code
                #region 其它部门类型


                // Counts every row of m_dtbData, including the area '0000001' rows shown above. A
                // DefaultView filter or sort does not change the Rows collection this loop reads.
                m_intCount = m_dtbData.Rows.Count;
                m_dtbData.DefaultView.Sort = "areaid_chr2, create_dat";


                m_strFlagType = "";
                m_strFlagCode = "";
                string m_strFlagType2 = "";
                TreeNode tnoType3 = null;
                for (int i = 0; i < m_intCount; i++)
                {
                    m_objData = m_dtbData.Rows[i];
                    // Rows whose date, request, both area ids and print number all match give one
                    // date node. Only a row equal to the key kept just before it is skipped, so
                    // equal keys that are not next to each other each get a node.
                    m_strFlagCode = m_objData["create_dat"].ToString() + "*"
                        + m_objData["putmedreqid_chr"].ToString() + "*"
                        + m_objData["areaid_chr"].ToString() + "*"
                        + m_objData["areaid_chr2"].ToString() + "*"
                        + m_objData["printnumber_int"].ToString();

                    if (m_strFlagCode == m_strFlagType)
                    {

                    }
                    else
                    {
                        m_strFlagType = m_strFlagCode;


                        // A department node is started only when the trimmed deptname_vchr2
                        // differs from the last one used. Example: names X, X, Y, X give the nodes
                        // X, Y and a second X.
                        if (m_strFlagType2 != m_objData["deptname_vchr2"].ToString().Trim())
                        {
                            tnoType3 = new TreeNode(m_objData["deptname_vchr2"].ToString(), 16, 16);
                            // Each department node's Tag holds the whole filtered table, not just
                            // that department's rows.
                            tnoType3.Tag = m_dtbData;
                            tnoRoot.Nodes.Add(tnoType3);
                            m_strFlagType2 = m_objData["deptname_vchr2"].ToString().Trim();
                        }



                        // Each date node holds its row in Tag and is added under the current
                        // department node.
                        TreeNode tnoDate = new TreeNode(Convert.ToDateTime(m_objData["create_dat"]).ToString("yyyy-MM-dd HH:mm:ss"), 16, 14);
                        tnoDate.Name = "1";
                        tnoDate.Tag = m_objData;
                        tnoDate.ForeColor = Color.Blue;
                        tv.SelectedNode = tnoDate;
                        tnoType3.Nodes.Add(tnoDate);

                    }



                }
            
                #endregion


           
            }
            // ExpandAll opens every level, so each request and area node is visible at once.
            tv.EndUpdate();
            tv.ExpandAll();

            // Clears the build flag before the final selection, so that change happens with the
            // flag at 0.
            m_intInitTreeView = 0;
            // Selecting the root replaces every selection made while the tree was being built.
            tv.SelectedNode = tnoRoot;

        }


}
}
