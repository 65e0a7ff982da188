/*
 * Supports manual entry of anaesthesia monitoring parameters on a grid, with parameters running
 * down the rows and collection time points running across the columns. A unit helper converts the
 * form's interval unit into seconds and a short label. The controller lays out the grid from the
 * form's input count and interval, fills it with parameter items from its domain object, and on
 * save turns each value column into a timestamp offset from the chosen start time. For each
 * timestamp it first clears existing values, in the database when one is available and on the
 * parent form, then adds the non-zero entries to the parent form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using System.Drawing;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.ValueObject;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Stateless helpers that map an input time unit to its seconds multiplier and to its display
    /// label.
    /// </summary>
    public class clsAnaParamInputUnit
    {

        /// <summary>
        /// 参数输入单位，秒，分，时
        /// </summary>
        public enum EnmAnaParamInputUnit
        {
            /// <summary>
            /// 秒
            /// </summary>
            Second,
            /// <summary>
            /// 分
            /// </summary>
            Minute,
            /// <summary>
            /// 时
            /// </summary>
            Hour
        }
        /// <summary>
        /// 转换时间值为秒数
        /// </summary>
        /// <param name="p_decValue">输入的时间值</param>
        /// <param name="p_enmAnaParamInputUnit">输入的时间单位</param>
        /// <returns>以秒表示的时间值</returns>
        public static decimal m_decGetSecondValue(decimal p_decValue, EnmAnaParamInputUnit p_enmAnaParamInputUnit)
        {
            // Example: 5 with Minute gives 5 × 60 = 300 seconds, and 2 with Hour gives 7200. An
            // undefined enum value falls to the default branch and is treated as seconds.
            int intMultipler = 1;
            switch (p_enmAnaParamInputUnit)
            {
                case EnmAnaParamInputUnit.Second:
                    intMultipler = 1;
                    break;
                case EnmAnaParamInputUnit.Minute:
                    intMultipler = 60;
                    break;
                case EnmAnaParamInputUnit.Hour:
                    intMultipler = 60 * 60;
                    break;
                default:

                    break;
            }
            return p_decValue * intMultipler;
        }
        /// <summary>
        /// 获取参数输入单位的描述
        /// </summary>
        /// <param name="p_enmAnaParamInputUnit"></param>
        /// <returns></returns>
        public static string m_strGetAnaParamInputUnitDesc(EnmAnaParamInputUnit p_enmAnaParamInputUnit)
        {
            // Any value outside the three named units is labelled as seconds, which matches the
            // multiplier of 1 used for it above.
            string strReturn = "";
            switch (p_enmAnaParamInputUnit)
            {
                case EnmAnaParamInputUnit.Second:
                    strReturn = "s";
                    break;
                case EnmAnaParamInputUnit.Minute:
                    strReturn = "min";
                    break;
                case EnmAnaParamInputUnit.Hour:
                    strReturn = "h";
                    break;
                default:
                    strReturn = "s";
                    break;
            }
            return strReturn;
        }
    }

    /// <summary>
    /// Controller for the parameter input form. Set_GUI_Apperance must run before m_mthInit,
    /// because every method reaches the controls through m_objViewer.
    /// </summary>
    internal class clsCtl_AnaParamInput : jalmeDor.Base.Gui.clsController_Base
    {
        #region Fields
        frmAnaParamInput m_objViewer = null;
        clsDcl_AnaParamInput m_objDomain = null;
        #endregion

        #region Property
        /// <summary>
        /// Grid index of the first data row, right after the two header rows; m_mthCreateColumns
        /// sets it and row binding uses it.
        /// </summary>
        private int m_intDgvOffsetRowIndex = 0; 
        #endregion

        #region Constructor
        public clsCtl_AnaParamInput()
        {
            m_objDomain = new clsDcl_AnaParamInput();
        }
        #endregion

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws if the form is not a frmAnaParamInput.
            this.m_objViewer = (frmAnaParamInput)frmMDI_Child_Base_in;

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        #region Methods

        #region Query

        internal void m_mthInit()
        {
            // The start time comes from the database clock, not the local one.
            m_objViewer.dtpBeginTime.Value = clsSystemTime.m_dtmDBNow;

            System.Data.DataTable dtbAnaParamItem = null;
            // Loads the parameter items and rebuilds the grid from them; if the table is null or
            // has no rows, the grid is left with no rows or columns.
            m_objDomain.m_lngGetAnaParamItem(out dtbAnaParamItem);
            m_mthDataBind_ParamItem(dtbAnaParamItem);

            // Focuses the start time picker and sends it four Right-arrow keystrokes, which move
            // its edit position across the date and time fields.
            m_objViewer.dtpBeginTime.Focus();
            System.Windows.Forms.SendKeys.Send("{Right}");
            System.Windows.Forms.SendKeys.Send("{Right}");
            System.Windows.Forms.SendKeys.Send("{Right}");
            System.Windows.Forms.SendKeys.Send("{Right}");

        }

        private void m_mthCreateColumns()
        {
            // A count of 0 is raised to 1 and written back to the form, so at least one time point
            // is always laid out.
            if (m_objViewer.m_intMaxInputTimes == 0)
            {
                m_objViewer.m_intMaxInputTimes = 1;
            }
            int m_intInputTimes = m_objViewer.m_intMaxInputTimes;

            // Time point k is k times the form's interval, so with an interval of 5 the points are
            // 0, 5, 10 and so on.
            decimal[] m_decScapeTime = new decimal[m_intInputTimes];
            for (int intIndex = 0; intIndex < m_intInputTimes; intIndex++)
            {
                m_decScapeTime[intIndex] = intIndex * m_objViewer.m_decSpaceTime;
            }

            string nameParamItemName = "param_chnname";
            string textParamItemName = "中文名称";
            string[] namePamtItemValue = { "param_engname", "param_symbol", "param_value" };
            string[] textPamtItemValue = { "英文名称", "符号", "参数值" };
            // One label column plus three columns per time point: with 2 time points there are 3 ×
            // 2 + 1 = 7 columns.
            int itemCount = textPamtItemValue.Length * m_intInputTimes + 1;
            System.Windows.Forms.DataGridViewTextBoxColumn[] Columns = new System.Windows.Forms.DataGridViewTextBoxColumn[itemCount];
            for (int i = 0; i < itemCount; i++)
            {
                Columns[i] = new DataGridViewTextBoxColumn();
                Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns[i].Name = "colParamItem" + i.ToString();

                if (i == 0)
                {
                    Columns[i].HeaderText = string.Format("采集间隔({0})", clsAnaParamInputUnit.m_strGetAnaParamInputUnitDesc(m_objViewer.m_enmSpaceTimeUnit));
                    Columns[i].Width = 150;
                    Columns[i].Frozen = true;
                    Columns[i].ReadOnly = true;
                    Columns[i].Tag = nameParamItemName;
                }
                else
                {
                    // Columns 1–3 share time point 0 and columns 4–6 share time point 1, found by
                    // (i - 1) / 3. The header text is the interval number that m_mthAddParams
                    // later parses back into a time.
                    Columns[i].HeaderText = m_decScapeTime[(i - 1) / textPamtItemValue.Length].ToString();
                    Columns[i].Width = 70;
                    Columns[i].Frozen = false;
                    // (i - 1) % 3 picks the field within each group, and only the param_value
                    // column of each group is editable.
                    int intIndex = (i - 1) % textPamtItemValue.Length;
                    string tag = namePamtItemValue[intIndex];
                    if (tag.ToLower() == "param_value")
                    {
                        Columns[i].ReadOnly = false;
                    }
                    else
                    {
                        Columns[i].ReadOnly = true;
                    }
                    Columns[i].Tag = tag;
                }
            }
            m_objViewer.dgvAnaParam.Columns.AddRange(Columns);

            // The real headers are hidden and replaced by two frozen, read-only rows tagged
            // COLUMN. These rows stay visible while scrolling, and saving skips them because their
            // Tag is not a DataRow.
            m_objViewer.dgvAnaParam.ColumnHeadersVisible = false;

            DataGridViewRow row = null;
            int index = -1;
            #region first row
            index = m_objViewer.dgvAnaParam.Rows.Add(1);
            row = m_objViewer.dgvAnaParam.Rows[index];
            row.DefaultCellStyle.BackColor = m_objViewer.dgvAnaParam.ColumnHeadersDefaultCellStyle.BackColor;
            row.DefaultCellStyle.ForeColor = m_objViewer.dgvAnaParam.ColumnHeadersDefaultCellStyle.ForeColor;
            row.DefaultCellStyle.Font = new Font(m_objViewer.dgvAnaParam.Font, FontStyle.Bold);
            row.Frozen = true;
            row.ReadOnly = true;
            row.Tag = "COLUMN";
            for (int i = 0; i < itemCount; i++)
            {
                // The first row repeats the column headers: the interval caption, then each time
                // point value three times.
                row.Cells[i].Value = m_objViewer.dgvAnaParam.Columns[i].HeaderText;
            }
            #endregion

            #region second row
            index = m_objViewer.dgvAnaParam.Rows.Add(1);
            row = m_objViewer.dgvAnaParam.Rows[index];
            row.DefaultCellStyle.BackColor = m_objViewer.dgvAnaParam.ColumnHeadersDefaultCellStyle.BackColor;
            row.DefaultCellStyle.ForeColor = m_objViewer.dgvAnaParam.ColumnHeadersDefaultCellStyle.ForeColor;
            row.DefaultCellStyle.Font = new Font(m_objViewer.dgvAnaParam.Font, FontStyle.Bold);
            row.Frozen = true;
            row.ReadOnly = true;
            row.Tag = "COLUMN";
            for (int i = 0; i < itemCount; i++)
            {
                row.Cells[i].Value = m_objViewer.dgvAnaParam.Columns[i].HeaderText;
                row.Cells[i].Tag = m_objViewer.dgvAnaParam.Columns[i].HeaderText;
                if (i == 0)
                {
                    // The second row shows field captions instead, while its cell Tags keep the
                    // header text.
                    row.Cells[i].Value = textParamItemName;
                }
                else
                {
                    int intIndex = (i - 1) % textPamtItemValue.Length;
                    string tag = textPamtItemValue[intIndex];
                    row.Cells[i].Value = tag;
                }
            }
            #endregion

            // Assumes the grid was empty beforehand, which gives 2, so data rows start below the
            // two header rows.
            m_intDgvOffsetRowIndex = index + 1;
        }

        private void m_mthDataBind_ParamItem(DataTable p_dtbAnaParamItem)
        {
            // Rows and columns are both cleared so a rebind never appends to an older layout; a
            // null or empty table leaves the grid blank.
            this.m_objViewer.dgvAnaParam.Rows.Clear();
            this.m_objViewer.dgvAnaParam.Columns.Clear();
            if (p_dtbAnaParamItem == null || p_dtbAnaParamItem.Rows.Count == 0)
            {
                return;
            }

            this.m_mthCreateColumns();

            int intColumnCount = m_objViewer.dgvAnaParam.Columns.Count;
            if (intColumnCount == 0)
            {
                return;
            }

            // Sorting the table's DefaultView by param_id sets the grid row order, and it also
            // changes that view's sort for anything else using the table.
            DataView dv = p_dtbAnaParamItem.DefaultView;
            dv.Sort = "param_id";
            int count = p_dtbAnaParamItem.Rows.Count;
            // Adding all rows in one call places data row i at grid index i +
            // m_intDgvOffsetRowIndex.
            m_objViewer.dgvAnaParam.Rows.Add(count);
            for (int i = 0; i < count; i++)
            {
                DataRowView row = dv[i];
                DataGridViewRow pmtRow = m_objViewer.dgvAnaParam.Rows[i + m_intDgvOffsetRowIndex];

                for (int j = 0; j < intColumnCount; j++)
                {
                    // Each cell is filled from the table column named by its column Tag, and a tag
                    // with no matching table column leaves the cell empty. If the table has a
                    // param_value column, the value cell of every time point starts with that
                    // value.
                    string tag = m_objViewer.dgvAnaParam.Columns[j].Tag as string;
                    if (!string.IsNullOrEmpty(tag))
                    {
                        if (row.Row.Table.Columns.Contains(tag))
                        {
                            pmtRow.Cells[j].Value = row[tag].ToString();
                        }
                    }
                }
                // Even rows get the window colour and odd rows a light blue, giving striped rows.
                if (i % 2 == 0)
                {
                    pmtRow.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    pmtRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(233, 243, 255);
                }

                // A non-blank param_color is read as a colour name, so the table must have this
                // column. If applying the name throws, the exception is ignored and the default
                // text colour stays.
                if (row["param_color"].ToString().Trim() != "")
                {
                    try
                    {
                        pmtRow.DefaultCellStyle.ForeColor = System.Drawing.Color.FromName(row["param_color"].ToString().Trim());
                    }
                    catch { }
                }
                // The source DataRow stored in Tag marks this as a data row and supplies the
                // parameter metadata when saving.
                pmtRow.Tag = row.Row;
            }
        }
        #endregion

        #region Insert
        internal void m_mthSave()
        {
            DateTime m_dtmParam_BeginTime = m_objViewer.dtpBeginTime.Value;

            // Without a parent record form there is nowhere to save to, so nothing happens.
            if (m_objViewer.FormParent == null)
            {
                return;
            }
          
            // The parent form checks the start time, and a result of 0 stops the save before
            // anything is written.
            long lngRes = m_objViewer.FormParent.m_lngDeterminStartTime(m_dtmParam_BeginTime);

            if (lngRes == 0)
            {
                return;
            }
            m_mthAddParams(m_dtmParam_BeginTime);
        }

        private void m_mthAddParams(DateTime p_dtmParam_BeginTime)
        {
            if (this.m_objViewer.FormParent == null || this.m_objViewer.FormParent.m_objSetting == null)
            {
                return ;
            }
            // One operate time from the database clock is stamped on every value saved in this
            // call.
            DateTime dtmOperateTime = clsSystemTime.m_dtmDBNow;
            int intDgvRowCount = m_objViewer.dgvAnaParam.Rows.Count;
            List<clsEquipmentParamInfo> lstParam = new List<clsEquipmentParamInfo>();
            // Intervals already handled; a repeated header, such as every header reading 0 when
            // the interval is 0, is processed only once.
            List<decimal> lstDupParam = new List<decimal>();
            List<clsParamValueArg> lstToDelete = null;
            clsAnaesthesiaRecordDomain dcl = new clsAnaesthesiaRecordDomain();
            // Each param_value column is one time batch, saved in its own delete-then-add pass.
            foreach (DataGridViewColumn gvColumn in m_objViewer.dgvAnaParam.Columns)
            {
                lstParam.Clear();
                if (gvColumn.Tag == null || gvColumn.Tag.ToString().ToLower() != "param_value")
                {
                    continue;
                }
                #region 解析时间批次
                // An empty header ends the whole save, so later columns go unsaved while earlier
                // batches stay saved.
                if (string.IsNullOrEmpty(gvColumn.HeaderText))
                {
                    return;
                }

                decimal decInterval;
                decInterval = 0;
                // If the header does not parse, the interval stays 0 and the batch is stamped with
                // the start time itself.
                decimal.TryParse(gvColumn.HeaderText, out decInterval);
                if (lstDupParam.Contains(decInterval))
                {
                    continue;
                }

                lstDupParam.Add(decInterval);

                decimal decSecond = clsAnaParamInputUnit.m_decGetSecondValue(decInterval, m_objViewer.m_enmSpaceTimeUnit);
                // Example: start 10:00, unit Minute and header 5 give 300 seconds and a batch time
                // of 10:05.
                DateTime dtmParam_Time = p_dtmParam_BeginTime.AddSeconds((double)decSecond);
                #endregion

                #region 需要删除的参数
                //删除原有数据
                m_objDomain.m_lngGetNeedToDeleteParams(this.m_objViewer.FormParent.m_objSetting.m_intAnaesthesiaID,
                                             dtmParam_Time,
                                             out lstToDelete);
                // Existing values for this record and batch time are removed first, so the new
                // entries replace them rather than sit beside them.
                if (lstToDelete != null && lstToDelete.Count > 0)
                {
                    if (clsDBConnectionManager.IsDBAvailable)
                    {
                        long lng =
                            dcl.m_lngDeleteMonitorParamCollection(lstToDelete.ToArray(), this.m_objViewer.FormParent.m_objSetting);
                        // Values are removed from the parent form only after the database delete
                        // reports a positive result. Otherwise a message is shown and the save
                        // stops, with earlier batches already written.
                        if (lng > 0)
                        {
                            foreach (clsParamValueArg item in lstToDelete)
                            {
                                m_objViewer.FormParent.DeleteParamValue(item.m_objParamID, item.m_dtmParamTime, item.m_fltValue);
                            }
                        }
                        else
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败，请重试。");
                            return;
                        }

                    }
                    else
                    {
                        // Without a database connection the values are removed from the parent
                        // form only.
                        foreach (clsParamValueArg item in lstToDelete)
                        {
                            m_objViewer.FormParent.DeleteParamValue(item.m_objParamID, item.m_dtmParamTime, item.m_fltValue);
                        }
                    }
                    lstToDelete = null;
                }
                #endregion

                #region 获得参数输入

                foreach (DataGridViewRow gvRow in m_objViewer.dgvAnaParam.Rows)
                {
                    // The header rows are skipped, because only data rows carry a DataRow in Tag.
                    if (!(gvRow.Tag is DataRow))
                    {
                        continue;
                    }
                    DataRow drv = gvRow.Tag as DataRow;
                    object objValue = gvRow.Cells[gvColumn.Index].Value;
                    if (objValue == null)
                    {
                        continue;
                    }
                    float fltValue = 0f;
                    float.TryParse(objValue.ToString(), out fltValue);
                    // Text that does not parse reads as 0, and 0 entries are skipped, so blank
                    // cells and zero values add nothing.
                    if (fltValue == 0)
                    {
                        continue ;
                    }

                    clsEquipmentParameterValue gp = new clsEquipmentParameterValue();

                    gp.m_strParam_ID = drv["param_id"].ToString();
                    gp.m_strParamColor = drv["param_color"].ToString();
                    gp.m_strParamChineseDesc = drv["param_chnname"].ToString();
                    gp.m_strParamEnglishDesc = drv["param_engname"].ToString();
                    gp.m_strShortDesc = drv["param_symbol"].ToString();
                    float fltMaxScale = 0;
                    float.TryParse(drv["param_maxscale"].ToString(), out fltMaxScale);
                    gp.m_fltMaxScale = fltMaxScale;
                    // The same variable is reused for the minimum scale; TryParse sets it to 0
                    // when parsing fails, so the maximum never carries over into the minimum.
                    float.TryParse(drv["param_minscale"].ToString(), out fltMaxScale);
                    gp.m_fltMinScale = fltMaxScale;
                    if (!string.IsNullOrEmpty(drv["param_rdbvalue"].ToString()))
                    {
                        gp.m_strRGBvalue =drv["param_rdbvalue"].ToString();
                    }
                    else
                    {
                        gp.m_strRGBvalue = "";
                    }
                    clsEquipmentParamInfo param = new clsEquipmentParamInfo();
                    // The metadata is copied into the parameter object first, then the value and
                    // both times are set on it.
                    param.m_mthConvertObj(gp);
                    param.fltVaule = fltValue;
                    param.m_dtmParamTime = dtmParam_Time;
                    param.m_dtmOperateTime = dtmOperateTime;
                    lstParam.Add(param);
                }
                #endregion

                #region 保存参数
                // Each batch goes to the parent form separately, and only when it has at least one
                // value.
                if (lstParam.Count > 0)
                {
                    this.m_objViewer.FormParent.AddParamValue(lstParam.ToArray(), true);
                }
                #endregion
            }
            return ;
        }
        #endregion


        #endregion //Methods


    }
}
