/*
 * Drives a month-end account report form. It asks a domain object for the account periods of the
 * form's storage and lists them for selection. It then fetches the in/out totals report for the
 * form's chosen periods and displays it. Set_GUI_Apperance must run first, because it stores the
 * form that the later methods read from and write to. The report reaches the form's datWindow
 * through Modify expressions that each set the text of one named field, followed by a single
 * Refresh.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Call order matters: construct the controller, pass the form to Set_GUI_Apperance, and only
    /// then call the internal methods, since they dereference m_objViewer, which the constructor
    /// leaves null.
    /// </summary>
    public class clsCtl_TotalAccountReport2 : clsController_Base
    {
        /// <summary>
        /// Domain object that runs the period, sequence and report queries; it is shared by all
        /// three query paths below.
        /// </summary>
        private clsDcl_TotalAccountReport m_objDomain;
        /// <summary>
        /// The form this controller works on, assigned only in Set_GUI_Apperance. Its storage ID,
        /// account list view, AccouVO array, m_strLastStorageID and datWindow are the inputs and
        /// outputs of the methods below.
        /// </summary>
        private frmTotalAccoutReport2 m_objViewer;


        public clsCtl_TotalAccountReport2()
        {
            // m_objDomain is set here and never reassigned, so it is non-null for the controller's
            // whole life.
            m_objDomain = new clsDcl_TotalAccountReport();
        }

        /// <summary>
        /// Lets the base class apply its own setup first, then keeps a typed reference to the same
        /// form for the report methods.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The explicit cast throws InvalidCastException if a child form of any other type is
            // passed in.
            this.m_objViewer = (frmTotalAccoutReport2)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Loads the account periods for the storage whose ID is in m_objViewer.m_strStorageID at
        /// the moment of the call, so that ID must already be set on the form. The long status
        /// returned by the domain call is discarded. The caller sees only what the domain leaves in
        /// the out array.
        /// </summary>
        internal void m_mthGetAccountIDList(out clsMS_AccountPeriodVO[] p_objAccArr)
        {
            m_objDomain.m_lngGetAccountPeriod(m_objViewer.m_strStorageID,out p_objAccArr);
        }

        internal void m_mthSetAccountPeriodToList(clsMS_AccountPeriodVO[] p_objAccArr)
        {
            // With null or zero periods the method returns before touching the list view, so any
            // items already shown stay in place rather than being cleared.
            if (p_objAccArr == null || p_objAccArr.Length == 0)
            {
                return;
            }
            try
            {
                // Old items are cleared first so that repeated calls replace the list instead of
                // appending to it. BeginUpdate then suspends redrawing while the new items are
                // built, and EndUpdate in the finally block resumes it.
                this.m_objViewer.m_lsvAccountIDList.Items.Clear();
                this.m_objViewer.m_lsvAccountIDList.BeginUpdate();
                // Items are collected into an array of the input's length and added with one
                // AddRange at the end. If building any item throws, none of them reach the list.
                ListViewItem[] p_LV = new ListViewItem[p_objAccArr.Length];
                for (int i = 0; i < p_objAccArr.Length; i++)
                {
                    // The capacity of 30 is only a starting size; the builder grows when the ID
                    // and the two timestamps need more room.
                    StringBuilder t_SB = new StringBuilder(30);
                    t_SB.Append(p_objAccArr[i].m_strACCOUNTID_CHR);
                    t_SB.Append("  ");
                    // Item text is the account ID, two spaces, the start time, a full-width tilde
                    // and the end time. Both times use a year年month月day日 hours:minutes:seconds
                    // layout with a 24-hour clock, so an ID A01 yields text that begins with A01
                    // and two spaces.
                    t_SB.Append(p_objAccArr[i].m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                    t_SB.Append("～");
                    t_SB.Append(p_objAccArr[i].m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                    p_LV[i] = new ListViewItem(t_SB.ToString());
                    // The period object itself is kept on the item's Tag, so code that handles a
                    // selection can read the whole period back without parsing the displayed text.
                    p_LV[i].Tag = (clsMS_AccountPeriodVO)p_objAccArr[i];
                    t_SB = null;
                }
                // The array is fully filled before this call, because each loop pass assigns its
                // own index from 0 to Length-1.
                this.m_objViewer.m_lsvAccountIDList.Items.AddRange(p_LV);
            }
            catch (Exception ex)
            {
                (new clsLogText()).LogError(ex);
            }
            finally
            {
                // Runs after success and after a logged exception alike, so redrawing of the list
                // view resumes in both cases. The exception is not rethrown, so the caller cannot
                // tell from this method that the items were not added.
                this.m_objViewer.m_lsvAccountIDList.EndUpdate();
            }
        }

        /// <summary>
        /// Fetches the totals report for m_objViewer.AccouVO and writes it into datWindow, filling
        /// the header fields first and then every amount field. When no report comes back, it warns
        /// the user, resets the window and returns before any field is set.
        /// </summary>
        internal void m_mthGetTotalAccount_Divide()
        {
            //查询月结统计表
            string storageid;
            // Starts null and stays null when the first sequence is not positive, which leads to
            // the warning branch below.
            m_clsMS_Account_Report p_objReport = null;

            // The loop body never reaches a second element. After the first period it either
            // returns when there is no report or breaks when there is one. Only AccouVO[0] is ever
            // queried, and it is also the element the header lines below read.
            for (int i = 0; i < this.m_objViewer.AccouVO.Length; i++)
            {
                long p_lngFristSEQ;
                storageid = this.m_objViewer.m_strStorageID;
                // A period that carries its own storage ID, after trimming, overrides the form's
                // storage ID. A blank one keeps the form's value: with form storage S1 and a
                // period storage of two spaces, the query uses S1.
                if (!string.IsNullOrEmpty(this.m_objViewer.AccouVO[i].m_strSTORAGEID_CHR.Trim()))
                {
                    storageid = this.m_objViewer.AccouVO[i].m_strSTORAGEID_CHR.Trim();
                }
                // Looks up the first sequence number for this account ID and storage. A result of
                // zero or less skips the report query entirely.
                m_objDomain.m_lngGetEndAccountFirstSEQ(this.m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, storageid, out p_lngFristSEQ);
                if (p_lngFristSEQ > 0)//判断查询结余是否存在 
                {
                    // When the form has a non-empty m_strLastStorageID, the element at the same
                    // index i is passed as the last-storage argument. Otherwise an empty string is
                    // passed.
                    if (this.m_objViewer.m_strLastStorageID != null && this.m_objViewer.m_strLastStorageID.Length != 0)
                    {
                        // Start time, end time, first sequence and account ID all come from the
                        // same period element, so the query is bounded by that one period.
                        m_objDomain.m_lngGetTotalAccountReport_ET(storageid, this.m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, this.m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, p_lngFristSEQ, this.m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, this.m_objViewer.m_strLastStorageID[i], out p_objReport);
                    }
                    else
                    {
                        m_objDomain.m_lngGetTotalAccountReport_ET(storageid, this.m_objViewer.AccouVO[i].m_dtmSTARTTIME_DAT, this.m_objViewer.AccouVO[i].m_dtmENDTIME_DAT, p_lngFristSEQ, this.m_objViewer.AccouVO[i].m_strACCOUNTID_CHR, "", out p_objReport);
                    }
                }
                // Reached both when the sequence was not positive and when the report query left
                // its output null.
                if (p_objReport == null)
                {
                    MessageBox.Show("抱歉，没有查到该期月结出入库统计表数据。", "月结出入库统计表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Reset clears the data window so figures from an earlier query are not left
                    // on screen beside the no-data warning.
                    this.m_objViewer.datWindow.Reset();
                    return;
                }
                else
                    break;
            }


            // The title is the hjalriria name followed directly by the form caption, with no
            // separator. Each Modify wraps its text in single quotes inside the expression string.
            this.m_objViewer.datWindow.Modify("t_titel.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.m_objViewer.Text + "'");
            // The department field shows the form's storage name, not the storage ID that the
            // period may have overridden above, so the two can refer to different storages.
            this.m_objViewer.datWindow.Modify("t_dept.text='" + this.m_objViewer.m_strStorageName + "'");
            // The print time is the local clock at the moment the report is built, in a
            // year年month月day日 hour时minute分second秒 layout.
            this.m_objViewer.datWindow.Modify("t_time.text='" + DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒") + "'");
            // Account and date fields read AccouVO[0], the same element the loop queried.
            this.m_objViewer.datWindow.Modify("t_accountid.text='" + this.m_objViewer.AccouVO[0].m_strACCOUNTID_CHR + "'");
            // The begin date is prefixed with a full-width opening parenthesis and the end date is
            // suffixed with the closing one. Read side by side, the two fields form one bracketed
            // range.
            this.m_objViewer.datWindow.Modify("t_begindate.text='（" + this.m_objViewer.AccouVO[0].m_dtmSTARTTIME_DAT.ToString("yyyy.MM.dd") + "'");
            this.m_objViewer.datWindow.Modify("t_enddate.text='" + this.m_objViewer.AccouVO[0].m_dtmENDTIME_DAT.ToString("yyyy.MM.dd") + "）'");

            // Every amount below follows one rule. The value is formatted to four decimals, parsed
            // back, and shown only if the rounded value is not zero; otherwise the field gets
            // empty text. For example, 12.3 shows as 12.3000, while 0.00004 formats as 0.0000,
            // parses to zero and leaves the field blank. Formatting and parsing both use the
            // current culture, so the round trip agrees on the decimal separator.
            if (Convert.ToDouble(p_objReport.m_dblBeginCall.ToString("F4")) != 0)
            {
                // The same F4 text that passed the test is written, so a shown value always has
                // exactly four decimals.
                this.m_objViewer.datWindow.Modify("t_begincall.text='" + p_objReport.m_dblBeginCall.ToString("F4") + "'");
            }
            else
            {
                // Empty quotes blank the field, so a value left from an earlier report does not
                // survive a zero in this one.
                this.m_objViewer.datWindow.Modify("t_begincall.text=''");
            }

            // Each report section is a triple of Call, Retail and Diff values, and each value goes
            // to a field named after the section plus call, retail or diff.
            if (Convert.ToDouble(p_objReport.m_dblBeginRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_beginretail.text='" + p_objReport.m_dblBeginRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_beginretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblBeginDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_begindiff.text='" + p_objReport.m_dblBeginDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_begindiff.text=''");
            }


            // Each Modify sets its own field and none reads another's result, so sections can be
            // reordered or removed without affecting the rest.
            if (Convert.ToDouble(p_objReport.m_dblInitialCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_initialcall.text='" + p_objReport.m_dblInitialCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_initialcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblInitialRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_initialretail.text='" + p_objReport.m_dblInitialRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_initialretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblInitialDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_initialdiff.text='" + p_objReport.m_dblInitialDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_initialdiff.text=''");
            }

            // The field name inside the expression string is the only link between a report member
            // and its text on the layout.
            if (Convert.ToDouble(p_objReport.m_dblInCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_incall.text='" + p_objReport.m_dblInCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_incall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblInRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_inretail.text='" + p_objReport.m_dblInRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_inretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblInDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_indiff.text='" + p_objReport.m_dblInDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_indiff.text=''");
            }

            // Only values that round to zero are blanked. Negative amounts still show, so -5
            // appears as -5.0000, and a tiny negative such as -0.00004 rounds to zero and is
            // blanked.
            if (Convert.ToDouble(p_objReport.m_dblPrepCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_prepcall.text='" + p_objReport.m_dblPrepCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_prepcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblPrepRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_prepretail.text='" + p_objReport.m_dblPrepRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_prepretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblPrepDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_prepdiff.text='" + p_objReport.m_dblPrepDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_prepdiff.text=''");
            }

            // The three values of a section are tested separately. A section with Call 10, Retail
            // 10 and Diff 0 shows 10.0000 twice and leaves its Diff field blank.
            if (Convert.ToDouble(p_objReport.m_dblDrugRetCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugretcall.text='" + p_objReport.m_dblDrugRetCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugretcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDrugRetRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugretretail.text='" + p_objReport.m_dblDrugRetRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugretretail.text=''");
            }
            if (Convert.ToDouble(p_objReport.m_dblDrugRetDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugretdiff.text='" + p_objReport.m_dblDrugRetDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugretdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDeptRetCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptretcall.text='" + p_objReport.m_dblDeptRetCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptretcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblDeptRetRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptretretail.text='" + p_objReport.m_dblDeptRetRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptretretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDeptRetDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptretdiff.text='" + p_objReport.m_dblDeptRetDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptretdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblCheckInCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkincall.text='" + p_objReport.m_dblCheckInCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkincall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblCheckInRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkinretail.text='" + p_objReport.m_dblCheckInRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkinretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblCheckInDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkindiff.text='" + p_objReport.m_dblCheckInDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkindiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblSaveCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_savecall.text='" + p_objReport.m_dblSaveCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_savecall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblSaveRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_saveretail.text='" + p_objReport.m_dblSaveRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_saveretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblSaveDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_savediff.text='" + p_objReport.m_dblSaveDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_savediff.text=''");
            }

            // The InAll values are shown as the report object supplies them. Nothing in this
            // method sums the sections above, so any total comes from the domain call.
            if (Convert.ToDouble(p_objReport.m_dblInAllCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_inallcall.text='" + p_objReport.m_dblInAllCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_inallcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblInAllRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_inallretail.text='" + p_objReport.m_dblInAllRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_inallretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblInAllDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_inalldiff.text='" + p_objReport.m_dblInAllDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_inalldiff.text=''");
            }

            // The outgoing sections start here and follow the same triple layout and blanking rule
            // as the incoming ones.
            if (Convert.ToDouble(p_objReport.m_dblDrugOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugoutcall.text='" + p_objReport.m_dblDrugOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugoutcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDrugOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugoutretail.text='" + p_objReport.m_dblDrugOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugoutretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDrugOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_drugoutdiff.text='" + p_objReport.m_dblDrugOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_drugoutdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDeptOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptoutcall.text='" + p_objReport.m_dblDeptOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptoutcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblDeptOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptoutretail.text='" + p_objReport.m_dblDeptOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptoutretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblDeptOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_deptoutdiff.text='" + p_objReport.m_dblDeptOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_deptoutdiff.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblOutRetCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outretcall.text='" + p_objReport.m_dblOutRetCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outretcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblOutRetRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outretretail.text='" + p_objReport.m_dblOutRetRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outretretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblOutRetDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outretdiff.text='" + p_objReport.m_dblOutRetDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outretdiff.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblPriceOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_priceoutcall.text='" + p_objReport.m_dblPriceOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_priceoutcall.text=''");
            }


            // The Retail value of the PriceOut section is written to the field named
            // t_priceoutdetail, so the layout must carry that name for it.
            if (Convert.ToDouble(p_objReport.m_dblPriceOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_priceoutdetail.text='" + p_objReport.m_dblPriceOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_priceoutdetail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblPriceOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_priceoutdiff.text='" + p_objReport.m_dblPriceOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_priceoutdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblRejectCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_rejectcall.text='" + p_objReport.m_dblRejectCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_rejectcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblRejectRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_rejectretail.text='" + p_objReport.m_dblRejectRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_rejectretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblRejectDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_rejectdiff.text='" + p_objReport.m_dblRejectDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_rejectdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblCheckOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkoutcall.text='" + p_objReport.m_dblCheckOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkoutcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblCheckOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkoutretail.text='" + p_objReport.m_dblCheckOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkoutretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblCheckOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_checkoutdiff.text='" + p_objReport.m_dblCheckOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_checkoutdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAskOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_askoutcall.text='" + p_objReport.m_dblAskOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_askoutcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblAskOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_askoutretail.text='" + p_objReport.m_dblAskOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_askoutretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblAskOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_askoutdiff.text='" + p_objReport.m_dblAskOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_askoutdiff.text=''");
            }


            // As with InAll, the OutAll values are taken directly from the report object and are
            // not derived from the outgoing sections above.
            if (Convert.ToDouble(p_objReport.m_dblOutAllCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outallcall.text='" + p_objReport.m_dblOutAllCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outallcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblOutAllRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outallretail.text='" + p_objReport.m_dblOutAllRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outallretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblOutAllDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_outalldiff.text='" + p_objReport.m_dblOutAllDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_outalldiff.text=''");
            }


            // The AdjAll values go to fields named t_adjcall, t_adjretail and t_adjdiff, without
            // all in the names. The AdjIn and AdjOut values below use t_adjin and t_adjout
            // prefixes.
            if (Convert.ToDouble(p_objReport.m_dblAdjAllCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjcall.text='" + p_objReport.m_dblAdjAllCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblAdjAllRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjretail.text='" + p_objReport.m_dblAdjAllRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAdjAllDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjdiff.text='" + p_objReport.m_dblAdjAllDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjdiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAdjInCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjincall.text='" + p_objReport.m_dblAdjInCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjincall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAdjInRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjinretail.text='" + p_objReport.m_dblAdjInRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjinretail.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblAdjInDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjindiff.text='" + p_objReport.m_dblAdjInDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjindiff.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAdjOutCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjoutcall.text='" + p_objReport.m_dblAdjOutCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjoutcall.text=''");
            }


            if (Convert.ToDouble(p_objReport.m_dblAdjOutRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjoutretail.text='" + p_objReport.m_dblAdjOutRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjoutretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblAdjOutDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_adjoutdiff.text='" + p_objReport.m_dblAdjOutDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_adjoutdiff.text=''");
            }

            // The End section is displayed as supplied. This method does not reconcile it with the
            // beginning, incoming and outgoing amounts.
            if (Convert.ToDouble(p_objReport.m_dblEndCall.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_endcall.text='" + p_objReport.m_dblEndCall.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_endcall.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblEndRetail.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_endretail.text='" + p_objReport.m_dblEndRetail.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_endretail.text=''");
            }

            if (Convert.ToDouble(p_objReport.m_dblEndDiff.ToString("F4")) != 0)
            {
                this.m_objViewer.datWindow.Modify("t_enddiff.text='" + p_objReport.m_dblEndDiff.ToString("F4") + "'");
            }
            else
            {
                this.m_objViewer.datWindow.Modify("t_enddiff.text=''");
            }
            // Refresh is the last step and runs only on the path where a report was found, after
            // every header and amount field has been set.
            this.m_objViewer.datWindow.Refresh();
        }
    }

}
