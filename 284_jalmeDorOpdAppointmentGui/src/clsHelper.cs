/*
 * Static helpers for the appointment forms: a message box with a fixed caption, two ways of
 * exporting to Excel, and a panel border painter. Export hands a copy of a table to
 * clsExcelExporter, while DataGridViewToExcel asks for a file name and writes the grid itself as
 * tab-separated text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using System.IO;
using System.Drawing;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 公共方法帮助类
    /// </summary>
    public class clsHelper
    {
        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="strInfo">消息框中待显示字符串</param>
        public static void ShowMessage(string strInfo)
        {
            // Shows strInfo modally with one OK button, an asterisk icon and a fixed caption,
            // returning once the user closes the box.
            MessageBox.Show(strInfo, "尚医云", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 生成Excel
        /// </summary>
        /// <param name="p_dtResult"></param>
        public static void Export(DataTable p_dtResult)
        {
            //创建复制结果集，避免中文字符引用问题
            jalmeDor.Pub.Utility.clsExcelExporter v_objExcel = new jalmeDor.Pub.Utility.clsExcelExporter();
            // The table is copied before it goes into a new DataSet, since a DataTable can belong
            // to only one DataSet and adding the caller's table directly would throw if it already
            // had one; the caller's table is not changed.
            DataSet v_dsResult = new DataSet();
            DataTable v_dtNew = p_dtResult.Copy();
            v_dsResult.Tables.Add(v_dtNew);
            v_objExcel.DataSource = v_dsResult;
            v_objExcel.m_mthExport();
        }

        /// <summary>
        /// 将DataGridView中的数据导出到Excel中
        /// </summary>
        /// <param name="dgv">待导出数据的DataGridView</param>
        /// <returns>-1-失败 0-取消导出 1-成功</returns>
        public static long DataGridViewToExcel(DataGridView dgv)
        {
            SaveFileDialog v_sfdSave = new SaveFileDialog();
            v_sfdSave.Filter = "Execl files (*.xls)|*.xls";
            v_sfdSave.CheckFileExists = false;
            v_sfdSave.CheckPathExists = false;
            v_sfdSave.FilterIndex = 0;
            v_sfdSave.RestoreDirectory = true;
            v_sfdSave.CreatePrompt = false;
            v_sfdSave.Title = "保存为Excel文件";

            // Cancelling the dialog skips all writing and returns 0; otherwise the chosen file
            // gets tab-separated text under an .xls name, in the encoding Encoding.GetEncoding(0)
            // picks, the default code page.
            if (v_sfdSave.ShowDialog() == DialogResult.OK)
            {
                Stream v_sStream = v_sfdSave.OpenFile();
                StreamWriter v_swStreamWriter = new StreamWriter(v_sStream,
                Encoding.GetEncoding(0));
                string v_strBuffer = "";
                try
                {
                    // Every column of the grid is written, for the header and the data alike.
                    int v_intRowColNum = dgv.Columns.Count;
                    for (int i = 0; i < v_intRowColNum; i++)
                    {
                        if (i > 0)
                        {
                            v_strBuffer += "\t";
                        }
                        v_strBuffer += dgv.Columns[i].HeaderText;
                    }
                    v_swStreamWriter.WriteLine(v_strBuffer);

                    // Rows.Count includes the grid's new-row placeholder when one is shown, and
                    // that row then writes a line of empty fields.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        string augRowStr = "";
                        for (int j = 0; j < v_intRowColNum; j++)
                        {
                            if (j > 0)
                            {
                                augRowStr += "\t";
                            }

                            // A null cell adds nothing after its tab, so values "a", null and "b "
                            // give the line a, tab, tab, b; other values are trimmed before they
                            // are added.
                            if (dgv.Rows[i].Cells[j].Value == null)
                                augRowStr = augRowStr ?? "";
                            else
                                augRowStr += dgv.Rows[i].Cells[j].Value.ToString().Trim();
                        }
                        v_swStreamWriter.WriteLine(augRowStr);
                    }

                     v_swStreamWriter.Close();
                     v_sStream.Close();
                }
                catch (Exception)
                {
                    // Any exception while writing gives -1; the finally block still closes both
                    // streams, and after a normal run this second Close does no harm.
                    return -1;
                }
                finally
                {
                    v_swStreamWriter.Close();
                    v_sStream.Close();
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 绘制Panel外边框
        /// </summary>
        /// <param name="p">待绘制的Panel</param>
        /// <param name="e">事件参数</param>
        public static void DrawBorder(Panel p, PaintEventArgs e)
        {
            // Draws a grey border around the Panel  
            ControlPaint.DrawBorder(e.Graphics, p.ClientRectangle,
                 Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                 Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                 Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                 Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid);
        }
    }
}
