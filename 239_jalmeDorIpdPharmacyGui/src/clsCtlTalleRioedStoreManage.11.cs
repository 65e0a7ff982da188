/*
 * Loads the detail lines of a selected medicine request, narrows them by ward area, mother/baby
 * status, order type and order execution type, and shows them in a detail list or in a
 * per-medicine statistics grid. m_mthAfterSelectTreeNode fetches the lines through m_objDomain and
 * filters them. It then passes the result to m_mthBindingPutMedDetail or m_mthBindingPutMedStat,
 * depending on the selected tab's Tag, and stores it on the tree node's Tag.
 * m_mthBindingPutMedStat groups lines by medicine id into grid rows and ends with a total row.
 * Given request headers instead of lines, it fetches and merges their details, then binds the
 * merged table. Every filter reads combo selections and flags from m_objViewer at the moment of
 * selection, and the dosage-form filters also index into objList.
 */
using System;
using System.Data;
using System.Drawing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 方法
        /// <summary>
        /// 选择取药请领单
        /// </summary>
        /// <param name="dr"></param>
        internal void m_mthAfterSelectTreeNode(DataRow dr, TreeNode m_objNode)
        {
            // lngRes starts at -1, so filtering and binding below run only when the domain call
            // returns a positive value. Any other result leaves the grids and the node Tag as they
            // were.
            long lngRes = -1;
            string strPutmedreqid = dr["putmedreqid_chr"].ToString();
            // The request id and print count are copied to the viewer before the fetch, so the
            // viewer holds them even when the fetch result is not positive.
            m_objViewer.m_strPutmedreqid = dr["putmedreqid_chr"].ToString();
            m_objViewer.m_strPrintTimes = dr["printnumber_int"].ToString();
            DataTable dtblResult = new DataTable();

            #region 获取选中的取药请领单明细
            // Fetches every detail line of the request for the current store's department. The
            // lines come back through the out table, and the return value decides below whether
            // they are used.
            lngRes = m_objDomain.m_lngGetPutedmedDetailByPutMedFreid(
                m_objViewer.m_objMedStore.m_strDeptid,
                strPutmedreqid,
                out dtblResult);
            // For areaid_chr "0000001", only the lines whose areaid_chr equals the row's
            // areaid_chr2 are kept. This happens only when the selected node, or its parent, has
            // the row's deptname_vchr2 as its text. In every other case all detail lines of the
            // request stay.
            if (dr["areaid_chr"].ToString() == "0000001" && m_objNode.Text == dr["deptname_vchr2"].ToString())
            {
                // RowFilter is set on the table's shared DefaultView. ToTable then copies only the
                // passing rows into a new table, which replaces dtblResult.
                DataView dvAreaid2 = dtblResult.DefaultView;
                dvAreaid2.RowFilter = "areaid_chr='" + dr["areaid_chr2"].ToString() + "'";
                dtblResult = dvAreaid2.ToTable();
            }
            else if (dr["areaid_chr"].ToString() == "0000001" && m_objNode.Parent.Text == dr["deptname_vchr2"].ToString())
            {
                // Same cut as the branch above, used when the department name is on the parent
                // node rather than on the selected node itself. The parent is checked only after
                // the node's own text failed to match.
                DataView dvAreaid22 = dtblResult.DefaultView;
                dvAreaid22.RowFilter = "areaid_chr='" + dr["areaid_chr2"].ToString() + "'";
                dtblResult = dvAreaid22.ToTable();
            }
            #endregion

            #region 判断所获得的取药请领单是否符合筛选条件
            // The area cut above has already run on whatever table came back; only here is the
            // return value checked.
            if (lngRes > 0)
            {
                DataView dv = null;
                // The mother/baby split applies only when m_strDisguIsMomBaby is "1". With any
                // other m_cbIsBaby index the RowFilter stays empty, so ToTable copies every row.
                if (m_objViewer.m_strDisguIsMomBaby == "1")
                {
                    dv = new DataView(dtblResult);
                    if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                    {
                        // Index 0 keeps lines with no relateregisterid_chr, which are lines not
                        // tied to a related registration.
                        dv.RowFilter = "relateregisterid_chr is null";
                    }
                    else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                    {
                        // Index 1 keeps only lines that carry a relateregisterid_chr.
                        dv.RowFilter = "relateregisterid_chr is not null";
                    }
                    dtblResult = dv.ToTable();
                }
                // intIndex picks the order-type case below. Without OblaRo, an index of -1 or
                // above 4 matches no case, so the table passes through with no order-type or
                // execution-type filter. Under OblaRo the shift turns -1 into 0, so no selection
                // means all.
                int intIndex = m_objViewer.m_cboOrderType.SelectedIndex;

                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                {
                    // Under OblaRo the order-type combo is shifted before the switch: index 3
                    // maps to case 0 (all), and every other index moves up one. So 0 becomes long
                    // orders, 1 becomes temporary, and 2 becomes pickup slips. Any change to the
                    // combo items must keep this mapping in step.
                    if (intIndex == 3) intIndex = 0; else intIndex++;
                }
                // Each case follows the same pattern on m_cboOrderExeType. Index 0 applies the
                // case's own orderexectype_int filter. Indexes 1 to 3 apply fixed filters that do
                // not depend on the case. Index 4 and above add a dosage-form list to the case's
                // filter.
                switch (intIndex)
                {
                    case 0://全部
                        // Case 0 has no order-type clause of its own, so only the execution-type
                        // filter narrows the rows.
                        dv = new DataView(dtblResult);

                        //医嘱执行方式
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0) //全部
                        {
                            // The expression 1=1 matches every row, so case 0 with execution type
                            // "all" just copies the table.
                            dv.RowFilter = "1=1";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//静脉
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                // OblaRo leaves activatetype 3 out of the intravenous set. The
                                // dosage-form filters use the matching "not in" list for each
                                // hjalriria, so a line with activatetype 2, 4 or 5 never shows
                                // under a dosage form. Keep both lists in step when editing
                                // either.
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                // Both intravenous variants require areaseq_int = 0 and exclude
                                // anaesthesia lines. They differ only in the activatetype list.
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//嘱托
                        {
                            // Execution type 2 filters on orderexectype_int 4 alone, so it returns
                            // the same rows whichever order-type case is active. The dosage-form
                            // filters exclude value 4.
                            dv.RowFilter = "orderexectype_int=4";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            // Anaesthesia lines are picked by isanaesthesia_chr 'T' alone. The
                            // intravenous and dosage-form filters exclude them.
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else//药品剂型,不包括静脉、 嘱托
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                // Combo index 4 maps to objList[0], index 5 to objList[1], and so
                                // on, so objList must follow the order of the dosage-form items
                                // after the first four combo entries. m_strUsageidFilter is
                                // spliced as raw text inside in ( ), so it must already be a list
                                // the DataView expression syntax accepts.
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }

                        break;
                    case 1: //长嘱

                        // Long orders. The base clause depends on m_intPostOrder and is repeated
                        // in the dosage-form filters of this case.
                        dv = new DataView(dtblResult);

                        //医嘱执行方式
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0) //全部
                        {
                            // With m_intPostOrder 1, orderexectype_int 3 counts as a long order;
                            // otherwise case 2 takes it. For example, a type-3 line shows here
                            // when m_intPostOrder is 1 and under temporary orders when it is not.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                dv.RowFilter = "orderexectype_int in(1,3)";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "orderexectype_int=1";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//静脉
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//嘱托
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else//药品剂型
                        {
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    // Long-order dosage-form filter: the m_intPostOrder clause is
                                    // joined with the dosage list and the same exclusions as case
                                    // 0.
                                    dv.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                            else
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    // Without m_intPostOrder 1, only orderexectype_int 1 is kept,
                                    // matching this case's "all" branch.
                                    dv.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                        }

                        break;
                    case 2: //临嘱
                        // Temporary orders, the mirror of case 1.
                        dv = new DataView(dtblResult);

                        //医嘱执行方式
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0) //全部
                        {
                            // With m_intPostOrder 1, type 3 is dropped from temporary orders;
                            // otherwise temporary orders take types 2 and 3. A type-3 line
                            // therefore shows in exactly one of cases 1 and 2.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                dv.RowFilter = "orderexectype_int=2";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "orderexectype_int in(2,3)";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//静脉
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//嘱托
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else//药品剂型
                        {
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    // The exec-type clause again mirrors this case's "all" branch,
                                    // so a dosage form never widens the case.
                                    dv.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                            else
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    // Types 2 and 3 together, matching the non-postorder "all"
                                    // branch above.
                                    dv.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                        }
                        break;
                    case 3://取药单
                        // Pickup slips.
                        dv = new DataView(dtblResult);

                        //医嘱执行方式
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0) //全部
                        {
                            // Pickup slips are orderexectype_int 5, and m_intPostOrder does not
                            // change that.
                            dv.RowFilter = "orderexectype_int=5";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//静脉
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//嘱托
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            dtblResult = dv.ToTable();
                            dv = null;

                        }
                        else//药品剂型
                        {
                            // Both m_intPostOrder branches in this case build the same filter
                            // strings, so the flag has no effect on pickup slips.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    dv.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                            else
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    dv.RowFilter = "orderexectype_int =5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int =5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                        }
                        break;
                    case 4://备用

                        // Case 4 is reached only without OblaRo, since the OblaRo shift never
                        // yields 4 from the index range the switch handles.
                        dv = new DataView(dtblResult);

                        //医嘱执行方式
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0) //全部
                        {
                            // Case 4 selects orderexectype_int 3, the value that cases 1 and 2
                            // split according to m_intPostOrder.
                            dv.RowFilter = "orderexectype_int=3";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//静脉
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                            else
                            {
                                dv.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                dtblResult = dv.ToTable();
                                dv = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//嘱托
                        {
                            dv.RowFilter = "orderexectype_int=4";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            dv.RowFilter = "isanaesthesia_chr='T'";
                            dtblResult = dv.ToTable();
                            dv = null;
                        }
                        else//药品剂型
                        {
                            // As in case 3, both m_intPostOrder branches here produce identical
                            // filters.
                            if (m_objViewer.m_intPostOrder == 1)
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    dv.RowFilter = "orderexectype_int=3 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=3 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                            else
                            {
                                #region 区分医院
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.OblaRo)
                                {
                                    dv.RowFilter = "orderexectype_int=3 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                else
                                {
                                    dv.RowFilter = "orderexectype_int=3 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    dtblResult = dv.ToTable();
                                    dv = null;
                                }
                                #endregion
                            }
                        }
                        break;
                }
                // A selected tab whose Tag text is "3" sends the table to the detail binder; any
                // other tab sends it to the statistics grid.
                if (m_objViewer.m_tabTalleRioedStoreManage.SelectedTab.Tag.ToString() == "3") m_mthBindingPutMedDetail(dtblResult);
                else m_mthBindingPutMedStat(dtblResult);
                // The filtered table is kept on the node's Tag after binding, so it reflects the
                // filters that were active when the node was selected.
                m_objNode.Tag = dtblResult;
            }
            #endregion
        }
        /// <summary>
        /// 取药请领单统计绑定
        /// </summary>
        /// <param name="dtResult"></param>
        internal void m_mthBindingPutMedStat(DataTable dtResult)
        {
            // A table without medicineid_chr is treated as a list of requests. Its details are
            // fetched and merged, then the method runs again on the merged table if it has that
            // column; otherwise the grid is cleared.
            if (dtResult.Columns.Contains("medicineid_chr"))
            {
                // The grid is cleared first, so each bind replaces the earlier rows instead of
                // adding to them.
                m_objViewer.m_dgvPutedMedStat.Rows.Clear();
                DataView dv = dtResult.DefaultView;
                // Sorting brings equal medicine ids together, and the grouping below relies on
                // that because it compares each row only with the one before it. The sort stays on
                // dtResult's DefaultView after the method returns.
                dv.Sort = "medicineid_chr";//排序
                int intCount = dv.Count;
                DataRowView objDataRowView = null;
                string[] strArrayValues = null;
                // Running total of unit price times get_dec over every line, shown in the total
                // row.
                double mnyAllMoney = 0;
                for (int i = 0; i < intCount; i++)
                {
                    objDataRowView = dv[i];
                    // Row 0 opens the first group. Later rows either extend it or close it and
                    // open another.
                    if (i == 0)
                    {
                        // Array layout for every group: 0 row number, 1 name, 2 assist code, 3
                        // spec, 4 productorid_chr, 5 count of merged lines, 6 summed get_dec, 7
                        // unit, 8 unit price of the first line, 9 amount to two decimals, 10
                        // medicine id.
                        strArrayValues = new string[]{
                                "1",
                                objDataRowView["medicinename_vchr"].ToString(),
                                objDataRowView["assistcode_chr"].ToString(),
                                objDataRowView["medspec_vchr"].ToString(),
                                objDataRowView["productorid_chr"].ToString(),
                                "1",
                                objDataRowView["get_dec"].ToString(),
                                objDataRowView["unit_vchr"].ToString(),
                                objDataRowView["unitprice_mny"].ToString(),
                                Convert.ToDouble(Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"])).ToString("F2"),
                                objDataRowView["medicineid_chr"].ToString()
                            };
                        mnyAllMoney += Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"]);
                        // A one-row table never sees a change of id, so its only group is written
                        // here.
                        if (i == intCount - 1)
                        {
                            m_objViewer.m_dgvPutedMedStat.Rows.Add(strArrayValues);
                            m_objViewer.m_dgvPutedMedStat.Rows[m_objViewer.m_dgvPutedMedStat.Rows.Count - 1].Tag = objDataRowView.Row;
                        }
                    }
                    else
                    {
                        //检查前后两行的药品代码是否相同
                        if (dv[i - 1]["medicineid_chr"].ToString() != dv[i]["medicineid_chr"].ToString())
                        {
                            // A new medicine id closes the previous group. Its grid row Tag is the
                            // DataRow of that group's last line, dv[i - 1].
                            m_objViewer.m_dgvPutedMedStat.Rows.Add(strArrayValues);
                            m_objViewer.m_dgvPutedMedStat.Rows[m_objViewer.m_dgvPutedMedStat.Rows.Count - 1].Tag = dv[i - 1].Row;
                            strArrayValues = new string[]{
                                Convert.ToInt32(m_objViewer.m_dgvPutedMedStat .Rows.Count+1).ToString(),
                                objDataRowView["medicinename_vchr"].ToString(),
                                objDataRowView["assistcode_chr"].ToString(),
                                objDataRowView["medspec_vchr"].ToString(),
                                objDataRowView["productorid_chr"].ToString(),
                                "1",
                                objDataRowView["get_dec"].ToString(),
                                objDataRowView["unit_vchr"].ToString(),
                                objDataRowView["unitprice_mny"].ToString(),
                                Convert.ToDouble(Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"])).ToString("F2"),
                                objDataRowView["medicineid_chr"].ToString()
                            };
                            mnyAllMoney += Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"]);

                            // When the last line starts a new group, that one-line group is
                            // written at once because no later row will close it.
                            if (i == intCount - 1)
                            {
                                m_objViewer.m_dgvPutedMedStat.Rows.Add(strArrayValues);
                                m_objViewer.m_dgvPutedMedStat.Rows[m_objViewer.m_dgvPutedMedStat.Rows.Count - 1].Tag = objDataRowView.Row;
                            }
                        }
                        else
                        {
                            // Same id: the line count rises by one, get_dec is added to the
                            // quantity, and price times get_dec is added to the amount. Two lines
                            // of one medicine with get_dec 2 and 3 at unit price 1.5 give count 2,
                            // quantity 5 and amount 7.50. Column 8 keeps the first line's price.
                            strArrayValues[5] = Convert.ToInt16(Convert.ToInt16(strArrayValues[5]) + 1).ToString();
                            strArrayValues[6] = (Convert.ToDouble(objDataRowView["get_dec"].ToString()) + Convert.ToDouble(strArrayValues[6])).ToString();
                            // The amount is re-read from its own two-decimal text at each step,
                            // while mnyAllMoney adds the unrounded products, so the two are
                            // computed separately.
                            strArrayValues[9] = Convert.ToDouble(Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"]) + Convert.ToDouble(strArrayValues[9])).ToString("F2");

                            mnyAllMoney += Convert.ToDouble(objDataRowView["unitprice_mny"]) * Convert.ToDouble(objDataRowView["get_dec"]);

                            if (i == intCount - 1)
                            {
                                // The last line closes the open group, and the group row's Tag is
                                // that line's DataRow.
                                m_objViewer.m_dgvPutedMedStat.Rows.Add(strArrayValues);
                                m_objViewer.m_dgvPutedMedStat.Rows[m_objViewer.m_dgvPutedMedStat.Rows.Count - 1].Tag = objDataRowView.Row;
                            }
                        }
                    }
                    // The total row is appended after the last line. An empty table never reaches
                    // this point, so it shows neither group rows nor a total.
                    if (i == intCount - 1)
                    {
                        // Only cell 1 (label) and cell 9 (total amount) are set; the other nine
                        // cells stay null.
                        strArrayValues = new string[11];
                        strArrayValues[9] = mnyAllMoney.ToString("F2");
                        strArrayValues[1] = "总计金额：";
                        m_objViewer.m_dgvPutedMedStat.Rows.Add(strArrayValues);
                        int CountRow = m_objViewer.m_dgvPutedMedStat.Rows.Count - 1;
                        m_objViewer.m_dgvPutedMedStat.Rows[CountRow].DefaultCellStyle.BackColor = Color.White;
                        m_objViewer.m_dgvPutedMedStat.Rows[CountRow].DefaultCellStyle.ForeColor = Color.Crimson;
                        m_objViewer.m_dgvPutedMedStat.Rows[CountRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The total row is styled in crimson on white and selected, so it is the
                        // row left highlighted after binding.
                        m_objViewer.m_dgvPutedMedStat.Rows[CountRow].Selected = true;
                    }
                }
            }
            else
            {
                // dtblResult starts with no columns, so the first Merge gives it the schema of the
                // fetched detail table.
                DataTable dtblResult = new DataTable();
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    // The domain result code is not checked here; whatever table comes back is
                    // merged.
                    long lngRes = -1;
                    DataTable dtblResult1 = new DataTable();
                    // Each row of dtResult must carry putmedreqid_chr, which is the only column
                    // read from it.
                    string strPutmedreqid = dtResult.Rows[i]["putmedreqid_chr"].ToString();

                    #region 获取选中的取药请领单明细
                    lngRes = m_objDomain.m_lngGetPutedmedDetailByPutMedFreid(
                        m_objViewer.m_objMedStore.m_strDeptid,
                        strPutmedreqid,
                        out dtblResult1);
                    // Merge appends the lines of each request, so lines of one medicine from
                    // several requests are later summed into one group.
                    dtblResult.Merge(dtblResult1);
                    #endregion
                }
                // The recursive call sees medicineid_chr and binds without recursing again. When
                // dtResult has no rows, dtblResult has no columns and the grid is only cleared.
                if (dtblResult.Columns.Contains("medicineid_chr")) m_mthBindingPutMedStat(dtblResult);
                else m_objViewer.m_dgvPutedMedStat.Rows.Clear();
            }
        }
        #endregion
    }
}
