/*
 * Handles closing of the outpatient pharmacy dispensing window and runs its two automatic modes.
 * The close check reads the patient queue list, the selected window's row in dtwindowsMessage and
 * m_blClosingToPause, and can stop the close through the FormClosingEventArgs. Each auto mode
 * walks a list view row by row. It either selects a row and dispenses it with m_mthDosageData, or
 * marks it printed and removes it, stepping its index back after each handled row. Both modes
 * refuse to run and turn off m_timerDispense when SaveEmp[0] has no employee ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Messaging;
using jalmeDor;
using System.Net.NetworkInformation;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊药房发药窗口的业务逻辑类
    /// </summary>
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        #region 自动发药模式(给发药窗口页面调用)

        /// <summary>
        /// 判断门诊药房发药时的新单据
        /// </summary>
        /// <param name="m_intFlag">用户关闭此窗口的方式【1：点击X关闭窗口；2：点击退出按钮】</param>
        /// <param name="e">关闭窗口方法所需的EVENTARG参数</param>
        internal void m_mthJudgeNewBill(int m_intFlag, System.Windows.Forms.FormClosingEventArgs e)
        {
            // result starts as OK, so a close with an empty queue still reaches the pause check.
            // It also means a close with any flag other than 1 or 2 goes through unchanged.
            DialogResult result = DialogResult.OK;
            if (m_intFlag == 1)
            {
                //如果发现单据未完结则不让用户关闭窗口
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    result = MessageBox.Show("当前窗口尚存在未配药的病人队列，是否要继续退出？",
                        "药房提示信息:",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.OK && m_objViewer.m_blClosingToPause)
                    {
                        // WORKSTATUS_INT is read from the dtwindowsMessage row at the combo box's
                        // selected index, so the table rows must be in the same order as the
                        // cbWindows items. Only a value of 1 leads to the pause dialog.
                        if (Convert.ToInt32(m_objViewer.dtwindowsMessage.Rows[m_objViewer.cbWindows.SelectedIndex]["WORKSTATUS_INT"]) == 1)
                        {
                            frmMedStoreWinClosing objfrmMedStoreWinClosing = new frmMedStoreWinClosing();
                            objfrmMedStoreWinClosing.strWindow = m_objViewer.cbWindows.Text;
                            if (objfrmMedStoreWinClosing.ShowDialog(m_objViewer) == DialogResult.Yes)
                            {
                                // Only a Yes answer in frmMedStoreWinClosing writes pause flag 0
                                // for this window's ID; any other answer lets the window close
                                // without that update.
                                m_lngUpdateMedStoreWindowPauseFlag(0, m_objViewer.statusWindows.strWindowID);
                            }
                        }
                    }
                }
                else
                {
                    // With an empty queue no question is asked, so result is still OK and only
                    // m_blClosingToPause decides whether the pause dialog runs. The steps below
                    // repeat those of the non-empty case.
                    if (result == DialogResult.OK && m_objViewer.m_blClosingToPause)
                    {
                        if (Convert.ToInt32(m_objViewer.dtwindowsMessage.Rows[m_objViewer.cbWindows.SelectedIndex]["WORKSTATUS_INT"]) == 1)
                        {
                            frmMedStoreWinClosing objfrmMedStoreWinClosing = new frmMedStoreWinClosing();
                            objfrmMedStoreWinClosing.strWindow = m_objViewer.cbWindows.Text;
                            if (objfrmMedStoreWinClosing.ShowDialog(m_objViewer) == DialogResult.Yes)
                            {
                                m_lngUpdateMedStoreWindowPauseFlag(0, m_objViewer.statusWindows.strWindowID);

                            }
                        }
                    }
                }
            }
            else if (m_intFlag == 2)
            {
                //如果发现单据未完结则不让用户关闭窗口
                if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    // On the exit-button path, Yes opens the transfer dialog and keeps the window
                    // open. No closes the window with no transfer and no pause handling. Cancel is
                    // handled below.
                    result = MessageBox.Show("当前窗口尚存在未发药的病人队列，是否要进行病人转窗设置？" +
                        "\r\n病人转窗请按“是”，继续退出请按“否”，取消关闭窗口请按“取消”"
                        , "药房提示信息:",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        frmChangeSendwindows m_fmrChangePatient = new frmChangeSendwindows(
                         m_objViewer.statusWindows.strStorageID, m_objViewer.statusWindows.strStorageName, m_objViewer.statusWindows.strWindowID);
                        m_fmrChangePatient.m_objMedStoreController = this;
                        m_fmrChangePatient.dtSendWindowsInfo = m_objViewer.dtwindowsMessage;
                        m_fmrChangePatient.ShowDialog();
                        // The queue is reloaded after the transfer dialog so the list shows any
                        // patients that were moved. The close is then cancelled whatever the
                        // dialog returned.
                        m_mthGetPatientQueue();
                        e.Cancel = true;
                    }
                }
            }
            // Cancel can only come from the two message boxes above, and it vetoes the close on
            // either path.
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        #region 录入完毕后的自动配药模式
        /// <summary>
        /// 录入完毕后的自动配药模式
        /// </summary>
        public void m_mthAutoDispenseAfterAutoPrint()
        {
            //如果没有设置操作员，不允许自动配药
            if (this.SaveEmp[0].empID == null || this.SaveEmp[0].empID == string.Empty)
            {
                // The timer is turned off so the timed auto-dispense stops until it is enabled
                // again.
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员，以便进行自动配药！！");
                m_objViewer.m_timerDispense.Enabled = false;
                return;
            }
            for (int ind = 0; ind < m_objViewer.m_lsvPatientDetial.Items.Count; ind++)
            {
                // Each row's Tag holds its clsMedStorePatientListInfo, which is kept in
                // m_objSeleRow for the steps that follow.
                m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[ind].Tag;
                // For other hjalririas, patients without a recipe type name are left in the queue
                // and are not dispensed.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HJALRIRIA_HeNan_HZ
                  && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HOST_JALVATRO
                  && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HJALRIRIA_NanJing_SolsaVo_TwoHos
                  && string.IsNullOrEmpty(m_objSeleRow.m_strRecipeTypeName))
                {
                    continue;

                }

                int createCount = m_objViewer.m_lsvPatientDetial.Items.Count;
                if (createCount == 0)
                {
                    return;
                }
                // The row is selected and focused before the recipe is read. The recipe comes from
                // the first selected item of m_lsvOpRecDetail, so that list must have a selection
                // by then or the [0] index throws.
                m_objViewer.m_lsvPatientDetial.Items[ind].Selected = true;
                m_objViewer.m_lsvPatientDetial.Items[ind].Focused = true;
                objRecipe = null;
                objRecipe = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                // For other hjalririas the recipe's Createtype_int is matched against
                // m_strIsAutoPrintRecipe. Createtype_int 1 is skipped when the setting is "2", and
                // 0 is skipped when it is "1". Any other pairing, such as 1 with "1", is
                // dispensed.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HJALRIRIA_HeNan_HZ
                  && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HOST_JALVATRO
                  && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HJALRIRIA_NanJing_SolsaVo_TwoHos)
                {
                    //窗口发药模式条件
                    if ((objRecipe.Createtype_int == 1 && m_objViewer.m_strIsAutoPrintRecipe == "2") || (objRecipe.Createtype_int == 0 && m_objViewer.m_strIsAutoPrintRecipe == "1"))
                    {
                        continue;
                    }
                }

                // Dispenses using the default operator's ID, name and number taken from
                // SaveEmp[0].
                this.m_mthDosageData(this.SaveEmp[0].empID, this.SaveEmp[0].empName, this.SaveEmp[0].empNo, true);
                // Stepping ind back makes the next pass read the same position again, so the loop
                // moves forward only when a row is skipped with continue.
                ind -= 1;
            }

        }


        #endregion

        #region 输液中心接口-自动发药机-根据双办法打印状态 自动发药打印

        #region 远程传输,自动发药机输液中心只打印指针方式

        /// <summary>
        /// 录入完毕自动打印单据后，自动发药：远程传输模式
        /// </summary> 
        public void m_mthAutoDispenseAfterAutoPrint_YX()
        {
            //录入完毕后的自动打印单据             

            //如果没有设置操作员，不允许自动配药
            if (this.SaveEmp[0].empID == null || this.SaveEmp[0].empID == string.Empty)
            {
                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员，以便进行自动配药！！");
                m_objViewer.m_timerDispense.Enabled = false;
                return;
            }

            // This loop dispenses nothing itself. It marks each row of lstUnprint as printed and
            // removes it, so each pass shrinks the list by one and the loop ends when the list is
            // empty.
            for (int ind = 0; ind < m_objViewer.lstUnprint.Items.Count; ind++)
            {
                m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[ind].Tag;
                int createCount = m_objViewer.lstUnprint.Items.Count;
                if (createCount == 0)
                {
                    return;
                }
                m_objViewer.lstUnprint.Items[ind].Selected = true;
                m_objViewer.lstUnprint.Items[ind].Focused = true;
                //1、同步业务切换字段，
                m_objSeleRow.m_strPSTATUS_INT = "1";
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                this.m_mthFillListView(m_objSeleRow);
                //2、同步界面显示                
                m_objViewer.lstUnprint.Refresh();
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                int lstUnprintSelectRowIndex = m_objViewer.lstUnprint.SelectedItems[0].Index;
                #region
                // The next index is computed before removal. Removing the last row moves the
                // pointer up by one, while any other index is kept and then holds the following
                // row. Example: with three rows and index 2 selected, index 1 is chosen; with
                // index 0 selected, the former row 1 becomes row 0 and is selected.
                if (lstUnprintSelectRowIndex == m_objViewer.lstUnprint.Items.Count - 1)
                {
                    lstUnprintSelectRowIndex--;
                }
                m_objViewer.lstUnprint.Items.RemoveAt(m_objViewer.lstUnprint.SelectedItems[0].Index);

                if (m_objViewer.lstUnprint.Items.Count > 0)//如果未打印列表中还有数据，自动选中指针指向的那一条
                {
                    // m_mthSelPatientRow gets the new index before that row is selected and
                    // focused in lstUnprint.
                    m_mthSelPatientRow(lstUnprintSelectRowIndex);

                    m_objViewer.lstUnprint.Items[lstUnprintSelectRowIndex].Selected = true;
                    m_objViewer.lstUnprint.Items[lstUnprintSelectRowIndex].Focused = true;
                }
                // The counts are recalculated after every removal, and the success message is
                // shown once per row.
                m_mthCount();
                #endregion

                clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功打印单据！");
                // The current row was removed, so stepping ind back makes the same index address
                // the next remaining row.
                ind -= 1;
            }

        }
        /// <summary>
        /// Colors one list row by its auto-print flag. An AUTOPRINT value of "0" resets the row to
        /// the window color; any other value, null included, marks it PaleGreen. A null item is
        /// ignored.
        /// </summary>
        private void m_mthIsResetBackColorByAutoPrinted_Yxyq(ListViewItem p_objLsvItem, string p_strPSTATUS_INT, string p_strAUTOPRINT_INT)
        {
            // Only this hjalriria gets the color change. Rows with a PSTATUS other than "1" keep
            // their color.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HJALRIRIA_NanJing_SolsaVo_TwoHos)
            {
                if (p_objLsvItem != null)
                {
                    // The one-element list of accepted PSTATUS values makes the Contains check the
                    // same as comparing with "1".
                    List<string> list = new List<string>(new string[] { "1" });
                    if (list.Contains(p_strPSTATUS_INT))
                    {
                        if (p_strAUTOPRINT_INT == "0")
                            p_objLsvItem.BackColor = SystemColors.Window;
                        else
                            p_objLsvItem.BackColor = Color.PaleGreen;
                    }
                }
            }
        }

        #endregion

        #endregion
        #endregion
    }
}
