/*
 * Loads usage types once, then for the frequency chosen in the form builds a grid table that pairs
 * each usage with its saved execute time. The form can filter that grid and mark edited rows;
 * saving sends only the marked rows back through m_objSetting. Set_GUI_Apperance must run before
 * any method that touches m_objViewer. After that, m_mthShowUsageExecuteTime must run before
 * filtering or saving, because it fills m_dtbSource and creates m_dtvSource.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public class clsCtl_ExeTimeSetting : clsController_Base
    {
        private clsDcl_ExeTimeSetting m_objSetting = null;
        private frmExeTimeSetting     m_objViewer = null;
        /// <summary>
        /// Usage types read once in the constructor and reused each time a frequency is shown.
        /// </summary>
        private clsExeTimeSettingUsage_VO[] m_objUsageCacheArr = null;
        /// <summary>
        /// Grid rows: state is "未更新" or "已更新", exetime is empty until a saved time or an edit fills
        /// it.
        /// </summary>
        private DataTable m_dtbSource = null;
        /// <summary>
        /// View over m_dtbSource bound to the grid; filtering only changes its RowFilter, so
        /// m_dtbSource still holds every row.
        /// </summary>
        private DataView  m_dtvSource = null;

        public clsCtl_ExeTimeSetting()
		{
			this.m_objSetting = new clsDcl_ExeTimeSetting();
            this.m_dtbSource = new DataTable("exetimesetting");
            this.m_dtbSource.Columns.AddRange(new DataColumn[]{
                                    new DataColumn("state",typeof(string)),
                                    new DataColumn("usageid",typeof(string)),
                                    new DataColumn("usagename",typeof(string)),
                                    new DataColumn("exetime",typeof(string))});
            this.m_mthGetAllUsage();
		}

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			// The cast throws if the form passed in is not a frmExeTimeSetting.
			this.m_objViewer = (frmExeTimeSetting)frmMDI_Child_Base_in;           
		}

        public void m_mthInitializeViewer()
        {
            List<clsListItem> lisFilter = new List<clsListItem>(3);
            // Each item's value equals its text; m_mthExeTimeSettingFilter compares against the
            // literal "全部" to skip the state condition.
            lisFilter.Add(new clsListItem("全部","全部"));
            lisFilter.Add(new clsListItem("未更新", "未更新"));
            lisFilter.Add(new clsListItem("已更新", "已更新"));
            this.m_objViewer.m_cboStateFilter.DataSource    = lisFilter;
            this.m_objViewer.m_cboStateFilter.DisplayMember = "Display";
            this.m_objViewer.m_cboStateFilter.ValueMember   = "ItemValue";
        }

        public void m_mthShowExecuteFreq()
        {
            clsExeTimeSettingFreq_VO[] objFreqArr;
            this.m_objSetting.m_lngGetAllExecuteFreq(out objFreqArr);
            int intLenght = objFreqArr.Length;
            List<clsListItem> lisItem = new List<clsListItem>(intLenght);
            clsListItem objItem = null;
            for (int i = 0; i < intLenght; i++)
            {
                objItem = new clsListItem(objFreqArr[i].m_strFreqID, objFreqArr[i].m_strFreqName);
                lisItem.Add(objItem);
            }
            // Display and value members are set before DataSource so the list binds to the right
            // properties when the data arrives.
            this.m_objViewer.m_lstExecuteFreq.DisplayMember = "Display";
            this.m_objViewer.m_lstExecuteFreq.ValueMember = "ItemValue";
            this.m_objViewer.m_lstExecuteFreq.DataSource = lisItem;           
        }

        public void m_mthGetAllUsage()
        {
            this.m_objSetting.m_lngGetAllUsageType(out this.m_objUsageCacheArr);
        }

        public void m_mthShowUsageExecuteTime()
        {
            clsExeTimeSetting_VO[] objSettingArr;
            // Fetches saved times only for the frequency currently selected in the form.
            this.m_objSetting.m_lngGetExeTimeByFreq(this.m_objViewer.m_strFreqID, out objSettingArr);
            int intLenght = objSettingArr.Length;
            DataTable dtbExeTimeSetting = new DataTable();
            
            dtbExeTimeSetting.Columns.AddRange(new DataColumn[]{
                        new DataColumn("usageid",typeof(string)),
                        new DataColumn("exetime",typeof(string))});

            DataRow dtr = null;
            for (int i = 0; i < intLenght; i++)
            {
                dtr = dtbExeTimeSetting.NewRow();
                dtr["usageid"] = objSettingArr[i].m_strUsageID;
                dtr["exetime"] = objSettingArr[i].m_strExeTime;
                dtbExeTimeSetting.Rows.Add(dtr);
            }

            DataRow[] drrExeTime = null;
            string strFilter;
            intLenght = this.m_objUsageCacheArr.Length;
            // Clearing drops all state marks, so switching frequency discards edits that were not
            // saved.
            this.m_dtbSource.Clear();
            for (int i = 0; i < intLenght; i++)
            {
                // Usages whose trimmed name is "-" are left out of the grid.
                if(this.m_objUsageCacheArr[i].m_strUsageName.Trim()=="-") continue;
                dtr = this.m_dtbSource.NewRow();                
                dtr["state"] = "未更新";
                dtr["usageid"] = this.m_objUsageCacheArr[i].m_strUsageID;
                dtr["usagename"] = this.m_objUsageCacheArr[i].m_strUsageName;
                
                //过滤出已设置的给药时间
                strFilter = "usageid = '" + m_strEscapeFilterValue(this.m_objUsageCacheArr[i].m_strUsageID) + "'";
                // If several saved rows share a usage id, only the first one found is used.
                drrExeTime = dtbExeTimeSetting.Select(strFilter);

                //如果有设置的给药时间，则赋给exetime域
                if (drrExeTime.Length > 0)
                {
                    dtr["exetime"] = drrExeTime[0]["exetime"];
                }
                                
                this.m_dtbSource.Rows.Add(dtr);
            }
            // A new view is created each time, so any earlier RowFilter no longer applies until
            // the filter is set again.
            this.m_dtvSource = new DataView(this.m_dtbSource);
            this.m_objViewer.m_dtgExeTime.DataSource = this.m_dtvSource;
            if (this.m_objViewer.m_dtgExeTime.Rows.Count > 0)
            {
                // Cell 3 is the exetime column, so the cursor starts where the user edits.
                this.m_objViewer.m_dtgExeTime.Rows[0].Cells[3].Selected=true;
            }
        }
        
        public void m_mthExeTimeSettingFilter(string p_strStateFilter,string p_strUsageFilter)
        {
            // The usage text is matched anywhere in the name; for example "a%b" becomes "usagename
            // like '%a[%]b%'", so the % is matched as a literal character.
            string strFilter = "usagename like '%" + m_strEscapeLikeValue(p_strUsageFilter) + "%'";
            if (p_strStateFilter != "全部")
            {
                strFilter = strFilter + "and state = '" + m_strEscapeFilterValue(p_strStateFilter) + "'";
            }
            this.m_dtvSource.RowFilter = strFilter;
            if (this.m_objViewer.m_dtgExeTime.Rows.Count > 0)
            {
                this.m_objViewer.m_dtgExeTime.Rows[0].Cells[3].Selected = true;
            }
        }
        
        public void m_mthSaveExeTimeSetting()
        {
            // Only rows marked by m_mthUpdateRowState are saved; untouched rows are not sent.
            DataRow[] drrExeTimeSetting = this.m_dtbSource.Select("state = '已更新'");
            int intLenght = drrExeTimeSetting.Length;
            if (intLenght > 0)
            {
                clsExeTimeSetting_VO[] objSettingArr = new clsExeTimeSetting_VO[intLenght];
                for (int i = 0; i < intLenght; i++)
                {
                    objSettingArr[i] = new clsExeTimeSetting_VO();
                    // Every saved row takes the frequency currently selected in the form, so marks
                    // must belong to that frequency.
                    objSettingArr[i].m_strFreqID = this.m_objViewer.m_strFreqID;
                    objSettingArr[i].m_strUsageID = drrExeTimeSetting[i]["usageid"].ToString();
                    // A row with no time holds DBNull, and ToString turns it into an empty string.
                    objSettingArr[i].m_strExeTime = drrExeTimeSetting[i]["exetime"].ToString();
                }
                this.m_objSetting.m_lngSaveExeTimeSetting(objSettingArr);
            }
        }

        public void m_mthUpdateRowState(string p_strUsageID)
        {
            // Uses the first row with that usage id; the mark stays until
            // m_mthShowUsageExecuteTime clears the table.
            DataRow[] drr = this.m_dtbSource.Select("usageid = '" + m_strEscapeFilterValue(p_strUsageID) + "'");
            drr[0]["state"] = "已更新";
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted filter literal; O'Neil becomes
        /// O''Neil, and null becomes an empty string.
        /// </summary>
        private static string m_strEscapeFilterValue(string p_strValue)
        {
            if (p_strValue == null) return string.Empty;
            return p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the LIKE wildcards * and % and the brackets [ and ] in brackets so they match as
        /// themselves, and doubles quotes; for example "50%" becomes "50[%]".
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            if (p_strValue == null) return string.Empty;
            StringBuilder sbValue = new StringBuilder(p_strValue.Length);
            foreach (char chr in p_strValue)
            {
                if (chr == '*' || chr == '%' || chr == '[' || chr == ']')
                {
                    sbValue.Append('[').Append(chr).Append(']');
                }
                else if (chr == '\'')
                {
                    sbValue.Append("''");
                }
                else
                {
                    sbValue.Append(chr);
                }
            }
            return sbValue.ToString();
        }

        /// <summary>
        /// Value and text pair used as the item type for the combo box and the frequency list.
        /// </summary>
        class clsListItem
        {
            private string m_strValue = string.Empty;
            public string ItemValue
            {
                get { return this.m_strValue; }
            }
            private string m_strDisplay = string.Empty;
            public string Display
            {
                get { return this.m_strDisplay; }
            }
            public clsListItem(string p_strValue, string p_strDisplay)
            {
                this.m_strValue = p_strValue;
                this.m_strDisplay = p_strDisplay;
            }
            /// <summary>
            /// Returns the display text, so the item shows that text even where no DisplayMember is
            /// set.
            /// </summary>
            public override string ToString()
            {
                return this.m_strDisplay;
            }
        }

    }
}
