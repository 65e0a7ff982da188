/*
 * Loads dispensing report rows and bottle rows for a time range, filters both by patient kind,
 * order type, execution type and lot, and shows them in the form's data window. The rows are
 * either summed per medicine and ward or listed per patient. Set_GUI_Apperance must run first,
 * because every other method reads and writes the form through m_objViewer. m_mthFillNurseUnit and
 * m_mthInitialOrderExecType fill two combos, and m_mthQuery relies on their layout: index 0 of the
 * nurse-unit combo means all units, and objList entry k belongs to execution-type index k + 4.
 * m_mthQuery rebuilds m_dtSend, m_dtDetail and m_strPutIDArr, and m_mthSendReport and
 * m_mthSetPrintFlag later hand these to the domain object, so those two act on the most recent
 * query.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Control;
using System.Data;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    /// <summary>
    /// The controller keeps no data between forms. The results of the last m_mthQuery stay in
    /// fields so that the send and print-flag calls can reuse them without querying again.
    /// </summary>
    class clsCtl_PutMachineReport : clsController_Base
    {
        #region 声明变量
        /// <summary>
        /// Created in the constructor. Every database read and write in this class goes through it.
        /// Its methods return a long result code; m_mthQuery treats a negative code from the report
        /// call as failure.
        /// </summary>
        private clsDcl_TransfusionReport m_objDomain;
        /// <summary>
        /// Set only by Set_GUI_Apperance. The other methods use it without a null check, so the
        /// viewer must be set before any of them runs.
        /// </summary>
        private frmPutMachineReport m_objViewer;
        //获取摆药单信息
        private string[] m_strPutIDArr;
        /// <summary>
        /// One row per medicine and ward, with summed quantity, amount and bottle count. It is
        /// recreated on each query and filled only in summary mode. It is then replaced by a copy
        /// that holds only rows with non-zero get_dec, and that copy is what m_mthSendReport saves.
        /// </summary>
        private DataTable m_dtSend; // 发送表
        /// <summary>
        /// Detail counterpart of m_dtSend: one row per patient, medicine and ward. It is recreated
        /// on each query and filled only in detail mode.
        /// </summary>
        private DataTable m_dtDetail;
        /// <summary>
        /// Built by m_mthInitialOrderExecType. The execution-type filters read
        /// objList[SelectedIndex - 4], so entry k matches combo index k + 4. m_strUsageidFilter is
        /// a comma-separated list of quoted usage IDs that is pasted into "dosetypeid_chr in
        /// (...)".
        /// </summary>
        internal List<clsUsagTypeInfo> objList;//用法医嘱类型映射
        #endregion 声明变量

        #region 构造方法
        /// <summary>
        /// Only the domain object is created here. The viewer, the two tables and objList stay null
        /// until Set_GUI_Apperance, m_mthQuery and m_mthInitialOrderExecType run.
        /// </summary>
        public clsCtl_PutMachineReport()
        {
            m_objDomain = new clsDcl_TransfusionReport();

        }
        #endregion 构造方法

        #region 方法
        /// <summary>
        /// 设置Viewer
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs before the form is stored with its concrete type so the controls
            // can be reached. A form of any other type makes the cast throw InvalidCastException.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in); //父类显式实现
            m_objViewer = (frmPutMachineReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 根据药房库房ID查询药房ID
        /// </summary>
        /// <param name="m_strStorageID"></param>
        /// <param name="m_strDeptID"></param>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            // Pass-through to the domain object. The result code is dropped, so the caller sees
            // only what comes back in m_strDeptID.
            m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
        /// <summary>
        /// 查询药房、药库名
        /// </summary>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_strStorageName"></param>
        internal void m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            // Pass-through like the one above. Only the name in the out parameter reaches the
            // caller.
            m_objDomain.m_lngGetDrugStoreRoomName(p_strStorageID, out p_strStorageName);
        }
        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery()
        {
            // Query flow: validate the times, fetch the report rows, and filter them by patient
            // kind and by order and execution type. Then fetch the bottle rows and filter them the
            // same way plus by lot. Finally build either the summary or the detail table and bind
            // it. Each filter step ends in ToTable, so the filters stack: each one starts from the
            // rows that passed the previous one.
            try
            {
                // Equal start and end times are allowed. Only a start later than the end stops the
                // query, before any database call, and the grid and fields are left as they were.
                if (m_objViewer.m_dtmPutBeginTime.Value > m_objViewer.m_dtmPutEndTime.Value)
                {
                    MessageBox.Show("查询开始时间不能超过结束时间", "大输液出库单查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DataTable m_dtbReportInfo = null;
                long m_lngRes = 0;
                // The domain receives the ward ID, the summary/detail choice, the time range, the
                // nurse-unit value ("0" for the inserted 全部 row), the lot text and the viewer's
                // send flag. SelectedValue.ToString() throws when the combo has no selection, and
                // the outer catch then shows the message.
                m_lngRes = m_objDomain.m_lngGetPutMachineReport(m_objViewer.m_strDeptID, m_objViewer.m_rbtSum.Checked, m_objViewer.m_dtmPutBeginTime.Value, m_objViewer.m_dtmPutEndTime.Value, m_objViewer.m_cboNuseUnit.SelectedValue.ToString(), m_objViewer.m_cbxLot.Text, m_objViewer.m_strSend, out m_dtbReportInfo);
                // Only a negative code ends the query here. Zero or a positive code goes on to the
                // in-memory filters below.
                if (m_lngRes < 0)
                {
                    MessageBox.Show("获取医嘱摆药工作单内容失败", "医嘱摆药工作单查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DataView dvResult = new DataView(m_dtbReportInfo);
                // Patient-kind filter: index 0 keeps rows without relateregisterid_chr, index 1
                // keeps rows that have one, and any other index keeps every row. The bottle rows
                // later get the same three-way rule, so both tables cover the same patients.
                if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                {
                    dvResult.RowFilter = "relateregisterid_chr is null";
                }
                else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                {
                    dvResult.RowFilter = "relateregisterid_chr is not null";
                }
                // ToTable copies only the visible rows into a new table. Every later view is built
                // on this copy, so the patient filter stays in force.
                m_dtbReportInfo = dvResult.ToTable();
                // When nothing is selected the index is -1. For this hjalriria the mapping below
                // turns -1 into 0. For the others it reaches the default case, which filters
                // nothing.
                int orderType = m_objViewer.m_cboOrderType.SelectedIndex;
                // For this hjalriria the order-type combo is in a different order, so its index is
                // shifted onto the shared case numbers. Example: 0 becomes 1, 1 becomes 2, 2
                // becomes 3, and 3 wraps to 0. The bottle filter repeats this mapping, and the two
                // must stay identical.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                {
                    if (orderType == 3)
                    {
                        orderType = 0;
                    }
                    else
                    {
                        ++orderType;
                    }
                }
                // Each case starts a fresh view and branches on the execution-type combo. Index 0
                // restricts by the case's own orderexectype_int set, 1 is the drip set, 2 is
                // orderexectype_int 4, 3 is isanaesthesia_chr 'T', and 4 or more is a dose-type
                // filter from objList. Indexes 1 to 3 carry no order-type condition, so in cases 0
                // to 2 they return the same rows whichever order type is chosen.
                switch (orderType)
                {
                    // Case 0 has no orderexectype_int set of its own, so its index-0 filter "1=1"
                    // keeps every row that passed the patient filter.
                    case 0:
                        {
                            dvResult = new DataView(m_dtbReportInfo);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                //全部
                                dvResult.RowFilter = "1=1";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                //全静滴
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    // This hjalriria leaves activatetype_int 3 out of the IV drip
                                    // set. Every other hjalriria includes it, and the dose-type
                                    // filters exclude the same set so that one row never shows
                                    // under both.
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5) and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5) and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                //高压氧
                                dvResult.RowFilter = "orderexectype_int=4";

                                // Each branch ends by copying the view to a table and dropping the
                                // view. The next step therefore works on plain rows, not on a live
                                // filter.
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                            {
                                //麻药
                                dvResult.RowFilter = "isanaesthesia_chr='T'";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else
                            {
                                //剂型
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    // Example: with combo index 5 the filter reads objList[1]. If
                                    // that entry holds "'a','b'", the text becomes dosetypeid_chr
                                    // in ('a','b'). The exclusions leave out the drip set,
                                    // execution type 4 and anaesthesia rows, so a row shown here
                                    // does not also show under indexes 1 to 3. If objList has no
                                    // entry at SelectedIndex - 4, the indexer throws and the outer
                                    // catch reports it.
                                    dvResult.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }

                            break;
                        }
                    // Case 1 is built around orderexectype_int 1. An m_intPostOrder of 1 widens
                    // this to (1,3), both for index 0 and for the dose-type branch.
                    case 1:
                        {
                            dvResult = new DataView(m_dtbReportInfo);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                //全部
                                if (m_objViewer.m_intPostOrder == 1)
                                {
                                    //包含附加医嘱
                                    dvResult.RowFilter = "orderexectype_int in(1,3)";
                                    // With m_intPostOrder 1 the "all" choice keeps types 1 and 3.
                                    // Any other value keeps type 1 alone, as the next branch
                                    // shows.
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else
                                {
                                    dvResult.RowFilter = "orderexectype_int=1";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }

                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                //全静滴
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                //高压氧
                                dvResult.RowFilter = "orderexectype_int=4";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                            {
                                //麻药
                                dvResult.RowFilter = "isanaesthesia_chr='T'";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_intPostOrder == 1)
                            {
                                //包含附加医嘱
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    // Reached for index 4 or more, and also for -1, which makes
                                    // the objList lookup throw. m_intPostOrder is tested before
                                    // the hjalriria, so each of the two post-order choices has its
                                    // own pair of hjalriria variants.
                                    dvResult.RowFilter = "orderexectype_int in(1,3)" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "orderexectype_int in(1,3)" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else
                            {
                                // Without post orders, the dose-type filter is limited to
                                // orderexectype_int 1 and otherwise matches the branch above.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    //剂型
                                    dvResult.RowFilter = "orderexectype_int=1" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "orderexectype_int=1" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }

                            break;
                        }
                    // Case 2 is built around orderexectype_int 2 and 3. An m_intPostOrder of 1
                    // selects only 2, and any other value selects (2,3). The dose-type branches
                    // below follow the same split.
                    case 2:
                        {
                            dvResult = new DataView(m_dtbReportInfo);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                //全部
                                if (m_objViewer.m_intPostOrder == 1)
                                {
                                    //包含附加医嘱
                                    dvResult.RowFilter = "orderexectype_int=2";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else
                                {
                                    dvResult.RowFilter = "orderexectype_int in(2,3)";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }

                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                //全静滴
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                //高压氧
                                dvResult.RowFilter = "orderexectype_int=4";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                            {
                                //麻药
                                dvResult.RowFilter = "isanaesthesia_chr='T'";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_intPostOrder == 1)
                            {
                                //包含附加医嘱
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    // Dose-type variant of the m_intPostOrder 1 choice:
                                    // orderexectype_int 2 only, plus the usage IDs of the selected
                                    // objList entry and the usual exclusions.
                                    dvResult.RowFilter = "orderexectype_int=2" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "orderexectype_int=2" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else
                            {
                                // Dose-type variant of the other choice. It keeps both 2 and 3 and
                                // shares the same exclusions as the branch above.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    //剂型
                                    dvResult.RowFilter = "orderexectype_int in(2,3) " + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "orderexectype_int in(2,3) " + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }

                            break;
                        }
                    // Case 3 is built around orderexectype_int 5. Unlike cases 1 and 2, its index
                    // 0 ignores m_intPostOrder.
                    case 3:
                        {
                            dvResult = new DataView(m_dtbReportInfo);
                            if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                            {
                                //全部
                                dvResult.RowFilter = "orderexectype_int=5";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                            {
                                //全静滴
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    dvResult.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                }
                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                            {
                                //高压氧
                                dvResult.RowFilter = "orderexectype_int=4";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                            {
                                //麻药
                                dvResult.RowFilter = "isanaesthesia_chr='T'";

                                m_dtbReportInfo = dvResult.ToTable();
                                dvResult = null;
                            }
                            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                            {
                                // Indexes 0 to 3 were handled above, so here the index is 4 or
                                // more, or -1. The two branches for 4 or more produce the same
                                // condition, so in this case m_intPostOrder does not change the
                                // result.
                                if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    //包含附加医嘱
                                    dvResult.RowFilter = "orderexectype_int=5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    //剂型
                                    dvResult.RowFilter = "orderexectype_int = 5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else
                                {
                                    // Only index -1 gets here. It keeps type-5 rows outside the
                                    // drip set, with no dose-type or anaesthesia condition, and it
                                    // never touches objList.
                                    dvResult.RowFilter = "orderexectype_int = 5" + " and activatetype_int not in(2,4,5)" + "and orderexectype_int <> 4";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                            }
                            else//包含静滴所以要在过滤条件添加activatetype_int not in（2,3,4,5）
                            {
                                // Same three-way split as the branch above, but activatetype_int 3
                                // is also excluded to match the wider drip set of the other
                                // hjalriria.
                                if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    //包含附加医嘱
                                    dvResult.RowFilter = "orderexectype_int=5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                {
                                    //剂型
                                    dvResult.RowFilter = "orderexectype_int = 5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                                else
                                {
                                    //注射治疗
                                    dvResult.RowFilter = "orderexectype_int = 5" + " and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4";
                                    m_dtbReportInfo = dvResult.ToTable();
                                    dvResult = null;
                                }
                            }

                            break;
                        }
                    // An orderType outside 0 to 3 leaves the rows exactly as the patient filter
                    // left them.
                    default: { break; }

                }
                //统计发送表
                m_mthInitSendTable();

                // m_mthInitSendTable has just replaced m_dtSend and m_dtDetail with empty tables,
                // so rows from an earlier query never mix with this one. The grid is cleared
                // before the bottle query, so a failure after this point leaves it empty rather
                // than showing old data.
                m_objViewer.m_dwcData.Reset();//清空数据
                // Starts as an empty table so that code after the inner catch still has a non-null
                // table if the bottle query throws before assigning it.
                DataTable m_dtLotServicePutMedDetails = new DataTable();
                try
                {
                    string strWhere = string.Empty;
                    List<string> lstParams = new List<string>();

                    // Extra condition text for the bottle query. The nurse-unit value goes in as a
                    // '?' placeholder and its value is passed in lstParams. Index 0 is the 全部 row
                    // and adds no condition.
                    if (m_objViewer.m_cboNuseUnit.SelectedIndex != 0)
                    {
                        strWhere = " and a.areaid_chr= ? ";
                        lstParams.Add(m_objViewer.m_cboNuseUnit.SelectedValue.ToString());
                    }
                    // Send-state combo: index 0 adds nothing, index 1 keeps issend_int 0, and
                    // every higher index keeps issend_int 1.
                    if (m_objViewer.m_cbxSend.SelectedIndex != 0)
                    {
                        if (m_objViewer.m_cbxSend.SelectedIndex == 1)
                        {
                            strWhere += " and a.issend_int = 0 ";
                        }
                        else
                        {
                            strWhere += " and a.issend_int = 1 ";
                        }
                    }
                    // The result code is not checked. Whatever table comes back in the out
                    // parameter is filtered below.
                    m_lngRes = m_objDomain.m_lngGetPutedBottleMarkListByConditions(m_objViewer.m_dtmPutBeginTime.Value, m_objViewer.m_dtmPutEndTime.Value, strWhere, lstParams,out m_dtLotServicePutMedDetails);
                    //判断：新生儿/素体医嘱
                    DataView dvServer = new DataView(m_dtLotServicePutMedDetails);
                    // Same patient-kind rule as for the report rows, applied to the bottle rows.
                    if (m_objViewer.m_cbIsBaby.SelectedIndex == 0)
                    {
                        dvServer.RowFilter = "relateregisterid_chr is null";
                    }
                    else if (m_objViewer.m_cbIsBaby.SelectedIndex == 1)
                    {
                        dvServer.RowFilter = "relateregisterid_chr is not null";
                    }
                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                    // Recomputed from the combo instead of reusing orderType. Changing one mapping
                    // without the other would make the bottle counts cover a different order type
                    // than the report rows.
                    int orderType1 = m_objViewer.m_cboOrderType.SelectedIndex;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                    {
                        if (orderType1 == 3)
                        {
                            orderType1 = 0;
                        }
                        else
                        {
                            ++orderType1;
                        }
                    }
                    // The bottle rows pass through the same cases and execution-type branches as
                    // the report rows, with the same conditions. A filter that names a column the
                    // bottle table lacks throws EvaluateException, which the catch below reports.
                    switch (orderType1)
                    {
                        // As in the report filter, case 0 adds no order-type limit and "1=1" keeps
                        // everything.
                        case 0:
                            {
                                dvServer = new DataView(m_dtLotServicePutMedDetails);
                                if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                                {
                                    //全部
                                    dvServer.RowFilter = "1=1";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                                {
                                    //全静滴
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)"+" and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)"+" and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                                {
                                    //高压氧
                                    dvServer.RowFilter = "orderexectype_int=4";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                                {
                                    //麻药
                                    dvServer.RowFilter = "isanaesthesia_chr='T'";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else
                                {
                                    //剂型
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        // Dose-type filter for case 0, read from the same objList
                                        // entry as the report side, so both tables select the same
                                        // usage IDs.
                                        dvServer.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4  and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }

                                break;
                            }
                        // Case 1 for bottle rows: type 1, widened to (1,3) when m_intPostOrder is
                        // 1.
                        case 1:
                            {
                                dvServer = new DataView(m_dtLotServicePutMedDetails);
                                if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                                {
                                    //全部
                                    if (m_objViewer.m_intPostOrder == 1)
                                    {
                                        //包含附加医嘱
                                        dvServer.RowFilter = "orderexectype_int in(1,3)";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else
                                    {
                                        dvServer.RowFilter = "orderexectype_int=1";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }

                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                                {
                                    //全静滴
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                                {
                                    //高压氧
                                    dvServer.RowFilter = "orderexectype_int=4";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                                {
                                    //麻药
                                    dvServer.RowFilter = "isanaesthesia_chr='T'";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_intPostOrder == 1)
                                {
                                    //包含附加医嘱
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        // Post-order dose-type variant: types 1 and 3 combined
                                        // with the selected usage IDs.
                                        dvServer.RowFilter = "orderexectype_int in(1,3)" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    else
                                    {
                                        dvServer.RowFilter = "orderexectype_int in(1,3)" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else
                                {
                                    //剂型
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "orderexectype_int=1" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    else
                                    {
                                        dvServer.RowFilter = "orderexectype_int=1" + " and " + "dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }

                                break;
                            }
                        // Case 2 for bottle rows uses the same m_intPostOrder split as the report
                        // side: 2 alone when it is 1, otherwise (2,3).
                        case 2:
                            {
                                dvServer = new DataView(m_dtLotServicePutMedDetails);
                                if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                                {
                                    //全部
                                    if (m_objViewer.m_intPostOrder == 1)
                                    {
                                        //包含附加医嘱
                                        dvServer.RowFilter = "orderexectype_int=2";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else
                                    {
                                        dvServer.RowFilter = "orderexectype_int in(2,3)";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }

                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                                {
                                    //全静滴
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    else
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                                {
                                    //高压氧
                                    dvServer.RowFilter = "orderexectype_int=4";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                                {
                                    //麻药
                                    dvServer.RowFilter = "isanaesthesia_chr='T'";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_intPostOrder == 1)
                                {
                                    //包含附加医嘱
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "orderexectype_int=2" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "orderexectype_int=2" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else
                                {
                                    // Dose-type variant for the other m_intPostOrder value,
                                    // keeping types 2 and 3.
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        //剂型
                                        dvServer.RowFilter = "orderexectype_int in(2,3) " + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "orderexectype_int in(2,3) " + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }

                                break;
                            }
                        // Case 3 for bottle rows: type 5, with the same handling of index -1 as
                        // the report side.
                        case 3:
                            {
                                dvServer = new DataView(m_dtLotServicePutMedDetails);
                                if (m_objViewer.m_cboOrderExeType.SelectedIndex == 0)
                                {
                                    //全部
                                    dvServer.RowFilter = "orderexectype_int=5";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 1)
                                {
                                    //全静滴
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    else//增加了静滴类别所以要将5加上
                                    {
                                        dvServer.RowFilter = "areaseq_int = 0 and activatetype_int in(2,3,4,5)" + " and isanaesthesia_chr<>'T'";
                                    }
                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 2)
                                {
                                    //高压氧
                                    dvServer.RowFilter = "orderexectype_int=4";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (m_objViewer.m_cboOrderExeType.SelectedIndex == 3)
                                {
                                    //麻药
                                    dvServer.RowFilter = "isanaesthesia_chr='T'";

                                    m_dtLotServicePutMedDetails = dvServer.ToTable();
                                    dvServer = null;
                                }
                                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
                                {
                                    if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                    {
                                        //包含附加医嘱
                                        dvServer.RowFilter = "orderexectype_int=5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                    {
                                        //剂型
                                        dvServer.RowFilter = "orderexectype_int = 5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else
                                    {
                                        // Only index -1 reaches this filter. No objList entry is
                                        // read.
                                        dvServer.RowFilter = "orderexectype_int = 5" + " and activatetype_int not in(2,4,5) and orderexectype_int <> 4";//注射
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                }
                                else//增加了静滴类别所以要将5加上
                                {
                                    if (m_objViewer.m_intPostOrder == 1 && m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                    {
                                        //包含附加医嘱
                                        dvServer.RowFilter = "orderexectype_int=5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else if (m_objViewer.m_cboOrderExeType.SelectedIndex >= 4)
                                    {
                                        //剂型
                                        dvServer.RowFilter = "orderexectype_int = 5" + " and dosetypeid_chr in (" + objList[m_objViewer.m_cboOrderExeType.SelectedIndex - 4].m_strUsageidFilter + ") and activatetype_int not in(2,3,4,5) and orderexectype_int <> 4 and isanaesthesia_chr<>'T'";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                    else
                                    {
                                        //注射治疗
                                        dvServer.RowFilter = "orderexectype_int = 5" + " and activatetype_int not in(2,3,4,5)" + "and orderexectype_int <> 4";
                                        m_dtLotServicePutMedDetails = dvServer.ToTable();
                                        dvServer = null;
                                    }
                                }
                                break;

                            }
                        // Order types outside 0 to 3 leave the bottle rows unfiltered by type.
                        default:
                            {
                                break;
                            }

                    }
                }
                catch (Exception objEx)
                {
                    // Any error from the bottle query or its filters is shown, and the method then
                    // continues. The report is still built from whatever bottle table was last
                    // assigned, which may be the empty one from above, and the bottle counts then
                    // come out as 0.
                    MessageBox.Show(this.m_objViewer, objEx.Message, "提示信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                //业务：判断条码表
                if (m_dtLotServicePutMedDetails != null && m_objViewer.m_cbxLot.SelectedIndex != 0)
                {
                    // Lot filter for the bottle rows only; the report rows already got the lot
                    // text through the domain query. DefaultView is the table's shared view, so
                    // the RowFilter stays on that table's view, and ToTable copies the visible
                    // rows out.
                    DataView dvResult1 = m_dtLotServicePutMedDetails.DefaultView;
                    // Index 6 keeps lots '1', '2' and '3' together. Any other non-zero index keeps
                    // rows whose lotno_chr equals the trimmed combo text.
                    if (m_objViewer.m_cbxLot.SelectedIndex == 6)
                    {
                        dvResult1.RowFilter = "lotno_chr in ('1','2','3')";
                    }
                    else
                    {
                        dvResult1.RowFilter = "lotno_chr = '" + m_objViewer.m_cbxLot.Text.Trim() + "'";
                    }
                    m_dtLotServicePutMedDetails = dvResult1.ToTable();
                }
                // The summary/detail radio button decides which of the two tables is built and
                // bound. Both branches do nothing when the report has no rows, and the grid stays
                // empty after the reset above.
                if (m_objViewer.m_rbtSum.Checked)
                {
                    // The table is already empty after m_mthInitSendTable. Clear keeps its columns
                    // for the grouping loop below.
                    m_dtSend.Clear();
                    if (m_dtbReportInfo != null && m_dtbReportInfo.Rows.Count > 0)
                    {
                        // The copies are taken before the combine option renames the wards.
                        // dtOrder and dtSysDocDetail keep the real ward names that the combined
                        // bottle count needs.
                        DataTable dtOrder = m_dtbReportInfo.Copy();
                        DataTable dtSysDocDetail = m_dtLotServicePutMedDetails.Copy();
                        // With the combine box visible and checked, every report and bottle row is
                        // labelled 全部. The grouping below then treats all wards as one, and each
                        // medicine gets a single summary row.
                        if (m_objViewer.m_cbxCombine.Visible && m_objViewer.m_cbxCombine.Checked)
                        {
                            foreach (DataRow drOrder in m_dtbReportInfo.Rows)
                            {
                                drOrder["deptname_vchr"] = "全部";
                            }
                            foreach (DataRow drSysDocDetail in m_dtLotServicePutMedDetails.Rows)
                            {
                                drSysDocDetail["nursername_vchr"] = "全部";
                            }
                        }
                        DataView dv = m_dtbReportInfo.DefaultView;
                        // Sorting by ward first keeps each ward's rows together, which the
                        // per-ward xuhao numbering depends on.
                        dv.Sort = "deptname_vchr,storagerackid_chr,medicineid_chr"; //按照科室、药品批次
                        m_dtbReportInfo = dv.ToTable();
                        DataRow m_drSource = null;
                        DataRow m_drSend = null;
                        bool m_blnCopyFlag = false;
                        // Row number within a ward. It is reset to 1 when a ward first appears in
                        // m_dtSend and increased only when a new row is added.
                        int m_intXuHao = 1;
                        // Stays true only if no report row has isprintdetail_int "0". A single
                        // unprinted row clears the 已打印 header text.
                        bool m_blnIsPrint = true;
                        // Holds the putmeddetailid_chr of every report row in sorted order,
                        // including rows that are later merged or dropped for zero quantity. The
                        // array is replaced only when the report has rows, so an empty result
                        // keeps the previous IDs.
                        this.m_strPutIDArr = new string[m_dtbReportInfo.Rows.Count];
                        // BeginLoadData suspends notifications, index upkeep and constraints while
                        // rows are added. EndLoadData below restores them.
                        this.m_dtSend.BeginLoadData();
                        for (int i = 0; i < m_dtbReportInfo.Rows.Count; i++)
                        {
                            m_drSource = m_dtbReportInfo.Rows[i];
                            m_strPutIDArr[i] = m_drSource["putmeddetailid_chr"].ToString();
                            if (m_drSource["isprintdetail_int"].ToString() == "0")
                            {
                                m_blnIsPrint = false;
                            }
                            m_blnCopyFlag = false;
                            // Linear search for a row with the same medicine and ward. A new row
                            // is added only when none matches, so each pair occurs at most once
                            // and at most one row is updated per source row.
                            for (int j = 0; j < this.m_dtSend.Rows.Count; j++)
                            {
                                m_drSend = this.m_dtSend.Rows[j];
                                if (m_drSend["medicineid_chr"].ToString() == m_drSource["medicineid_chr"].ToString()
                                    && m_drSend["unitname_chr"].ToString() == m_drSource["deptname_vchr"].ToString())
                                {
                                    m_blnCopyFlag = true;
                                    // 累计
                                    m_drSend["get_dec"] = Convert.ToDecimal(m_drSend["get_dec"])
                                        + Convert.ToDecimal(m_drSource["get_dec"]);
                                    // Example: an existing row with get_dec 2 and total_mny 10.00
                                    // meets a source row with get_dec 3 and unitprice_mny 4.5.
                                    // get_dec becomes 5 and total_mny becomes 10 + 3 × 4.5 =
                                    // 23.50. Each portion is priced at its own row's
                                    // unitprice_mny, and the sum passes through an "F2" string
                                    // before going back into the decimal column.
                                    m_drSend["total_mny"] = Convert.ToDecimal(
                                          (Convert.ToDecimal(m_drSend["total_mny"]) + Convert.ToDecimal(m_drSource["get_dec"])
                                         * Convert.ToDecimal(m_drSource["unitprice_mny"]))).ToString("F2");

                                }
                            }
                            if (!m_blnCopyFlag) // 新加一行
                            {
                                m_drSend = this.m_dtSend.NewRow();
                                // Checks whether this ward already has any row. If it has none,
                                // numbering restarts. Example with sorted rows A/m1, A/m2, B/m1:
                                // A/m1 gets 1, A/m2 gets 2, and B/m1 resets to 1.
                                bool m_blnIsExist = false;
                                foreach (DataRow dr in this.m_dtSend.Rows)
                                {
                                    if (dr["unitname_chr"].ToString() == m_drSource["deptname_vchr"].ToString())
                                    {
                                        m_blnIsExist = true;
                                        break;
                                    }
                                }
                                if (!m_blnIsExist)
                                {
                                    m_intXuHao = 1;
                                }
                                m_drSend["xuhao"] = m_intXuHao;
                                m_drSend["medicineid_chr"] = m_drSource["medicineid_chr"];
                                m_drSend["medicinename_vchr"] = m_drSource["medicinename_vchr"];
                                m_drSend["get_dec"] = m_drSource["get_dec"];
                                m_drSend["medspec_vchr"] = m_drSource["medspec_vchr"];
                                m_drSend["unitprice_mny"] = m_drSource["unitprice_mny"];
                                // The first amount is quantity times unit price, rounded to two
                                // places. Example: 3 × 4.5 gives "13.50", which the decimal column
                                // stores as 13.50.
                                m_drSend["total_mny"] = (Convert.ToDecimal(m_drSource["get_dec"])
                                    * Convert.ToDecimal(m_drSource["unitprice_mny"])).ToString("F2");
                                m_drSend["storagerackid_chr"] = m_drSource["storagerackid_chr"];
                                m_drSend["unitname_chr"] = m_drSource["deptname_vchr"];
                                m_drSend["unit_vchr"] = m_drSource["unit_vchr"];
                                m_drSend["productorid_chr"] = m_drSource["productorid_chr"];
                                m_drSend["location_vchr"] = m_drSource["location_vchr"];
                                // Bottle counts start at 0 and are filled in only after all
                                // medicines are grouped.
                                m_drSend["bottlenum"] = 0;

                                // Rows.Add with an ItemArray builds and adds a new row from the
                                // values, so m_drSend itself stays a detached template.
                                this.m_dtSend.Rows.Add(m_drSend.ItemArray);
                                m_intXuHao += 1;
                            }
                        }
                        this.m_dtSend.EndLoadData();
                        // AcceptChanges commits the added and changed rows, so the table carries
                        // no pending row states into the count and filter steps.
                        this.m_dtSend.AcceptChanges();
                        //按科室合并时复制数据
                        int intCopyNumber = 0;
                        // Combined count: sums bottlenum over the original bottle rows whose ward
                        // matches a ward present in the original report rows, counting each ward
                        // once. Example: report wards A and B, with bottle rows A 3, B 2 and C 4,
                        // give 5, and every summary row receives 5.
                        if (m_objViewer.m_cbxCombine.Visible && m_objViewer.m_cbxCombine.Checked)
                        {
                            System.Collections.ArrayList alDept = new System.Collections.ArrayList();
                            foreach (DataRow drOrder in dtOrder.Rows)
                            {
                                if (!alDept.Contains(drOrder["deptname_vchr"].ToString()))
                                {
                                    alDept.Add(drOrder["deptname_vchr"].ToString());
                                    foreach (DataRow drDetail in dtSysDocDetail.Rows)
                                    {
                                        if (drDetail["nursername_vchr"].ToString() == drOrder["deptname_vchr"].ToString())
                                        {
                                            intCopyNumber += Convert.ToInt32(drDetail["bottlenum"]);
                                        }
                                    }
                                }
                            }
                            foreach (DataRow drsend in this.m_dtSend.Rows)
                            {
                                drsend["bottlenum"] = intCopyNumber;
                            }
                        }
                        else if (m_dtLotServicePutMedDetails != null && m_dtLotServicePutMedDetails.Rows.Count > 0)
                        {
                            // Otherwise each summary row gets the bottle total of its own ward, so
                            // all medicines of one ward show the same number. A ward with no
                            // bottle rows gets 0.
                            foreach (DataRow drsend in this.m_dtSend.Rows)
                            {
                                intCopyNumber = 0;
                                foreach (DataRow drDetail in m_dtLotServicePutMedDetails.Rows)
                                {
                                    if (drDetail["nursername_vchr"].ToString() == drsend["unitname_chr"].ToString())
                                    {
                                        intCopyNumber += Convert.ToInt32(drDetail["bottlenum"]);
                                    }
                                }
                                drsend["bottlenum"] = intCopyNumber;
                            }
                        }
                        // The header texts are put into the data window through Modify, with each
                        // value placed inside single quotes as it stands. The date shows the start
                        // picker's full value and the end picker's displayed text.
                        m_objViewer.m_dwcData.Modify("t_type.text='" + m_objViewer.m_cboOrderType.Text + "'");
                        m_objViewer.m_dwcData.Modify("t_lot.text='" + m_objViewer.m_cbxLot.Text + "'");
                        m_objViewer.m_dwcData.Modify("t_name.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                        m_objViewer.m_dwcData.Modify("t_date.text='" + m_objViewer.m_dtmPutBeginTime.Value + " 至 " + m_objViewer.m_dtmPutEndTime.Text + "'");
                        if (m_blnIsPrint) { m_objViewer.m_dwcData.Modify("t_print.text='已打印'"); }
                        else { m_objViewer.m_dwcData.Modify("t_print.text=''"); }
                        // Redraw is off while the rows load and is turned on again once Retrieve
                        // is done.
                        m_objViewer.m_dwcData.SetRedrawOff();

                        // Rows whose summed get_dec is 0 are dropped and m_dtSend is replaced by
                        // this copy, so m_mthSendReport saves the same rows the grid shows.
                        dvResult = m_dtSend.DefaultView;
                        dvResult.RowFilter = "get_dec <> 0";
                        m_dtSend = dvResult.ToTable();
                        // Retrieve loads the table into the window. Groups are then recalculated
                        // and the window is refreshed.
                        m_objViewer.m_dwcData.Retrieve(m_dtSend);
                        m_objViewer.m_dwcData.SetRedrawOn();
                        m_objViewer.m_dwcData.CalculateGroups();
                        m_objViewer.m_dwcData.SetFullState(m_objViewer.m_dwcData.GetFullState());
                        m_objViewer.m_dwcData.Refresh();
                    }
                }
                else//明细
                {
                    // Detail mode fills m_dtDetail. m_dtSend stays the empty table that
                    // m_mthInitSendTable created, so a send after a detail query passes an empty
                    // table along with these IDs.
                    if (m_dtbReportInfo != null && m_dtbReportInfo.Rows.Count > 0)
                    {
                        DataView dv = m_dtbReportInfo.DefaultView;
                        // Sorted by ward, then bed, so a patient's rows within one ward are next
                        // to each other. The name-blanking loop below depends on this order.
                        dv.Sort = "deptname_vchr,bedcode_vchr,storagerackid_chr,medicineid_chr"; //按照科室、药品批次
                        m_dtbReportInfo = dv.ToTable();

                        DataRow m_drSource = null;
                        DataRow m_drDetail = null;
                        bool m_blnCopyFlag = false;
                        bool m_blnIsPrint = true;
                        this.m_strPutIDArr = new string[m_dtbReportInfo.Rows.Count];
                        this.m_dtDetail.BeginLoadData();
                        for (int i = 0; i < m_dtbReportInfo.Rows.Count; i++)
                        {
                            m_blnCopyFlag = false;
                            m_drSource = m_dtbReportInfo.Rows[i];
                            m_strPutIDArr[i] = m_drSource["putmeddetailid_chr"].ToString();
                            if (m_drSource["isprintdetail_int"].ToString() == "0")
                            {
                                m_blnIsPrint = false;
                            }
                            // Rows merge on patient, medicine and ward. As in summary mode, each
                            // key occurs at most once.
                            for (int j = 0; j < this.m_dtDetail.Rows.Count; j++)
                            {
                                m_drDetail = this.m_dtDetail.Rows[j];
                                if (m_drDetail["inpatientid_chr"].ToString() == m_drSource["inpatientid_chr"].ToString()
                                        && m_drDetail["medicineid_chr"].ToString() == m_drSource["medicineid_chr"].ToString()
                                        && m_drDetail["unitname_chr"].ToString() == m_drSource["deptname_vchr"].ToString()
                                    )
                                {
                                    m_blnCopyFlag = true;
                                    m_drDetail["get_dec"] = Convert.ToDecimal(m_drDetail["get_dec"])
                                        + Convert.ToDecimal(m_drSource["get_dec"]);
                                    // The display text is rebuilt from the new total. Example:
                                    // quantities 2 and 3 give 5, shown as "5" followed by the
                                    // source row's dosageunit_vchr.
                                    m_drDetail["dosageunit_vchr"] = m_drDetail["get_dec"].ToString() + m_drSource["dosageunit_vchr"].ToString();
                                }
                            }
                            if (!m_blnCopyFlag) // 新加一行
                            {
                                m_drDetail = this.m_dtDetail.NewRow();
                                m_drDetail["bedcode_vchr"] = m_drSource["bedcode_vchr"];
                                m_drDetail["lastname_vchr"] = m_drSource["lastname_vchr"];
                                m_drDetail["inpatientid_chr"] = m_drSource["inpatientid_chr"];
                                m_drDetail["medicinename_vchr"] = m_drSource["medicinename_vchr"];
                                m_drDetail["medspec_vchr"] = m_drSource["medspec_vchr"];
                                // A new row's display text is its own quantity followed by its
                                // unit. It is updated on later merges.
                                m_drDetail["dosageunit_vchr"] = m_drSource["get_dec"].ToString() + m_drSource["dosageunit_vchr"].ToString();
                                m_drDetail["medicineid_chr"] = m_drSource["medicineid_chr"];
                                m_drDetail["unitname_chr"] = m_drSource["deptname_vchr"];
                                m_drDetail["get_dec"] = m_drSource["get_dec"];
                                // Bottle counts start at 0 and are set per ward after grouping, as
                                // in summary mode.
                                m_drDetail["bottlenum"] = 0;
                                this.m_dtDetail.Rows.Add(m_drDetail.ItemArray);
                            }
                        }
                        this.m_dtDetail.EndLoadData();
                        m_dtDetail.AcceptChanges();
                        int intCopyNumber = 0;
                        // Each detail row gets the total bottlenum of its ward's bottle rows. The
                        // combine option plays no part in this mode.
                        if (m_dtLotServicePutMedDetails != null && m_dtLotServicePutMedDetails.Rows.Count > 0)
                        {
                            foreach (DataRow drsend in this.m_dtDetail.Rows)
                            {
                                intCopyNumber = 0;
                                foreach (DataRow drDetail in m_dtLotServicePutMedDetails.Rows)
                                {
                                    if (drDetail["nursername_vchr"].ToString() == drsend["unitname_chr"].ToString())
                                    {
                                        intCopyNumber += Convert.ToInt32(drDetail["bottlenum"]);
                                    }
                                }
                                drsend["bottlenum"] = intCopyNumber;
                            }
                        }
                        dvResult = m_dtDetail.DefaultView;
                        // Zero-quantity rows are dropped before the name blanking, so blanking
                        // never hides a patient behind a row that is then removed.
                        dvResult.RowFilter = "get_dec <> 0";
                        m_dtDetail = dvResult.ToTable();
                        DataRow drPrior = null;
                        DataRow drPost;
                        // Patient name, bed and ID appear only on the first of consecutive rows
                        // for one patient. Example: rows P1, P1, P2 leave the second P1 row blank.
                        // When the outer loop reaches that row, its empty ID makes it skip, and
                        // the inner loop stops at the first row for another patient.
                        for (int i = 0; i < m_dtDetail.Rows.Count; i++)
                        {
                            drPrior = m_dtDetail.Rows[i];
                            if (drPrior["inpatientid_chr"].ToString().Length > 0)
                            {
                                for (int j = i + 1; j < m_dtDetail.Rows.Count; j++)
                                {
                                    drPost = m_dtDetail.Rows[j];
                                    if (drPrior["inpatientid_chr"].ToString() == drPost["inpatientid_chr"].ToString())
                                    {
                                        drPost["lastname_vchr"] = "";
                                        drPost["bedcode_vchr"] = "";
                                        drPost["inpatientid_chr"] = "";
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                        m_dtDetail.AcceptChanges();
                        m_objViewer.m_dwcData.Modify("t_type.text='" + m_objViewer.m_cboOrderType.Text + "'");
                        m_objViewer.m_dwcData.Modify("t_lot.text='" + m_objViewer.m_cbxLot.Text + "'");
                        m_objViewer.m_dwcData.Modify("t_name.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                        m_objViewer.m_dwcData.Modify("t_date.text='" + m_objViewer.m_dtmPutBeginTime.Value + " 至 " + m_objViewer.m_dtmPutEndTime.Text + "'");
                        if (m_blnIsPrint) { m_objViewer.m_dwcData.Modify("t_print.text='已打印'"); }
                        else { m_objViewer.m_dwcData.Modify("t_print.text=''"); }
                        m_objViewer.m_dwcData.SetRedrawOff();

                        // medicineid_chr and get_dec only served as merge key and sum.
                        // medicineid_chr is removed from m_dtDetail itself. get_dec is removed
                        // from a copy, so m_dtDetail keeps it.
                        if (m_dtDetail.Columns.Contains("medicineid_chr"))
                        {
                            m_dtDetail.Columns.Remove("medicineid_chr");
                        }
                        DataTable dtNew = m_dtDetail.Copy();
                        dtNew.Columns.Remove("get_dec");
                        m_objViewer.m_dwcData.Retrieve(dtNew);
                        m_objViewer.m_dwcData.SetRedrawOn();
                        m_objViewer.m_dwcData.CalculateGroups();
                        m_objViewer.m_dwcData.SetFullState(m_objViewer.m_dwcData.GetFullState());
                        m_objViewer.m_dwcData.Refresh();
                    }
                }
                
            }
            catch (Exception objex)
            {
                // Errors from the query, the filters or the binding end the method here with the
                // message shown. Fields set before the error keep their new values.
                MessageBox.Show(objex.Message);
            }



        }

        /// <summary>
        /// 绑定护理单元下拉列表
        /// </summary>
        internal void m_mthFillNurseUnit()
        {
            // If the domain returns no table, the method returns early: the combo keeps its old
            // contents and no 全部 row is added.
            DataTable dt;
            m_objDomain.m_lngGetNurseUnitInfo(out dt);
            if (dt == null) return;
            DataTable dataTableNew = null;
            // This hjalriria lists wards sorted by pycode_chr in a new table. Elsewhere the table
            // from the domain is bound and changed directly.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELDEVIO_HJALRIRIA)
            {
                // The domain's table is sorted through its default view and copied into a new
                // table, and the combo binds to that copy.
                DataView dv = dt.DefaultView;
                dv.Sort = "pycode_chr";
                dataTableNew = dv.ToTable();
                m_objViewer.m_cboNuseUnit.DataSource = dataTableNew;
            }
            else
            {
                // Bound directly, so the 全部 row below goes into the domain's own table.
                m_objViewer.m_cboNuseUnit.DataSource = dt;
                dataTableNew = dt;
            }
            // The 全部 row with ID "0" is inserted at position 0 after binding, and the bound combo
            // lists it first. m_mthQuery treats index 0 as no ward limit for the bottle query and
            // passes its value "0" to the report query.
            DataRow thisRow = dataTableNew.NewRow();
            thisRow["deptname_vchr"] = "全部";
            thisRow["deptid_chr"] = "0";
            dataTableNew.Rows.InsertAt(thisRow, 0);
            m_objViewer.m_cboNuseUnit.DisplayMember = "deptname_vchr";
            m_objViewer.m_cboNuseUnit.ValueMember = "deptid_chr";
            // Index 0 makes all wards the default selection.
            m_objViewer.m_cboNuseUnit.SelectedIndex = 0;
        }

        /// <summary>
        ///发送汇总信息
        /// </summary>
        internal void m_mthSendReport()
        {
            try
            {
                // Nothing is sent until a query with rows has filled m_strPutIDArr.
                if (m_strPutIDArr != null && m_strPutIDArr.Length > 0)
                {

                    clsGetCurrentTime m_objTime = new clsGetCurrentTime();
                    // Saves the current m_dtSend (the summary rows with non-zero get_dec), the
                    // current time, the constant 1, the put IDs and the lot text shown now.
                    long m_lngRes = m_objDomain.m_lngSaveStorageTotal(m_dtSend, m_objTime.m_dtmDateTimeNow(), 1,
                        this.m_strPutIDArr,m_objViewer.m_cbxLot.Text);
                    // Only a positive result clears the IDs and shows the confirmation. On zero or
                    // a negative result the IDs stay, nothing is shown, and the user can send
                    // again.
                    if (m_lngRes > 0)
                    {
                        //将已经发送的摆药单ID重置为空
                        this.m_strPutIDArr = null;
                        MessageBox.Show("发送医嘱摆药工作单汇总信息到储药柜成功！", "医嘱摆药工作单查询", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception objex)
            {
                MessageBox.Show(objex.Message);
            }
        }

        /// <summary>
        /// 初始化发送表
        /// </summary>
        internal void m_mthInitSendTable()
        {
            // The column names must match those m_mthQuery reads and writes. total_mny is typed
            // decimal, so the "F2" strings assigned to it are converted when they are stored.
            m_dtSend = new DataTable();
            m_dtSend.Columns.Add("xuhao", typeof(Int32));
            m_dtSend.Columns.Add("medicineid_chr", typeof(string));
            m_dtSend.Columns.Add("medicinename_vchr", typeof(string));
            m_dtSend.Columns.Add("medspec_vchr", typeof(string));
            m_dtSend.Columns.Add("productorid_chr", typeof(string));
            m_dtSend.Columns.Add("unit_vchr", typeof(string));
            m_dtSend.Columns.Add("get_dec", typeof(decimal));
            m_dtSend.Columns.Add("unitprice_mny", typeof(decimal));
            m_dtSend.Columns.Add("total_mny", typeof(decimal));
            m_dtSend.Columns.Add("storagerackid_chr", typeof(string));
            m_dtSend.Columns.Add("unitname_chr", typeof(string));
            m_dtSend.Columns.Add("location_vchr", typeof(string));
            m_dtSend.Columns.Add("bottlenum", typeof(Int32));

            // medicineid_chr and get_dec are working columns for merging. m_mthQuery removes or
            // hides them before display.
            m_dtDetail = new DataTable();
            m_dtDetail.Columns.Add("bedcode_vchr", typeof(string));
            m_dtDetail.Columns.Add("lastname_vchr", typeof(string));
            m_dtDetail.Columns.Add("inpatientid_chr", typeof(string));
            m_dtDetail.Columns.Add("medicinename_vchr", typeof(string));
            m_dtDetail.Columns.Add("medspec_vchr", typeof(string));
            m_dtDetail.Columns.Add("dosageunit_vchr", typeof(string));
            m_dtDetail.Columns.Add("medicineid_chr", typeof(string));
            m_dtDetail.Columns.Add("unitname_chr", typeof(string));
            m_dtDetail.Columns.Add("get_dec", typeof(decimal));
            m_dtDetail.Columns.Add("bottlenum", typeof(Int32));
        }

        /// <summary>
        /// 设置已打印标记
        /// </summary>
        internal void m_mthSetPrintFlag()
        {
            try
            {
                // Marks the put IDs of the last query as printed, and m_rbtSum tells the domain
                // which mode was shown. The result is not checked and the IDs are kept, so both
                // printing and sending can follow one query.
                if (m_strPutIDArr != null && m_strPutIDArr.Length > 0)
                {
                    clsGetCurrentTime m_objTime = new clsGetCurrentTime();
                    long m_lngRes = m_objDomain.m_lngSetPrintFlag(m_strPutIDArr,
                         m_objViewer.m_rbtSum.Checked);
                }
            }
            catch (Exception objex)
            {
                MessageBox.Show(objex.Message);
            }
        }
        /// <summary>
        /// 医嘱执行类型
        /// </summary>
        internal void m_mthInitialOrderExecType()
        {
            // Builds objList by grouping consecutive rows with the same orderexecname_vchr into
            // one entry that lists their quoted usage IDs. Example: rows (A,u1), (A,u2), (B,u3)
            // give A with "'u1','u2'" and B with "'u3'". A name that comes back after a different
            // name starts a second entry.
            DataTable dt = new DataTable();
            long lngRes = -1;
            // objList is replaced on each call. The combo items added below are not cleared, so
            // calling this again adds every name a second time.
            objList = new List<clsUsagTypeInfo>();
            clsUsagTypeInfo objClsUsagTypeInfo = new clsUsagTypeInfo();
            lngRes = m_objDomain.m_lngGetUsageTypeInfo(out dt);
            // With a result of zero or less, or with no rows, objList stays empty and the message
            // at the end is shown.
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        objClsUsagTypeInfo = new clsUsagTypeInfo();
                        objClsUsagTypeInfo.m_strOrderName = dt.Rows[i]["orderexecname_vchr"].ToString();
                        objClsUsagTypeInfo.m_strUsageidFilter = string.Format("'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                        objList.Add(objClsUsagTypeInfo);
                    }
                    else
                    {
                        // Compared only with the last entry, so grouping works only for rows that
                        // already arrive ordered by name.
                        if (objClsUsagTypeInfo.m_strOrderName == dt.Rows[i]["orderexecname_vchr"].ToString())
                        {
                            objClsUsagTypeInfo.m_strUsageidFilter += string.Format(",'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                        }
                        else
                        {
                            objClsUsagTypeInfo = new clsUsagTypeInfo();
                            objClsUsagTypeInfo.m_strOrderName = dt.Rows[i]["orderexecname_vchr"].ToString();
                            objClsUsagTypeInfo.m_strUsageidFilter = string.Format("'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                            objList.Add(objClsUsagTypeInfo);
                        }
                    }
                    // Apart from the grouping, each row's usage ID is added to the viewer's
                    // m_strZJUsageFilter when m_strZJSeriesNO contains its seriesid_int text, and
                    // to m_strKFUsageFilter in the same way for m_strKFSeriesNO. The first ID goes
                    // in without a leading comma. These filters are never reset here.
                    if (m_objViewer.m_strZJSeriesNO.Contains(dt.Rows[i]["seriesid_int"].ToString()))
                    {
                        if (m_objViewer.m_strZJUsageFilter == string.Empty)
                            m_objViewer.m_strZJUsageFilter = string.Format("'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                        else
                            m_objViewer.m_strZJUsageFilter += string.Format(",'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                    }
                    if (m_objViewer.m_strKFSeriesNO.Contains(dt.Rows[i]["seriesid_int"].ToString()))
                    {
                        if (m_objViewer.m_strKFUsageFilter == string.Empty)
                            m_objViewer.m_strKFUsageFilter = string.Format("'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                        else
                            m_objViewer.m_strKFUsageFilter += string.Format(",'{0}'", dt.Rows[i]["usageid_chr"].ToString());
                    }
                }
            }
            if (objList.Count > 0)
            {
                // The names are appended after the combo's existing items. Because the query reads
                // objList[SelectedIndex - 4], the combo must hold exactly four fixed items before
                // this runs.
                for (int i = 0; i < objList.Count; i++)
                {
                    m_objViewer.m_cboOrderExeType.Items.Add(objList[i].m_strOrderName);
                }
                // Index 4 is the first objList entry, so the form opens on a dose-type filter.
                // With four or fewer items the selection is left unchanged.
                if (m_objViewer.m_cboOrderExeType.Items.Count > 4)
                    m_objViewer.m_cboOrderExeType.SelectedIndex = 4;

            }
            else
            {
                MessageBox.Show("请先维护医嘱类型对应用法字典！");
            }
        }
        #endregion 方法
    }
}
