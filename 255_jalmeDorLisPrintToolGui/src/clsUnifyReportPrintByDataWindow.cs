/*
 * Fills a DataStore report from a print-value object, using tags written into the report's own
 * DataWindow syntax to decide what goes where. Syntax lines holding "column" and "tag" name data
 * controls, and lines holding "text" and "tag" name text controls. A tag starting with # binds the
 * control to a base-info field, and one starting with % binds it to a result field. %-tagged
 * columns receive one inserted DataStore row per result row, while the other three kinds get their
 * text property replaced through Modify, with values escaped by m_strDwText, which the
 * fixed-layout filler also calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrintByDataWindow : infPrintByDataWindow
    {
        public void m_mthConstructionPrintContent(ref DataStore dsReport, clsPrintValuePara p_objPrintContent)
        {
            // If either argument is null, the report is left untouched. Whenever a #-tagged
            // control exists, values come from base-info row 0 only, so that table then needs at
            // least one row.
            if ((null == dsReport) || (null == p_objPrintContent))
            {
                return;
            }
            // Describe returns the whole syntax as one string; splitting on CR and LF with empty
            // entries dropped gives one entry per syntax line.
            string strSytax = (dsReport.Describe("datawindow.syntax"));

            //获取所有的column名称和表示的是个意思
            string[] strRowArr = strSytax.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            List<clsDataWindowValue> lstResultFieldArr = new List<clsDataWindowValue>();
            List<clsDataWindowValue> lstBaseFieldArr = new List<clsDataWindowValue>();
            List<clsDataWindowValue> lstBaseFixedFiledArr = new List<clsDataWindowValue>();
            List<clsDataWindowValue> lstResultFixedFiledArr = new List<clsDataWindowValue>();
            clsDataWindowValue objDataWindowValue = null;
            clsDataWindowValue objTextValue = null;
            string strName = null;
            string strTag = null;
            int intFromIdx = 0;
            int intSpaceIdx = 0;
            foreach (string strRow in strRowArr)
            {
                // A line holding "text" and "column" as well as "tag" passes both tests and is
                // parsed by both blocks.
                if (strRow.Contains("column") && strRow.Contains("tag"))
                {

                    objDataWindowValue = new clsDataWindowValue();

                    // The name runs from just past name= up to the next space, so a line like
                    // column(... name=result tag="%result_vchr" ...) yields result.
                    intFromIdx = strRow.IndexOf("name=");
                    intFromIdx = intFromIdx + 5;
                    intSpaceIdx = strRow.IndexOf(' ', intFromIdx);
                    objDataWindowValue.m_strName = strRow.Substring(intFromIdx, intSpaceIdx - intFromIdx);


                    // The tag value is cut at the next space and then has its quotes trimmed.
                    // "%result_vchr" becomes %result_vchr, loses the %, and lands in the result
                    // list with field result_vchr. A tag with neither # nor % joins no list.
                    intFromIdx = strRow.IndexOf("tag=");
                    intFromIdx = intFromIdx + 4;
                    intSpaceIdx = strRow.IndexOf(' ', intFromIdx);
                    objDataWindowValue.m_strFieldName = strRow.Substring(intFromIdx, intSpaceIdx - intFromIdx).Trim(new char[] { '"' });
                    if (objDataWindowValue.m_strFieldName.StartsWith("#"))
                    {
                        objDataWindowValue.m_strFieldName = objDataWindowValue.m_strFieldName.TrimStart(new char[] { '#' });
                        lstBaseFieldArr.Add(objDataWindowValue);
                    }
                    if (objDataWindowValue.m_strFieldName.StartsWith("%"))
                    {
                        objDataWindowValue.m_strFieldName = objDataWindowValue.m_strFieldName.TrimStart(new char[] { '%' });
                        lstResultFieldArr.Add(objDataWindowValue);
                    }

                }

                //存储的是替换的时候需要修改的名称
                if (strRow.Contains("text") && strRow.Contains("tag"))
                {
                    // Text controls are parsed the same way; # tags go to the base fixed list and
                    // % tags go to the result fixed list.
                    objTextValue = new clsDataWindowValue();

                    intFromIdx = strRow.IndexOf("name=");
                    intFromIdx = intFromIdx + 5;
                    intSpaceIdx = strRow.IndexOf(' ', intFromIdx);
                    objTextValue.m_strName = strRow.Substring(intFromIdx, intSpaceIdx - intFromIdx);


                    intFromIdx = strRow.IndexOf("tag=");
                    intFromIdx = intFromIdx + 4;
                    intSpaceIdx = strRow.IndexOf(' ', intFromIdx);
                    objTextValue.m_strFieldName = strRow.Substring(intFromIdx, intSpaceIdx - intFromIdx).Trim(new char[] { '"' });
                    if (objTextValue.m_strFieldName.StartsWith("#"))
                    {
                        objTextValue.m_strFieldName = objTextValue.m_strFieldName.TrimStart(new char[] { '#' });
                        lstBaseFixedFiledArr.Add(objTextValue);
                    }
                    if (objTextValue.m_strFieldName.StartsWith("%"))
                    {
                        objTextValue.m_strFieldName = objTextValue.m_strFieldName.TrimStart(new char[] { '%' });
                        lstResultFixedFiledArr.Add(objTextValue);
                    }
                }
            }

            //获取各个字段的内容信息
            DataRow dtRow = null;
            // A null m_dtbResult or m_dtbBaseInfo throws here, since Copy is called on it.
            DataTable dtbResult = p_objPrintContent.m_dtbResult.Copy();
            DataTable dtbBaseInfo = p_objPrintContent.m_dtbBaseInfo.Copy();
            int intDwRow = 0;
            if (lstResultFieldArr.Count > 0)
            {
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    // Each result row gets its own inserted DataStore row, and the row number that
                    // InsertRow returns is the one filled.
                    intDwRow = dsReport.InsertRow(i + 1);
                    dtRow = dtbResult.Rows[i];
                    foreach (clsDataWindowValue p in lstResultFieldArr)
                    {
                        // A tag naming a field that the result table lacks makes the DataRow
                        // indexer throw.
                        dsReport.SetItemString(intDwRow, p.m_strName, dtRow[p.m_strFieldName].ToString().Trim());
                    }
                }
            }
            if (lstBaseFieldArr.Count > 0)
            {
                dtRow = dtbBaseInfo.Rows[0];
                foreach (clsDataWindowValue p in lstBaseFieldArr)
                {
                    // #-tagged columns are not filled per row; their text property is set once
                    // from base-info row 0.
                    dsReport.Modify(p.m_strName + ".text='" + m_strDwText(dtRow[p.m_strFieldName].ToString().Trim()) + "'");
                }
            }

            if (lstBaseFixedFiledArr.Count > 0)
            {
                dtRow = dtbBaseInfo.Rows[0];
                foreach (clsDataWindowValue p in lstBaseFixedFiledArr)
                {
                    dsReport.Modify(p.m_strName + ".text='" + m_strDwText(dtRow[p.m_strFieldName].ToString().Trim()) + "'");
                }
            }
            if (lstResultFixedFiledArr.Count > 0)
            {
                foreach (clsDataWindowValue p in lstResultFixedFiledArr)
                {
                    // Every result row rewrites the same text control, so the last row's value is
                    // what remains. With three result rows the text shows row 3; with none it is
                    // left unchanged.
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dtRow = dtbResult.Rows[i];
                        dsReport.Modify(p.m_strName + ".text='" + m_strDwText(dtRow[p.m_strFieldName].ToString().Trim()) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Writes tilde and single quote as DataWindow escapes so the text stays inside its quotes.
        /// </summary>
        internal static string m_strDwText(string value)
        {
            // Tildes are doubled before quotes are escaped, because otherwise the tilde added for
            // a quote would be doubled too. For example, a'b~c becomes a~'b~~c, and null becomes
            // an empty string.
            return (value ?? "").Replace("~", "~~").Replace("'", "~'");
        }
    }


    /// <summary>
    /// Pairs a DataWindow control name with the data field that feeds it, stored with its # or %
    /// prefix removed.
    /// </summary>
    [Serializable]
    public class clsDataWindowValue
    {
        public string m_strName;//控件名称
        public string m_strFieldName;//控件对应的数据列

    }
}
