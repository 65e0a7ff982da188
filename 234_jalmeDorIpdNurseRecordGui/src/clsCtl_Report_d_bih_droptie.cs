/*
 * Loads ward order-execution rows and lays them out in the form's DataWindow `dw_1` as a printable
 * sheet, one sheet row per execution. The form must first pass itself in through
 * `Set_GUI_Apperance`. After that, the area picker, search type, date box and checkboxes feed
 * `m_lngGetBihTreatBill`, which fills `m_dtRecord` through `m_objManage`. A DataView over that
 * table is the shared state: `RadioCheckedChanged` and `BedList` set its `RowFilter`, and
 * `DwRetrieve` turns the visible rows into sheet rows. The preview and print paths hand the same
 * view back to `m_objManage` to record a print date, and many branches depend on the global
 * `m_enmHjalriria` value and the `DSSDeath` version check.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base;
using System.Collections;
using jalmeDor.Base.Global;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    class clsCtl_Report_d_bih_droptie : clsController_Base
    {
        /// <summary>
        /// Data-access object created in the constructor; it runs the area lookup, the execution
        /// query and the print-date update.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Raw result of the last query; it is replaced on every call to `m_lngGetBihTreatBill`.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// Filtered view over `m_dtRecord` that every later step reads. It is null when the last
        /// query returned no rows, and `DwRetrieve`, `RadioCheckedChanged` and `BedList` then do
        /// nothing.
        /// </summary>
        private DataView m_dvFilter;
        /// <summary>
        /// Search mode set by `SelectType` from the combo index (0 to 3) and passed unchanged to
        /// the execution query.
        /// </summary>
        private int m_intSerchType;
        /// <summary>
        /// Set from the preview dialog's `blnPrint`; it decides whether `ViewTheDataWindow` records
        /// the print date.
        /// </summary>
        private bool blnPrint;
        internal int m_intPrinterType = -1;//打印机类型的 -1表示未选择，0表示默认的，1表示自定义

        /// <summary>
        /// The owning form, assigned in `Set_GUI_Apperance`; every other method reads or writes its
        /// controls, so that call has to come first.
        /// </summary>
        private frmReport_d_bih_droptie m_objViewer;
      

        public clsCtl_Report_d_bih_droptie()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }


        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is any other form type.
            m_objViewer = (frmReport_d_bih_droptie)frmMDI_Child_Base_in;
        }

       

        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns, area code then area name. `m_txtAreaSelectItem` reads the name back
            // from sub-item index 1, so this column order must stay.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objList;
            // Items are added only when the lookup returns a positive result and a non-empty
            // array. The list view is not cleared here, so any clearing is left to the caller.
            if (m_objManage.m_lngFindArea(strFindCode, out objList) > 0 && objList != null && objList.Length != 0) 
            {
                // With a logged-in user, only areas whose ID is in that user's usable-area list
                // are shown. Without login info, every area found is listed.
                if (m_objViewer.LoginInfo != null)
                {
                    IList UsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objList = (clsBIHArea[])GetUsableAreaObject(objList, UsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for(int i=0;i<objList.Length;i++)
                {
                    ListViewItem lviCurrent = lvwList.Items.Add(objList[i].code);
                    lviCurrent.SubItems.Add(objList[i].m_strAreaName);
                    // The area ID rides in the item's `Tag` and ends up in `m_txtArea.Tag`, which
                    // is the value the query actually uses.
                    lviCurrent.Tag = objList[i].m_strAreaID;

                }
            }
        }

        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // Showing the name and storing the ID in `Tag` is what `m_lngGetBihTreatBill`
                // relies on, and it is called straight away, so picking an area reloads the sheet.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;

                m_lngGetBihTreatBill();
              
            }
        }

        /// <summary>
        /// 获取可以挂号的区域对象
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arlPostMessage = new ArrayList();
            // Null or empty input yields an empty list rather than null.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arlPostMessage;
            }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // The area ID is trimmed before the lookup, so padded IDs still match the
                // usable-area list. Null entries are skipped, and the `Contains` check keeps an
                // area that appears twice from being added twice.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()))
                {
                    if (!arlPostMessage.Contains(p_objArea[i]))
                    {
                        arlPostMessage.Add(p_objArea[i]);
                    }
                }
            }

            return arlPostMessage;
        }

        /// <summary>
        /// 获取可用病区内的登记对象
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arlPostMessage = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arlPostMessage;
            }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same filtering as `GetUsableAreaObject`, applied to register records by their
                // trimmed `m_strAREAID_CHR`.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()))
                {
                    if (!arlPostMessage.Contains(p_objItemArr[i]))
                    {
                        arlPostMessage.Add(p_objItemArr[i]);
                    }
                }
            }

            return arlPostMessage;
        }

        #region 获取护理默认打印医嘱

        internal void m_lngGetBihTreatBill()
        {
            string strArea = "";									//病区
            string strBedId = "";									//床位
            DateTime strBegin; 	//开始时间
            strArea = (string)m_objViewer.m_txtArea.Tag;										//病区
            // Without a selected area ID nothing is queried, and the sheet keeps whatever it
            // showed before.
            if (string.IsNullOrEmpty(strArea)) return;
            // The begin date is parsed from the masked text of the date box, whose format
            // `SelectType` sets.
            strBegin = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);				//开始时间
            strBedId = m_objViewer.m_txtBedId.Text.ToString().Trim();										//床位

            int m_intIsToday;
            // The history checkbox sends 0 and its unchecked state sends 1 as the "today" flag of
            // the query.
            if (m_objViewer.m_cboHis.Checked)
            {
                m_intIsToday = 0;
            }
            else
            {
                m_intIsToday = 1;
            }

            m_objManage.m_lngGetBihdroptie(strArea, strBedId, strBegin.ToString(), m_intSerchType, 
                m_intIsToday, m_objViewer.m_strORDERID_VCHR,m_objViewer.m_ckbStoped.Checked,
                m_objViewer.m_ckbRepare.Checked,m_objViewer.m_ckbOut.Checked,
                out m_dtRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            
            // The DataWindow is cleared before the result is examined, so an empty result leaves a
            // blank sheet.
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                string strRegID;
                
                // Every register ID in the result is added to the form's `m_hasRegId` collection.
                // An ID already present is skipped, because adding a duplicate key would fail.
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    strRegID = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(strRegID))
                    {
                        m_objViewer.m_hasRegId.Add(strRegID, strRegID);
                    }

                }

                // The radio filter is applied before `DwRetrieve`, because `DwRetrieve` copies
                // only the rows the view currently shows.
                this.RadioCheckedChanged();

                this.DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }



        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }

            // Clearing first means a re-run after a filter change replaces the sheet instead of
            // appending to it. Redraw stays off until all rows are inserted.
            m_objViewer.dw_1.Reset();
            m_objViewer.dw_1.SetRedrawOff();

            // `ToTable` copies only the rows that pass the current `RowFilter`.
            DataTable dt = m_dvFilter.ToTable();

            string strSetUsageType;
            if (m_dvFilter.Count > 0)
            {
                strSetUsageType = m_dvFilter[0]["ordername_vchr"].ToString();
            }

            DataRow _row;
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                _row = dt.Rows[row];

                string isresurit = _row["ISRECRUIT_INT"].ToString();

                string strRepare = _row["REPARE_INT"].ToString();   //补漏执行
                int intSerialNo = Convert.ToInt32(_row["serialno_int"]);
                
                int intCount=0;
                string[] data;  
                // Each source row becomes `intCount` sheet rows, and `data` supplies the
                // execution-time text for each. A row with `ISRECRUIT_INT` = "1" gives a single
                // row whose time is "已停止" or a blank.
                if (isresurit == "1")//临时产生 没有执行时间。
                {
                    data = new string[1];
                    if (_row["EXECUTEDATE_VCHR"].ToString() == "已停止")
                    {
                        data[0] = "已停止";
                    }
                    else
                    {
                        data[0] = " ";
                    }
                    intCount = 1;
                }
                else if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DSSDeath) && strRepare == "1")
                {
                    // Outside the `DSSDeath` build, a row flagged in `REPARE_INT` also gives a
                    // single row, labelled "补漏执行".
                    data = new string[1] { "补漏执行" };
                    intCount = 1;
                }
                else
                {
                    // The time list comes from `EXECUTEDATE_VCHR` when `EXECUTETYPE_INT` is "1",
                    // otherwise from `TEXECTIME_VCHR`. Full-width commas are turned into ASCII
                    // ones first.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DSSDeath))
                    {
                        if (_row["EXECUTETYPE_INT"].ToString() == "1")
                        {
                            // Under `DSSDeath`, semicolons also separate times and empty pieces
                            // are dropped. So "08:00，;12:00" gives two entries.
                            data = _row["EXECUTEDATE_VCHR"].ToString().Replace('，', ',').Replace('；', ';').Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                        {
                            data = _row["TEXECTIME_VCHR"].ToString().Replace('，', ',').Replace('；', ';').Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                    }
                    else if (_row["EXECUTETYPE_INT"].ToString() == "1")
                    {
                        // Here only commas split, and empty pieces are kept. So "08:00,,12:00"
                        // gives three entries.
                        data = _row["EXECUTEDATE_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
                    }
                    else
                    {
                        data = _row["TEXECTIME_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
                    }

                    // The row count comes from `TIMES_INT`, not from the number of times parsed;
                    // the two are reconciled further down.
                    intCount = Int32.Parse(_row["TIMES_INT"].ToString());
                }

                for (int i = 0; i < intCount; i++)
                {
                    int insertedRowNo = m_objViewer.dw_1.InsertRow();
                    // The sequence number continues from `serialno_int`. For example,
                    // `serialno_int` 2 with `TIMES_INT` 3 numbers the rows 3, 4 and 5.
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", Convert.ToDecimal(i + 1 + intSerialNo));
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_ORDERID_CHR", _row["ORDERID_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_BSE_DEPTDESC_DEPTNAME_VCHR", _row["DEPTNAME_VCHR"].ToString());

                    // The bed code gets a leading "*" when `PSTATUS_INT` is not "1" or the
                    // patient's area differs from the executing area.
                    if (_row["PSTATUS_INT"].ToString() != "1" || _row["AREAID_CHR"].ToString() != _row["EXEAREAID_CHR"].ToString())
                        //转床或转院了
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "T_BSE_BED_CODE_CHR", "*" + _row["CODE_CHR"].ToString());
                    else
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "T_BSE_BED_CODE_CHR", _row["CODE_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_registerdetail_LASTNAME_VCHR", _row["LASTNAME_VCHR"].ToString());

                    // For `DALDALIA` the inpatient ID is written here and again just below. The
                    // creation date written here is overwritten a few lines later by the general
                    // `CREATEDATE_DAT` assignment.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALDALIA)
                    {
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_register_inpatientid_chr", _row["inpatientid_chr"].ToString());
                        m_objViewer.dw_1.SetItemDateTime(insertedRowNo, "t_opr_bih_orderexecute_createdate_dat", DateTime.Parse(_row["createdate_dat"].ToString()));
                    }

                    m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_register_inpatientid_chr", _row["inpatientid_chr"].ToString());
                    // Age is filled in only when a birth date exists, and is computed against the
                    // admission date `inpatient_dat`.
                    if (!String.IsNullOrEmpty(_row["BIRTH_DAT"].ToString()))
                    {
                        string age = clsCalculateAge.m_strCalAge(_row["BIRTH_DAT"].ToString(), Convert.ToDateTime(_row["inpatient_dat"]),jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_registerdetail_birth_dat", age);
                    }
                 
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_SETUSAGE_ORDERID_VCHR", _row["ORDERID_VCHR"].ToString());
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", decimal.Parse(_row["EXECUTETYPE_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_RECIPENO_INT", decimal.Parse(_row["RECIPENO_INT"].ToString()));
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_REGISTERID_CHR", _row["REGISTERID_CHR"].ToString());
           
                    // Name and spec are joined with a space and passed through
                    // `clsCommon.GetBreakString` before being written to the name cell.
                    string name = clsCommon.GetBreakString(_row["NAME_VCHR"].ToString() + " " + _row["spec_vchr"].ToString() ?? "", 9, 188, 1);
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_NAME_VCHR", name);
                    // Dosage and unit are set only when present, so missing values leave those
                    // cells at the DataWindow default instead of failing in `decimal.Parse`.
                    if (!String.IsNullOrEmpty(_row["DOSAGE_DEC"].ToString()))
                    {
                        m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_DOSAGE_DEC", decimal.Parse(_row["DOSAGE_DEC"].ToString()));
                    }
                    if (!String.IsNullOrEmpty(_row["DOSAGEUNIT_CHR"].ToString()))
                    {
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", _row["DOSAGEUNIT_CHR"].ToString());
                    }

                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", _row["EXECFREQNAME_CHR"].ToString());


                    // Remarks are printed except for FENREVIA and DALDALIA.
                    if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria!=enmHjalriria.FENREVIA
                        && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.DALDALIA
                        && !string.IsNullOrEmpty(_row["remark_vchr"].ToString()))
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_order_remark_vchr", _row["remark_vchr"].ToString());
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", _row["DOSETYPENAME_CHR"].ToString());
                    // When the parsed list has exactly `TIMES_INT` entries, each row gets its own
                    // time. Otherwise every row repeats the first entry, or a blank if none
                    // parsed. For example, "08:00,12:00" with `TIMES_INT` 3 prints "08:00" three
                    // times.
                    if (intCount==data.Length)
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", data[i]);
                    else
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", data.Length > 0 ? data[0] : " "); 

                    if (_row["recipeno2_int"] != DBNull.Value)
                        m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "t_opr_bih_order_recipeno2_int", decimal.Parse(_row["recipeno2_int"].ToString()));
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_CREATOR_CHR", _row["CREATOR_CHR"].ToString());
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", decimal.Parse(_row["ISRECRUIT_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDateTime(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", DateTime.Parse(_row["CREATEDATE_DAT"].ToString()));

                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_GET_DEC", Decimal.Parse(_row["GET_DEC"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", decimal.Parse(_row["EXECUTEDAYS_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", Decimal.Parse(_row["ISFIRST_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", decimal.Parse(_row["OUTGETMEDDAYS_INT"].ToString()));

                    m_objViewer.dw_1.SetItemString(insertedRowNo, "T_OPR_BIH_ORDER_GETUNIT_CHR", _row["GETUNIT_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(insertedRowNo, "t_opr_bih_order_spec_vchr", _row["spec_vchr"].ToString());
                    // In the `DSSDeath` build, the creation date written above is replaced by the
                    // print-time picker's value, and the inpatient ID and `repare_int` go to their
                    // own columns.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DSSDeath))
                    {
                        m_objViewer.dw_1.SetItemString(insertedRowNo, "inpatientid_chr", _row["inpatientid_chr"].ToString());
                        m_objViewer.dw_1.SetItemDateTime(insertedRowNo, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dtPrintTime.Value);
                        m_objViewer.dw_1.SetItemDecimal(insertedRowNo, "repare_int", clsCommon.ConvertObjToDecimal(_row["repare_int"].ToString()));
                    }

                }
              
                
            }
            // EVTARIA shows the print date in the header. DALDALIA titles the sheet with the area
            // name and shows the execution date.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.EVTARIA)
            {
                // The print date is pushed into the layout's text objects through `Modify`
                // expressions. Text containing a single quote, such as an area name, would end the
                // quoted value early.
                m_objViewer.dw_1.Modify("t_date.text='" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
            }
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALDALIA)
            {
                m_objViewer.dw_1.Modify("st_title.text = '" + m_objViewer.m_txtArea.Text.ToString() + "输液贴瓶单'");
                m_objViewer.dw_1.Modify("t_execdate.text = '" + m_objViewer.dtPrintTime.Value.ToShortDateString() + "'");
            }
            // Outside `DSSDeath`, rows are ordered by bed, recipe number, recruit flag and
            // sequence number. The `DSSDeath` build sorts and groups by whatever sort the layout
            // already defines.
            if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DSSDeath))
            {
                m_objViewer.dw_1.SetSort("t_bse_bed_code_chr , t_opr_bih_order_recipeno_int , t_opr_bih_orderexecute_isrecruit_int, t_opr_bih_order_attachtimes_int");
            }
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }


        /// <summary>
        /// Maps the checked radio button to an execution type and a recruit flag. With none of the
        /// listed buttons checked, the result is 0 and -1.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType,out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                //如果选中了全部
                m_intExecuteType = 0;
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                // 长嘱单
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                // 长嘱久服单
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                //短嘱单
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                // 短嘱临时单
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            // This check stands apart from the chain above, so with take-medicine checked the type
            // becomes 3 while the recruit flag keeps whatever the chain set.
            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }



        #endregion


        internal void ViewTheDataWindow()
        {
            try
            {
                blnPrint = false;
                // `FENREVIA` uses `DWPrintPreview`; every other setting uses `frmPrintDialog`.
                // Both expose `blnPrint`, which says whether the user printed.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FENREVIA)
                {
                    DWPrintPreview objPreview = new DWPrintPreview(m_objViewer.dw_1);
                    objPreview.ShowDialog();
                    blnPrint = objPreview.blnPrint;
                }
                else
                {
                    frmPrintDialog objPreview = new frmPrintDialog(m_objViewer.dw_1);
                    objPreview.ShowDialog();
                    blnPrint = objPreview.blnPrint;
                }
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DSSDeath)
                    || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALDALIA)
                {
                    // The print date is recorded only in the DSSDeath build or for DALDALIA, and
                    // only when the dialog reports an actual print of a non-empty view.
                    if (m_dvFilter != null && m_dvFilter.Count > 0 && blnPrint)
                    {
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in preview or in the print-date update is shown to the user as a
                // message box.
                clsMessageBox.Show(ex.Message);
            }
        }

        internal void m_intData()
        {
            // The DataWindow library and object must be set before the query below runs, because
            // `DwRetrieve` inserts rows into this object.
            m_objViewer.dw_1.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record", "d_bih_droptie");
            m_objViewer.dw_1.DataWindowObject = "d_bih_droptie";
           
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            // Starts in search mode 1 with the end date set to 23:59 today, then runs the query at
            // once using the login user's own area.
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();

            // The print-time picker and the two extra radio buttons are shown only for `DALDALIA`.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALDALIA)
            {
                m_objViewer.dtPrintTime.Visible = true;
                m_objViewer.lblPrintTime.Visible = true;
                m_objViewer.rdoCp1.Visible = true;
                m_objViewer.rdoCp2.Visible = true;
            }
        }

        internal void PrintTheDwData()
        {
            try
            {
                // `m_intPrinterType` -1 asks for a printer each time, and cancelling prints
                // nothing. Any other value uses the printer name stored under
                // `Main.Printer.tiepenPatientPrinter` in the print configuration.
                if (m_intPrinterType == -1)
                {
                    PrintDialog objPrint = new PrintDialog();
                    if (objPrint.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = objPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
                else
                {
                    string strPrintName = Convert.ToString(clsXmlReader.m_mthNodeKeyValue(@"Main.Printer.tiepenPatientPrinter", "PrinterName", XmlConfig.PrintConfig, true));

                    m_objViewer.dw_1.PrintProperties.PrinterName = strPrintName;
                    m_objViewer.dw_1.Print(false, false);
                    // Unlike `ViewTheDataWindow`, this path records the print date after every
                    // print, whatever the version or setting. Any exception ends the method with
                    // no message.
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
            }
            catch (System.Exception)
            {
            }
        }



        internal void SelectType()
        {
            // The combo index picks the search mode, a description, the begin-date mask and
            // visibility. Only mode 2 asks for a time of day, and its begin time defaults to 00:00
            // today.
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask="yyyy年MM月dd日HH时mm分";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 3:
                    m_intSerchType = 3;
                    m_objViewer.m_lbDesc.Text = "今天医生新开的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                // The default branch sets the same values as mode 0 but leaves the date box's
                // visibility as it was.
                default:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
        }

        private void RadioCheckedChanged()
        {
            // The first checked button in this chain decides the filter, and "1=1" shows every
            // row. Setting `RowFilter` replaces any patient clause `BedList` added earlier.
            if (m_dvFilter == null)
            {
                return;
            }
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                //查询长嘱
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                //查询长嘱补打
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                //查询短嘱
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                //查询短嘱久诉
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
            else if (m_objViewer.rdoCp1.Checked)
            {
                //长期配补打
                m_dvFilter.RowFilter = "(EXECUTETYPE_INT = 1 or EXECUTETYPE_INT = 2) and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.rdoCp2.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else
            {
                m_dvFilter.RowFilter = "1=1";
            }
        }

        /// <summary>
        /// Lets the user choose patients from the rows the current radio filter shows, then narrows
        /// the sheet to them.
        /// </summary>
        internal void BedList()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            ArrayList m_arrRegId = new ArrayList();

            // Reapplying the radio filter first drops any earlier patient clause, so the patient
            // list offers every patient of the current filter.
            this.RadioCheckedChanged();  //根据条件过滤手动清除的反漏打
          
            jalmeDor.Ipd.Base.Gui.frmPatientList objPatientList = new jalmeDor.Ipd.Base.Gui.frmPatientList(m_dvFilter);
           
            if (objPatientList.ShowDialog() == DialogResult.OK)
            {
               
                m_arrRegId = objPatientList.m_arrRegId;

                string patients = "";

                for (int i = 0; i < m_arrRegId.Count; i++)
                {
                    patients += "'" + m_arrRegId[i] + "',";
                }

                patients = patients.TrimEnd(",".ToCharArray());
                // If no patient was chosen, the method returns with the plain radio filter on the
                // view, and the sheet is not rebuilt.
                if (patients == "")
                {
                    return;
                }

                string rowFilter = m_dvFilter.RowFilter;
                // RadioCheckedChanged always leaves a non-empty filter, so it is wrapped in
                // parentheses and the patient clause is joined with "and". For example, IDs A1 and
                // B2 on the short-order filter give
                // "(EXECUTETYPE_INT = 2 ) and  registerid_chr in ('A1','B2')".
                if (rowFilter != "")
                { 
                    rowFilter = "(" + rowFilter + ") and ";   
                }
                rowFilter += " registerid_chr in (" + patients + ")";

                m_dvFilter.RowFilter = rowFilter;

                // Rebuilds the sheet from the view narrowed to the chosen register IDs.
                DwRetrieve();
            }
        }

    }
}
