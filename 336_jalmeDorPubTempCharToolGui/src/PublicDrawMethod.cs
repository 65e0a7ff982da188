using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.TempCharTool.ValueObject;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public class PublicDrawMethod
    {
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="DataPF"></param>
        /// <returns></returns>
        public static List<PointF> SortPoint(List<PointF> DataPF)
        {
            // Sorts the caller's list in place by X ascending and returns that same list. Points
            // with equal X may change their relative order.
            List<PointF> lstDataPF = DataPF;
            for (int i = 0; i < lstDataPF.Count; i++)
            {
                for (int j = i + 1; j < lstDataPF.Count; j++)
                {
                    if (lstDataPF[j].X < lstDataPF[i].X)
                    {
                        PointF pf = lstDataPF[i];
                        lstDataPF[i] = lstDataPF[j];
                        lstDataPF[j] = pf;
                    }
                }
            }
            return lstDataPF;
        }

        public static List<DateTime> SortDateTime(List<DateTime> SortDateTime)
        {
            List<DateTime> lstDataPF = SortDateTime;
            for (int i = 0; i < lstDataPF.Count; i++)
            {
                for (int j = i + 1; j < lstDataPF.Count; j++)
                {
                    // Only the calendar date is compared, so entries on the same day keep no
                    // guaranteed order by time of day.
                    if (lstDataPF[j].Date < lstDataPF[i].Date)
                    {
                        DateTime dt = lstDataPF[i];
                        lstDataPF[i] = lstDataPF[j];
                        lstDataPF[j] = dt;
                    }
                }
            }
            return lstDataPF;
        }

        /// <summary>
        /// 转换字符为DevAge.Windows.Forms.RichText类型
        /// </summary>
        /// <param name="strNeedToTurn"></param>
        /// <returns></returns>
        public static DevAge.Windows.Forms.RichText TurnToRichText(string strNeedToTurn)
        {
            // The box is used only to turn plain text into RTF. It is disposed once Rtf has been
            // read.
            System.Windows.Forms.RichTextBox richBox = new RichTextBox();
            richBox.Text = strNeedToTurn;
            string strNeedTurn = richBox.Rtf;
            richBox.Dispose();
            return new DevAge.Windows.Forms.RichText(strNeedTurn, false);
        }



        /// <summary>
        /// 转换字符为DevAge.Windows.Forms.RichText类型
        /// </summary>
        /// <param name="strNeedToTurn"></param>
        /// <returns></returns>
        public static DevAge.Windows.Forms.RichText TurnToRichText(string oldStr, string strNeedToTurn)
        {
            System.Windows.Forms.RichTextBox richBox = new RichTextBox();
            // Loading oldStr first means Text replaces the content of an existing RTF document.
            // oldStr must be valid RTF, or the box throws.
            richBox.Rtf = oldStr;
            richBox.Text = strNeedToTurn;
            string strNeedTurn = richBox.Rtf;
            richBox.Dispose();
            return new DevAge.Windows.Forms.RichText(strNeedTurn, false);
        }

        /// <summary>
        /// 转换颜色为 255，0，0形式
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string TurnColorToString(Color color)
        {
            // Alpha is dropped. For example, Color.Red becomes "255,0,0", and parsing that back
            // gives an opaque colour.
            return color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString();
        }

        /// <summary>
        /// 转换颜色字符串 255，0，0 为Color
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color TurnStringToColor(string color)
        {
            // Only the ASCII comma splits the text, so a full-width comma does not. Fewer than
            // three parts throws, and parts after the third are ignored.
            string[] strColor = color.Split(',');

            // Each part must parse as an integer from 0 to 255, or the call throws.
            return Color.FromArgb(Convert.ToInt32(strColor[0]), Convert.ToInt32(strColor[1]), Convert.ToInt32(strColor[2]));

        }

        /// <summary> 
        /// 排序时间
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<DateTime> SortTime(List<DateTime> lst)
        {
            List<DateTime> lstTime = lst;
            for (int i = 0; i < lstTime.Count; i++)
            {
                for (int j = i + 1; j < lstTime.Count; j++)
                {
                    // Unlike SortDateTime, this compares the full timestamp, time of day included.
                    if (DateTime.Compare(lstTime[i], lstTime[j]) > 0)
                    {
                        DateTime timei = lstTime[i];
                        lstTime[i] = lstTime[j];
                        lstTime[j] = timei;
                    }
                }
            }
            return lstTime;
        }

        /// <summary>
        /// 升序排列
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static List<string> SortInt(List<string> lst)
        {
            List<string> lstInt = lst;
            for (int i = 0; i < lstInt.Count; i++)
            {

                for (int j = i + 1; j < lstInt.Count; j++)
                {
                    // The values are compared as numbers, so "9" comes before "10". Text that is
                    // not numeric throws FormatException.
                    int data1 = Convert.ToInt32(lstInt[i]);
                    int data2 = Convert.ToInt32(lstInt[j]);
                    if (data1 > data2)
                    {
                        string ts = lstInt[i];
                        lstInt[i] = lstInt[j];
                        lstInt[j] = ts;
                    }
                }
            }
            return lstInt;
        }

        public static List<int> SortInt(List<int> lst)
        {
            List<int> lstInt = lst;
            for (int i = 0; i < lstInt.Count; i++)
            {

                for (int j = i + 1; j < lstInt.Count; j++)
                {
                    if (lstInt[i] > lstInt[j])
                    {
                        int ts = lstInt[i];
                        lstInt[i] = lstInt[j];
                        lstInt[j] = ts;
                    }
                }
            }
            return lstInt;
        }

        public static void BingToFront(List<clsTempCharData.TimeCell> times)
        {
            for (int i = 0; i < times.Count - 1; i++)
            {
                for (int j = i + 1; j < times.Count; j++)
                {
                    // The first pass orders cells by row.
                    if (times[i].row > times[j].row)
                    {
                        clsTempCharData.TimeCell temp= new clsTempCharData.TimeCell();
                        temp= times[j];
                        times[j] = times[i];
                        times[i] = temp;
                    }
                }
            }

            for (int i = 0; i < times.Count - 1; i++)
            {
                for (int j = i + 1; j < times.Count; j++)
                {
                    if (times[i].column > times[j].column)
                    {
                        // The second pass swaps only cells in the same row, so the row grouping
                        // stays intact while columns ascend inside each row.
                        if (times[i].row == times[j].row)
                        {
                            clsTempCharData.TimeCell temp = new clsTempCharData.TimeCell();
                            temp = times[j];
                            times[j] = times[i];
                            times[i] = temp;
                        }
                    }
                }
            }
        }


    }
}
