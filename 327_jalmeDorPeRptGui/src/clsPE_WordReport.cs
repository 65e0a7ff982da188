using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using Word = Microsoft.Office.Interop.Word;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 把统计结果写成 Word 报告: 以模板 (存在时) 新建文档, 在文末插入一张表 (首行为列名, 其后为各行数据),
    /// 另存为报告文件。Word 不可用或写入失败时提示并写日志。
    /// </summary>
    internal static class clsPE_WordReport
    {
        public static void m_mthCreateWordFile(DataTable p_dtResult, string p_strTemplatePath, string p_strReportPath)
        {
            if (p_dtResult == null || p_dtResult.Columns.Count == 0)
            {
                MessageBox.Show("没有可生成报告的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(p_strReportPath))
            {
                MessageBox.Show("未指定报告文件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Word.Application objApp = null;
            Word.Document objDoc = null;
            object objMissing = System.Reflection.Missing.Value;
            try
            {
                string strDir = Path.GetDirectoryName(p_strReportPath);
                if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
                objApp = new Word.Application();
                objApp.Visible = false;
                object objTemplate = (!string.IsNullOrEmpty(p_strTemplatePath) && File.Exists(p_strTemplatePath)) ? (object)p_strTemplatePath : objMissing;
                objDoc = objApp.Documents.Add(ref objTemplate, ref objMissing, ref objMissing, ref objMissing);

                object objEnd = objDoc.Content.End - 1;
                Word.Range objRange = objDoc.Range(ref objEnd, ref objEnd);
                Word.Table objTable = objDoc.Tables.Add(objRange, p_dtResult.Rows.Count + 1, p_dtResult.Columns.Count, ref objMissing, ref objMissing);
                objTable.Borders.Enable = 1;
                for (int c = 0; c < p_dtResult.Columns.Count; c++)
                {
                    objTable.Cell(1, c + 1).Range.Text = p_dtResult.Columns[c].ColumnName;
                }
                for (int r = 0; r < p_dtResult.Rows.Count; r++)
                {
                    for (int c = 0; c < p_dtResult.Columns.Count; c++)
                    {
                        objTable.Cell(r + 2, c + 1).Range.Text = p_dtResult.Rows[r][c].ToString();
                    }
                }

                object objFile = p_strReportPath;
                objDoc.SaveAs(ref objFile);
                MessageBox.Show("报告已生成：" + p_strReportPath, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                MessageBox.Show("生成 Word 报告失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (objDoc != null)
                {
                    objDoc.Close(ref objMissing, ref objMissing, ref objMissing);
                }
                if (objApp != null)
                {
                    objApp.Quit(ref objMissing, ref objMissing, ref objMissing);
                }
            }
        }
    }
}
