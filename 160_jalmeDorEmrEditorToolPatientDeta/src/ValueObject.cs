/*
 * Holds the plain data types of the patient view: a series of readings made of per-date DrawInfo
 * entries, a cell tooltip, and the display settings that SettingForm edits. DrawInfo keeps up to
 * six numeric readings in fixed fields, each -1111 until set, and its min and max helpers treat
 * that value as empty. FunctionSet's built-in flags all start true, and SettingForm relies on this
 * to tell which built-in groups a sort list left out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    public class ValueObject
    {
        public enum DataType
        {
            /// <summary>
            /// 体温
            /// </summary>
            Temp,
            /// <summary>
            /// 心率
            /// </summary>
            Heart,
            /// <summary>
            /// 呼吸
            /// </summary>
            Breath,
            /// <summary>
            /// 其他
            /// </summary>
            Other,
            /// <summary>
            /// 未知
            /// </summary>
            UnKnowLine
        }

        /// <summary>
        /// One series: its type, name and line colour, plus the DrawInfo entries to draw.
        /// </summary>
        public class DataInfo
        {
            public DataType dataType;
            private List<DrawInfo> drawInfos = new List<DrawInfo>();
            public List<DrawInfo> DrawInfos
            {
                get { return drawInfos; }
                set { drawInfos = value; }
            }
            public string DataName;
            public Color lineColor;
            //表示该数据开始的时期用于控制输入数据框中的数据样式
            public double startData = -1.0;
            //表示该数据结束的时期用于控制输入数据框中的数据样式
            public double endData = -1.0;


        }

        public class DrawInfo
        {


            /// <summary>
            /// Index 0 to 5 selects first to six; any other index is ignored.
            /// </summary>
            public void setValue(int index, double value)
            {
                if (index == 0)
                    this.first = value;
                if (index == 1)
                    this.second = value;
                if (index == 2)
                    this.third = value;
                if (index == 3)
                    this.four = value;
                if (index == 4)
                    this.five = value;
                if (index == 5)
                    this.six = value;
            }

            public DrawInfo()
            { }

            /// <summary>
            /// Returns the smallest reading that is not -1111, or 9999999.0 when every slot is
            /// empty. Example: first 36.5, second 37.2 and the rest -1111 give 36.5.
            /// </summary>
            public double GetMinValue()
            {
                double minValue = 9999999.0;
                if (first < minValue && first != -1111.0)
                    minValue = first;
                if (second < minValue && second != -1111.0)
                    minValue = second;
                if (third < minValue && third != -1111.0)
                    minValue = third;
                if (four < minValue && four != -1111.0)
                    minValue = four;
                if (five < minValue && five != -1111.0)
                    minValue = five;
                if (six < minValue && six != -1111.0)
                    minValue = six;
                return minValue;
            }

            /// <summary>
            /// Starts from -1111, so empty slots never win, and the result is -1111 when every slot
            /// is empty; a reading at or below -1111 is likewise never returned. Example: first
            /// 36.5 and second 37.2 give 37.2.
            /// </summary>
            public double GetMaxValue()
            {
                double maxValue = -1111;
                if (first > maxValue)
                    maxValue = first;
                if (second > maxValue)
                    maxValue = second;
                if (third > maxValue)
                    maxValue = third;
                if (four > maxValue)
                    maxValue = four;
                if (five > maxValue)
                    maxValue = five;
                if (six > maxValue)
                    maxValue = six;
                return maxValue;
            }

            public DateTime infoDate;
            /// <summary>
            /// -1111 marks an unset reading, which setValue overwrites and GetMinValue skips.
            /// </summary>
            public double first = -1111;
            public double second = -1111;
            public double third = -1111;
            public double four = -1111;
            public double five = -1111;
            public double six = -1111;
            public string lblbowelNum = "";
            public string lblInCount = "";
            public string lblOutCount = "";
            public string lblBlood = "";
            public string lblWeight = "";
            public List<string> OtherInfo = new List<string>();
            public List<string> lblMedicaladvice = new List<string>();
            public List<string> lblRecord = new List<string>();
            public List<string> lblCheck = new List<string>();
            public List<string> lblTest = new List<string>();
            //添加字符串的开始结束位置，用于当出现连续两天的相同字符串时，出现两个框的情况
            public int start = -1111;
            public int ent = -1111;
        }

        /// <summary>
        /// Lines of text for one cell, with row and column defaulting to -1.
        /// </summary>
        public class TipForCell
        {
            public int row = -1;
            public int column = -1;
            public List<string> context = new List<string>();
        }

        /// <summary>
        /// 页面显示设置
        /// </summary>
        public class FunctionSet
        {
            /// <summary>
            /// Every built-in group defaults to shown; SettingForm's Sort setter and btnSave_Click
            /// both start from these true values and only clear flags.
            /// </summary>
            public bool OnMedicaladvice = true;
            public bool OnRecord = true;
            public bool OnCheck = true;
            public bool OnTest = true;
            public List<SetItem> OtherSet = new List<SetItem>();
        }
        public class SetItem
        {
            /// <summary>
            /// SettingForm compares Name after trimming it.
            /// </summary>
            public string Name;
            public bool On_Off;
        }
    }
}
