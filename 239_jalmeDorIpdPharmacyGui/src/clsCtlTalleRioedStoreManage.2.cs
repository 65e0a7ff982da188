/*
 * Reloads the pending-dispensing detail rows for the current medicine store and rebuilds the ward
 * tree from them. The domain query fills m_dtUnPutMedDetail, and successive DataView filters then
 * narrow it: to given detail ids, to unsent rows, to mother or baby rows, and finally by order
 * type and execution category. Two distinct projections of the narrowed table drive a tree of
 * root, ward and dispensing-group nodes. Each ward and group node keeps a RowFilter string in its
 * Tag. After the rebuild, the node whose Tag equals the one selected before the call is selected
 * again, and m_blnAutoPreCalFee is restored last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Pharmacy.Gui.Properties;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 中心药房管理
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 初始化数据

        /// <summary>
        /// 查询待配药明细信息
        /// </summary>
        /// <param name="m_strNurseUnit"></param>
        /// <param name="p_drCurrDetail"></param>
        /// <param name="m_blnUpdateDgV">true表示初始化待摆药列表状态并选中上次选择的病区，为false表示只更细数据集，根据医嘱类型和状态选项过滤其数据，并重新显示在列表中</param> 
        internal void m_mthQueryUnPutMedDetailInfo(string m_strNurseUnit, bool m_blnUpdateDgV, bool p_isAuto, List<String> p_drCurrDetail)
        {
            // The selected node's Tag is saved here because the tree is cleared and rebuilt
            // further down. The saved string is later matched against the new nodes' Tags to
            // restore the selection.
            string m_strTempAreaID = string.Empty;
            if (m_objViewer.m_tvUnPutMedMainInfo.SelectedNode != null && m_objViewer.m_tvUnPutMedMainInfo.SelectedNode.Tag != null)
            {
                m_strTempAreaID = m_objViewer.m_tvUnPutMedMainInfo.SelectedNode.Tag.ToString();
            }

            // The result starts at -1, so the rebuild below runs only when the domain call chosen
            // here returns a positive value.
            long lngRes = -1;
            // Fresh tables are assigned before the queries, and each query call then replaces them
            // through its out parameter.
            m_dtUnPutMedDetail = new DataTable();
            m_dtJPUnPutMedDetail = new DataTable();
            DataView m_dvwTemp = null;
            m_dtUnPutMedDetail.Dispose();
            m_dtJPUnPutMedDetail.Dispose();
            System.GC.Collect();
            // The 3Y query is used only when the hjalriria is SELRALIO and the derive-version
            // check fails. Every other setup goes to the plain query. Both queries get the same
            // store, medicine type, time range and store type arguments.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.心电图编辑))//获取配制的待取药数据
            {
                
                lngRes = m_objDomain.m_lngGet3YUnputmedDetailByNurserUnit(string.Empty,
                                                    m_objViewer.m_objMedStore.m_strDeptid,
                                                    m_objViewer.m_strMedTypeid,
                                                    m_objViewer.m_dtmUnPutBeginTime.Value,
                                                    m_objViewer.m_dtmUnputEndTime.Value,
                                                    m_objViewer.m_strMedStoreType,
                                                     out m_dtUnPutMedDetail);
                // For store type "1" a second query loads into m_dtJPUnPutMedDetail, using a fixed
                // department id and store type "2". Its result code overwrites lngRes, so the
                // check below tests this second call.
                if (m_objViewer.m_strMedStoreType == "1")
                {
                    //加载门诊急诊药房或挂号药房的待发药品
                    lngRes = m_objDomain.m_lngGet3YUnputmedDetailByNurserUnit(string.Empty,
                                                "0000078",
                                                m_objViewer.m_strMedTypeid,
                                                m_objViewer.m_dtmUnPutBeginTime.Value,
                                                m_objViewer.m_dtmUnputEndTime.Value,
                                                "2",
                                                 out m_dtJPUnPutMedDetail);

                }

            }
            else 
                lngRes = m_objDomain.m_lngGetUnputmedDetailByNurserUnit(string.Empty,
                                                    m_objViewer.m_objMedStore.m_strDeptid,
                                                    m_objViewer.m_strMedTypeid,
                                                    m_objViewer.m_dtmUnPutBeginTime.Value,
                                                    m_objViewer.m_dtmUnputEndTime.Value,
                                                    m_objViewer.m_strMedStoreType,
                                                     out m_dtUnPutMedDetail);
            // With zero or a negative result nothing below runs. The tree, the grids and
            // m_blnAutoPreCalFee keep their previous state, although m_dtUnPutMedDetail has
            // already been replaced.
            if (lngRes > 0)
            {
                // A null or empty id list skips this narrowing, and every returned row is kept.
                if (p_drCurrDetail != null && p_drCurrDetail.Count > 0)
                {
                    // Rows whose putmeddetailid_chr is not in the list are removed in place. After
                    // each removal i steps back and the count is read again, so the row that moved
                    // into slot i is examined too. Example: ids A, B, C with list {B}: A is
                    // removed at i=0, i returns to 0 and B is kept, then C is removed at i=1 and
                    // one row remains.
                    int curRowCont = m_dtUnPutMedDetail.Rows.Count;
                    // Load mode is on during the removals and ends before AcceptChanges marks the
                    // remaining rows unchanged.
                    m_dtUnPutMedDetail.BeginLoadData();
                    DataRow currDataRow = null;
                    for (int i = 0; i < curRowCont; i++)
                    {
                        currDataRow = m_dtUnPutMedDetail.Rows[i];
                        if (!p_drCurrDetail.Contains(currDataRow["putmeddetailid_chr"].ToString()))
                        {
                            m_dtUnPutMedDetail.Rows.RemoveAt(i);
                            i--;
                            curRowCont = m_dtUnPutMedDetail.Rows.Count;
                        }
                    }
                    m_dtUnPutMedDetail.EndLoadData();
                    m_dtUnPutMedDetail.AcceptChanges();
                }

                //保留未发的药品
                if (!m_objViewer.m_blnShowPutedMedOrder)
                {
                    // When sent orders are hidden, only rows with isput_int 0 survive. ToTable
                    // copies them into a new table, and all later filters work on that copy.
                    m_dvwTemp = m_dtUnPutMedDetail.DefaultView;
                    m_dvwTemp.RowFilter = "isput_int=0";
                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                }           

                //母婴同室，新生儿在病区过滤
                if (m_objViewer.m_strDisguIsMomBaby == "1")
                {
                    // This applies only for a mother-baby ward. Box index 0 keeps rows with a null
                    // relateregisterid_chr and index 1 keeps rows with one set. Any other index
                    // leaves the filter empty, so ToTable copies every row.
                    m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                    if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                    {
                        m_dvwTemp.RowFilter = "relateregisterid_chr is null";
                    }
                    else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                    {
                        m_dvwTemp.RowFilter = "relateregisterid_chr is not null";

                    }
                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                }


                // For SELRALIO the order type box lists its entries in a different order, so the
                // index is shifted onto the case numbers below. Box index 3 becomes case 0, and
                // box indexes 0, 1 and 2 become cases 1, 2 and 3. A box index of 4 or more becomes
                // 5 or more, matches no case, and leaves the rows unfiltered by order type.
                int intSelectInt = m_objViewer.m_cboOrderType.SelectedIndex;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                {
                    if (intSelectInt == 3)
                    {
                        intSelectInt = 0;
                    }
                    else
                    {
                        intSelectInt++;
                    }
                }
                //医嘱类型：全部、长嘱、临嘱、出院带药、停止
                switch (intSelectInt)
                {
                    case 0://全部医嘱
                        m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)//全部分类
                        {
                            // "1=1" matches every row. ToTable still produces a fresh copy, so
                            // each branch leaves m_dtUnPutMedDetail as a new table.
                            m_dvwTemp.RowFilter = "1=1";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//处方药
                        {
                            // For SELRALIO, activatetype_int 3 is left out of the prescription
                            // category. This matches the ward-dispensing group in the tree, which
                            // takes 1 and 3 for that hjalriria.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                // Prescription rows must have areaseq_int 0, an activatetype_int
                                // from the list, and no anaesthesia flag. These are the same
                                // conditions the prescription group node in the tree uses.
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//出院带药
                        {
                            // In this case the discharge category keys on orderexectype_int 4, the
                            // same value the discharge group node in the tree uses.
                            m_dvwTemp.RowFilter = "orderexectype_int=4";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            // The anaesthesia category ignores order and activation types, so
                            // every flagged row is kept.
                            m_dvwTemp.RowFilter = "isanaesthesia_chr='T'";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                // Example: box index 5 reads objList[1]. A row stays only if its
                                // dosetypeid_chr is in that list, its activation type is outside
                                // the prescription set, it is not discharge type 4, and it is not
                                // anaesthesia.
                                m_dvwTemp.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        break;
                    case 1://长嘱
                        m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            // With m_intPostOrder 1, standing orders also take orderexectype_int
                            // 3, except for BELMEZA, which keeps only 1.
                            if (m_objViewer.m_intPostOrder == 1)//先全部罗列先执行完成的，然后执行未执行的
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BELMEZA)
                                {
                                    // Standing orders keep only execution type 1 for BELMEZA.
                                    m_dvwTemp.RowFilter = "orderexectype_int = 1";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                                else
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int in (1,3)";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                            }
                            else
                            {
                                // With m_intPostOrder other than 1, standing orders are limited to
                                // execution type 1 in every hjalriria.
                                m_dvwTemp.RowFilter = "orderexectype_int=1";
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                // The prescription filter ignores the standing-order type, so the
                                // same rows are kept here as in the other cases.
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)  and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)  and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//出院带药
                        {
                            m_dvwTemp.RowFilter = "orderexectype_int=4";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            m_dvwTemp.RowFilter = "isanaesthesia_chr='T'";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else
                        {
                            if (m_objViewer.m_intPostOrder == 1)//先全部罗列先执行完成的，然后执行未执行的
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                                {
                                    // The usage-based filter also carries the standing-order
                                    // condition. It widens to types 1 and 3 under m_intPostOrder
                                    // 1, mirroring the all-category branch above.
                                    m_dvwTemp.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int in(1,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                                {
                                    // Without m_intPostOrder 1 the usage filter keeps only
                                    // execution type 1 rows.
                                    m_dvwTemp.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int=1 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                        }
                        break;
                    case 2://临嘱
                        m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            if (m_objViewer.m_intPostOrder == 1)//先全部罗列先执行完成的，然后执行未执行的
                            {
                                // For temporary orders the m_intPostOrder rule runs the other way
                                // from standing orders. A value of 1 keeps only execution type 2,
                                // and any other value adds type 3.
                                m_dvwTemp.RowFilter = "orderexectype_int=2";
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "orderexectype_int in(2,3)";
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//出院带药
                        {
                            m_dvwTemp.RowFilter = "orderexectype_int=4";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            m_dvwTemp.RowFilter = "isanaesthesia_chr='T'";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else
                        {
                            if (m_objViewer.m_intPostOrder == 1)//先全部罗列先执行完成的，然后执行未执行的
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                                {
                                    // Usage filtering for temporary orders uses the same type
                                    // choice as the all-category branch, so type 2 alone under
                                    // m_intPostOrder 1.
                                    m_dvwTemp.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int=2 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                                {
                                    // With m_intPostOrder other than 1, temporary orders in a
                                    // usage category take execution types 2 and 3.
                                    m_dvwTemp.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int in(2,3) and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                m_dvwTemp = null;
                            }
                        }
                        break;
                    case 3://出院带药
                        m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                        {
                            // Here the all-category branch keys on orderexectype_int 5, while this
                            // case's discharge-medicine category (index 2) keys on 4.
                            m_dvwTemp.RowFilter = "orderexectype_int=5";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                        {
                            // The prescription category drops the execution-type condition, so it
                            // keeps the same rows as in every other case.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//出院带药
                        {
                            m_dvwTemp.RowFilter = "orderexectype_int=4";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            m_dvwTemp.RowFilter = "isanaesthesia_chr='T'";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex>=4)//先全部罗列先执行完成的，然后执行未执行的
                                {
                                    // Usage categories in this case combine execution type 5 with
                                    // the objList usage list and the same exclusions used
                                    // elsewhere.
                                    m_dvwTemp.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int = 5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                                else
                                {
                                    // This filter has no usage list or anaesthesia condition; it
                                    // keeps type 5 rows outside the prescription activation set.
                                    m_dvwTemp.RowFilter = "orderexectype_int = 5 and activatetype_int not in(2,4,5) and orderexectype_int <> 4";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                            }
                            else
                            {
                                if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex>=4)//先全部罗列先执行完成的，然后执行未执行的
                                {
                                    // For other hjalriria the excluded activation set also
                                    // contains 3, as in the prescription filters.
                                    m_dvwTemp.RowFilter = "orderexectype_int=5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    m_dvwTemp.RowFilter = "orderexectype_int = 5 and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                                else
                                {
                                    // As in the SELRALIO branch, this filter keeps type 5 rows
                                    // without a usage or anaesthesia condition.
                                    m_dvwTemp.RowFilter = "orderexectype_int = 5 and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4";
                                    m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                                    m_dvwTemp = null;
                                }
                            }
                        }
                        break;
                    case 4://作废医嘱
                        m_dvwTemp = new DataView(m_dtUnPutMedDetail);
                        if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)//全部分类
                        {
                            // The all-category branch of case 4 keeps only execution type 3.
                            m_dvwTemp.RowFilter = "orderexectype_int=3";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)//处方药
                        {
                            // The prescription category here follows the same SELRALIO split on
                            // activation type 3 as the other cases.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)//出院带药
                        {
                            m_dvwTemp.RowFilter = "orderexectype_int=4";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)//麻醉
                        {
                            m_dvwTemp.RowFilter = "isanaesthesia_chr='T'";
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                            {
                                // Case 4 usage filtering carries no execution-type condition
                                // beyond excluding 4, matching case 0.
                                m_dvwTemp.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                            }
                            else
                            {
                                m_dvwTemp.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                            }
                            m_dtUnPutMedDetail = m_dvwTemp.ToTable();
                            m_dvwTemp = null;
                        }
                        break;
                }

                // The first projection keeps one row per distinct combination of the listed
                // columns over all filtered rows, sent or not. The group checks below run against
                // it instead of against every detail row.
                clsDataSetHelper m_objSetHelper = new clsDataSetHelper();
                //当前摆药药剂科的摆药记录
                DataTable m_dtDistinctDetail = m_objSetHelper.SelectDistinct("DtResult", m_dtUnPutMedDetail, "", new string[] { "areaid_chr", "isput_int", "putmedmsg_vchr", "activatetype_int", "orderexectype_int", "areaseq_int", "putmedbillno", "requiretime_vchr", "nurserexecorder_dat", "isurgent_int" });
                
                //当前摆药药剂科尚未摆药的病区药剂科
                DataTable m_dtdistinctAreaID = m_objSetHelper.SelectDistinct("dtAreaid", m_dtUnPutMedDetail, "isput_int = 0", new string[] { "areaid_chr", "isput_int", "deptname_vchr" });


                m_objSetHelper.Dispose();
                m_objSetHelper = null;
                int cont = m_dtdistinctAreaID.Rows.Count;
                string m_areaid = "";
                // The tree is emptied here after the selection Tag was saved. The root node's Tag
                // "Root" lets a previous root selection be restored.
                m_objViewer.m_tvUnPutMedMainInfo.Nodes.Clear();
                TreeNode rootNode = new TreeNode("全院待摆药医嘱记录", 15, 15);
                rootNode.Name = "Root";
                rootNode.Tag = "Root";
                m_objViewer.m_tvUnPutMedMainInfo.Nodes.Add(rootNode);
                TreeNode areaNode = null;
                TreeNode typeNode = null; ;
                m_dvwTemp = null;
                //是否已发药
                bool m_blnHasSend = false;
                m_objViewer.m_tvPutedMedDetai.BeginUpdate();
                for (int i = 0; i < cont; i++)
                {
                    // Each ward id is quoted directly into the filter strings below. The same
                    // strings become node Tags, so a ward's Tag is identical across refreshes.
                    m_areaid = m_dtdistinctAreaID.Rows[i]["areaid_chr"].ToString();
                    m_dvwTemp = new DataView(m_dtDistinctDetail);
                    m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0";
                    // A ward with no unsent row in the distinct projection gets no node.
                    if (m_dvwTemp.Count == 0)
                        continue;
                    areaNode = new TreeNode(m_dtdistinctAreaID.Rows[i]["deptname_vchr"].ToString(), 20, 14);
                    areaNode.Name = m_areaid;
                    rootNode.Nodes.Add(areaNode);
                    areaNode.Tag = "areaid_chr='" + m_areaid + "'";
                    // The flag turns true as soon as any ward node is added.
                    m_blnHasSend = true;
                    // " N" is appended when an unsent row has the message 待摆药 or none at all. " ！"
                    // is appended when an unsent row is urgent. Both checks reuse the same view
                    // with a new filter.
                    m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0 and (putmedmsg_vchr='待摆药' or putmedmsg_vchr is null)";
                    if (m_dvwTemp.Count > 0)
                    {
                        areaNode.Text += " N";
                    }
                    m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0 and isurgent_int = 1";
                    if (m_dvwTemp.Count > 0)
                    {
                        areaNode.Text += " ！";
                    }
                    //病区摆药药剂医嘱摆药记录
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                    {
                        // The group appears only if the ward has unsent rows of this kind. Once it
                        // does, the filter is widened without isput_int, so the node's view and
                        // Tag cover all rows of that kind, sent ones included.
                        m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0  and activatetype_int in(1,3) and orderexectype_int <> 4";
                    }
                    else
                    {
                        m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0  and activatetype_int = 1 and orderexectype_int <> 4";
                    }
                    if (m_dvwTemp.Count > 0)
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                        {
                            m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "'  and activatetype_int in (1,3) and orderexectype_int <> 4";
                        }
                        else
                        {
                            m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "'  and activatetype_int = 1 and orderexectype_int <> 4";
                        }
                        // The group node's Tag holds the widened filter string, and the same view
                        // goes to m_mthLoadLeafNode for the group's children.
                        typeNode = new TreeNode("病区摆药", 16, 14);
                        typeNode.ForeColor = System.Drawing.Color.Crimson;
                        typeNode.Tag = m_dvwTemp.RowFilter;
                        typeNode.Name = "1";
                        // " √√√" is appended to the ward text when any ward-dispensing row in the
                        // widened view has a non-zero areaseq_int.
                        areaNode.Text = m_dvwTemp.ToTable().Select("areaseq_int <> 0").Length==0?areaNode.Text:areaNode.Text+" √√√";
                        areaNode.Nodes.Add(typeNode);
                        m_mthLoadLeafNode(m_dvwTemp, typeNode);
                    }
                    //药剂科发药药剂医嘱剂科未摆药记录
                    m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0 and areaseq_int = 0 and orderexectype_int =4";
                    if (m_dvwTemp.Count > 0)
                    {
                        m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and areaseq_int = 0 and orderexectype_int =4";
                        typeNode = new TreeNode("出院带药摆药", 16, 14);
                        typeNode.ForeColor = System.Drawing.Color.Crimson;
                        
                        typeNode.Tag = m_dvwTemp.RowFilter;
                        typeNode.Name = "1";
                        areaNode.Nodes.Add(typeNode);
                        m_mthLoadLeafNode(m_dvwTemp, typeNode);
                    }
                    //病区摆药药剂医嘱剂科未摆药记录
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                    {
                        // The prescription group uses the same activation sets as the prescription
                        // filters above: 2, 4 and 5 for SELRALIO, and 2, 3, 4 and 5 otherwise. It
                        // is also limited to areaseq_int 0.
                        m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0 and areaseq_int = 0 and activatetype_int in(2,4,5)";
                    }
                    else
                    {
                        m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and isput_int=0 and areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                    }
                    if (m_dvwTemp.Count > 0)
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SELRALIO)
                        {
                            m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and areaseq_int = 0 and activatetype_int in(2,4,5)";
                        }
                        else
                        {
                            m_dvwTemp.RowFilter = "areaid_chr='" + m_areaid + "' and areaseq_int = 0 and activatetype_int in(2,3,4,5)";
                        }
                        typeNode = new TreeNode("处方药品摆药", 16, 14);
                        typeNode.ForeColor = System.Drawing.Color.Crimson;
                        typeNode.Tag = m_dvwTemp.RowFilter;
                        typeNode.Name = "1";
                        areaNode.Nodes.Add(typeNode);
                        m_mthLoadLeafNode(m_dvwTemp, typeNode);
                    }
                }
                m_objViewer.m_tvPutedMedDetai.EndUpdate();
                if (m_blnHasSend)
                {
                    m_objViewer.m_imgHasMedicine.Image = Resources.HasUnPutMedicine;
                }
                else
                {
                    m_objViewer.m_imgHasMedicine.Image = Resources.HasUnPutMedicine;
                }
                // Both detail grids are cleared, so they show nothing until a node selection fills
                // them again.
                m_objViewer.m_dgvUnPutMedDetail.Rows.Clear();
                m_objViewer.m_dgvUnPutMedStat.Rows.Clear();
                rootNode.Expand();
                // The flag is held false while a node is reselected below, so anything reading it
                // during the selection change sees false.
                m_objViewer.m_blnAutoPreCalFee = false;
                // The saved Tag is compared with the rebuilt nodes at three depths: ward nodes,
                // their group nodes and the groups' children. Because Tags are filter strings
                // built the same way each time, the same ward or group matches after a refresh.
                if (m_strTempAreaID != string.Empty)
                {
                    if (m_strTempAreaID == "Root")
                    {
                        m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = m_objViewer.m_tvUnPutMedMainInfo.Nodes[0];
                    }
                    else
                    {
                        foreach(TreeNode node in m_objViewer.m_tvUnPutMedMainInfo.Nodes[0].Nodes)
                        {
                            if (node.Tag != null && node.Tag.ToString() == m_strTempAreaID)
                            {
                                m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = node;
                                break;
                            }
                            foreach (TreeNode secendNode in node.Nodes)
                            {
                                if (secendNode.Tag != null && secendNode.Tag.ToString() == m_strTempAreaID)
                                {
                                    m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = secendNode;
                                    break;
                                }
                                foreach (TreeNode thirdNode in secendNode.Nodes)
                                {
                                    if (thirdNode.Tag != null && thirdNode.Tag.ToString() == m_strTempAreaID)
                                    {
                                        m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = thirdNode;
                                        break;
                                    }
                                }
                            }    
                        }
                    }
                }
                // The flag ends up true only when the refresh was not automatic (p_isAuto false).
                m_objViewer.m_blnAutoPreCalFee = !p_isAuto;
            }
        }
        #endregion
    }
}
