/*
 * Handles the return of dispensed medicine and the reprint of dispensing summaries for the
 * inpatient pharmacy controller. m_mthBottleMarkReturnMedInfo submits bottle-mark returns grouped
 * by original dispensing detail and can print the returned marks through
 * m_mthRetreateBottleMarkPrint. m_mthReturnMedExam reads the checked return-grid rows and passes
 * them to m_mthReturnMedInfo, which records each success in the shared m_lstReturnedMedList field;
 * trace codes are then requested only for those rows. Both return paths turn off the viewer's
 * auto-refresh timer and show a small progress window while they run, and restore both in finally.
 * m_mthReprintPutDetail rebuilds detail objects from the dispensed grid, sorts them into manual
 * and machine lists by hospital and machine settings, prints them and updates the print count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// 瓶签退药信息
        /// </summary>
        /// <param name="m_objList"></param>
        public void m_mthBottleMarkReturnMedInfo(List<clsReturnMedicineBottleMarkVo> m_objList)
        {
            // The timer stays off for the whole loop so it cannot fire mid-run; the finally block
            // turns it back on on every exit path, including exceptions.
            m_objViewer.AutoRefreshTimer.Enabled = false; //关闭自动刷新
            // The progress window is created before the try so that the finally block can always
            // close it.
            frmSamllScreenMsg2 f = new frmSamllScreenMsg2();
            try
            {
                long rtn = -1;
                // Collects every item of each successful group; this is the list offered for
                // printing at the end.
                List<clsReturnMedicineBottleMarkVo> lstRetreate = new List<clsReturnMedicineBottleMarkVo>(); //已退药瓶签
                clsReturnMedicineBottleMarkVo objItem = null;

                // The total shown is the raw item count, even though items that share a dispensing
                // detail are submitted together in one call.
                f.m_lblTotalNum.Text = string.Format("共有{0}个待退药瓶签 ", m_objList.Count.ToString());
                f.Show();
                // Moved up 100 pixels only after Show, once the form has its startup position.
                f.Location = new Point(f.Location.X, f.Location.Y - 100);
                // DoEvents lets the window paint before the blocking loop starts; it is repeated
                // after each submission so the labels refresh.
                Application.DoEvents();


                int iReteadCount = 0; //已退药数量
                int iResetCount = m_objList.Count;//未退内瓶签
                // lstSeqNo accumulates every sequence number already submitted, whether the call
                // succeeded or not, across the whole loop; lstDealSeqNo and lstSeqNoTemp are
                // rebuilt for each i and hold the current group's sequence numbers and items.
                List<string> lstSeqNo = new List<string>(); //退药单单号
                List<string> lstDealSeqNo = new List<string>(); //操作过的退药单单号
                List<clsReturnMedicineBottleMarkVo> lstSeqNoTemp=new List<clsReturnMedicineBottleMarkVo>(); //存放单号相同的瓶签集合

                // Keyed by registerid, so each patient gets a single error line; the first error
                // recorded for a patient wins and later ones are ignored.
                Dictionary<string, string> lstErrorNames = new Dictionary<string, string>();
                for (int i = 0; i < m_objList.Count; i++)
                {
                    objItem = m_objList[i];
                    lstDealSeqNo.Clear();
                    lstSeqNoTemp.Clear();

                    //----取出单号相同的瓶签-----
                    for (int j = i; j < m_objList.Count; j++)
                    {
                        // Only items from i onward are scanned, because any earlier item with the
                        // same original detail ID already formed a group whose sequence numbers
                        // are in lstSeqNo. Every item needs at least one entry in
                        // m_objPutMedicineDetailList, or indexing [0] throws and the catch ends
                        // the run. Example: A(S1,X), B(S2,X), C(S3,Y) gives group A,B at i=0 and
                        // group C at i=2; at i=1 B is skipped by the check below.
                        if (objItem.m_objPutMedicineDetailList[0].m_strPutMedDetailID2 == m_objList[j].m_objPutMedicineDetailList[0].m_strPutMedDetailID2
                            && (!lstDealSeqNo.Contains(m_objList[j].m_strSequenceNo)))
                        {
                            // An item repeating a sequence number already in this group is left
                            // out of both lists, so each sequence number is counted once.
                            lstDealSeqNo.Add(m_objList[j].m_strSequenceNo);
                            lstSeqNoTemp.Add(m_objList[j]);
                        }
                    }

                    // Skips items whose sequence number was already submitted as part of an
                    // earlier group.
                    if (!lstSeqNo.Contains(objItem.m_strSequenceNo))
                    {
                        // One call submits the whole group: the current item is passed together
                        // with every sequence number in the group.
                        rtn = m_objDomain.m_lngUpdateReturnMedicine(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_strActiveType, m_objList[i], lstDealSeqNo);
                        if (rtn > 0)
                        {
                            // Counts move by group size, so a successful group of three raises the
                            // returned count by 3 at once.
                            iReteadCount += lstSeqNoTemp.Count;
                            iResetCount -= lstSeqNoTemp.Count;
                            lstRetreate.AddRange(lstSeqNoTemp);
                        }
                        else if (rtn == -2)
                        {
                            // -2, -3 and -4 map to the discharged, settled and off-bed messages,
                            // and any other negative value gets a generic error. A result of 0
                            // matches none of these branches, so that group is neither counted nor
                            // reported.
                            if (!lstErrorNames.ContainsKey(objItem.m_strRegisterid))
                            {
                                lstErrorNames.Add(objItem.m_strRegisterid, objItem.m_strPatientName + " 已出院");
                            }
                        }
                        else if (rtn == -3)
                        {
                            if (!lstErrorNames.ContainsKey(objItem.m_strRegisterid))
                            {
                                lstErrorNames.Add(objItem.m_strRegisterid, objItem.m_strPatientName + " 已结算");
                            }
                        }
                        else if (rtn == -4)
                        {
                            if (!lstErrorNames.ContainsKey(objItem.m_strRegisterid))
                            {
                                lstErrorNames.Add(objItem.m_strRegisterid, objItem.m_strPatientName + " 已离床");
                            }
                        }
                        else if (rtn < 0)
                        {
                            if (!lstErrorNames.ContainsKey(objItem.m_strRegisterid))
                            {
                                lstErrorNames.Add(objItem.m_strRegisterid, objItem.m_strPatientName + " 退瓶签出错");
                            }
                        }

                        // Added whatever the outcome, so a failed group is not tried again when
                        // its later items come up in the loop.
                        lstSeqNo.AddRange(lstDealSeqNo);

                        // The labels change only for items that were actually submitted; skipped
                        // group members leave them as they were.
                        f.m_lblMsg.Text = string.Format("当前退药瓶签:{0}", objItem.m_strSequenceNo);
                        f.m_lblBottom.Text = string.Format("已退药:{0}个  待退药:{1}个", iReteadCount.ToString(), iResetCount);
                        Application.DoEvents();
                    }
                }

                // With no recorded errors, the print prompt appears only if something was
                // returned; a run where every call returned 0 ends here without a message.
                if (lstErrorNames.Count < 1)
                {
                    if (lstRetreate.Count > 0 && DialogResult.Yes == MessageBox.Show("退药成功！是否打印病人退药单？", "康泰温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1))
                    {
                        m_mthRetreateBottleMarkPrint(lstRetreate);                        
                    }
                }
                else
                {
                    // Builds one line per failed patient, each ending with CRLF.
                    string ErrorName = "";
                    foreach (string error in lstErrorNames.Values)
                    {
                        ErrorName += error + "\r\n";
                    }

                    // When some groups succeeded the user may still print those; otherwise only
                    // the error list is shown.
                    if (lstRetreate.Count > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show("以下病人退药失败，是否继续打印成功的退药单？\r\n" + ErrorName, "康泰温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1))
                        {
                            m_mthRetreateBottleMarkPrint(lstRetreate);
                           
                        }
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "以下病人退药失败!" + ErrorName, "康泰温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                // The requery runs only when the loop and any printing finished without an
                // exception, because it sits inside the try.
                m_objViewer.m_btnReQuery.PerformClick();       
            }
            catch (Exception e)
            {
                // Any exception, including one thrown from the print step, is shown as a warning
                // on the tree view and the method returns normally.
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, e.Message);
            }
            finally
            {
                // Runs on every exit, so the progress window is closed and auto-refresh restored
                // even after an exception.
                f.Close();
                m_objViewer.AutoRefreshTimer.Enabled = true;   //恢复自动刷新
            }
        }

        /// <summary>
        /// 退药瓶签 打印
        /// </summary>
        internal void m_mthRetreateBottleMarkPrint(List<clsReturnMedicineBottleMarkVo> objRetreateList)
        {
            // The viewer's shared print control is reused; its previous rows are discarded by the
            // Reset below.
            DataWindowControl p_dwcDataForPrint = m_objViewer.m_dwcPrint;
            p_dwcDataForPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
            p_dwcDataForPrint.DataWindowObject = null;
            p_dwcDataForPrint.DataWindowObject = "d_bottlemark_retreate";
            // Index 0 is read unconditionally, so the list must not be empty; the caller above
            // only prints when at least one bottle mark was returned.
            string t_nursername_vchr = objRetreateList[0].m_strNurserUnitName;
            string t_bedcode1 = objRetreateList[0].m_strBedNo;
            string t_patientname = objRetreateList[0].m_strPatientName;
            // Repeated values are blanked so the printout shows ward, bed or patient only where
            // they change from the previous item. Each column is tracked separately and the
            // tracker keeps the last distinct value, so names A, A, B, A print as A, blank, B, A.
            // The objects in the caller's list are changed in place.
            for (int i = 1; i < objRetreateList.Count; i++)
            {
                //---清空重复的信息---
                if (t_nursername_vchr == objRetreateList[i].m_strNurserUnitName)
                {
                    objRetreateList[i].m_strNurserUnitName = string.Empty;
                }
                else
                {
                    t_nursername_vchr = objRetreateList[i].m_strNurserUnitName;
                }

                if (t_bedcode1 == objRetreateList[i].m_strBedNo)
                {
                    objRetreateList[i].m_strBedNo = string.Empty;
                }
                else
                {
                    t_bedcode1 = objRetreateList[i].m_strBedNo;
                }

                

                // Pay type and inpatient ID are blanked together with the patient name and are
                // never compared on their own.
                if (t_patientname == objRetreateList[i].m_strPatientName)
                {
                    objRetreateList[i].m_strPatientName = string.Empty;
                    objRetreateList[i].m_strPayTypeName = string.Empty;
                    objRetreateList[i].m_strInpatientID = string.Empty;
                }
                else
                {
                    t_patientname = objRetreateList[i].m_strPatientName;
                }
            }

            // Redraw is off while rows are added, and Reset empties any rows left from a previous
            // print.
            p_dwcDataForPrint.SetRedrawOff();
            p_dwcDataForPrint.Reset();
            for (int i = 0; i < objRetreateList.Count; i++)
            {
                // One printed row is created per medicine detail of each bottle mark, with the
                // mark's header fields repeated on each row; a field blanked above stays blank on
                // all rows of that mark.
                for (int j = 0; j < objRetreateList[i].m_objPutMedicineDetailList.Count; j++)
                {
                    // InsertRow(0) appends after the last row in DataWindow convention, so printed
                    // rows keep list order.
                    int i_dwNewRow = p_dwcDataForPrint.InsertRow(0);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_nursername_vchr", objRetreateList[i].m_strNurserUnitName);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "lotno_chr", objRetreateList[i].m_strLotNo);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_bedcode", objRetreateList[i].m_strBedNo);                    
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_patientname", objRetreateList[i].m_strPatientName);                   
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_sequenceno_vchr", objRetreateList[i].m_strSequenceNo);

                    //调用药房药品名字卡打印,根据药品ID取出药品卡打印名称并加载
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YnYstHjalriria)
                    {
                        // In this hospital mode a print name is looked up by medicine ID and
                        // returned through the out argument; when it comes back empty the detail's
                        // own medicine name is printed instead.
                        m_objDomain.m_lngGetMedPrintName(objRetreateList[i].m_objPutMedicineDetailList[j].m_strMedicineid_chr, out strPrintName);
                        if (strPrintName.Length > 0)
                            p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_medicinename", strPrintName);
                        else
                            p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_medicinename", objRetreateList[i].m_objPutMedicineDetailList[j].m_strMedicineName);
                    }
                    else
                    {
                        p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_medicinename", objRetreateList[i].m_objPutMedicineDetailList[j].m_strMedicineName);
                    }
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_medicinespec", objRetreateList[i].m_objPutMedicineDetailList[j].m_strMedSpec);
                    // Amount and unit are joined with no separator: amount 2 and unit ml print as
                    // 2ml.
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_dosage", objRetreateList[i].m_objPutMedicineDetailList[j].m_dblReturnAmount.ToString() + objRetreateList[i].m_objPutMedicineDetailList[j].m_strReturnUnit);
                    // DateTime.ToString uses the current culture's default format.
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "stoptime", objRetreateList[i].m_dtmStopDateTime.ToString());
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "taketime", objRetreateList[i].m_strHasMedicineTime);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_executetime_vchr", objRetreateList[i].m_strExecuteTime.ToString());
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_paytypename_vchr", objRetreateList[i].m_strPayTypeName);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "t_inpatientid", objRetreateList[i].m_strInpatientID);
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "deptid_chr",objRetreateList[i].m_strNurseUnitid);
                    // Register ID is written on every row, including rows whose patient name and
                    // inpatient ID were blanked above.
                    p_dwcDataForPrint.SetItemString(i_dwNewRow, "inpatientid_forgroup",objRetreateList[i].m_strRegisterid);
                }
                // Group calculation and redraw-on run inside the outer loop after each bottle
                // mark's rows, so the last call covers all rows.
                p_dwcDataForPrint.CalculateGroups();
                p_dwcDataForPrint.SetRedrawOn();
            }
            // The print dialog is offered once, after every row is in place.
            clsBIHPublic.ChoosePrintDialog(p_dwcDataForPrint, true);
            
        }
       
        
        #region 退药审核
        /// <summary>
        /// Collects the checked rows of the return grid into detail objects, submits them, and asks
        /// for trace codes for the rows that were returned.
        /// </summary>
        internal void m_mthReturnMedExam()
        {
            // Commits any pending cell edit so the checkbox value read below reflects the user's
            // last click.
            m_objViewer.m_dgvReturnMedDetail.EndEdit();
            

            List<clsPutMedicineDetailVo> m_lstReturnMedList = new List<clsPutMedicineDetailVo>();
            List<DataRow> m_lstReturnRow = new List<DataRow>();
            DataRow objRow = null;
            clsPutMedicineDetailVo m_objVo = null;           
            // The loop stops one short of Rows.Count, so the last grid row is never examined.
            int i_rowCount = m_objViewer.m_dgvReturnMedDetail.Rows.Count -1;
            string[] a_strStroageID = null;
            string[] a_strStorageAmount = null;
            double m_dblIPAmount = 0;
            for (int i = 0; i < i_rowCount; i++)
            {
               
                //退药审核列表上的退药标志
                if (m_objViewer.m_dgvReturnMedDetail.Rows[i].Cells[0].Value.ToString() == "1")
                {
                    

                    // Each grid row carries its source DataRow in Tag; the detail object is built
                    // from that row, not from the displayed cells.
                    objRow = m_objViewer.m_dgvReturnMedDetail.Rows[i].Tag as DataRow;
                    // When ipchargeflg_int is "0" the return amount is multiplied by the pack
                    // quantity, otherwise it is used as is, and the absolute value is kept.
                    // Example: returnamount -2, packqty 10 and flag "0" give 20; with any other
                    // flag the result is 2.
                    m_dblIPAmount = objRow["ipchargeflg_int"].ToString() == "0" ? Convert.ToDouble(objRow["returnamount"]) * Convert.ToDouble(objRow["packqty_dec"]) : Convert.ToDouble(objRow["returnamount"]);
                    m_dblIPAmount = Math.Abs(m_dblIPAmount);
                    

                    // A missing stock series or stock amount on any checked row stops the whole
                    // method before anything is submitted, including rows already collected.
                    if (objRow["dsseriesid_vchr"].ToString() == string.Empty)
                    {
                        MessageBox.Show("数据错误，对应的库存序列为空！");
                        return;
                    }


                    if (objRow["iprealgross_vchr"].ToString() == string.Empty)
                    {
                        MessageBox.Show("数据错误，对应的库存数量为空！");
                        return;
                    }

                    a_strStroageID = objRow["dsseriesid_vchr"].ToString().Split('*');
                    a_strStorageAmount = objRow["iprealgross_vchr"].ToString().Split('*');

                    //创建退药的明细信息
                    m_objVo = new clsPutMedicineDetailVo();
                    m_objVo.m_strDeptid = objRow["deptid_chr"].ToString();                           //科室ID
                    m_objVo.m_strRegisterid = objRow["registerid_chr"].ToString();                     //就诊ID
                    m_objVo.m_objStorageDetailVo = new List<clsPutMedStorageDetailVo>();
                    m_objVo.m_strPutMedDetailid = objRow["putmeddetailid_chr"].ToString();             //发药明细ID
                    m_objVo.m_strPatientChargeid = objRow["pchargeid_chr"].ToString();                 //医嘱ID
                    m_objVo.m_strOrderExecuteid = objRow["orderexecid_chr"].ToString();                //执行单ID
                    m_objVo.m_dblPackage = Convert.ToDouble(objRow["packqty_dec"].ToString());       //包装系数
                    m_objVo.m_strDrugStoreid = objRow["drugstoreid_chr"].ToString();                   //药房ID
                    m_objVo.m_strMedicineid_chr = objRow["medicineid_chr"].ToString();                 //药品ID
                    // The return time comes from the client clock.
                    m_objVo.m_dtmUpdateDate = DateTime.Now; //退药时间 
                    m_objVo.m_strBedNo = objRow["code_chr"].ToString();                                //床位
                    m_objVo.m_strPatientName = objRow["lastname_vchr"].ToString();                     //姓名
                    // Price times return amount is not passed through Math.Abs, so unlike
                    // m_dblIPAmount its sign follows returnamount: price 3.5 and amount -2 give
                    // -7.
                    m_objVo.m_dblSingleOrderMny = Convert.ToDouble(objRow["unitprice_mny"].ToString()) * Convert.ToDouble(objRow["returnamount"].ToString());   //金额
                    m_objVo.m_strAssistcode = objRow["assistcode_chr"].ToString();                     //药品助记符
                    m_objVo.m_strMedicineName = objRow["medicinename_vchr"].ToString();                //药品名称
                    m_objVo.m_strMedSpec = objRow["medspec_vchr"].ToString();                          //药品规格
                    m_objVo.m_dblReturnAmount = Convert.ToDouble(objRow["returnamount"].ToString());   //退药数量
                    m_objVo.m_strReturnUnit = objRow["returnunit"].ToString();                         //退药单位
                    m_objVo.m_dblPriceMny = Convert.ToDouble(objRow["unitprice_mny"]);                 //单价
                    m_objVo.m_strNurserUnitName = objRow["nurserunitname"].ToString();                 //病区
                    m_objVo.m_strReturnMedBillNO = objRow["returnmedbillno"].ToString();               //退药单号
                    m_objVo.m_strPutMedDetailID2 = objRow["originalputmeddetailid_chr"].ToString();    //原始发药明细ID
                    m_objVo.m_dblIPAmount = m_dblIPAmount;

                    // The detail list and the DataRow list are appended together, so index i in
                    // one always matches index i in the other; the trace-code step below relies on
                    // that pairing.
                    m_lstReturnMedList.Add(m_objVo);
                    m_lstReturnRow.Add(objRow);
                }
            }
            // When no row is checked nothing is submitted and the user only gets an information
            // box.
            if (m_lstReturnMedList.Count > 0)
            {
                // Trace codes are entered for the rows whose return went through. Any stop in
                // m_mthReturnMedInfo returns false and skips this step.
                bool bolRet = m_mthReturnMedInfo(m_lstReturnMedList);
                if (bolRet)
                {
                    List<DataRow> lstReturnedRow = new List<DataRow>();
                    for (int i = 0; i < m_lstReturnMedList.Count; i++)
                    {
                        // m_lstReturnedMedList holds the detail objects that m_mthReturnMedInfo
                        // reported as successful, taken from the list built above, so Contains
                        // picks out the rows whose return went through.
                        if (m_lstReturnedMedList.Contains(m_lstReturnMedList[i]))
                            lstReturnedRow.Add(m_lstReturnRow[i]);
                    }
                    m_mthInputDrugTraceCode_Return(lstReturnedRow);
                }
            }
                
            else
                MessageBox.Show("没有需要进行退药审核的记录！", "康泰温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);

        }

        /// <summary>
        /// 本次已退药明细
        /// </summary>
        private List<clsPutMedicineDetailVo> m_lstReturnedMedList = new List<clsPutMedicineDetailVo>();

        /// <summary>
        /// 退药信息
        /// </summary>
        /// <param name="m_objList"></param>
        public bool m_mthReturnMedInfo(List<clsPutMedicineDetailVo> m_objList)
        {
            // Same timer and progress-window handling as the bottle-mark path; finally restores
            // both even after the early returns below.
            m_objViewer.AutoRefreshTimer.Enabled = false; //关闭自动刷新
            frmSamllScreenMsg2 f = new frmSamllScreenMsg2();
            try
            {
                long rtn = -1;
                List<clsPutMedicineDetailVo> lstRetreate = new List<clsPutMedicineDetailVo>(); //已退药信息
                // The field is pointed at the new list before any submission, so it starts empty
                // on each call and grows as details succeed; after an early return it still holds
                // the details that went through before the stop.
                m_lstReturnedMedList = lstRetreate;
                clsPutMedicineDetailVo objItem = null;

                f.m_lblTotalNum.Text = string.Format("共有{0}条待退药明细,请稍候... ", m_objList.Count.ToString());
                f.Show();
                f.Location = new Point(f.Location.X, f.Location.Y - 100);
                Application.DoEvents();


                int iReteadCount = 0; //已退药数量
                int iResetCount = m_objList.Count;//未退内明细
                bool blnFailed = false; //有明细退药失败
              
                for (int i = 0; i < m_objList.Count; i++)
                {
                    
                    objItem = m_objList[i];
                    
                    // Each detail is submitted on its own; unlike the bottle-mark path there is no
                    // grouping.
                    rtn = m_objDomain.m_lngUpdateReturnMedicine(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_strActiveType, m_objList[i]);
                    if (rtn > 0)
                    {
                        iReteadCount ++;
                        iResetCount--;
                        lstRetreate.Add(m_objList[i]);
                    }
                    else if (rtn == -2)
                    {
                        // Discharged (-2), settled (-3) and off-bed (-4) results stop the loop at
                        // once: later details are not attempted, the pending list is requeried and
                        // false is returned, so the caller requests no trace codes even for
                        // details already returned in this call.
                        MessageBox.Show(string.Format("{0}已出院，不能进行退药！", objItem.m_strPatientName),m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        m_objViewer.m_btnReturnMedQuery.PerformClick();
                        return false;
                    }
                    else if (rtn == -3)
                    {
                        MessageBox.Show(string.Format("{0}已结算，不能进行退药！", objItem.m_strPatientName),m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        m_objViewer.m_btnReturnMedQuery.PerformClick();
                        return false;
                    }
                    else if (rtn == -4)
                    {
                        MessageBox.Show(string.Format("{0}已离床，不能进行退药！", objItem.m_strPatientName), m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        m_objViewer.m_btnReturnMedQuery.PerformClick();
                        return false;
                    }
                   
                    else
                    {
                        // Any other non-positive result, including 0, marks the run as failed, but
                        // the loop goes on with the next detail.
                        blnFailed = true;
                    }
                    // Only the first nine characters of the medicine name are shown: a
                    // twelve-character name shows its first nine, a five-character name shows all
                    // five.
                    f.m_lblMsg.Text = string.Format("当前药品名称:{0}", objItem.m_strMedicineName.Substring(0, objItem.m_strMedicineName.Length > 9 ? 9 : objItem.m_strMedicineName.Length));
                    f.m_lblBottom.Text = string.Format("已退药:{0}条  待退药:{1}条", iReteadCount.ToString(), iResetCount);
                    Application.DoEvents();
                }

                // A box with only an OK button returns OK when it closes normally, so in practice
                // this branch depends on at least one detail having succeeded and none having failed.
                if (lstRetreate.Count > 0 && !blnFailed && DialogResult.OK == MessageBox.Show("退药成功！", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1))
                {
                    m_objViewer.m_btnReturnMedQuery.PerformClick();        //重新查询待退药信息
                    // Called only on this full-success path.
                    m_mthReceiptsNumber();   //停止座位闪烁
                    return true;
                }
                // Reached when no detail succeeded or when any detail returned another
                // non-positive result; the details that did go through still get their trace codes.
                if (lstRetreate.Count > 0)
                {
                    m_objViewer.m_btnReturnMedQuery.PerformClick();        //重新查询待退药信息
                }
                // The warning appears whenever the full-success branch was not taken, including
                // when nothing at all succeeded.
                UCMessageBoxEx.ShowStyle(@"退药失败!请检查药品字典属性设置的正确性", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // True when at least one detail went through, which lets the caller request trace
                // codes for those even though others failed.
                return lstRetreate.Count > 0;
            }
            catch (Exception e)
            {
                // An exception returns false, so no trace codes are requested; details submitted
                // before it are not reversed by this method.
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, e.Message);
                return false;
            }
            finally
            {
                f.Close();
                m_objViewer.AutoRefreshTimer.Enabled = true;   //恢复自动刷新
            }
        }
        
        #endregion


        #region 汇总单打印

        /// <summary>
        /// 重印发药明细
        /// </summary>
        internal void m_mthReprintPutDetail()
        {
            // The print count is fetched before the empty-grid check, so it is refreshed even when
            // nothing is printed.
            m_objViewer.m_strPrintTimes = m_lngGetPrintTimes(m_objViewer.m_strPutmedreqid);
            //无数据不打印
            if (m_objViewer.m_dgvPutedMedicineDetail.Rows.Count == 0) return;

            // The rows are sorted into these lists by hospital and machine settings below; a row
            // can end up in more than one list, or in none.
            List<clsPutMedicineDetailVo> lstByj = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstAutoMachineT = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstAutoMachine = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstManageT = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstManage = new List<clsPutMedicineDetailVo>();
            //上药机排除口服液

            DataGridViewRow dgrRow = null;

            DataRow row = null;
            clsPutMedicineDetailVo objVo = null;
            // The row count and SelectedRows are captured once before the loop; the selection is
            // used for the discharge-medicine check.
            int iRowCount = m_objViewer.m_dgvPutedMedicineDetail.Rows.Count;
            DataGridViewSelectedRowCollection objSelCollection = m_objViewer.m_dgvPutedMedicineDetail.SelectedRows;
            // Counts, per order ID, how many 补次 rows have been posted so far; both machine
            // branches share it.
            Dictionary<string, int> dicAddOrderPritnTimes = new Dictionary<string, int>();
            bool bolPost = false;

            // As in the return grid, the loop bound leaves out the last row.
            for (int i = 0; i < iRowCount - 1; i++)
            {
                dgrRow = m_objViewer.m_dgvPutedMedicineDetail.Rows[i];
                row = m_objViewer.m_dgvPutedMedicineDetail.Rows[i].Tag as DataRow;
                objVo = new clsPutMedicineDetailVo();
                objVo.m_strReqid = row["putmedreqid_chr"].ToString();                      //发药请领单号
                objVo.m_strNurserUnitName = row["deptname_vchr"].ToString();               //病区
                objVo.m_strMedicineid_chr = row["medicineid_chr"].ToString();              //药品id
                objVo.m_strMedicineName = row["medicinename_vchr"].ToString();             //药品名称
                objVo.m_strUsasgeid = row["dosetypeid_chr"].ToString();                    //用法ID
                objVo.m_strPatientName = row["lastname_vchr"].ToString();                  //姓名
                objVo.m_strBedNo = row["code_chr"].ToString();                             //床位
                objVo.m_strInpatientNo = row["inpatientid_chr"].ToString();                //住院号
                objVo.m_strMedSpec = row["medspec_vchr"].ToString();                       //规格
                objVo.m_dblGetAmount = Convert.ToDouble(row["get_dec"]);                   //发药数量
                objVo.m_dblDosageAmount = Convert.ToDouble(row["dosage_dec"]);             //摆药数量
                objVo.m_intActivatetype = Convert.ToInt16(row["activatetype_int"]);        //执行状态
                objVo.m_strOrderid = row["orderid_chr"].ToString();                        //医嘱ID
                objVo.m_strRegisterid = row["registerid_chr"].ToString();                  //病人ID
                objVo.m_strUnit = row["unit_vchr"].ToString();                             //单位
                objVo.m_strDosUnit = row["dosageunit_vchr"].ToString();                    //摆药单位
                objVo.m_strFrequency = row["freqname_chr"].ToString();                     //执行频率
                objVo.m_dblPackage = Convert.ToDouble(row["packqty_dec"]);                 //包装系数
                objVo.m_strOPUnit = row["opunit_chr"].ToString();                          //门诊单位

                objVo.m_strmedianremark = row["medianremark"].ToString();                  //皮试信息
                int intExectimes = 0;
                // An empty or unparsable count falls back to 0 through TryParse.
                int.TryParse(row["exectimes_int"].ToString(), out intExectimes);           //执行次数
                objVo.m_intexectimes = intExectimes;
                int intExecdays = 0;
                int.TryParse(row["execdays_int"].ToString(), out intExecdays);             //执行天数
                objVo.m_intexecdays = intExecdays;
                objVo.m_strExecTime = row["exectime_vchr"].ToString();                     //执行时间
                objVo.m_strExecTimeBackup = row["exectime_vchr"].ToString();               //执行时间备份
                objVo.m_strFrequencyBackup = row["freqname_chr"].ToString();               //执行频率备份
                objVo.m_strUsasge = row["usagename_vchr"].ToString();                      //用法
                objVo.m_strProductor = row["productorid_chr"].ToString();                  //生产商
                objVo.m_strInpatientNo = row["inpatientid_chr"].ToString();                //住院号
                objVo.m_strRegisterid = row["registerid_chr"].ToString();                  //挂号表ID
                objVo.m_strStoragerackid = row["storagerackid_chr"].ToString();            //储药柜ID
                objVo.m_strLocation = row["location_vchr"].ToString();                     //存储字段
                objVo.m_strdiagnose_vchr = row["diagnose_vchr"].ToString();                //诊断
                objVo.m_strExecutor = row["executor_chr"].ToString();                      //摆药人名

                objVo.m_strPutMedName = row["putmedName"].ToString();                      //发药品名称

                // The batch column is optional; without it m_strLotNo keeps the object's default.
                if (row.Table.Columns.Contains("lotnoInfo"))
                {
                    objVo.m_strLotNo = row["lotnoInfo"].ToString();                          //批次号
                }

                // Age is computed only when the birth date parses; otherwise m_strPatientAge keeps
                // its default.
                if (DateTime.TryParse(row["birth_dat"].ToString(), out objVo.m_dtmBirthDate))  //出生日期
                {
                    objVo.m_strPatientAge = clsCalculateAge.m_strCalAge(row["birth_dat"].ToString(), clsBIHPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);  //年龄
                }

                // Exec type 1 gives 长, 2 gives 临, 3 gives 临 when m_intPostOrder is 0 and 长
                // otherwise, 5 gives 补发, and any other value gives 出院带药, the value the routing
                // below tests for.
                if (row["orderexectype_int"].ToString() == "1")
                {
                    objVo.m_strOrderType = "长";
                }
                else if (row["orderexectype_int"].ToString() == "2")
                {
                    objVo.m_strOrderType = "临";
                    //一体化临时医嘱 不显示执行时间和频率
                    if (m_objViewer.m_strPutMedBillStyle == "0")
                    {
                        objVo.m_strExecTime = string.Empty;
                        objVo.m_strFrequency = string.Empty;
                    }
                }
                else if (row["orderexectype_int"].ToString() == "3")
                {
                    if (m_objViewer.m_intPostOrder == 0)
                    {
                        objVo.m_strOrderType = "临";
                    }
                    else
                    {
                        objVo.m_strOrderType = "长";
                    }
                }
                else if (row["orderexectype_int"].ToString() == "5")
                {
                    objVo.m_strOrderType = "补发";
                }
                else
                {
                    objVo.m_strOrderType = "出院带药";
                }

                objVo.m_dblPriceMny = Convert.ToDouble(row["unitprice_mny"]);              //单价
                //西药标识
                if (row.Table.Columns.Contains("printlabel"))
                {
                    // intExectimes is reused as the parse target; if the column exists but does
                    // not parse, m_intPrintlabel keeps its default.
                    if (int.TryParse(row["printlabel"].ToString(), out intExectimes))
                    {
                        objVo.m_intPrintlabel = intExectimes;
                    }
                }
                else
                {
                    objVo.m_intPrintlabel = 0;
                }
                objVo.m_intMedProperty = Convert.ToInt32(row["medproperty"]);             //药品属性：住院、毒麻、贵重、普通
                objVo.m_strComment = row["remark_vchr"].ToString();                       //备注
                objVo.m_strCreateTime = row["create_dat"].ToString();                     //生成时间
                objVo.m_strSex = row["sex_chr"].ToString();                               //性别
                objVo.m_strFreqDesc = row["freqdesc"].ToString();
                // An empty basic dosage defaults to 1.
                if (!string.IsNullOrEmpty(row["basicdosage"].ToString())) objVo.m_dblBasicDosage = Convert.ToDouble(row["basicdosage"]); else objVo.m_dblBasicDosage = 1;
                objVo.m_strIPUnit = row["ipunit_chr"].ToString();
                objVo.m_strAreaID = row["areaid_chr"].ToString();                         //领药药区
                objVo.m_strAssistcode = row["assistcode_chr"].ToString();                 //药品助记符
                objVo.m_strIsAnaesthesia_chr = row["isanaesthesia_chr"].ToString();       //是否麻醉用药
                objVo.m_medicineflag = Convert.ToInt32(row["flaga_int"].ToString());      // 药品摆药标志
                objVo.m_strMedicineTypeId = row["medicinetypeid_chr"].ToString().Trim();//药品类型
                objVo.m_strRecipeNo = row["recipeno_int"].ToString();
                objVo.m_strDeptid = row["deptid_chr"].ToString();
                objVo.m_intAttachtimes_int = Convert.ToInt32(row["attachtimes_int"]);    //补次次数
                objVo.m_strIpdFreqDesc = row["freqdesc_vchr"].ToString().Trim();         //描述
                objVo.m_strMedicinePrepTypeName = row["medicinepreptypename_vchr"].ToString().Trim();

                // Routing depends on the configured hospital ID: one fixed ID takes the
                // manual-first branch, and every other ID goes through the machine settings.
                string strHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                //该医院不走药机
                if (strHjalriria == "0001117")
                {
                    // Here every row goes to the manual list, and rows with usage 口服 or 冲服 whose
                    // prep type is not 口服液 are added to lstAutoMachine too, so they appear in
                    // both.
                    lstManage.Add(objVo);//先将所有的药品都加入手工单中
                    if ((objVo.m_strUsasge == "口服" || objVo.m_strUsasge == "冲服") && objVo.m_strMedicinePrepTypeName != "口服液")
                    {
                        lstAutoMachine.Add(objVo);//只有口服药，才口服药才有药机上药
                    }
                   
                   
                }
                else//其他医院
                {
                    // With the discharge setting "1", discharge rows go to lstAutoMachine under
                    // the NT derive version, otherwise only when the grid row is selected; an
                    // unselected row then lands in no list and is not printed. With the setting
                    // off, discharge rows fall to the else branch, where both machine tests
                    // exclude them, so they end in lstManage.
                    if (objVo.m_strOrderType == "出院带药" && m_objViewer.m_strLeaveHjalririaWithMedicine == "1")
                    {
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NT))
                        {
                            lstAutoMachine.Add(objVo);
                        }
                        else
                        {
                            if (objSelCollection.Contains(dgrRow))
                            {
                                lstAutoMachine.Add(objVo);//出院带药口服药按照选中打印有药机单
                            } 
                        }
                    }
                    else
                    {
                        //思立药机打印启用，且非出院带药，且该科室不走药机
                        if (m_objViewer.m_strUsePutMachine1500 == "1" && objVo.m_strOrderType.Trim() != "出院带药" && !m_objViewer.m_strNotUsePutMachineDeptID.Contains(objVo.m_strDeptid) && m_objViewer.m_strMedStoreType == "1")
                        {
                            // This branch needs the 1500 machine enabled, a non-discharge order, a
                            // department not contained in m_strNotUsePutMachineDeptID and store
                            // type "1". bolPost starts true for each row and only the 补次 check can
                            // clear it.
                            bolPost = true;
                            //---补次部分需要做累次次数的验证---

                            if (objVo.m_strExecTimeBackup == "补次")
                            {
                                // For 补次 rows of one order the first row is posted with count 1,
                                // and later rows post while the count is below
                                // m_intAttachtimes_int. Example with attach times 2: first row
                                // count 1 posted, second row 1<2 so count 2 posted, third row 2<2
                                // fails and is not posted.
                                if (!dicAddOrderPritnTimes.ContainsKey(objVo.m_strOrderid))
                                {
                                    dicAddOrderPritnTimes.Add(objVo.m_strOrderid, 1);
                                }
                                else
                                {
                                    if (dicAddOrderPritnTimes[objVo.m_strOrderid] < objVo.m_intAttachtimes_int)
                                    {
                                        bolPost = true;
                                        dicAddOrderPritnTimes[objVo.m_strOrderid] += 1;
                                    }
                                    else
                                    {
                                        bolPost = false;
                                    }
                                }
                            }


                            //查询是否为摆药机药品（先将上机的药品区分开）
                            List<clsBYJ_OrderRecordsInfo> objlst = new List<clsBYJ_OrderRecordsInfo>();
                            // The index passed is the order's posted count minus one, or 0 when
                            // the order has no 补次 entry, so the first posted row asks for index 0;
                            // a row past its order's limit asks with the last posted index.
                            m_objDomain.m_lngGetByjInfo(
                                objVo.m_strOrderid,
                                objVo.m_strRecipeNo,
                                objVo.m_strMedicineid_chr,
                                objVo.m_strExecTimeBackup,
                                m_objViewer.m_strMedStoreid,
                                objVo.m_strReqid,
                                dicAddOrderPritnTimes.ContainsKey(objVo.m_strOrderid) ? dicAddOrderPritnTimes[objVo.m_strOrderid] - 1 : 0,
                                out objlst);

                            // Rows with machine records go to lstByj only when posted; unposted
                            // ones are left out of every list.
                            if (objlst.Count > 0)
                            {
                                if (bolPost) lstByj.Add(objVo);
                            }

                            else if (m_objViewer.m_strUsePutMachine1501 == "1" && objVo.m_strOrderType.Trim() != "出院带药")
                            {

                                bool bolRet = false;
                                // The storage check answers through the out flag: in stock and
                                // posted goes to lstAutoMachineT, not in stock goes to the manual
                                // list, and in stock but unposted goes nowhere.
                                m_objDomain.m_blnQueryStorage(objVo, m_objViewer.m_strMedStoreid, out bolRet);

                                if (bolRet)
                                {
                                    if (bolPost) lstAutoMachineT.Add(objVo);
                                }
                                else
                                    lstManage.Add(objVo);
                            }
                            else
                                lstManage.Add(objVo);
                        }
                        else if (m_objViewer.m_strUsePutMachine1501 == "1" && objVo.m_strOrderType.Trim() != "出院带药")
                        {
                            // Same 补次 counting as the 1500 branch with the same dictionary, so the
                            // counts for one order carry across both branches.
                            bolPost = true;
                            //---补次部分需要做累次次数的验证---

                            if (objVo.m_strExecTimeBackup == "补次")
                            {
                                if (!dicAddOrderPritnTimes.ContainsKey(objVo.m_strOrderid))
                                {
                                    dicAddOrderPritnTimes.Add(objVo.m_strOrderid, 1);
                                }
                                else
                                {
                                    if (dicAddOrderPritnTimes[objVo.m_strOrderid] < objVo.m_intAttachtimes_int)
                                    {
                                        bolPost = true;
                                        dicAddOrderPritnTimes[objVo.m_strOrderid] += 1;
                                    }
                                    else
                                    {
                                        bolPost = false;
                                    }
                                }
                            }

                            //打印单一的摆药机单打印部分
                            bool bolRet = false;
                            // Without the 1500 machine, the storage check alone decides between
                            // lstAutoMachineT and the manual list.
                            m_objDomain.m_blnQueryStorage(objVo, m_objViewer.m_strMedStoreid, out bolRet);

                            if (bolRet)
                            {
                                if (bolPost) lstAutoMachineT.Add(objVo);
                            }
                            else
                                lstManage.Add(objVo);

                        }
                        // 打印手动单信息
                        else
                            lstManage.Add(objVo);
                    }
                }

            }
            objSelCollection = null;

            //退药汇总单日期取发药日期
            DateTime dtmReturnTime = DateTime.Now;
            // A selected node named "1" carries the dispensing date in its text; any other node
            // takes the date from its parent, whose text must then parse as a date.
            if (m_objViewer.m_tvPutedMedDetai.SelectedNode.Name == "1")
            {
                dtmReturnTime = Convert.ToDateTime(m_objViewer.m_tvPutedMedDetai.SelectedNode.Text);
            }
            else
            {
                dtmReturnTime = Convert.ToDateTime(m_objViewer.m_tvPutedMedDetai.SelectedNode.Parent.Text);
            }

            // The parent node's text is passed whichever node is selected, so the selected node
            // needs a parent in both cases.
            m_mthPrintPutDetail(lstManage, lstManageT, lstAutoMachine, dtmReturnTime, m_objViewer.m_tvPutedMedDetai.SelectedNode.Parent.Text, "1", lstByj, lstAutoMachineT);
            // The stored print count is updated only after the print call returns.
            m_lngUpdatePrintTimes(m_objViewer.m_strPutmedreqid);
        }

        #endregion
    }
}
