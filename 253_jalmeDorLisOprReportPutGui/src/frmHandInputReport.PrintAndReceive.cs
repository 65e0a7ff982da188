/*
 * Prints the selected report rows, runs the barcode sample-receipt and device-binding flow in the
 * pop-up check panel, drives an in-grid dropdown of template result values, and tests a DataView
 * against a bracketed rule string. Receipt runs Enter in m_txtBarCodeAuto, then ucButtonEx1_Click,
 * m_mthReceviveSample and m_mthReceive. It then binds the device sample ID through the controller
 * and refreshes the list via ctlLISDeviceAuto_SelectedIndexChanged. Checkpanel.Tag carries the
 * last bound relation VO from one bind to the next. comboBox1 writes its text into
 * m_dtrCurValueTemplateRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Logic.Gui;
using jalmeDor.Lis.Control.Gui;
using System.Text.RegularExpressions;
using System.Linq;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public partial class frmHandInputReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 界面初始化
        /// <summary>
        /// 打印 导出EXCEL 打印条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsPrint_Click(object sender, EventArgs e)
        {
            // Nothing happens unless at least one grid row is selected.
            if (m_dtgReportList.SelectedRows.Count > 0)
            {
                DataTable dtPrintExcel = new DataTable();
                DataColumn[] cols = new DataColumn[] { 
                        new DataColumn("checknum",typeof(string)),
                        new DataColumn("patientname",typeof(string)),
                        new DataColumn("checkcontent",typeof(string))
                      };
                dtPrintExcel.Columns.AddRange(cols);

                DataRow drPrintExcel = null;
                // SelectedRows follows the order of selection, not grid order; collecting and
                // sorting the indices makes the output follow the grid, so selecting rows 5, 2 and
                // 7 yields 2, 5, 7.
                List<int> lstRow = new List<int>();
                for (int i = 0; i < m_dtgReportList.SelectedRows.Count; i++)
                {
                    lstRow.Add(m_dtgReportList.SelectedRows[i].Index);
                }
                lstRow.Sort();
                for (int i = 0; i < lstRow.Count; i++)
                {
                    drPrintExcel = dtPrintExcel.NewRow();
                    // A null cell leaves that column DBNull instead of throwing on ToString.
                    if (m_dtgReportList.Rows[lstRow[i]].Cells["colCheckNO"].Value != null)
                    {
                        drPrintExcel["checknum"] = m_dtgReportList.Rows[lstRow[i]].Cells["colCheckNO"].Value.ToString();
                    }
                    if (m_dtgReportList.Rows[lstRow[i]].Cells["colPatientName"].Value != null)
                    {
                        drPrintExcel["patientname"] = m_dtgReportList.Rows[lstRow[i]].Cells["colPatientName"].Value.ToString();
                    }
                    if (m_dtgReportList.Rows[lstRow[i]].Cells["colItemName"].Value != null)
                    {
                        drPrintExcel["checkcontent"] = m_dtgReportList.Rows[lstRow[i]].Cells["colItemName"].Value.ToString();
                    }
                    dtPrintExcel.Rows.Add(drPrintExcel);
                }
                if (dtPrintExcel.Rows.Count > 0)
                {
                    // The column names checknum, patientname and checkcontent are fixed here, so
                    // renaming them changes what the controller receives.
                    m_objController.m_mthPrintInvent(dtPrintExcel);
                }
            }
        }

        private void m_txtAppDeptQuery_FocusNextControl(object sender, EventArgs e)
        {
            // Leaving the department box runs the query as if the button were pressed; sender and
            // e are null, so the query handler must not depend on them.
            m_btnQuery_Click(null, null);
        }
        private void m_palMiddle_Paint(object sender, PaintEventArgs e)
        {
            // Repaints a one-pixel light grey border around the middle panel's client area on
            // every paint.
            ControlPaint.DrawBorder(e.Graphics, m_palMiddle.ClientRectangle, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);
        }
 

        private void btnYiQi_Click(object sender, EventArgs e)
        {
            // BringToFront before showing keeps the panel above controls it overlaps; a second
            // click hides it.
            if (!Checkpanel.Visible)
            {
                Checkpanel.BringToFront();
                Checkpanel.Visible = true;
            }
            else
                Checkpanel.Visible = false;
        }

        private void m_txtBarCodeAuto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the barcode box takes the same receive-and-bind path as the button.
                ucButtonEx1_Click(null, null);
            }
        }
        private bool m_mthReceviveSample()
        {
            // Tag is cleared first so a value left by an earlier scan cannot count as success;
            // receipt goes on only if the lookup leaves Tag non-null.
            m_txtBarCodeAuto.Tag = null;
            m_objController.m_mthQuerySampleInfoByBarcode();
            if (m_txtBarCodeAuto.Tag != null)
            {
                if (m_mthReceive())
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        private bool m_mthReceive()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!m_objController.m_mthAcceptSample())
                return false;

            Cursor.Current = Cursors.Default;
            // Refocusing and selecting all the barcode text lets the next scan overwrite it.
            m_txtBarCodeAuto.Focus();
            m_txtBarCodeAuto.SelectionStart = 0;
            m_txtBarCodeAuto.SelectionLength = m_txtBarCodeAuto.Text.Length;



            // Refreshes the list for the selected device, filtered by the barcode just received.
            if (ctlLISDeviceAuto.SelectedItem != null)
            {
                m_mthQuery(ctlLISDeviceAuto.SelectedValue.ToString(), m_txtBarCodeAuto.Text);
            }

            return true;


        }
        private void ctlLISDeviceAuto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctlLISDeviceAuto.SelectedItem != null)
            {
                // An empty barcode filter reloads every sample for the device before the sample
                // list is refreshed.
                m_mthQuery(ctlLISDeviceAuto.SelectedValue.ToString(), "");
                m_objController.m_lngLISSample();
            }
        }
        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            // If lookup or acceptance failed, no binding is attempted.
            if (!m_mthReceviveSample())
                return;
            Cursor.Current = Cursors.WaitCursor;
            //1、标本号为空，不需要进行查询
            string strDeviceSampleID = m_txtDeviceSampleIDAuto.Text.Trim();
            if (string.IsNullOrEmpty(strDeviceSampleID))
            {

                // The sample ID is required; the user is told and the box gets focus.
                ShowMessage("标本号为空，请先输入标本号!");
                m_txtDeviceSampleIDAuto.Focus();
                return;
            }
            //2、设备为空，不需要查询
            string strDeviceID = Convert.ToString(ctlLISDeviceAuto.SelectedValue).Trim();
            // Convert.ToString turns a null SelectedValue into an empty string, so having no
            // device selected ends here silently, with focus moved to the device list.
            if (string.IsNullOrEmpty(strDeviceID))
            {
                ctlLISDeviceAuto.Focus();
                return;
            }

            DateTime dtmCheckDate = ucDateTimeAuto.Value;

            clsLISAppDeviceRelation_VO objApp = new clsLISAppDeviceRelation_VO();
            // The relation stored by the previous successful bind is passed as objApp; before any
            // bind a fresh VO is used.
            if (Checkpanel.Tag != null)
                objApp = (clsLISAppDeviceRelation_VO)Checkpanel.Tag;

            //只需要把组合对象传给DAO即可
            clsLISAppDeviceRelation_VO objReturn = new clsLISAppDeviceRelation_VO();
            objReturn.m_strDEVICEID_CHR = strDeviceID;
            objReturn.m_strDEVICE_SAMPLEID_CHR = strDeviceSampleID;
            // Formats the check time in 24-hour form, so five past two in the afternoon becomes
            // 14:05:00.
            objReturn.m_strCHECK_DAT = dtmCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
            objReturn.m_intSTATUS_INT = -1;
            objReturn.m_lngImportSeq = 0;
            long lngRes = m_objController.m_lngConfirmBindDeviceRelation(objApp, dtmCheckDate, ref objReturn);
            // Only a positive result stores the returned VO for the next bind and refreshes the
            // sample list; otherwise the old Tag stays.
            if (lngRes > 0)
            {
                Checkpanel.Tag = objReturn;
                m_objController.m_lngLISSample();
            }


            m_txtBarCodeAuto.Focus();
            // Re-runs the device refresh with an empty barcode, so the list is no longer filtered
            // by the scanned code.
            ctlLISDeviceAuto_SelectedIndexChanged(null, null);
            // The cursor is restored and the barcode box is then emptied, ready for the next scan.
            Cursor.Current = Cursors.Default;
            //清空条码框
            m_txtBarCodeAuto.Text = string.Empty;

        }

        /// <summary>
        /// Runs the same binding as the receive button but skips barcode receipt, the wait cursor
        /// and clearing the barcode box.
        /// </summary>
        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            //1、标本号为空，不需要进行查询
            string strDeviceSampleID = m_txtDeviceSampleIDAuto.Text.Trim();
            if (string.IsNullOrEmpty(strDeviceSampleID))
            {
                ShowMessage("标本号为空，请先输入标本号!");
                m_txtDeviceSampleIDAuto.Focus();
                return;
            }
            //2、设备为空，不需要查询
            string strDeviceID = Convert.ToString(ctlLISDeviceAuto.SelectedValue).Trim();
            if (string.IsNullOrEmpty(strDeviceID))
            {
                ctlLISDeviceAuto.Focus();
                return;
            }


            DateTime dtmCheckDate = ucDateTimeAuto.Value;

            clsLISAppDeviceRelation_VO objApp = new clsLISAppDeviceRelation_VO();
            if (Checkpanel.Tag != null)
                objApp = (clsLISAppDeviceRelation_VO)Checkpanel.Tag;

            clsLISAppDeviceRelation_VO objReturn = new clsLISAppDeviceRelation_VO();
            objReturn.m_strDEVICEID_CHR = strDeviceID;
            objReturn.m_strDEVICE_SAMPLEID_CHR = strDeviceSampleID;
            objReturn.m_strCHECK_DAT = dtmCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
            objReturn.m_intSTATUS_INT = -1;
            objReturn.m_lngImportSeq = 0;
            long lngRes = m_objController.m_lngConfirmBindDeviceRelation(objApp, dtmCheckDate, ref objReturn);
            if (lngRes > 0)
            {
                Checkpanel.Tag = objReturn;
                m_objController.m_lngLISSample();
            }
            m_txtBarCodeAuto.Focus();
            ctlLISDeviceAuto_SelectedIndexChanged(null, null);
        }

        #endregion

        /// <summary>当弹出框显示时，自动加载条码框的焦点</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Checkpanel_VisibleChanged(object sender, EventArgs e)
        {
            if (Checkpanel.Visible)
            {
                // Focus goes to the barcode box as soon as the panel appears, so a scanner can
                // type into it directly.
                m_txtBarCodeAuto.Focus();
            }
        }

        #region 初始化comboBox1;
        /// <summary>
        /// 初始化comboBox1
        /// </summary>
        private void BindComboBox1(string strCheckCategoryID, string strSampleTypeID, string strItemID)
        {
            // Clearing first stops values from the previous check item from staying in the list.
            comboBox1.Items.Clear();
            jalmeDor.Lis.ValueObject.clsLisTemplateDetail_VO[] resultTemplateDetail_VO = null;
            clsLisTemplateItem_VO resultTemplateInfo_VO = null;
            long c = m_objController.m_lngGetAllTemplateInfoByCheckItemID(strCheckCategoryID, strSampleTypeID, strItemID,
                out resultTemplateInfo_VO, out resultTemplateDetail_VO);
            // A null array gives a null Count, and null > 0 is false, so a missing result hides
            // the box just like an empty one.
            if (c > 0 && resultTemplateDetail_VO?.Count() > 0)
            {
                foreach (clsLisTemplateDetail_VO detail in resultTemplateDetail_VO)
                {
                    comboBox1.Items.Add(detail.m_strVALUE_VCHR);
                }
            }
            else
            {
                comboBox1.Hide();
            }
        }
        #endregion

        #region IntComboBox1
        /// <summary>
        /// 初始化comboBox1
        /// </summary>
        /// <param name="point">坐标</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <param name="result">当前选中文本</param>
        private void IntComboBox1(Point point, int width, int height, string result)
        {
            comboBox1.Location = point;
            comboBox1.Width = width;
            comboBox1.Height = height;
            comboBox1.Text = result;
            // The box is shown only if BindComboBox1 loaded values, so it must run before this.
            if (comboBox1.Items.Count > 0)
            { comboBox1.Show(); }
        }
        #endregion

        #region 下拉框逻辑事件

        private void ComboBox1_LostFocus(object sender, EventArgs e)
        {
            // Hides the dropdown once it loses focus, so it only appears over the cell being
            // edited.
            comboBox1.Hide();

        }

        private void comboBox1_Leave(object sender, EventArgs e)
        {
            comboBox1.Hide();
        }

        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both picking an item and typing write the text into result_vchr of the current
            // template row; with no current row nothing is written.
            if (m_dtrCurValueTemplateRow != null)
            {
                m_dtrCurValueTemplateRow["result_vchr"] = comboBox1.Text;
            }
        }

        private void M_objColumnResult_WidthChanged(object sender, EventArgs e)
        {
            // Keeps the dropdown as wide as the result column when the user resizes it.
            comboBox1.Width = ((ctlDataGridTextBoxColumn)sender).Width;
        }

        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            if (m_dtrCurValueTemplateRow != null)
            {
                m_dtrCurValueTemplateRow["result_vchr"] = comboBox1.Text;
            }
        }

        #endregion

        #region 判断数据集是否符合条件

        /// <summary>
        /// 判断数据集是否符合条件
        /// </summary>
        /// <param name="dtv">原始数据集</param>
        /// <param name="logicStr">逻辑字符串 ＝＝ 条件 []项目， {} 结果值</param>
        /// <returns>true：符合；false：不符合(参数错误)</returns>
        public bool JudgeDataByLogic(DataView dtv, string logicStr)
        {
            DataView nDtv;
            try
            {
                // Builds a new view over the whole underlying table, so any RowFilter or sort on
                // the incoming view is ignored.
                nDtv = new DataView(dtv.Table);
                string strexp = logicStr;
                string regex1 = @"\[(.*?)\]";
                string regex2 = @"\{(.*?)\}";
                // Worked example: "[A01]=={POS}" becomes "CHECK_ITEM_ID_CHR = 'A01' and
                // RESULT_VCHR = 'POS'"; single quotes inside values are doubled to stay valid
                // filter literals.
                string NewStr = Regex.Replace(strexp, regex1, m => $"CHECK_ITEM_ID_CHR = '{m.Groups[1].Value.Replace("'", "''")}'");
                NewStr = Regex.Replace(NewStr, regex2, m => $"RESULT_VCHR = '{m.Groups[1].Value.Replace("'", "''")}'");
                NewStr = NewStr.Replace("==", " and ");

                // The filter is tested row by row, so the result is true when at least one row
                // meets the whole condition.
                nDtv.RowFilter = NewStr;
                if (nDtv.Count > 0)
                { return true; }
                else
                { return false; }
            }
            catch (KeyNotFoundException)
            {
                // 处理DataView中未找到ID的情况
                Console.WriteLine("错误：逻辑字符串中的ID在DataView中不存在");
                return false;
            }
            catch (Exception ex)
            {
                // A malformed expression also lands here, so false covers both no match and a bad
                // rule string.
                Console.WriteLine("逻辑判断执行失败：" + ex.Message);
                return false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The form's components container is disposed only on explicit disposal, then the base
            // form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
