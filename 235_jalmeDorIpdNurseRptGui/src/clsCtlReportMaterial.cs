/*
 * Drives a ward material or herbal-medicine dispensing report. The user picks a ward from a list
 * filtered to the wards they may use. The ward's records are loaded into a DataTable through
 * clsDcl_Report_d_bih, narrowed by a DataView row filter chosen by radio buttons, and fed into the
 * dw_1 DataWindow for sorting, grouping, preview and printing. m_dvFilter is the shared state:
 * m_lngGetBihTreatBill builds it, RadioCheckedChanged sets its RowFilter, BedList hands it to the
 * patient picker, and PrintTheDwData passes it (narrowed further by any bed selection kept in
 * m_strBedFilter) on to record print dates. Set_GUI_Apperance must run first, because most methods
 * reach the form's controls through m_objViewer.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Data;
using System.Collections.Generic;
using System.Collections;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Rpt.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// Controller bound to a frmReportMaterial. It keeps the loaded records and the current filter
    /// between the query, filter, patient-selection and print actions.
    /// </summary>
    internal class clsCtlReportMaterial:jalmeDor.Base.Gui.clsController_Base
    {
        private frmReportMaterial m_objViewer;
        /// <summary>
        /// Data-access object created in the constructor and used for ward lookup, record loading
        /// and print-date updates.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Result of the last query. It is replaced on every call to m_lngGetBihTreatBill.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord. It is null whenever the last query returned no rows.
        /// </summary>
        private DataView m_dvFilter;
        /// <summary>
        /// Set by SelectType from the combo index (0, 1 or 2) and passed to GetMaterialByAreaId; it
        /// stays 0 until SelectType runs.
        /// </summary>
        private int m_intSerchType;
        private String m_strTitle = "材料发放单";
        /// <summary>
        /// Comma-separated quoted register IDs chosen in BedList, such as 'R1','R2'. An empty
        /// string means no patient restriction.
        /// </summary>
        private String m_strBedFilter = "";

        public clsCtlReportMaterial()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmReportMaterial, or this cast throws InvalidCastException.
            m_objViewer = (frmReportMaterial)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化病区表头
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            // With the header hidden, the list is sized to fit its two columns (60 + 90) plus a
            // margin.
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查询病区
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] l_objArea;
            // Items are added only when the lookup returns a positive value and at least one area.
            // The list is never cleared here, so results are appended to whatever it already
            // holds.
            long l_lngReuturnValue = m_objManage.m_lngFindArea(strFindCode, out l_objArea);
            if (l_lngReuturnValue > 0 && l_objArea != null && l_objArea.Length > 0)
            {
                // With login info present, the areas are cut down to the user's usable ward IDs.
                // Without it, every area found is shown.
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList l_ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    l_objArea = (clsBIHArea[])GetUsableAreaObject(l_objArea, l_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < l_objArea.Length; i++)
                {
                    // Text is the area code, subitem 1 the name and Tag the area ID;
                    // m_txtAreaSelectItem reads subitem 1 and Tag back.
                    ListViewItem l_objListItem = lvwList.Items.Add(l_objArea[i].code);
                    l_objListItem.SubItems.Add(l_objArea[i].m_strAreaName);
                    l_objListItem.Tag = l_objArea[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 选择病区
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Picking a ward reloads the report at once for that ward.
                m_lngGetBihTreatBill();
            }
        }



        /// <summary>
        /// Builds a new list of the non-null areas whose trimmed ID is in p_ilUsableAreaID,
        /// dropping repeats as judged by ArrayList.Contains. Null or empty input gives an empty
        /// list. Example: areas with IDs " 01" and "02" against a usable list {"01"} keep only the
        /// first, because its ID is trimmed before the lookup.
        /// </summary>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList l_alResult = new System.Collections.ArrayList();

            if (p_objArea == null || p_objArea.Length <= 0)
            {
                return l_alResult;
            }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] == null || !p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) || l_alResult.Contains(p_objArea[i]))
                {
                    continue;
                }

                l_alResult.Add(p_objArea[i]);
            }

            return l_alResult;
        }

        /// <summary>
        /// Same filtering as GetUsableAreaObject, applied to registrations by their trimmed
        /// m_strAREAID_CHR.
        /// </summary>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList l_alResult = new System.Collections.ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length <= 0)
            {
                return l_alResult;
            }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] == null || !p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) || l_alResult.Contains(p_objItemArr[i]))
                {
                    continue;
                }

                l_alResult.Add(p_objItemArr[i]);
            }

            return l_alResult;
        }

        /// <summary>
        /// Reads the ward ID from m_txtArea.Tag and the begin date from the date box, then queries
        /// by ward, date, search type and m_intMedType. The begin-date text must parse with
        /// Convert.ToDateTime, or the call throws.
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            String l_strAreaId = "";
            l_strAreaId = (String)m_objViewer.m_txtArea.Tag;
            DateTime l_dttBeginTime = Convert.ToDateTime((m_objViewer.m_dtpBeginDat.Text));
            String l_strBedId = m_objViewer.m_txtBedId.Text.ToString().Trim();
            m_objManage.GetMaterialByAreaId(l_strAreaId, l_dttBeginTime.ToString(), m_intSerchType, m_objViewer.m_intMedType, out m_dtRecord);
            // Reset clears the previous rows first, so an empty result leaves an empty report that
            // still carries the correct title.
            m_objViewer.dw_1.Reset();
            if (m_objViewer.m_intMedType == 2)
            {
                m_objViewer.dw_1.Modify("st_title.text = '病区中药发放单'");
            }
            else
            {
                m_objViewer.dw_1.Modify("st_title.text = '病区材料发放单'");
            }

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                String l_strHasReg = "";
                // Collects every registration seen across queries in the form's m_hasRegId. The
                // Contains check stops a second row of the same registration from adding its key
                // twice.
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    l_strHasReg = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(l_strHasReg))
                    {
                        m_objViewer.m_hasRegId.Add(l_strHasReg, l_strHasReg);
                    }
                }
                DwRetrieve();
            }
            else
            {
                // A null view marks "no data" for the later filter, patient-list and print steps.
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// The radio filter is applied before ToTable, so only matching rows are copied into the
        /// DataWindow. The title is set again after Retrieve. Redraw stays off while sorting and
        /// grouping, then is turned back on and refreshed.
        /// </summary>
        internal void DwRetrieve()
        {
            RadioCheckedChanged();
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.Retrieve(m_dvFilter.ToTable());
            if (m_objViewer.m_intMedType == 2)
            {
                m_objViewer.dw_1.Modify("st_title.text = '病区中药发放单'");
            }
            else
            {
                m_objViewer.dw_1.Modify("st_title.text = '病区材料发放单'");
            }
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        /// <summary>
        /// Maps the radio buttons to (execute type, recruit flag): all gives (0, -1), long (1, 0),
        /// long with supplement (1, 1), short (2, 0), short with supplement (2, 1). m_rdoTakeMed is
        /// tested on its own and sets type 3; the recruit flag keeps whatever an earlier branch
        /// set, or -1 if none matched.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        /// <summary>
        /// Opens a preview dialog on dw_1. Any exception is shown as a message rather than passed
        /// on.
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                frmPrintDialog objPrintDialog = new frmPrintDialog(m_objViewer.dw_1);
                objPrintDialog.ShowDialog();
            }
            catch (Exception objE)
            {
                clsMessageBox.Show(objE.Message);
            }
        }

        /// <summary>
        /// One-time setup. It binds the DataWindow library and object and defaults the ward to the
        /// login's inpatient area, so LoginInfo must already be set. It also selects search type 1
        /// and fills the end date with today at 23:59 in the form's date mask.
        /// </summary>
        internal void m_intData()
        {
            m_objViewer.dw_1.LibraryList = clsBIHPublic.PBLNursePath;
            m_objViewer.dw_1.DataWindowObject = "d_bih_material";
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_txtArea.Focus();
        }

        internal void PrintTheDwData()
        {
            try
            {
                // If the dialog is cancelled, nothing is printed and no print dates are written.
                PrintDialog objPrint = new PrintDialog();
                if (objPrint.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = objPrint.PrinterSettings.PrinterName;
                    m_objViewer.dw_1.Print(false, false);
                    // Print dates are recorded only after the dialog is confirmed and Print
                    // returns. They use m_dvFilter narrowed to the patients chosen in BedList.
                    DataView l_dvPrint = m_dvFilter;
                    // Example: with m_strBedFilter 'R1','R2' and RowFilter EXECUTETYPE_INT = 3,
                    // the filter becomes (EXECUTETYPE_INT = 3) and REGISTERID_CHR in ('R1','R2').
                    // A new DataView is used so the RowFilter on m_dvFilter is left unchanged.
                    if (m_strBedFilter != "")
                    {
                        string l_strFilter = "REGISTERID_CHR in (" + m_strBedFilter + ")";
                        if (!string.IsNullOrEmpty(m_dvFilter.RowFilter))
                        {
                            l_strFilter = "(" + m_dvFilter.RowFilter + ") and " + l_strFilter;
                        }
                        l_dvPrint = new DataView(m_dtRecord);
                        l_dvPrint.RowFilter = l_strFilter;
                    }
                    m_objManage.UpdateBihOrderExecPrintDate(l_dvPrint);
                }
            }
            catch (Exception objE)
            {
                clsMessageBox.Show(objE.Message);
            }
        }

        /// <summary>
        /// Index 0 queries a single day. Index 1 hides the date and uses the last print. Index 2
        /// takes a date and time, starting from midnight today. Any other index acts like 0 but
        /// leaves the date box visible or hidden as it was. Each case then runs the query through
        /// the form's query handler.
        /// </summary>
        internal void SelectType()
        {
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                default:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            m_objViewer.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Requires a non-null m_dvFilter. If no radio button is checked, the previous RowFilter
        /// stays in place.
        /// </summary>
        private void RadioCheckedChanged()
        {
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_strTitle += " （长）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_strTitle += " （长+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_strTitle += " （临）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_strTitle += " （临+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_strTitle += " （带药）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
        }

        /// <summary>
        /// Opens the patient list over the current view. On OK, the chosen register IDs are joined
        /// as quoted items: R1 and R2 become 'R1','R2', after the trailing comma is trimmed. An
        /// empty selection returns early and keeps the previous filter. Cancel clears the
        /// restriction.
        /// </summary>
        internal void BedList()
        {
            ArrayList m_alSelect = new ArrayList();

            frmPatientList MyFormRef = new frmPatientList(m_dvFilter);

            if (MyFormRef.ShowDialog() == DialogResult.OK)
            {
                m_alSelect = MyFormRef.m_arrRegId;
                String m_strTemp = "";
                for (int i = 0; i < m_alSelect.Count; i++)
                {
                    m_strTemp = m_strTemp + "'" + m_alSelect[i] + "',";
                }
                m_strTemp = m_strTemp.TrimEnd(",".ToCharArray());
                if ("" == m_strTemp)
                {
                    return;
                }
                m_strBedFilter = m_strTemp;
                m_objViewer.dw_1.SetRedrawOff();
                // The DataWindow's column name for the registration differs from REGISTERID_CHR,
                // which PrintTheDwData uses for the same IDs on the DataView.
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + m_strTemp + ")");
                //解决不进行过滤不会重新设置表达式
                m_objViewer.dw_1.Filter();
                // Sorting and regrouping after the filter makes group breaks and totals follow
                // only the visible rows.
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                // Clearing m_strBedFilter makes the next print record dates for every row in the
                // current view.
                m_strBedFilter = "";
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("1=1");
                //解决不进行过滤不会重新设置表达式
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }
    }
}
