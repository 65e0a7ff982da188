/*
 * Builds a printable clinical pathway form for one hospital registration and shows it in a modal
 * print dialog. InitData looks up the registrations for the inpatient number typed on the bound
 * frmCpReportPrint, fills its date list and takes the first register id. m_mthCpReportPrint needs
 * that register id: it loads the pathway and its records from Inf_clsCpSupported_Svc and turns
 * each pathway node into four text blocks (flow, orders, nursing, variation) with check marks. It
 * lays them out three nodes per row of the d_cp_form DataStore and sets the header texts.
 * Set_GUI_Apperance must run first, since both methods use m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Cp.Opr.Svc;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Cp.Opr.Gui
{
    public class clsCtl_CpReport : clsController_Base
    {
        internal string m_strAreaID = "";   //科室ID
        //2012-3-5 新加的
        List<clsBedManageVO> m_glsBedManageVO;
        private int m_intBedCount; //床位数
        private int m_intBedEmptyCount; //空床位数
        bool p_blnPretect;
        public int m_intAllNode;
        public int m_intNowNode;

        #region 界面参数


        /// <summary>
        /// Cleared and then filled by m_mthCpReportPrint from the service, holding the pathway id
        /// found for m_strRegisterId; all later data calls in that method are keyed by it.
        /// </summary>
        public string m_strCpId = string.Empty;
        /// <summary>
        /// Register id that m_mthCpReportPrint works on; InitData clears it and then sets it to the
        /// first registration returned, so it stays empty when the lookup finds nothing.
        /// </summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>
        /// Trimmed text of the inpatient number box, read by InitData; an empty value makes
        /// InitData do nothing.
        /// </summary>
        public string m_strInPatientId = string.Empty;
        public string m_strHosFlag = string.Empty;
        public string m_strEmpId = string.Empty;

        //住院日期与住院登记号对照
        internal Dictionary<string, string> dicRegister;

        /// <summary>
        /// Bound form whose controls (inpatient number box, date combo, m_intType) both methods
        /// read and write; it is null until Set_GUI_Apperance has run.
        /// </summary>
        private frmCpReportPrint m_objViewer;

        #endregion

        /// <summary>
        /// 绑定界面参数
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if this controller is bound to any other form
            // type.
            m_objViewer = (frmCpReportPrint)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 临床路径记录打印
        /// </summary>
        public void m_mthCpReportPrint()
        {
            
            #region 验证
            // Without a register id there is nothing to look up, so focus goes back to the date
            // combo for the user to choose a registration.
            if (string.IsNullOrEmpty(m_strRegisterId))
            {
                MessageBox.Show("请选择住院记录！！！");

                this.m_objViewer.m_cboInpatientDate.Focus();
                return;
            }

            #endregion

            #region 获取数据

            Inf_clsCpSupported_Svc m_objCpSupported_Svc = null;

            long m_lngRes = -1;

            //病人基本信息
            System.Data.DataTable dtbPat = null;
            //路径基本信息
            System.Data.DataTable dtbCp = null;
            //路径选项选中信息
            System.Data.DataTable dtbExe = null;
            //变异原因
            System.Data.DataTable dtbVariation = null;
            //临床路径实施情况记录(护理)
            System.Data.DataTable dataTable = null;
            //临床路径记录(页头环节)
            System.Data.DataTable dtbCpRecord = null;
            //临床路径环节(医嘱)
            System.Data.DataTable dtbStep = null;
            //临床路径环节(流程)
            System.Data.DataTable dtbSystem = null;
            //临床路径环节(护理)
            System.Data.DataTable dataTable1 = null;
            //临床路径实施情况记录(医嘱)
            System.Data.DataTable dataTable2 = null;
            //临床路径实施情况记录(流程)
            System.Data.DataTable dataTable3 = null;
            //临床路径变异记录
            System.Data.DataTable dtbVariaRecord = null;


            try
            {
                // A new service proxy is made for each print; the finally block drops the
                // reference again.
                m_objCpSupported_Svc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                m_strCpId = string.Empty;
                // The hjalriria id is passed on every service call, so data is scoped to the
                // current hjalriria.
                m_lngRes = m_objCpSupported_Svc.m_lngGetMaxCPbyRegisterID(m_strRegisterId,out m_strCpId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (m_lngRes > 0)//为-1的情况下是数据库没有连接不提示入无路径提示
                {
                    // Only a positive result with an empty pathway id stops here; a zero or
                    // negative result goes on with whatever m_strCpId holds.
                    if (string.IsNullOrEmpty(m_strCpId))
                    {
                        MessageBox.Show("当前病人没有临床路径记录！");
                        return;
                    }
                }
                // These three calls run in order and their return codes are not checked; the
                // nursing execution table passed as dataTable is filled by the first call and then
                // replaced by the third, so the nursing marks below use the third call's rows.
                m_lngRes = m_objCpSupported_Svc.m_lngGetCpAndPatientInfoForReport(m_strRegisterId, m_strCpId, out dtbPat, out dtbCp, out dtbExe, out dtbVariation, out dataTable, out dtbCpRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_lngRes = m_objCpSupported_Svc.m_lngGetCpExecuteOrderAll(m_strRegisterId, m_strCpId, out dtbStep, out dtbSystem, out dataTable1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_lngRes = m_objCpSupported_Svc.m_lngGetCpExecuteOrder(m_strRegisterId, m_strCpId, out dataTable2, out dataTable3, out dataTable, out dtbVariaRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Any failure while loading shows the message and ends the print before any report
                // is built.
                MessageBox.Show("初始化临床路径数据失败：" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                m_objCpSupported_Svc = null;
            }

            #endregion

            // The pathway table decides whether a report exists at all; with no rows only the "not
            // in pathway" message is shown.
            if (dtbCp != null && dtbCp.Rows.Count > 0)
            {
                //选项类型分配
                bool m_boolIsTreat = false, m_boolIsNurse = false, m_boolIsOrder = false;
                // m_intType from the form picks the default mark for items without a saved match:
                // 1 sets it for flow items, 2 for nursing, 3 for flow and nursing, 4 for flow,
                // nursing and orders; 0 and any other value set none of them.
                switch (m_objViewer.m_intType)
                {
                        //不显示记载内容
                    case 0:
                        m_boolIsTreat = false;
                        m_boolIsNurse = false;
                        m_boolIsOrder = false;
                        break;
                        //显示完成护理执行
                    case 1:
                        m_boolIsTreat = true;
                        m_boolIsNurse = false;
                        m_boolIsOrder = false;
                        break;
                        //显示完成医嘱执行
                    case 2:
                        m_boolIsTreat = false;
                        m_boolIsNurse = true;
                        m_boolIsOrder = false;
                        break;
                        //显示完成护理、医嘱执行
                    case 3:
                        m_boolIsTreat = true;
                        m_boolIsNurse = true;
                        m_boolIsOrder = false;
                        break;
                        //显示完成护理、医嘱执行、术后检查
                    case 4:
                        m_boolIsTreat = true;
                        m_boolIsNurse = true;
                        m_boolIsOrder = true;
                        break;
                    default:
                        m_boolIsTreat = false;
                        m_boolIsNurse = false;
                        m_boolIsOrder = false;
                        break;
                }


                int m_intNodeCount = 0;
                DataView m_dataView = null;
                //获取流程总数

                if (dtbCp != null && dtbCp.Rows.Count > 0)
                {
                    // A missing or non-numeric node count leaves m_intNodeCount at 0, so no node
                    // texts are built and the page loop below still runs once.
                    int.TryParse(dtbCp.Rows[0]["cpnodecount_int"].ToString(),out m_intNodeCount);

                    List<string> m_strTreat = new List<string>();
                    List<string> m_strOrder = new List<string>();
                    List<string> m_strNurse = new List<string>();
                    List<string> m_strvariant = new List<string>();
                    DataRow dr = null;
                    string s_strTreat = string.Empty, m_strsymbol = " ";
                    //st为流程的序数
                    for (int st = 1; st <= m_intNodeCount; st++)
                    {
                        // Each node starts a fresh block; one string per node is added to each of
                        // the four lists, so list index i always holds node i+1.
                        s_strTreat = "";
                        m_strsymbol = " ";
                        //循环环节数据获取流程数据
                        for (int tr = 0; tr < dtbSystem.Rows.Count; tr++)
                        {
                            dr = dtbSystem.Rows[tr];
                            //判断是否是当前循环的流程数据
                            if (dr["treatnodeno_int"].ToString() == st.ToString())
                            {
                                //判断环节实施情况是否已经勾选
                                m_dataView = new DataView(dataTable3);
                                // Saved flow execution rows are matched to this node by
                                // curenodeno_int; the filter is rebuilt for every flow item of the
                                // node.
                                m_dataView.RowFilter = "curenodeno_int=" + st;

                                // A row whose cure_vchr equals the item text gives √ and stops the
                                // scan; if none matches, the mark falls back to √ or blank
                                // according to m_boolIsTreat, the same as when the node has no
                                // saved rows.
                                if (m_dataView.Count > 0)
                                {
                                    for (int f = 0; f < m_dataView.Count; f++)
                                    {
                                        //判断内容是否已经选中
                                        if (dr["treatments_vchr"].ToString() == m_dataView[f]["cure_vchr"].ToString())
                                        {
                                            m_strsymbol = "√";
                                            break;
                                        }
                                        //没有保存内容默认全选
                                        else if (m_boolIsTreat)
                                        {
                                            m_strsymbol = "√";
                                        }
                                        //没有保存内容默认全不选
                                        else
                                        {
                                            m_strsymbol = " ";
                                        }

                                    }
                                }
                                else if (m_boolIsTreat)
                                {
                                    m_strsymbol = "√";
                                }
                                else
                                {
                                    m_strsymbol = " ";
                                }
                                // Each item becomes one line: mark, then text, then CRLF, e.g. "√"
                                // plus the item text.
                                s_strTreat = s_strTreat + m_strsymbol + dr["treatments_vchr"].ToString() + "\r\n";


                            }
                        }
                        m_strTreat.Add(s_strTreat);

                        //医嘱
                        s_strTreat = "";
                        dr = null;
                        m_strsymbol = " ";
                        //循环环节数据获取医嘱数据
                        for (int tr = 0; tr < dtbStep.Rows.Count; tr++)
                        {
                            // Order items of this node are compared only with saved order rows
                            // whose retroactive_int is not 2; rows with 2 are listed separately
                            // after the loop.
                            dr = dtbStep.Rows[tr];
                            //判断是否是当前循环的流程数据
                            if (dr["ordernodeno_int"].ToString() == st.ToString())
                            {
                                //判断环节实施情况是否已经勾选
                                m_dataView = new DataView(dataTable2);
                                //完成的不显示，作废的不显示
                                m_dataView.RowFilter = " retroactive_int <> 2 and ordernodeno_int =" + st;
                                if (m_dataView.Count > 0)
                                {
                                    for (int f = 0; f < m_dataView.Count; f++)
                                    {
                                        //判断内容是否已经选中
                                        if (dr["classname_chr"].ToString() == m_dataView[f]["classname_chr"].ToString() && m_dataView[f]["ordernodeno_int"].ToString() == st.ToString())
                                        {
                                            // A matching saved order with retroactive_int "1" is
                                            // drawn as ○; any other value among these rows gives
                                            // √.
                                            if (m_dataView[f]["retroactive_int"].ToString() == "1")
                                            {
                                                m_strsymbol = "○";
                                                break;
                                            }
                                            else
                                            {
                                                m_strsymbol = "√";
                                                break;
                                            }

                                        }
                                        else if (m_boolIsOrder)
                                        {
                                            // With no matching saved order the mark follows
                                            // m_boolIsOrder, which only type 4 sets.
                                            m_strsymbol = "√";
                                        }
                                        else
                                        {
                                            m_strsymbol = " ";
                                        }
                                    }
                                }
                                else if (m_boolIsOrder)
                                {
                                    m_strsymbol = "√";
                                }
                                else
                                {
                                    m_strsymbol = " ";
                                }
                                s_strTreat = s_strTreat + m_strsymbol + dr["classname_chr"].ToString() + "\r\n";
                            }
                        }
                        // Saved orders with retroactive_int 2 for this node are added after the
                        // planned items, each marked ⊙, whether or not they match a planned item.
                        m_dataView = new DataView(dataTable2);
                        m_dataView.RowFilter = " retroactive_int = 2 and ordernodeno_int =" + st;
                        //已经完成的补充医嘱
                        if (m_dataView.Count > 0)
                        {
                            for (int f = 0; f < m_dataView.Count; f++)
                            {
                                s_strTreat = s_strTreat + "⊙" + m_dataView[f]["classname_chr"].ToString() + "\r\n";
                            }
                        }
                        m_strOrder.Add(s_strTreat);


                        //护理
                        s_strTreat = "";
                        dr = null;
                        m_strsymbol = " ";
                        //循环环节数据获取护理数据
                        for (int tr = 0; tr < dataTable1.Rows.Count; tr++)
                        {
                            dr = dataTable1.Rows[tr];
                            //判断是否是当前循环的流程数据
                            if (dr["nursenodeno_int"].ToString() == st.ToString())
                            {
                                // The nursing marks use whichever table the third service call
                                // left in dataTable, filtered by nursenodeno_int and matched on
                                // nurse_vchr.
                                m_dataView = new DataView(dataTable);
                                m_dataView.RowFilter = "nursenodeno_int=" + st;
                                if (m_dataView.Count > 0)
                                {
                                    for (int f = 0; f < m_dataView.Count; f++)
                                    {
                                        //判断内容是否已经选中
                                        if (dr["nurse_vchr"].ToString() == m_dataView[f]["nurse_vchr"].ToString())
                                        {
                                            m_strsymbol = "√";
                                            break;
                                        }
                                        else if (m_boolIsNurse)
                                        {
                                            m_strsymbol = "√";
                                        }
                                        else
                                        {
                                            m_strsymbol = " ";
                                        }
                                    }
                                }
                                else if (m_boolIsNurse)
                                {
                                    m_strsymbol = "√";
                                }
                                else
                                {
                                    m_strsymbol = " ";
                                }
                                s_strTreat = s_strTreat + m_strsymbol + dr["nurse_vchr"].ToString() + "\r\n";
                            }
                        }
                        m_strNurse.Add(s_strTreat);
                        //变异原因

                        s_strTreat = "";
                        dr = null;
                        m_strsymbol = " ";
                        // A node with at least one variation record gets the "有" option checked
                        // and the variationresult of its first record in brackets, then one
                        // numbered reason per record, e.g. two records give lines "1." and "2."
                        // followed by each variatype_vchr.
                        if (dtbVariaRecord != null && dtbVariaRecord.Rows.Count > 0)
                        {
                            m_dataView = new DataView(dtbVariaRecord);
                            m_dataView.RowFilter = "cpnode_int=" + st;
                            if (m_dataView.Count > 0)
                            {
                                s_strTreat = " 无  √有【" + m_dataView[0]["variationresult"].ToString().Trim() + "】，原因：\r\n";
                                //变异 显示原因
                                for (int g = 0; g < m_dataView.Count; g++)
                                {
                                    dr = m_dataView[g].Row;
                                    m_strsymbol = (g + 1).ToString() + ".";
                                    s_strTreat = s_strTreat + m_strsymbol + dr["variatype_vchr"].ToString().Trim() + "\r\n";
                                }
                            }
                            else
                            {
                                // With no record for this node, or no variation table at all, the
                                // "无" option is checked and no reasons follow.
                                s_strTreat = "√无   有，原因：\r\n";
                            }

                        }
                        else
                        {
                            s_strTreat = "√无   有，原因：\r\n";
                        }

                        m_strvariant.Add(s_strTreat);





                    }


                    //流程总数为页头循环的数据，套数据窗口：d_cp_form
                    DataStore m_dstyj = new DataStore();
                    // The report layout comes from the cp.rpt library; this layout is assumed to
                    // have the node1..3, treat1..3, order1..3, nurse1..3 and variant1..3 columns
                    // set below.
                    m_dstyj.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("cp.rpt");
                    m_dstyj.DataWindowObject = "d_cp_form";
                    //pagecount为分页点，由流程总数/3得到

                    for (int pagecount = 0; pagecount <= (m_intNodeCount - 1) / 3; pagecount++)
                    {
                        // 第pagecount数据窗口行数

                        int Rotw = m_dstyj.InsertRow(0);
                        //页头数据
                        for (int headcount = 0; headcount < dtbCpRecord.Rows.Count; headcount++)
                        {

                            // Each report row holds three nodes. Rows are counted as
                            // (m_intNodeCount - 1) / 3 + 1, e.g. 7 nodes give rows 0, 1 and 2, and
                            // node 5 (index 4) goes to row 1, column 2 because 4 / 3 = 1 and 4 % 3
                            // = 1. With 0 nodes C# integer division gives (0 - 1) / 3 = 0, so one
                            // empty row is still added.
                            if (headcount / 3 == pagecount)
                            {
                                // Header rows are placed by their position in dtbCpRecord, not by
                                // a node number, so they line up with the nodes only if that table
                                // lists one row per node in node order.
                                if ((headcount % 3) == 0)
                                {
                                    m_dstyj.SetItemString(Rotw, "node1", dtbCpRecord.Rows[headcount]["nodedec_vchr"].ToString());
                                }
                                else if (headcount % 3 == 1)
                                {
                                    m_dstyj.SetItemString(Rotw, "node2", dtbCpRecord.Rows[headcount]["nodedec_vchr"].ToString());
                                }
                                else if (headcount % 3 == 2)
                                {
                                    m_dstyj.SetItemString(Rotw, "node3", dtbCpRecord.Rows[headcount]["nodedec_vchr"].ToString());
                                }
                            }
                        }
                        //流程
                        for (int threatmain = 0; threatmain < m_strTreat.Count; threatmain++)
                        {
                            // The flow, order, nursing and variation blocks follow the same
                            // three-per-row rule as the header.
                            if (threatmain / 3 == pagecount)
                            {
                                if ((threatmain % 3) == 0)
                                {
                                    m_dstyj.SetItemString(Rotw, "treat1", m_strTreat[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 1)
                                {
                                    m_dstyj.SetItemString(Rotw, "treat2", m_strTreat[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 2)
                                {
                                    m_dstyj.SetItemString(Rotw, "treat3", m_strTreat[threatmain].ToString());
                                }
                            }
                        }
                        //医嘱
                        for (int threatmain = 0; threatmain < m_strOrder.Count; threatmain++)
                        {
                            if (threatmain / 3 == pagecount)
                            {
                                if ((threatmain % 3) == 0)
                                {
                                    m_dstyj.SetItemString(Rotw, "order1", m_strOrder[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 1)
                                {
                                    m_dstyj.SetItemString(Rotw, "order2", m_strOrder[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 2)
                                {
                                    m_dstyj.SetItemString(Rotw, "order3", m_strOrder[threatmain].ToString());
                                }
                            }
                        }
                        //护理
                        for (int threatmain = 0; threatmain < m_strNurse.Count; threatmain++)
                        {
                            if (threatmain / 3 == pagecount)
                            {
                                if ((threatmain % 3) == 0)
                                {
                                    m_dstyj.SetItemString(Rotw, "nurse1", m_strNurse[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 1)
                                {
                                    m_dstyj.SetItemString(Rotw, "nurse2", m_strNurse[threatmain].ToString());
                                }
                                else if (threatmain % 3 == 2)
                                {
                                    m_dstyj.SetItemString(Rotw, "nurse3", m_strNurse[threatmain].ToString());
                                }
                            }
                        }
                        //变异
                        try
                        {
                            // An error while writing the variation columns is only written to the
                            // console; the columns not yet set on that row stay empty and the
                            // report still shows.
                            for (int threatmain = 0; threatmain < m_strvariant.Count; threatmain++)
                            {
                                if (threatmain / 3 == pagecount)
                                {
                                    if ((threatmain % 3) == 0)
                                    {
                                        m_dstyj.SetItemString(Rotw, "variant1", m_strvariant[threatmain].ToString());
                                    }
                                    else if (threatmain % 3 == 1)
                                    {
                                        m_dstyj.SetItemString(Rotw, "variant2", m_strvariant[threatmain].ToString());
                                    }
                                    else if (threatmain % 3 == 2)
                                    {
                                        m_dstyj.SetItemString(Rotw, "variant3", m_strvariant[threatmain].ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.Write(ex.Message);
                        }
                    }

                    // Patient and pathway header texts are set only when patient data came back;
                    // otherwise the form prints with the layout's own header texts.
                    if (dtbPat != null && dtbPat.Rows.Count > 0)
                    {
                        //报表头部显示
                        m_dstyj.Modify("t_brxm.text = '" + dtbPat.Rows[0]["lastname_vchr"].ToString() + "'");
                        m_dstyj.Modify("t_xb.text = '" + dtbPat.Rows[0]["sex_chr"].ToString() + "'");
                        // The age shown is computed from the birth date up to the admission date,
                        // not up to today.
                        m_dstyj.Modify("t_nl.text = '" + clsCalculateAge.m_strCalAge(dtbPat.Rows[0]["birth_dat"].ToString(), Convert.ToDateTime(dtbPat.Rows[0]["inpatient_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                        m_dstyj.Modify("t_mzh.text = '" + dtbPat.Rows[0]["patientcardid_chr"].ToString() + "'");
                        m_dstyj.Modify("t_zyh.text = '" + dtbPat.Rows[0]["inpatientid_chr"].ToString() + "'");
                        m_dstyj.Modify("t_ryrq.text = '" + Convert.ToDateTime(dtbPat.Rows[0]["inpatient_dat"].ToString()).ToShortDateString() + "'");
                        // The discharge date is left out while the field is empty, as for a
                        // patient still in hospital.
                        if (dtbPat.Rows[0]["outhjalriria_dat"].ToString() != "")
                        {
                            m_dstyj.Modify("t_cyrq.text = '" + Convert.ToDateTime(dtbPat.Rows[0]["outhjalriria_dat"].ToString()).ToShortDateString() + "'");
                        }
                        m_dstyj.Modify("t_title.text = '" + dtbCp.Rows[0]["cpname_vchr"].ToString() + "临床路径表单'");
                        m_dstyj.Modify("t_sydx.text = '" + dtbCp.Rows[0]["suittarget_vchr"].ToString() + "'");
                        // The standard stay is shown as a day range, e.g. minday 5 and maxday 7
                        // give "5-7 天".
                        m_dstyj.Modify("t_bzzyr.text = '" + dtbCp.Rows[0]["minday_int"].ToString() + "-" + dtbCp.Rows[0]["maxday_int"].ToString() + " 天'");
                        try
                        {
                            // A failure to set the department text is only logged to the console,
                            // so the report is still shown.
                            m_dstyj.Modify("t_ks.text = '" + dtbCp.Rows[0]["deptname_vchr"].ToString() + "'");
                        }
                        catch (Exception ex)
                        {
                            Console.Write(ex.Message);
                        }
                    }
                    //使用统一的报表预览框
                    jalmeDor.Pub.PrintPreview.frmPrintDialog newPrintView = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_dstyj);
                    // ShowDialog blocks until the preview dialog is closed.
                    newPrintView.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("病人没有进入该临床路径！");
            }
        }

        /// <summary>
        /// 根据业务搜索条件，显示数据
        /// </summary>
        public void InitData()
        {
            m_strInPatientId = m_objViewer.m_txtInpatientID.Text.Trim();
            // An empty inpatient number leaves the combo, register id and caption unchanged.
            if (m_strInPatientId != "")
            {
                // The old dates and register id are cleared first so a failed lookup cannot leave
                // the previous patient's registration selected.
                m_objViewer.m_cboInpatientDate.Items.Clear();
                m_strRegisterId = string.Empty;

                Inf_clsCpSupported_Svc m_objSvc = null;

                m_objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                DataTable dataTable = new System.Data.DataTable();
                dicRegister = new Dictionary<string, string>();
                m_objSvc.m_lngGetPatientData(m_strInPatientId,out dataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (dataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        m_objViewer.m_cboInpatientDate.Items.Add(dataTable.Rows[i]["inpatient_dat"].ToString());
                        // The date text shown in the combo maps back to its register id;
                        // Dictionary.Add throws if two registrations have the same date text.
                        dicRegister.Add(dataTable.Rows[i]["inpatient_dat"].ToString(), dataTable.Rows[i]["registerid_chr"].ToString());
                    }
                    //显示病人姓名及性别
                    m_objViewer.Text = dataTable.Rows[0]["lastname_vchr"].ToString() + "  " + dataTable.Rows[0]["sex_chr"].ToString();
                    // The first returned registration is taken as the default, matching
                    // SelectedIndex 0 below.
                    m_strRegisterId = dataTable.Rows[0]["registerid_chr"].ToString();
                    m_objViewer.m_cboInpatientDate.Focus();
                    m_objViewer.m_cboInpatientDate.SelectedIndex = 0;
                }
                else
                {
                    // With no registrations found, focus returns to the number box and its text is
                    // replaced with a prompt.
                    m_objViewer.m_txtInpatientID.Focus();
                    m_objViewer.m_txtInpatientID.Text = "填写正确住院号";
                }
            }
        }
    }
}
