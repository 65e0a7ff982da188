/*
 * Loads the patients of the selected nurse unit and their drug orders into the pharmacy order
 * grid, prints per-unit detail lists through DataWindow DataStores, builds order-execution type
 * filters from the usage dictionary, and reads printer settings. m_mthGetPatientListByNurseUnitid
 * fetches patients through m_objDomain, then fetches each patient's orders and passes them to
 * m_mthLoadPatientOrderDetail, which appends grid rows tagged with their source DataRow. The
 * methods share the controller's m_objViewer, m_objDomain and frmMsg fields. Printer settings are
 * semicolon-separated strings of the form "name;select;preview"; the fallback built by
 * m_mthGetPrinterName has this form, and the print method splits it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// 根据病区ID获取病区下病人列表
        /// </summary>
        internal void m_mthGetPatientListByNurseUnitid(string StrRegisterid)
        {
            // With no nurse unit chosen, nothing is queried and the grid keeps its current rows.
            if (m_objViewer.m_ctlNurseUnitList.SelectedValue == String.Empty)
            {
                MessageBox.Show("护理单元不能为空，请先选择护理单元！", m_objViewer.m_objMedStore.m_strDeptName + "系统提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            long m_lngRes = -1 ;
            m_dtPatientList = new DataTable();
            // The refresh button and auto-refresh timer are switched off while loading, because
            // DoEvents in the loop would otherwise let a second load start part way through. The
            // finally block, or the failed-query branch, turns them back on.
            m_objViewer.m_btnRefreshOrderDetail.Enabled = false;
            m_objViewer.AutoRefreshTimer.Enabled = false;

            // Only a positive result code counts as success; the out parameter replaces
            // m_dtPatientList with the returned table.
            m_lngRes = m_objDomain.m_lngGetPatientOrderByNurseUnitid(StrRegisterid, m_objViewer.m_ctlNurseUnitList.SelectedValue, 
                out  m_dtPatientList);
            // The try/finally below runs only on success, so on a zero or negative result the
            // controls are turned back on here.
            if (m_lngRes <= 0)
            {
                m_objViewer.AutoRefreshTimer.Enabled = true;
                m_objViewer.m_btnRefreshOrderDetail.Enabled = true;
            }
            if (m_lngRes > 0 )
            {
                //--清空已有数据项
                m_objViewer.m_dgvOrderDetail.Rows.Clear();
                
                // The progress window is shown before the try block so the finally block can hide
                // it however the loop ends.
                this.frmMsg.Show();

                try
                {
                    this.frmMsg.m_lblTotalNum.Text = "正在获取医嘱信息，请稍候...";
                    Application.DoEvents();

                    // Fetched starts at 0 and pending at the patient count. Each patient whose
                    // order query succeeds moves one from pending to fetched, so patients without
                    // orders stay pending. For example, 5 patients with 3 successes end as "已获取:3个
                    // 待获取:2个".
                    int m_intGeteddItemsNum = 0;
                    int m_intResidualItemsNum = m_dtPatientList.Rows.Count;
                    //--病人总数
                    int m_intAllPatients =m_dtPatientList.Rows.Count; 
                    DataRow dr_patient = null;                   
                    DataTable m_dtOrderList = new DataTable();                  

                    m_lngRes = -1;
                    // Each patient is queried separately with the store's department id, so grid
                    // rows are appended in patient-list order.
                    for (Int32 i = 0; i < m_intAllPatients; i++)
                    {
                        m_lngRes = -1;
                        dr_patient = m_dtPatientList.Rows[i];
                        //--获取每个病人医嘱信息
                        m_lngRes = m_objDomain.m_lngGetPatientOrderByRegisterid(dr_patient["registerid_chr"].ToString(),
                            m_objViewer.m_objMedStore.m_strDeptid, out  m_dtOrderList); 

                        // A failed query adds no rows. An empty order table also adds none,
                        // because m_mthLoadPatientOrderDetail returns early on it.
                        if (m_lngRes > 0)
                        {
                            m_intGeteddItemsNum++;
                            m_intResidualItemsNum--;          
                             //--加载病人医嘱信息
                            m_mthLoadPatientOrderDetail(dr_patient, m_dtOrderList);
                        }
                        // The labels update for every patient, including those whose query failed.
                        this.frmMsg.m_lblMsg.Text = string.Format("当前病人信息:{0}({1})", 
                                dr_patient["name_vchr"].ToString(), dr_patient["inpatientid_chr"].ToString());
                        this.frmMsg.m_lblBottom.Text = string.Format("已获取:{0}个  待获取:{1}个",
                            m_intGeteddItemsNum.ToString(), m_intResidualItemsNum.ToString());                    
                        // DoEvents repaints the progress labels between queries. Because it also
                        // processes user input, the refresh controls stay disabled until the
                        // finally block.
                        Application.DoEvents();                       
                    }  
                 }
                 finally
                    {
                        // Hide is called only while the window is still visible.
                        if (this.frmMsg.Visible)
                            this.frmMsg.Hide();
                        m_objViewer.AutoRefreshTimer.Enabled = true;
                        m_objViewer.m_btnRefreshOrderDetail.Enabled = true;
                    }

                // This check runs after the finally block. The grid is also empty when every
                // patient's query failed or returned no orders.
                if (m_objViewer.m_dgvOrderDetail.Rows.Count == 0)
                {
                    MessageBox.Show("该护理单元没有任何病人医嘱信息,请重新选择护理单元！", m_objViewer.m_objMedStore.m_strDeptName + "系统提示", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }
  

        /// <summary>
        /// 打印出科清单明细
        /// </summary>
        internal void m_mthPrintUnCompletePutDetail(List<clsPutMedicineDetailVo> m_objPutMedDetailList,
             DateTime p_dtmCreateTime, String p_strDeptName, String m_strReprint)
        {
            // An empty list prints nothing.
            if (m_objPutMedDetailList.Count == 0)
                return;
            // Distinct nurse unit names are kept in first-seen order, and each unit becomes a
            // separate printout. The i == 0 branch adds the same name the Contains check would,
            // since the list starts empty.
            List<String> m_lstNurseUnit = new List<string>();
            //---获取待领药病区,方便下面分区打印
            for (int i = 0; i < m_objPutMedDetailList.Count; i++)
            {
                if (i == 0)
                {
                    m_lstNurseUnit.Add(m_objPutMedDetailList[i].m_strNurserUnitName);
                }
                else if (!m_lstNurseUnit.Contains(m_objPutMedDetailList[i].m_strNurserUnitName))
                {
                    m_lstNurseUnit.Add(m_objPutMedDetailList[i].m_strNurserUnitName);
                }
            }

            DataTable m_dtPutMedicine = null;
            DataView m_dataview = new DataView();

            for (int i = 0; i < m_lstNurseUnit.Count; i++)
            {
                // The whole list is converted to a table on every pass, then narrowed by RowFilter
                // on the deptname column to the current unit.
                m_dataview = m_mthConvertListToDataTable(m_objPutMedDetailList, false, false, 
                    out m_dtPutMedicine).DefaultView;
                // Single quotes are doubled so a name containing an apostrophe still forms a valid
                // filter expression. A null name filters on an empty string.
                m_dataview.RowFilter = @"deptname='" + (m_lstNurseUnit[i] ?? string.Empty).Replace("'", "''") + @"'"; 
                //--------------------------------------服药详细数据
                if ((m_dataview.ToTable()).Rows.Count == 0)
                    {
                        // Units with no matching rows produce no printout.
                        continue;
                    }

                // A new DataStore is bound to the DataWindow object in the "ipd.pharmacy" library
                // for each unit. The Modify calls set the header texts before any data is loaded.
                DataStore m_dtsPutDetail = new DataStore();
                m_dtsPutDetail.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                m_dtsPutDetail.DataWindowObject = "putmedicine_detail_uncomplete";
                m_dtsPutDetail.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_dtsPutDetail.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                m_dtsPutDetail.Modify("t_todeptname.text='" + p_strDeptName + "'");
                m_dtsPutDetail.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                // A reprint value of "0" hides the reprint marker; any other value shows it.
                if (m_strReprint == "0")
                    m_dtsPutDetail.Modify("t_reprint.visible = '0'");
                else
                    m_dtsPutDetail.Modify("t_reprint.visible = '1'");
                m_dtsPutDetail.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                // Reset clears earlier rows, RetrieveExt loads the filtered table, and
                // CalculateGroups recalculates the DataWindow groups for these rows.
                m_dtsPutDetail.Reset();
                m_dtsPutDetail.RetrieveExt(m_dataview.ToTable());
                m_dtsPutDetail.CalculateGroups();          
                //打印
                m_dtsPutDetail.PrintProperties.PrinterName = m_objViewer.m_strUnPutDetailPrinterName.Split(';')[0];
                m_blnShowSelect = (m_objViewer.m_strUnPutDetailPrinterName.Split(';')[1] == "1");
                m_blnShowPreview = (m_objViewer.m_strUnPutDetailPrinterName.Split(';')[2] == "1");

                //--是否打印预览 
                if (m_blnShowPreview)
                {
                    // The preview form receives the chooser flag and printer name, so the choice
                    // can still be made from the preview.
                    m_frmPrint = new frmPutMedPrint(m_dtsPutDetail, m_blnShowSelect, m_dtsPutDetail.PrintProperties.PrinterName);
                    m_frmPrint.ShowDialog();
                }
                else
                {
                    // Without preview, the chooser flag comes next. After that the strPrintPreview
                    // field decides: "1" opens frmPrintDialog, anything else prints directly.
                    // These dialogs open once per nurse unit.
                    if (m_blnShowSelect)
                    {
                        clsBIHPublic.ChoosePrintDialog_DataStore(m_dtsPutDetail, true);
                    }
                    else
                    {
                        if (strPrintPreview == "1")
                        {
                            objPrintPreview = new frmPrintDialog(m_dtsPutDetail);
                            objPrintPreview.ShowDialog();
                        }
                        else                     
                                m_dtsPutDetail.Print();
                    }
                }
            }
     }

        /// <summary>
        /// 显示病人医嘱详细
        /// </summary>
        /// <param name="drPatientInfo">病人基本信息</param>
        /// <param name="dtOrderDetailInfo">病人医嘱信息集合</param> 
        internal void m_mthLoadPatientOrderDetail(DataRow drPatientInfo, DataTable dtOrderDetailInfo)
        {
            // An empty order table adds no rows.
            if (dtOrderDetailInfo.Rows.Count == 0)
                return;
            string[] m_strArr = null;

            //--计算病人医嘱总数
            int m_intOrderItemsCount = dtOrderDetailInfo.Rows.Count;
            DataRow dr_Order = null;

            for (int i = 0; i < m_intOrderItemsCount; i++)
            {
                // Each order gets a fresh 23-slot array. Slots left unset stay null and show as
                // empty cells.
                m_strArr = new string[23];
                dr_Order = dtOrderDetailInfo.Rows[i];
                // Patient code, name and sex are filled only on the first order row, so they
                // appear once at the top of each patient's block.
                if (i == 0)
                {
                    m_strArr[0] = drPatientInfo["code_chr"].ToString().Trim();
                    m_strArr[1] = drPatientInfo["name_vchr"].ToString().Trim();
                    m_strArr[2] = drPatientInfo["sex_chr"].ToString().Trim();
                }

                // The recipe number is shown only for execution type 1; other types get a blank.
                if (Convert.ToByte(dr_Order["executetype_int"]) == 1)
                {
                    m_strArr[3] = dr_Order["recipeno2_int"].ToString().Trim(); //每组第一条医嘱处方号 处方号string[3]
                }
                else
                {
                    m_strArr[3] = "";
                }

                m_strArr[4] = dr_Order["name_vchr"].ToString().Trim(); //string[4]
                m_strArr[5] = dr_Order["medicinename_vchr"].ToString().Trim();    //药品名string[5]

                // Only the text before the first '*' is kept, and it is not trimmed. For example,
                // "0.25g*24" becomes "0.25g".
                m_strArr[6] = dr_Order["medspec_vchr"].ToString().Split('*')[0]; //药品规格
                m_strArr[7] = dr_Order["productorid_chr"].ToString().Trim(); //生产厂家ID
                m_strArr[8] = dr_Order["remark_vchr"].ToString().Trim(); //医嘱备注
                
                // Value and unit are joined with no separator, so "0.5" and "g" become "0.5g". The
                // take-quantity slot below is built the same way.
                m_strArr[9] = dr_Order["dosage_dec"].ToString().Trim() + dr_Order["dosageunit_chr"].ToString().Trim(); //剂量 剂量CN单位C
                m_strArr[10] = dr_Order["execfreqname_chr"].ToString().Trim(); //次数和用法 执行频率
                m_strArr[11] = dr_Order["get_dec"].ToString().Trim() + dr_Order["getunit_chr"].ToString().Trim(); //药品取药数 取药数C 药品取药数C
                m_strArr[12] = dr_Order["latestputmedicine_dat"].ToString().Trim(); //发药时间 最近发药时间
                m_strArr[13] = dr_Order["createdate_dat"].ToString().Trim(); //医嘱开始时间 医嘱生成时间
                m_strArr[14] = dr_Order["usagename_vchr"].ToString().Trim(); //用量方式名
                m_strArr[15] = dr_Order["exetimes_vchr"].ToString().Trim(); //执行时间
                m_strArr[19] = dr_Order["doctor_vchr"].ToString().Trim(); //开医嘱医生

                m_strArr[17] = dr_Order["stopdate_dat"].ToString().Trim(); //医嘱停止时间
                m_strArr[18] = dr_Order["stoper_chr"].ToString().Trim(); //停止医嘱医生

                // Types 1, 2 and 3 map to 长嘱, 临嘱 and 出院带药; any other value leaves slot 16 null.
                // Convert.ToByte requires the column to hold a number from 0 to 255, and DBNull
                // makes it throw.
                if (Convert.ToByte(dr_Order["executetype_int"]) == 1)
                {
                    m_strArr[16] = "长嘱";
                }
                else if ( Convert.ToByte(dr_Order["executetype_int"]) == 2)
                {
                    m_strArr[16] = "临嘱";
                }
                else if (Convert.ToByte(dr_Order["executetype_int"]) == 3)
                {
                    m_strArr[16] = "出院带药";
                }

                // Pay type, deposit and inpatient id likewise appear only on the patient's first
                // row.
                if (i == 0)
                {
                    m_strArr[20] = drPatientInfo["paytypename_vchr"].ToString().Trim(); //病人付费类型
                    m_strArr[21] = drPatientInfo["overdraftlimit_mny"].ToString().Trim(); //病人可用押金
                    m_strArr[22] = drPatientInfo["inpatientid_chr"].ToString().Trim();
                }

                //--添加记录                
                m_objViewer.m_dgvOrderDetail.Rows.Add(m_strArr);
                //--将医嘱item信息保存到datagridview
                m_objViewer.m_dgvOrderDetail.Rows[m_objViewer.m_dgvOrderDetail.Rows.Count - 1].Tag = dr_Order;

                //--出院带药或者退药华红色
                if (dr_Order["status_int"].ToString() == "6" || dr_Order["status_int"].ToString() == "3")
                {
                    // Rows whose status_int text is "6" or "3" are drawn in crimson; the values
                    // are compared as strings.
                    m_objViewer.m_dgvOrderDetail.Rows[m_objViewer.m_dgvOrderDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Crimson;
                }

            }
        }

        /// <summary>
        /// 根据类型编号决定显示出来的类型列表
        /// </summary>
        internal void m_mthInitialOrderExecType()
        {
            DataTable m_dtUsageType = new DataTable();
            Int64 m_lngRes = -1;
            // objList is rebuilt on every call. The combo items and the viewer's ZJ and KF filters
            // are only appended to, so a repeated call adds to what is already there.
            objList = new List<clsUsagTypeInfo>();
            clsUsagTypeInfo objItem = new clsUsagTypeInfo();

            m_lngRes = m_objDomain.m_lngGetUsageTypeInfo(out m_dtUsageType);

            // Consecutive rows with the same orderexecname_vchr are merged into one entry. For
            // example, (A,u1), (A,u2), (B,u3) give A = "'u1','u2'" and B = "'u3'". A name that
            // reappears after a different one starts a second entry.
            if (m_lngRes > 0 && m_dtUsageType.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtUsageType.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        objItem = new clsUsagTypeInfo();
                        objItem.m_strOrderName = m_dtUsageType.Rows[i]["orderexecname_vchr"].ToString();
                        objItem.m_strUsageidFilter = string.Format("'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        objList.Add(objItem);
                    }
                    else
                    {
                        if (objItem.m_strOrderName == m_dtUsageType.Rows[i]["orderexecname_vchr"].ToString())
                        {
                            objItem.m_strUsageidFilter += string.Format(",'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        }
                        else
                        {
                            objItem = new clsUsagTypeInfo();
                            objItem.m_strOrderName = m_dtUsageType.Rows[i]["orderexecname_vchr"].ToString();
                            objItem.m_strUsageidFilter = string.Format("'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                            objList.Add(objItem);
                        }
                    }

                    //--获取中药医嘱对应的用法ID
                    if (m_objViewer.m_strZJSeriesNO.Contains(m_dtUsageType.Rows[i]["seriesid_int"].ToString()))
                    {
                        // The first id is written without a leading comma, and later ids are
                        // prefixed with ",". The result is a quoted, comma-separated list.
                        if (m_objViewer.m_strZJUsageFilter == string.Empty)
                        {
                            m_objViewer.m_strZJUsageFilter = string.Format("'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        }
                        else
                        {
                            m_objViewer.m_strZJUsageFilter += string.Format(",'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        }
                    }

                    //--获取会诊邮件医嘱对应的用法ID
                    if (m_objViewer.m_strKFSeriesNO.Contains(m_dtUsageType.Rows[i]["seriesid_int"].ToString()))
                    {
                        if (m_objViewer.m_strKFUsageFilter == string.Empty)
                        {
                            m_objViewer.m_strKFUsageFilter = string.Format("'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        }
                        else
                        {
                            m_objViewer.m_strKFUsageFilter += string.Format(",'{0}'", m_dtUsageType.Rows[i]["usageid_chr"].ToString());
                        }
                    }

                }         

            }

            // Combo entries are added in objList order, so combo index i corresponds to
            // objList[i].
            if (objList.Count > 0)
            {
                for (int i = 0; i < objList.Count; i++)
                {
                    m_objViewer.m_cboOrderExeType.Items.Add(objList[i].m_strOrderName);
                }
            }
            else
            {
                // This message appears when the query failed or the dictionary returned no rows.
                MessageBox.Show("请先维护医嘱类型对应用法字典！");
            }
 
        }


        /// <summary>
        /// 读取打印机配置
        /// </summary>
        internal void m_mthGetPrinterName(string p_strXmlNode, out string p_strPutDetailPrinterName)
        {
            // The key path is "Main.MedicineStore", extended by "." and the node when one is
            // given. For example, "PutDetail" gives "Main.MedicineStore.PutDetail". The "value"
            // attribute is read from the user configuration.
            StringBuilder m_strXmlPath = new StringBuilder();
            m_strXmlPath.Append("Main.MedicineStore");
            if (!string.IsNullOrEmpty(p_strXmlNode))
            {
                m_strXmlPath.Append(".");
                m_strXmlPath.Append(p_strXmlNode);
            }
            p_strPutDetailPrinterName = clsXmlReader.m_mthNodeKeyValue(m_strXmlPath.ToString(), "value", XmlConfig.User, true);
            //如果节点为空则读取系统默认的
            if (0 == p_strPutDetailPrinterName.Length)
            {
                // The fallback appends ";0;0" to the system default printer, meaning no chooser
                // and no preview, in the three-part form that the print method splits.
                p_strPutDetailPrinterName = m_objViewer.m_strSysDefaultPrinterName + ";0;0";
            }

        }
    }
}
