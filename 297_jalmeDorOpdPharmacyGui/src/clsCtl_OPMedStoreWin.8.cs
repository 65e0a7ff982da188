/*
 * Drives the outpatient pharmacy dispensing window: it loads the patients with prescriptions for
 * the current store and window, fills and selects the status lists, and prepares printing of
 * dispensing bills and pickup notices. m_mthFind runs the main query through m_objDomain, filters
 * and sorts the rows into m_objPatientList, fills the list views, and then either selects the top
 * entry or finds the entry matching the typed card or name. The print methods only open their
 * dialogs when a list item is selected and objItems holds rows, which ties them to state loaded
 * earlier by the selection handlers. m_mthReadIN and m_GetTitMana use the selected row objects and
 * the money text boxes to record a print and build the report header object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Pharmacy.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.Med.ValueObject;
using System.Drawing.Imaging;
using jalmeDor.Base.ValueObject;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        #region Method 

        /// <summary>
        /// 查询病人
        /// </summary>
        public void m_mthFind()
        {
            #region 初始化

            // With no window chosen the method returns before anything is cleared or disabled, so
            // the lists keep their previous contents.
            if (m_objViewer.cbWindows.Text == "")
            {
                return;
            }
            // These inputs and the refresh timer are switched off before the query starts, and
            // this method does not turn them back on, so they stay off after it returns.
            m_objViewer.checkBox1.Enabled = false;
            m_objViewer.cbWindows.Enabled = false;

            // Stopping the timer here keeps a timed refresh from starting a second query while
            // this one fills the lists.
            m_objViewer.m_timer.Enabled = false;

            #endregion 初始化

            #region 查询
            // The unprinted list is only cleared when m_intYX is 1, the mode in which the
            // unprinted list occupies tab 0 (see the selection code below).
            if (m_objViewer.m_intYX == 1)
            {
                m_objViewer.lstUnprint.Items.Clear();
            }
            // Every status list, both detail lists and the three total labels are reset before the
            // query, so an empty or failed result leaves a blank screen rather than stale rows.
            m_objViewer.m_lsvPatientDetial.Items.Clear();
            m_objViewer.listViewok.Items.Clear();
            m_objViewer.lisvBreak.Items.Clear();
            m_objViewer.m_lsvOpRecDetail.Items.Clear();
            m_objViewer.m_lsvMedicineDetail.Items.Clear();
            m_objViewer.m_lblCount.Text = "0";
            m_objViewer.m_lblMedMny.Text = "0";
            m_objViewer.m_lblRecipeMny.Text = "0";
            DataTable dtbResult = null;
            string strPatientCardID = "";
            string strPatientCardName = "";
            long lngRes = 0;

            // For this hjalriria, an entry longer than 14 characters is looked up and replaced by
            // the card ID in the first column of the first returned row. Both the query and the
            // later card match then use the resolved ID. A failed lookup (return 0 or less) leaves
            // the text as typed. A successful lookup with no rows shows a message and returns,
            // with checkBox1 and cbWindows still disabled and m_timer still stopped.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.normebex)
            {
                if (m_objViewer.m_txtPatientCard.Text.ToString().Trim().Length > 14)
                {
                    DataTable pat = null;
                    long re = -1L;
                    re = m_objDomain.m_lngGetPatientCardID(m_objViewer.m_txtPatientCard.Text.Trim(), out pat);
                    if (re > 0)
                    {
                        if (pat.Rows.Count > 0)
                        {
                            m_objViewer.m_txtPatientCard.Text = pat.Rows[0][0].ToString();
                        }
                        else
                        {
                            MessageBox.Show("请检查银行卡号或诊疗卡号输入是否正确！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }

            // When locating by find, the card ID and name stay empty, so the query is not narrowed
            // by patient; the matching entry is found and selected afterwards. Otherwise both are
            // sent as filters and the first entry is selected.
            if (!m_blnIsLocateByFind)
            {
                strPatientCardID = m_objViewer.m_txtPatientCard.Text.Trim();
                strPatientCardName = m_objViewer.m_txtPatient.Text.Trim();
            }
            // Dates are reduced to short date strings in the current culture, which drops the time
            // part; the same strings are parsed back with Convert.ToDateTime further down to build
            // the range label.
            string dateTimePicker1 = m_objViewer.dateTimePicker1.Value.ToShortDateString();
            string dateTimePicker2 = m_objViewer.dateTimePicker2.Value.ToShortDateString();
            // Only the selected portion of the text in tbfName is sent, trimmed; with nothing
            // selected this is an empty string.
            string InsuCardID = m_objViewer.tbfName.SelectedText.Trim();

            // The main query uses the store, window and tone of statusWindows; its return code and
            // dtbResult decide below whether the lists are filled at all.
            lngRes = m_objDomain.m_lngGetPatientList
                (
                    m_objViewer.statusWindows.statusTone,
                    m_objViewer.statusWindows.strStorageID,
                    m_objViewer.statusWindows.strWindowID,
                    strPatientCardID,
                    strPatientCardName,
                    string.Empty,
                    dateTimePicker1,
                    dateTimePicker2,
                    m_objViewer.checkBox1.Checked,
                    m_objViewer.m_intPatientGreen,
                    out dtbResult
                    , m_objViewer.m_strDiagDeptID//提取没投诊但是有发药信息的收费员网点工作站
                    , m_objViewer.m_cbkOther.Checked
                    , m_objViewer.m_strNoDiagDeptID
                    ,InsuCardID
                );

            // dtbMatResult is replaced with an empty table on every search, so material rows from
            // an earlier search never carry over when the branch below does not run.
            dtbMatResult = new DataTable();
            // The material check runs only for window "0001" and only when system setting 5094 for
            // the current hjalriria reads exactly "1".
            if (m_objViewer.m_strWindowsID == "0001" && jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                List<string> sendSiStr = new List<string>();
                // System parameter 1701 is split on ';' into a store ID and a window ID; these
                // replace the current store and window in a second patient query.
                sendSiStr = clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1701", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                // Any other token count, such as a missing separator or a third value, skips the
                // material query without a message.
                if (sendSiStr.Count == 2)
                {
                    // The return code of this second query is not checked; only the returned table
                    // is examined, and a null or empty table simply skips the notice.
                    m_objDomain.m_lngGetPatientList
                        (
                            m_objViewer.statusWindows.statusTone,
                            sendSiStr[0],
                            sendSiStr[1],
                            strPatientCardID,
                            strPatientCardName,
                            string.Empty,
                            dateTimePicker1,
                            dateTimePicker2,
                            m_objViewer.checkBox1.Checked,
                            m_objViewer.m_intPatientGreen,
                            out dtbMatResult
                            , m_objViewer.m_strDiagDeptID//提取没投诊但是有发药信息的收费员网点工作站
                            , m_objViewer.m_cbkOther.Checked
                            , m_objViewer.m_strNoDiagDeptID
                            , InsuCardID
                        );
                    if (dtbMatResult != null && dtbMatResult.Rows.Count > 0)
                    {
                        DataView dataView = dtbMatResult.DefaultView;
                        // Only rows with PSTATUS_INT equal to 1 are kept; ToTable copies the
                        // filtered view so dtbMatResult holds just those rows.
                        dataView.RowFilter = "PSTATUS_INT=1";
                        dtbMatResult = dataView.ToTable();
                        if (dtbMatResult.Rows.Count > 0)
                        {
                            // The grant button is enabled and a notice is shown in panel5 only
                            // when at least one filtered material row remains; this branch never
                            // disables the button.
                            m_objViewer.m_btnGrantMaterial.Enabled = true;
                            clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                        }
                    }
                }
            }
            

            // Lists are filled only when the query reports success (a value above zero) and
            // returns at least one row; any other outcome goes to the else branch.
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                #region 屏蔽对应窗口的数据

                // For this hjalriria, on a store other than "0002" and with at least two special
                // window IDs, rows are split between the special windows and the rest. A window in
                // the list keeps only the rows for the special window, and any other window keeps
                // everything else. Tone 1 compares windowid_chr with entry 0, and tone 2 compares
                // sendwindowid with entry 1. For example, entries {"A","B"}, tone 2 and current
                // window "B" keep only rows whose sendwindowid is 'B'. Other tones apply no filter
                // but still copy the table.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.白
                    && m_objViewer.m_strDrudID != "0002")
                {
                    // At least two entries are required because the filters below read entry 0 for
                    // tone 1 and entry 1 for tone 2.
                    if (m_objViewer.m_strArrSpecWindowID != null && m_objViewer.m_strArrSpecWindowID.Length > 1)
                    {
                        // blnContainSame turns true if any entry equals the current window ID;
                        // later matches do not reset it, so duplicates in the array have no
                        // effect.
                        bool blnContainSame = false;
                        foreach (string str in m_objViewer.m_strArrSpecWindowID)
                        {
                            if (str == m_objViewer.m_strWindowsID) blnContainSame = true;
                        }

                        DataView dv = dtbResult.DefaultView;
                        if (m_objViewer.statusWindows.statusTone == 1)
                        {
                            if (blnContainSame)
                            {
                                dv.RowFilter = "windowid_chr = '" + m_objViewer.m_strArrSpecWindowID[0] + "'";
                            }
                            else
                            {
                                dv.RowFilter = "windowid_chr <> '" + m_objViewer.m_strArrSpecWindowID[0] + "'";
                            }
                        }
                        else if (m_objViewer.statusWindows.statusTone == 2)
                        {
                            if (blnContainSame)
                            {
                                dv.RowFilter = "sendwindowid = '" + m_objViewer.m_strArrSpecWindowID[1] + "'";
                            }
                            else
                            {
                                dv.RowFilter = "sendwindowid <> '" + m_objViewer.m_strArrSpecWindowID[1] + "'";
                            }
                        }

                        dtbResult = dv.ToTable();
                    }
                }

                #endregion

                // The table is converted into clsMedStorePatientListInfo objects; the list is
                // passed by ref, so the call can reassign the field itself.
                m_mthDataTableToList(dtbResult, ref m_objPatientList);

                // The comparison is reversed (y against x), so the list is sorted by treatment
                // date descending. For example, entries treated at 09:00 and 10:00 on the same day
                // end up as 10:00 then 09:00.
                m_objPatientList.Sort(
                    delegate(clsMedStorePatientListInfo x, clsMedStorePatientListInfo y)
                    {
                        return y.m_datTREATDATE_DAT.CompareTo(x.m_datTREATDATE_DAT);
                    }
                );
                // Entries are handed to m_mthFillListView one at a time in sorted order, so the
                // fill method receives the newest treatment first.
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    m_mthFillListView(
                        m_objPatientList[i]
                    );
                }
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();

                // The range label joins both dates formatted as yy-MM-dd with the separator
                // character; it is built only when rows were found and is made visible here.
                m_objViewer.textBox1.Text = Convert.ToDateTime(dateTimePicker1).ToString("yy-MM-dd") + "至" + Convert.ToDateTime(dateTimePicker2).ToString("yy-MM-dd");
                m_objViewer.textBox1.Visible = true;

                //判断是不是定位过来，是否选中
                if (!m_blnIsLocateByFind)//若进行查询，始终显示处方最顶层的项目
                {
                    // m_intYX decides the tab layout: with 0 the tabs are pending, dispensed and
                    // interrupted at indexes 0 to 2; otherwise an unprinted tab sits at index 0
                    // and the other three move to indexes 1 to 3.
                    if (m_objViewer.m_intYX == 0)
                    {
                        if (m_objViewer.tab.SelectedIndex == 0)//待发药
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                // The first item of the list on the visible tab is selected and
                                // scrolled into view; since the lists were filled newest first,
                                // this is the latest prescription.
                                m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                                m_objViewer.m_lsvPatientDetial.Items[0].EnsureVisible();
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 1)//以发药
                        {
                            if (m_objViewer.listViewok.Items.Count > 0)
                            {
                                m_objViewer.listViewok.Items[0].Selected = true;
                                m_objViewer.listViewok.Items[0].EnsureVisible();
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 2)//中断发药
                        {
                            if (m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                m_objViewer.lisvBreak.Items[0].Selected = true;
                                m_objViewer.lisvBreak.Items[0].EnsureVisible();
                            }
                        }
                    }
                    else
                    {
                        // In the four-tab layout each index points one list further along than in
                        // the three-tab layout, so index 1 here is the pending list.
                        if (m_objViewer.tab.SelectedIndex == 0)//未打印
                        {
                            if (m_objViewer.lstUnprint.Items.Count > 0)
                            {
                                m_objViewer.lstUnprint.Items[0].Selected = true;
                                m_objViewer.lstUnprint.Items[0].EnsureVisible();
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 1)//待发药
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                                m_objViewer.m_lsvPatientDetial.Items[0].EnsureVisible();
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 2)//以发药
                        {
                            if (m_objViewer.listViewok.Items.Count > 0)
                            {
                                m_objViewer.listViewok.Items[0].Selected = true;
                                m_objViewer.listViewok.Items[0].EnsureVisible();
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 3)//中断发药
                        {
                            if (m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                m_objViewer.lisvBreak.Items[0].Selected = true;
                                m_objViewer.lisvBreak.Items[0].EnsureVisible();
                            }
                        }
                    }
                }
                else
                {
                    // When locating by find, the visible tab's list is searched for the patient
                    // instead of selecting the top item; the same tab mapping as above applies.
                    if (m_objViewer.m_intYX == 0)
                    {
                        if (m_objViewer.tab.SelectedIndex == 0)//待发药
                        {
                            if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                // Each item is checked in list order and the loop stops at the
                                // first match, so only one item is selected even if the patient
                                // appears several times.
                                foreach (ListViewItem item in m_objViewer.m_lsvPatientDetial.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    // The patient object comes from the item's Tag, which the
                                    // match below reads for the card ID and name.
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    // A non-empty card box means an exact card ID match; the name
                                    // box is only consulted when the card box is empty.
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        // The name match is a prefix match, so typing the start of
                                        // a name selects the first entry whose name begins with
                                        // it. If both boxes are empty, StartsWith("") is true and
                                        // the first item is selected.
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 1)
                        {
                            // Tab 1 in the three-tab layout searches the dispensed list with the
                            // same card-then-name rule.
                            if (m_objViewer.listViewok.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.listViewok.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 2)
                        {
                            // Tab 2 in the three-tab layout searches the interrupted list with the
                            // same rule.
                            if (m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.lisvBreak.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (m_objViewer.tab.SelectedIndex == 0)//未打印
                        {
                            // Tab 0 in the four-tab layout searches the unprinted list.
                            if (m_objViewer.lstUnprint.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.lstUnprint.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 1)//待发药
                        {
                            // Tab 1 in the four-tab layout searches the pending list.
                            if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.m_lsvPatientDetial.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 2)
                        {
                            // Tab 2 in the four-tab layout searches the dispensed list.
                            if (m_objViewer.listViewok.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.listViewok.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objViewer.tab.SelectedIndex == 3)
                        {
                            // Tab 3 in the four-tab layout searches the interrupted list.
                            if (m_objViewer.lisvBreak.Items.Count > 0)
                            {
                                foreach (ListViewItem item in m_objViewer.lisvBreak.Items)
                                {
                                    //以卡号查找
                                    string strFindSer = m_objViewer.m_txtPatientCard.Text.Trim();
                                    clsMedStorePatientListInfo obj = item.Tag as clsMedStorePatientListInfo;
                                    if (strFindSer != "")
                                    {
                                        if (obj.m_strPATIENTCARDID_CHR == strFindSer)
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //以姓名查找
                                        strFindSer = m_objViewer.m_txtPatient.Text.Trim();
                                        if (obj.m_strNAME_VCHR.StartsWith(strFindSer))
                                        {
                                            item.Selected = true;
                                            item.EnsureVisible();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

            }
            else
            {
                // This branch runs when the query failed or returned no rows. The patient lists
                // were already cleared at the start and stay empty, and the detail lists and
                // totals are reset again here.
                m_objViewer.m_lsvMedicineDetail.Items.Clear();
                m_objViewer.m_lsvOpRecDetail.Items.Clear();

                m_objViewer.m_lblCount.Text = "0";
                m_objViewer.m_lblMedMny.Text = "0";
                m_objViewer.m_lblRecipeMny.Text = "0";
            }
            #endregion 查询
            //清空病人输入框
            FindClear();
            // The count refresh runs after the lists have been filled or left empty, so it sees
            // the final state of this search.
            m_mthCount();
            // Focus and selection go back to the card box so the next card can be entered or
            // scanned right away.
            m_objViewer.m_txtPatientCard.Focus();
            m_objViewer.m_txtPatientCard.Select();
        }


        /// <summary>
        /// Records a successful print for the selected pending entry at most once per selection.
        /// btnPrint.Tag works as a flag: "0" means the print has not been recorded yet, and after
        /// recording it becomes "1", so repeated calls do nothing until other code sets it back to
        /// "0".
        /// </summary>
        public void m_mthReadIN()
        {
            if ((string)m_objViewer.btnPrint.Tag == "0")
            {
                // The workstation ID is read from the Tag of cbWindows rather than from its text.
                string strID = (string)m_objViewer.cbWindows.Tag;//工作站ID

                // m_objSeleRow must be set and its SID must be a whole number; int.Parse throws
                // FormatException on text such as "" or "12a".
                m_objDomain.m_lngPrintSucc(strID, int.Parse(m_objSeleRow.m_strSID_INT), 0);
                // The in-memory row is marked as auto-printed and written back into the first
                // selected item of the pending list; with no item selected, SelectedItems[0]
                // throws.
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag = m_objSeleRow;
                m_objViewer.btnPrint.Tag = "1";
            }
        }

        /// <summary>
        /// Opens the print preview for the dispensing bill. Tab 0 requires a selection in the
        /// pending list and tab 1 a selection in the dispensed list; any other tab index returns
        /// silently. In both cases objItems must hold at least one row, otherwise a message is
        /// shown and nothing prints.
        /// </summary>
        public void m_lngPrint(System.Windows.Forms.Control sender)
        {
            if(m_objViewer.tab.SelectedIndex == 0)
            {
                if(m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {
                    if(objItems != null && objItems.Rows.Count > 0)
                    {
                        // When m_strPrintSendMedBill is "1" after trimming, the document is
                        // switched to a label page. PaperSize uses hundredths of an inch, so 275
                        // by 118 gives a label of 2.75 by 1.18 inches, previewed in one column at
                        // 100 percent.
                        if (m_strPrintSendMedBill.Trim() == "1")
                        {
                            //handling Paper定义标签的大小 
                            m_objViewer.PrintDialog.Document.DefaultPageSettings.PaperSize = new PaperSize("标签格式", 275, 118);

                            ////标签显示比例 
                            m_objViewer.PrintDialog.PrintPreviewControl.Columns = 1;
                            m_objViewer.PrintDialog.PrintPreviewControl.Zoom = 1.0;
                        }
                        // ShowDialog blocks until the preview is closed; the paper and zoom
                        // settings stay on the shared dialog for later calls.
                        m_objViewer.PrintDialog.ShowDialog();

                      
                    }
                    else
                    {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // This is a separate if rather than an else-if, but the two tab indexes are exclusive,
            // so at most one branch runs per call.
            if (m_objViewer.tab.SelectedIndex == 1)
            {
                if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    if (objItems != null && objItems.Rows.Count > 0)
                    {
                        // Same label setup as for the pending tab, applied when the dispensed tab
                        // is visible.
                        if (m_strPrintSendMedBill.Trim() == "1")
                        {
                            //handling Paper定义标签的大小 
                            m_objViewer.PrintDialog.Document.DefaultPageSettings.PaperSize = new PaperSize("标签格式", 275, 118);

                            ////标签显示比例 
                            m_objViewer.PrintDialog.PrintPreviewControl.Columns = 1;
                            m_objViewer.PrintDialog.PrintPreviewControl.Zoom = 1.0;
                        }
                        m_objViewer.PrintDialog.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        //打印取药通知单
        public void m_lngPrintTreatTip(System.Windows.Forms.Control sender)
        {
            // The pickup notice follows the same guards as m_lngPrint: a selected item in the
            // pending list for tab 0 or in the dispensed list for tab 1, and a non-empty objItems.
            if (m_objViewer.tab.SelectedIndex == 0)
            {
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {
                    if (objItems != null && objItems.Rows.Count > 0)
                    {
                        // AutoZoom is turned on and then a fixed zoom of 1.0 is assigned, and the
                        // form icon is hidden before the modal preview opens.
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.AutoZoom = true;
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.Zoom = 1.0;
                        m_objViewer.m_PriviewTreatTip.ShowIcon = false;
                        m_objViewer.m_PriviewTreatTip.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Tab 1 repeats the same check against the dispensed list; other tab indexes do
            // nothing.
            if (m_objViewer.tab.SelectedIndex == 1)
            {
                if (m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    if (objItems != null && objItems.Rows.Count > 0)
                    {
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.AutoZoom = true;
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.Zoom = 1.0;
                        m_objViewer.m_PriviewTreatTip.ShowIcon = false;
                        m_objViewer.m_PriviewTreatTip.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Builds the header object for the dispensing report from the first row of selePrintRow
        /// plus the money text boxes on the form. The table must contain at least one row, because
        /// every field is read from Rows[0]; only the recipe count uses the full row count. For
        /// example, a table with three prescriptions for one patient gives m_intRecipeCount 3 and
        /// header data from the first of them.
        /// </summary>
        private clsReportSendWeldeLiot_VO m_GetTitMana(DataTable selePrintRow)
        {
            clsReportSendWeldeLiot_VO objReportSendWeldeLiot_VO = new clsReportSendWeldeLiot_VO();

            // The flag is 1 when rdbWest is checked and 2 in every other case.
            objReportSendWeldeLiot_VO.m_intFlag = m_objViewer.rdbWest.Checked ? 1 : 2;//发药窗口的取药

            string internalname = selePrintRow.Rows[0]["internalname"].ToString();
            objReportSendWeldeLiot_VO.m_strInternalEN = internalname;

            objReportSendWeldeLiot_VO.m_strPhoto = selePrintRow.Rows[0]["HOMEPHONE_VCHR"].ToString();
            string strOpRecipeCode = selePrintRow.Rows[0]["OUTPATRECIPEID_CHR"].ToString();
            objReportSendWeldeLiot_VO.m_strOUTPATRECIPEID_CHR = strOpRecipeCode;

            objReportSendWeldeLiot_VO.m_intIsShow = 0;
            objReportSendWeldeLiot_VO.m_strID = selePrintRow.Rows[0]["PATIENTID_CHR"].ToString();//后台的挂号ID
            objReportSendWeldeLiot_VO.m_strCheckOutdate = selePrintRow.Rows[0]["RECORDDATE_DAT"].ToString();//开方时间

            // The prescriber text is the trimmed OPREMP_CHR value, a single space and the
            // checkName value, which is not trimmed.
            objReportSendWeldeLiot_VO.strCheckOutName = selePrintRow.Rows[0]["OPREMP_CHR"].ToString().Trim() + " " + selePrintRow.Rows[0]["checkName"].ToString(); //开方人名
            objReportSendWeldeLiot_VO.m_strIDcardno = selePrintRow.Rows[0]["idcard_chr"].ToString(); //身份证号
            objReportSendWeldeLiot_VO.m_strRectype = selePrintRow.Rows[0]["typename_vchr"].ToString(); //就诊人类型
            objReportSendWeldeLiot_VO.m_intRecipeCount = selePrintRow.Rows.Count; //发药处方条数
            objReportSendWeldeLiot_VO.strEMPName = selePrintRow.Rows[0]["LASTNAME_VCHR"].ToString(); //医生姓名
            objReportSendWeldeLiot_VO.strSendName = selePrintRow.Rows[0]["sendName"].ToString().Trim();//发药人姓名
            objReportSendWeldeLiot_VO.strSPLIT = selePrintRow.Rows[0]["SPLIT_INT"].ToString().Trim();//拆零标志
            objReportSendWeldeLiot_VO.strInvoiceNO = selePrintRow.Rows[0]["INVOICENO_VCHR"].ToString().Trim();//发票
            objReportSendWeldeLiot_VO.m_strSerNO = selePrintRow.Rows[0]["SERNO_CHR"].ToString().Trim(); //取药号

            // The starting value is always replaced by one of the two branches below, which choose
            // the date used for the age calculation.
            DateTime datSETTLEDATE = Convert.ToDateTime("1900-1-1");

            // A blank registration date falls back to the local clock time; a non-blank value that
            // cannot be parsed throws here, outside the try block used for the age.
            if (selePrintRow.Rows[0]["registerdate_dat"].ToString().Trim() == "")
            {
                datSETTLEDATE = DateTime.Now;
            }
            else
            {
                datSETTLEDATE = Convert.ToDateTime(selePrintRow.Rows[0]["registerdate_dat"].ToString().Trim());
            }

            // A blank birth date gives the unknown-age text directly, without calling the age
            // calculation.
            if (selePrintRow.Rows[0]["BIRTH_DAT"].ToString() == "")
                objReportSendWeldeLiot_VO.m_strAge = "不详";
            else
            {
                try
                {
                    string dateTemp = selePrintRow.Rows[0]["BIRTH_DAT"].ToString();
                    // The age is computed at the registration date chosen above, not at the print
                    // time, and the current hjalriria is passed along to the calculation.
                    objReportSendWeldeLiot_VO.m_strAge = clsCalculateAge.m_strCalAge(dateTemp, datSETTLEDATE, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
                catch
                {
                    // Any exception from the age calculation, such as an unparsable birth date,
                    // also yields the unknown-age text instead of stopping the report.
                    objReportSendWeldeLiot_VO.m_strAge = "不详";
                }
            }

            // DataRow lookup by name ignores case when only one column matches, so lastname_vchr
            // here reads the same column as LASTNAME_VCHR used for strEMPName.
            objReportSendWeldeLiot_VO.m_strDoctorName = selePrintRow.Rows[0]["lastname_vchr"].ToString().Trim();
            objReportSendWeldeLiot_VO.m_strname = selePrintRow.Rows[0]["name_vchr"].ToString().Trim();
            objReportSendWeldeLiot_VO.m_strPatCardID = selePrintRow.Rows[0]["PATIENTCARDID_CHR"].ToString().Trim();
            // The print time comes from clsOpdPublic.m_dtGetCurrentTime and is stored in its
            // default string form.
            objReportSendWeldeLiot_VO.m_strPintdate = clsOpdPublic.m_dtGetCurrentTime().ToString();
            objReportSendWeldeLiot_VO.m_strRegisterdate = selePrintRow.Rows[0]["REGISTERDATE_DAT"].ToString().Trim();
            objReportSendWeldeLiot_VO.m_strsex = selePrintRow.Rows[0]["SEX_CHR"].ToString().Trim();



            double tatolMony = Convert.ToDouble(m_objViewer.WestMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.ChAndEN.Text.Trim())
                + Convert.ToDouble(m_objViewer.ChinaMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.CheckMoney.Text.Trim());

            objReportSendWeldeLiot_VO.m_strTotalMoney = tatolMony.ToString().Trim();

            return objReportSendWeldeLiot_VO;
        }


        #endregion
    }
}
