/*
 * Queries the drug execution records of one ward, narrows them with the form's radio buttons and
 * check boxes, and shows them in the form's data window for preview, printing and per-patient
 * filtering. Set_GUI_Apperance binds the form and has to run first, because every other method
 * reads it through m_objViewer. A ward pick or query fills m_dtRecord through m_objManage and
 * wraps it in m_dvFilter, and DwRetrieve then filters and sorts that view and loads a copy into
 * dw_1. PrintTheDwData and BedList act on the view left by the last query, and printing also
 * writes print dates back through m_objManage.
 */
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    internal class clsCtl_Report_d_bih_liquidseedetail : clsController_Base
    {
        /// <summary>
        /// -1 means the user picks a printer in a PrintDialog; any other value is passed to
        /// clsBIHPublic.s_strGetPrinterName to choose one.
        /// </summary>
        internal int m_intPrinterType = -1;
        /// <summary>
        /// Created in the constructor; it handles the ward lookup, the record query and the
        /// print-date update.
        /// </summary>
        clsDcl_Report_d_bih m_objManage = null;
        /// <summary>
        /// Replaced on every query; for the zsdx setting it also gets an added exectime column.
        /// </summary>
        DataTable m_dtRecord = null;
        /// <summary>
        /// Set to null when the last query returned no rows, and DwRetrieve then does nothing.
        /// </summary>
        DataView m_dvFilter = null;
        /// <summary>
        /// Read only by m_intData, so it has to be set before that call to pick the half-size
        /// layout.
        /// </summary>
        internal bool m_blnHalf = false;
        int m_intSerchType = 0;    // 0查询当天，1自上次打印以来新增的医嘱，2于该时间之后新增的医嘱,3今天医生新开的医嘱
        /// <summary>
        /// Null until Set_GUI_Apperance runs.
        /// </summary>
        frmReport_d_bih_liquidseedetail m_objViewer = null;

        public clsCtl_Report_d_bih_liquidseedetail()
            : base()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(
           jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is any other form type.
            m_objViewer = (frmReport_d_bih_liquidseedetail)(object)frmMDI_Child_Base_in;
        }

        #region 病区设置
        /// <summary>
        /// The column widths 60 + 90 fit inside the 170-pixel list, and the header is hidden.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Items are appended, not cleared first; each Tag holds the area ID that later becomes the
        /// query key. Nothing is added when the lookup fails or finds nothing, and with login info
        /// present the list is cut down to the user's usable areas.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] p_objAreaArr = null;
            long lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objAreaArr);
            if (lngRes > 0 && p_objAreaArr != null && p_objAreaArr.Length > 0)
            {
                if (m_objViewer.LoginInfo != null)
                {
                    IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    p_objAreaArr = (clsBIHArea[])this.GetUsableAreaObject(p_objAreaArr, ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < p_objAreaArr.Length; i++)
                {
                    ListViewItem objItem = lvwList.Items.Add(p_objAreaArr[i].code);
                    objItem.SubItems.Add(p_objAreaArr[i].m_strAreaName);
                    objItem.Tag = p_objAreaArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// A null selection is ignored; otherwise the ward is stored (name as text, ID as Tag) and
        /// the query runs at once.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 获取权限范围内的病区
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // An area is kept when it is not null and its trimmed ID is in the usable list, and it
            // is skipped if the result already holds an equal entry. Example: IDs " 01" and "02"
            // against the usable list {"01"} keep only the first.
            ArrayList alPersonArea = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return alPersonArea;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null
                    && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !alPersonArea.Contains(p_objArea[i]))
                {
                    alPersonArea.Add(p_objArea[i]);
                }
            }
            return alPersonArea;
        }

        /// <summary>
        /// 获取权限范围内的病区住院号
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Applies the same rule as GetUsableAreaObject to registrations, keyed on the trimmed
            // m_strAREAID_CHR.
            ArrayList alPersonArea = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return alPersonArea;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null
                    && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !alPersonArea.Contains(p_objItemArr[i]))
                {
                    alPersonArea.Add(p_objItemArr[i]);
                }
            }
            return alPersonArea;
        }
        #endregion

        /// <summary>
        /// 获取药
        /// </summary>
        /// <returns></returns>
        internal void m_lngGetBihTreatBill()
        {
            string strArea = "";
            string strBedID = "";

            // The Tag is set by m_intData or m_txtAreaSelectItem. When it is empty the method
            // returns before the grid is reset, so the old results stay on screen.
            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            // Parses the masked text that SelectType formats, so the text has to match the current
            // mask.
            DateTime dtmBeginTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();
            // A checked box sends 0 and an unchecked one sends 1.
            int il_cbo = m_objViewer.m_cboHis.Checked ? 0 : 1;
            m_objManage.m_lngGetBihdriopping(strArea, strBedID, dtmBeginTime.ToString(), m_intSerchType,
                                        il_cbo, m_objViewer.m_strORDERID_VCHR, out m_dtRecord);

            // The grid is reset before the result check, so an empty query still clears the old
            // rows.
            m_objViewer.dw_1.Reset();  //只要查询就清除
            if ((m_dtRecord != null) && (m_dtRecord.Rows.Count > 0))
            {
                // Every row gets the same text, dtPrintTime's date formatted as a string, in the
                // new exectime column.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zsdx)
                {
                    string printtime = m_objViewer.dtPrintTime.Value.ToString("yyyy年MM月dd日");
                    m_dtRecord.Columns.Add("exectime", typeof(string));
                    foreach (DataRow row in m_dtRecord.Rows)
                    {
                        row["exectime"] = printtime;
                    }
                }
                m_dvFilter = new DataView(m_dtRecord);

                // Each registration ID is added to the form's m_hasRegId once, with the ID as both
                // key and value; the Contains check stops a second Add of the same ID.
                for (int ll_Row = 0; ll_Row < m_dvFilter.Count; ll_Row++)
                {
                    string regid = m_dvFilter[ll_Row]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(regid))
                        m_objViewer.m_hasRegId.Add(regid, regid);
                }

                // The values are compared as strings, so a DBNull becomes "" and matches no case.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.clgar)
                {
                    for (int ll_Row = 0; ll_Row < m_dvFilter.Count; ll_Row++)
                    {
                        string isFirst = m_dvFilter[ll_Row]["ISFIRST_INT"].ToString();
                        string isRecruit = m_dvFilter[ll_Row]["ISRECRUIT_INT"].ToString();
                        string executeType = m_dvFilter[ll_Row]["EXECUTETYPE_INT"].ToString();

                        if (isRecruit == "1")
                        {
                            m_dvFilter[ll_Row]["EXECFREQNAME_CHR"] = "补次";
                        }
                        if (isFirst == "1" && isRecruit == "0" && executeType == "1")
                        {
                            //如果是初始传出执行单，即：长按药，不是补次，并且执行方式为1的话，需要删除
                            m_dvFilter.Delete(ll_Row);
                            ll_Row--;
                        }
                    }
                }
                DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }
       /// <summary>
       /// Can be run again on the current view without a new query, because it only refilters and
       /// re-sorts m_dvFilter.
       /// </summary>
       internal void DwRetrieve()
        {
            if (this.m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            this.m_dvFilter.Sort = "bed_no,registerid_chr,recipeno_int";
            // ToTable makes a separate copy, so the name wrapping below changes the displayed data
            // but not m_dtRecord.
            DataTable dt = m_dvFilter.ToTable();
            if (dt.Rows == null)
            {
                return;
            }

            //名称换行显示
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                dt.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(dt.Rows[i]["NAME_VCHR"].ToString(), 9, 174, 1);
            }
            // Redraw stays off while the rows load and the groups are calculated, and is turned
            // back on before the refresh.
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.RetrieveExt(dt);
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        /// <summary>
        /// 获取执行类型
        /// </summary>
        /// <returns></returns>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0; //0为全部
            ISRECRUIT_INT = -1; //-1 为全部
            if (m_objViewer.m_rdoALL.Checked == true)
            {
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            if (m_objViewer.m_rdoTakeMed.Checked == true) //领药不带执行时间
            {
                m_intExecuteType = 3;
            }
        }

        /// <summary>
        /// Any exception from the preview dialog is shown as a message and not rethrown.
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                jalmeDor.Pub.PrintPreview.frmPrintDialog print = new frmPrintDialog(m_objViewer.dw_1);
                print.ShowDialog();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 加载数据窗体显示
        /// </summary>
        internal void m_intData()
        {
            // m_blnHalf picks the layout before any data loads, and the area defaults to the
            // login's inpatient area so a query can run at once.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            if (m_blnHalf)
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_liquidseedetail_half";
            }
            else
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_liquidseedetail";
            }
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;

            // The two extra options become visible only for zsdx, and RadioCheckedChanged builds
            // their filters.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zsdx)
            {
                m_objViewer.rdoCp1.Visible = true;
                m_objViewer.rdoCp2.Visible = true;
            }

            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            // The end date is set to 23:59 of today.
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_txtArea.Focus();
            m_objViewer.m_rdoALL.Checked = true;    //默认查询所有药

        }




        /// <summary>
        ///  打印输液单
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                // The layout text is stamped with today's date and the chosen execution date
                // before printing.
                m_objViewer.dw_1.Modify("t_printtime.text = '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'");
                m_objViewer.dw_1.Modify("t_exectime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
                PrintDialog dialog;
                // Cancelling the dialog leaves the printer name as it was, and printing still goes
                // ahead.
                if (m_intPrinterType == -1)
                {
                    dialog = new System.Windows.Forms.PrintDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                }
                m_objViewer.dw_1.Print(false, false);

                // Reads m_dvFilter, so it depends on an earlier query having set the view.
                DataTable dt = m_dvFilter.ToTable();
                int iCount = dt.Rows.Count;
                List<clsPrintDetailVO> listDetail = new List<clsPrintDetailVO>(iCount);

                List<string> keyList = new List<string>();

                clsPrintDetailVO printDetail = null;
                string deptId = string.Empty;
                string orderId = string.Empty;
                string execId = string.Empty;
                for (int i = 0; i < iCount; i++)
                {

                    deptId = dt.Rows[i]["areaid_chr"].ToString();
                    orderId = dt.Rows[i]["orderid_vchr"].ToString();
                    execId = dt.Rows[i]["orderexecid_chr"].ToString();

                    // One detail is kept per area + order + execution ID string. Example: "A1",
                    // "O22" and "E3" give the key "A1O22E3", and a later row with the same key is
                    // skipped.
                    string key = deptId + orderId + execId;
                    if (!keyList.Contains(key))
                    {
                        keyList.Add(key);
                        printDetail = new clsPrintDetailVO();
                        printDetail.m_strDeptID = deptId;
                        printDetail.m_strOrderID = orderId;
                        printDetail.m_strOrderExecID = execId;
                        listDetail.Add(printDetail);
                    }

                }
                listDetail.TrimExcess();

                // Runs only after Print returns, so an exception while printing skips the
                // print-date update.
                m_objManage.UpdateBihOrderExecPrintDate(listDetail.ToArray());
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #region 查询方式选择
        /// <summary>
        /// 选择查询方式
        /// </summary>
        /// <returns></returns>
        internal void SelectType()
        {
            // Each case sets the query type, the label, and the mask and starting text of the
            // begin date, and then runs the query through the form's query button handler.
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:  //查询当天数据
                    {
                        m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    }
                case 1:  //自上次打印以来新增的全部医嘱
                    {
                        m_intSerchType = 1;
                        m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    }
                case 2:  //输入日期查询
                    {
                        m_intSerchType = 2;
                        m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                        // Only this mode includes hours and minutes, and its starting text is
                        // midnight of today.
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                        m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    }
                case 3:  //今天医生新开的医嘱
                    {
                        m_intSerchType = 3;
                        m_objViewer.m_lbDesc.Text = "今天医生新开的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    }
                // Unlike the other cases, this branch leaves the begin date's visibility as it
                // was.
                default:
                    {
                        m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        break;
                    }
            };
            m_objViewer.m_cmdQuery_Click(null, null);
        }
        #endregion

        private void RadioCheckedChanged()
        {
            // The first matching radio button gives the base clause, and the check boxes add " and
            // …" clauses to it. Example: m_rdoShort together with m_ckbRepare gives
            // "EXECUTETYPE_INT = 2  and isrecruit_int = 1".
            string strFilter = string.Empty;
            if (m_objViewer.m_rdoALL.Checked == true)
            {
                strFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                // For clgar the long-term option drops the recruit condition; rows with
                // ISRECRUIT_INT "1" were already relabelled in m_lngGetBihTreatBill.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.clgar)
                {
                    strFilter += "EXECUTETYPE_INT = 1";
                }
                else
                {
                    strFilter += "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
                }
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                strFilter += "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                strFilter += "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                strFilter += "(EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1)";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked == true) //领药不带执行时间
            {
                strFilter += "EXECUTETYPE_INT = 3";
            }
            else if (m_objViewer.rdoCp1.Checked)
            {
                strFilter += "(EXECUTETYPE_INT = 2 or EXECUTETYPE_INT = 1) and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.rdoCp2.Checked)
            {
                strFilter += "(EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1)";
            }

            if (m_objViewer.m_ckbRepare.Checked == true)
            {
                strFilter += " and isrecruit_int = 1";
            }
            // m_ckbStoped only counts when m_ckbOut is checked. Both add the pstatus rule and
            // require the execution area to equal the area.
            if (m_objViewer.m_ckbOut.Checked == true)
            {
                if (m_objViewer.m_ckbStoped.Checked == true)
                {
                    strFilter += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                }
                strFilter += " and pstatus_int not in (2,3) and exeareaid_chr = areaid_chr";
            }


            // Assigning RowFilter changes the view at once, and DwRetrieve then sorts that
            // filtered view.
            m_dvFilter.RowFilter = strFilter;
        }

        /// <summary>
        ///  床单病人查询
        /// </summary>
        internal void BedList()
        {
            // m_dvFilter is passed to the patient picker, and the chosen registration IDs filter
            // only the grid's loaded rows.
            System.Collections.ArrayList array = new System.Collections.ArrayList();
            frmPatientList frm = new frmPatientList(m_dvFilter);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                array = frm.m_arrRegId;
                string strIn = "";
                for (int i = 0; i < array.Count; i++)
                {
                    // Builds a quoted, comma-separated list. Example: R1 and R2 give "'R1','R2'"
                    // once the trailing comma is trimmed.
                    strIn += "'" + array[i] + "'" + ",";
                }
                strIn = strIn.TrimEnd(",".ToCharArray());
                // An empty selection returns and leaves the grid's current filter in place.
                if (strIn == "")
                {
                    return;
                }
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + strIn + ")");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                // Cancelling the dialog clears the grid filter with "1=1", so every loaded row is
                // shown again.
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("1=1");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }
    }
}
