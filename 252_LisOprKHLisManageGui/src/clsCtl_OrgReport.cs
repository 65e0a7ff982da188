/*
 * Produces a per-item statistics report across organizations for a date range and hands it to the
 * form's web page. m_mthQuery fetches flat rows through clsDcl_OrgReport and pivots them with
 * m_dtRowConversionColumn, so that each organization name becomes a quantity column and an amount
 * column. m_dtbMergerGroup then collapses the rows to one per item and appends a total row. Column
 * renames and the removal of orgid_vchr come last, because both helpers look columns up by their
 * original names. dtOrgInfo holds only the latest query's table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace Lis.Opr.KHLisManage.Gui
{
    public class clsCtl_OrgReport :clsController_Base
    {
        frmLisKHOrgReport m_objViewer;
        clsDcl_OrgReport m_objDomain;
        System.Data.DataTable dtOrgInfo;
        
        public clsCtl_OrgReport()
        {
            m_objDomain = new clsDcl_OrgReport();
        }
       
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmLisKHOrgReport)frmMDI_Child_Base_in;
        }
        public void m_mthQuery()
        {
            this.m_objViewer.BlpalyByWebBrowser = true;
            //开始时间
            DateTime T_beginTime = this.m_objViewer.m_datBegin.Value;
            //结束时间
            DateTime T_endTime = this.m_objViewer.m_datEndTime.Value;

            // The range covers whole days: the begin date from 00:00:00 and the end date through
            // 23:59:59, whatever time the pickers hold.
            string T_strBeginTime = T_beginTime.ToString("yyyy-MM-dd 00:00:00");//开始时间
            string T_strEndTime = T_endTime.ToString("yyyy-MM-dd 23:59:59");//结束时间

            string strDeptid = null;
            // strDeptid stays null when nothing is selected; the form's all-organizations row
            // supplies an empty string instead.
            if (this.m_objViewer.m_cboOrg.SelectedValue != null)
            {
                strDeptid = this.m_objViewer.m_cboOrg.SelectedValue.ToString();
            }

            long lngRes = 0;

            lngRes = m_objDomain.m_lngGetOrgInfo(T_strBeginTime, T_strEndTime, strDeptid, out dtOrgInfo);

            // A result of 0 covers both a service failure and an exception caught in the domain
            // class.
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("查询失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (dtOrgInfo == null || dtOrgInfo.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("该时间段无数据记录！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            List<string> lstColName = null;
            // Pivots on org_name_vchr. By the order m_dtRowConversionColumn uses, the total column
            // is summed into the 金额 columns and the amount column into the 数量 columns.
            dtOrgInfo = this.m_dtRowConversionColumn(dtOrgInfo, "org_name_vchr", "total", "amount", out lstColName, "");           
           
            // orgid_vchr survives the pivot as a grouping column, so an item sent to two
            // organizations gives two pivot rows, each with only its own organization's columns
            // filled. Merging on itemid_vchr sums the lstColName columns into one row per item.
            // For example, rows with Org1数量 2, Org2数量 0 and Org1数量 0, Org2数量 1 merge to 2 and 1.
            dtOrgInfo = m_dtbMergerGroup(dtOrgInfo, "itemid_vchr", lstColName,true);
            //绘制报表
            m_objViewer.objWebInfo.Title = "检验标本外送统计报表";
            dtOrgInfo.Columns["itemid_vchr"].ColumnName = "项目ID";
            dtOrgInfo.Columns["item_name_vchr"].ColumnName = "检验项目";
            // After the merge, orgid_vchr holds only the first matching row's value, so the column
            // is dropped.
            dtOrgInfo.Columns.Remove("orgid_vchr");
            m_objViewer.objWebInfo.QueryDate = "统计时间：" + T_strBeginTime + "~" + T_strEndTime;
            m_objViewer.m_setWebPage(dtOrgInfo);
        }
        /// <summary>
        /// 合并指定分组列统计数据
        /// </summary>
        /// <param name="p_dtpSource">要统计的数据源</param>
        /// <param name="p_strGroupName">分组的列名</param>
        /// <param name="p_lstColName">统计的列名(必须数值类型)</param>
        /// <param name="p_blnIsTotal">是否增加总计行</param>
        /// <returns></returns>
        public System.Data.DataTable m_dtbMergerGroup(System.Data.DataTable p_dtpSource, string p_strGroupName, List<string> p_lstColName, bool p_blnIsTotal)
        {
            // Clone copies the schema only, so the result starts empty but has the same columns.
            System.Data.DataTable dtbReturn = p_dtpSource.Clone();
            // Produces one row per distinct group value, with DBNull counted as a value of its
            // own.
            System.Data.DataTable dtbGroup = p_dtpSource.DefaultView.ToTable(true, new string[] { p_strGroupName });
            System.Data.DataRow drCur = null;
            int intRowCount = dtbGroup.Rows.Count;
            int intColCount = dtbReturn.Columns.Count;
            string strGrpValue = String.Empty;
            decimal decValue = 0;
            object objValue = null;
            string strFilter = String.Empty;
            System.Data.DataRow[] drpSource = null;
            System.Data.DataRow drSource = null, drSum;
            string strColName = String.Empty;

            // The total row is built alongside the groups. Its group column reads 合计, and its
            // other non-summed columns stay DBNull.
            drSum = dtbReturn.NewRow(); //保存总计
            drSum[p_strGroupName] = "合计";
            decimal decSumValue = 0;

            //根据指定的列进行分组
            for (int i = 0; i < intRowCount; i++)
            {
                strGrpValue = dtbGroup.Rows[i][0].ToString();
                // A DBNull group needs IS NULL, because = never matches null. Single quotes are
                // doubled so that a value such as a'b does not break the filter.
                strFilter = dtbGroup.Rows[i][0] is DBNull ? p_strGroupName + " IS NULL" : p_strGroupName + " = '" + strGrpValue.Replace("'", "''") + "'";
                drpSource = p_dtpSource.Select(strFilter);
                // Non-summed columns are copied from the first matching row only.
                drSource = drpSource[0];
                drCur = dtbReturn.NewRow();
                for (int j = 0; j < intColCount; j++)
                {
                    strColName = dtbReturn.Columns[j].ColumnName;

                    if (p_lstColName.Contains(strColName))
                    { //合计数据
                        // Compute returns DBNull when no row has a value. Its ToString is empty,
                        // so TryParse fails and decValue becomes 0, and such groups count as zero.
                        objValue = p_dtpSource.Compute("Sum([" + strColName + "])", strFilter);
                        decimal.TryParse(objValue.ToString(), out decValue);
                        drCur[strColName] = decValue;
                        // drSum starts with DBNull in these columns, so the first group adds to 0.
                        // For example, groups summing to 2 and 3 leave 5 in the total row.
                        decimal.TryParse(drSum[strColName].ToString(), out decSumValue);
                        drSum[strColName] = decValue + decSumValue;
                        continue;
                    }
                    drCur[strColName] = drSource[strColName];
                }
                dtbReturn.Rows.Add(drCur);
            }
            if (p_blnIsTotal) dtbReturn.Rows.Add(drSum);

            if (dtbGroup != null) { dtbGroup.Dispose(); dtbGroup = null; }
            if (drCur != null) { drCur = null; }
            if (objValue != null) { objValue = null; }
            if (drpSource != null && drpSource.Length > 0) { drpSource = null; }
            if (drSource != null) { drSource = null; }
            if (drSum != null) { drSum = null; }

            return dtbReturn;
        }
        /// <summary>
        /// 根据过滤的列，将行数据转换为列数据
        /// </summary>
        /// <param name="p_dtDataSource"></param>
        /// <param name="p_strColName"></param>
        /// <param name="p_strColAmount"></param>
        /// <returns></returns>
        public System.Data.DataTable m_dtRowConversionColumn(System.Data.DataTable p_dtDataSource, string p_strColName, string p_strColAmount, string p_strColAmount2, out List<string> p_lstAddColName, string p_strColOrderBy)
        {
            System.Data.DataTable dtGroupName = null;
            // With no order column, the distinct names keep the order of the source's default
            // view. Otherwise they are sorted ascending by that column, which is then removed.
            if (string.IsNullOrEmpty(p_strColOrderBy))
            {
                dtGroupName = p_dtDataSource.DefaultView.ToTable(true, new string[] { p_strColName });
                dtGroupName = dtGroupName.DefaultView.ToTable();
            }
            else
            {
                dtGroupName = p_dtDataSource.DefaultView.ToTable(true, new string[] { p_strColName, p_strColOrderBy });
                dtGroupName.DefaultView.Sort = p_strColOrderBy + " asc";
                dtGroupName = dtGroupName.DefaultView.ToTable();
                if (dtGroupName.Columns.Contains(p_strColOrderBy))
                    dtGroupName.Columns.Remove(p_strColOrderBy);//去掉排序字段
            }
            //新的列
            System.Data.DataTable dtResult = new System.Data.DataTable();
            System.Data.DataColumn dtcNew = null;

            //定义排除的列
            p_lstAddColName = new List<string>();//存储新增的列
            // The array is sized for every source column minus the three pivot columns.
            // p_strColName, p_strColAmount and p_strColAmount2 must therefore each exist in the
            // source exactly once; the names are compared case-insensitively.
            string[] strExceptGrp = new string[p_dtDataSource.Columns.Count - 3];
            int intExceptGrpIndex = 0;

            //新增记录列
            foreach (System.Data.DataColumn dtc in p_dtDataSource.Columns)
            {
                if (dtc.ColumnName.ToLower() != p_strColName.ToLower()
                            && dtc.ColumnName.ToLower() != p_strColAmount.ToLower()
                    && dtc.ColumnName.ToLower() != p_strColAmount2.ToLower())
                {
                    strExceptGrp[intExceptGrpIndex] = dtc.ColumnName;
                    intExceptGrpIndex++;

                    dtcNew = new System.Data.DataColumn();
                    dtcNew.ColumnName = dtc.ColumnName;
                    dtcNew.DataType = dtc.DataType;
                    dtcNew.Caption = "";
                    dtResult.Columns.Add(dtcNew);
                }
            }

            System.Text.StringBuilder strb_Add = new System.Text.StringBuilder();
            System.Text.StringBuilder strb_Add2 = new System.Text.StringBuilder();
            foreach (System.Data.DataRow dtRow in dtGroupName.Rows)
            {
                //数量列
                dtcNew = new System.Data.DataColumn();
                dtcNew.DataType = typeof(decimal);
                // Each distinct name adds a pair of decimal columns, name+数量 and name+金额, both
                // defaulting to 0. Both column names are recorded in p_lstAddColName for the later
                // merge.
                dtcNew.ColumnName = dtRow[p_strColName].ToString() + "数量";
                dtcNew.Caption = dtRow[p_strColName].ToString() + "数量";
                dtcNew.DefaultValue = 0;
                dtResult.Columns.Add(dtcNew);
                strb_Add2.Append("+[").Append(dtRow[p_strColName].ToString() + "数量").Append("]");
                p_lstAddColName.Add(dtRow[p_strColName].ToString() + "数量");

                //金额列
                dtcNew = new System.Data.DataColumn();
                dtcNew.DataType = typeof(decimal);
                dtcNew.ColumnName = dtRow[p_strColName].ToString() + "金额";
                dtcNew.Caption = dtRow[p_strColName].ToString() + "金额";
                dtcNew.DefaultValue = 0;
                dtResult.Columns.Add(dtcNew);
                strb_Add.Append("+[").Append(dtRow[p_strColName].ToString() + "金额").Append("]");
                p_lstAddColName.Add(dtRow[p_strColName].ToString() + "金额");
            }

            //加总列
            dtcNew = new System.Data.DataColumn();
            dtcNew.DataType = typeof(decimal);
            dtcNew.ColumnName = "合计数量";
            dtcNew.Caption = "合计数量";
            dtcNew.DefaultValue = 0;
            // The builders hold a leading '+', which Substring(1) strips. For example, names Org1
            // and Org2 give [Org1数量]+[Org2数量]. At least one name row is needed, which m_mthQuery's
            // empty-table check ensures.
            dtcNew.Expression = strb_Add2.ToString().Substring(1);
            dtResult.Columns.Add(dtcNew);

            dtcNew = new System.Data.DataColumn();
            dtcNew.DataType = typeof(decimal);
            dtcNew.ColumnName = "合计金额";
            dtcNew.Caption = "合计金额";
            dtcNew.DefaultValue = 0;
            dtcNew.Expression = strb_Add.ToString().Substring(1);
            dtResult.Columns.Add(dtcNew);
            //取得非分组的列
            System.Data.DataTable dtGrpExcept = p_dtDataSource.DefaultView.ToTable(true, strExceptGrp);

            System.Data.DataRow drTmp = null;
            string Value = string.Empty;

            decimal intAdd = 0, intAdd2 =0;

            //循环分组后的列
            foreach (System.Data.DataRow dtRow in dtGrpExcept.Rows)
            {
                System.Text.StringBuilder strbFilter = new StringBuilder();

                drTmp = dtResult.NewRow();

                //为非组列赋值                
                foreach (string s in strExceptGrp)
                {
                    Value = dtRow[s].ToString().Trim();
                    // Empty or null values are left out of both the row and the filter, so that
                    // output row matches source rows on the remaining columns only. If every value
                    // is empty, the filter is empty and Select returns all source rows.
                    if (!string.IsNullOrEmpty(Value))
                    {
                        drTmp[s] = Value;
                        if (strbFilter.Length > 0)
                            strbFilter.Append(" and ");
                        strbFilter.Append(s).Append(" = '").Append(Value.Replace("'", "''")).Append("'");
                    }
                }

                //根据非组列行数据，取得原行数据

                System.Data.DataRow[] drRow = p_dtDataSource.Select(strbFilter.ToString());
                if (drRow.Length > 0)
                {
                    foreach (System.Data.DataRow drr in drRow)
                    {                       
                        // The organization name is lowered and trimmed before the lookup, which
                        // relies on the column lookup falling back to a case-insensitive match to
                        // find the name+suffix column.
                        string strFiled2 = drr[p_strColName].ToString().ToLower().Trim() + "金额";
                        string strFiled = drr[p_strColName].ToString().ToLower().Trim() + "数量";
                        intAdd = 0;
                        intAdd2 =0;
                        decimal.TryParse(drTmp[strFiled2].ToString(), out intAdd);
                        decimal.TryParse(drTmp[strFiled].ToString(), out intAdd2);

                        // Each source value is rounded to 2 places before it is added. For
                        // example, 1.234 and 2.346 add up as 1.23 + 2.35 = 3.58.
                        drTmp[strFiled2] = intAdd + Math.Round(clsCommon.ConvertObjToDecimal(drr[p_strColAmount]), 2);
                        drTmp[strFiled] = intAdd2 + Math.Round(clsCommon.ConvertObjToDecimal(drr[p_strColAmount2]), 2);
                    }

                }
                dtResult.Rows.Add(drTmp);
            }
            return dtResult;
        }
       
       
    }
}
