using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// ctlDataGrid列的数据类型
    /// </summary>
    public enum enum_DataType
    {
        String
    }

    /// <summary>
    /// 单元格的绘制格式
    /// </summary>
    public class clsFormatInfo
    {
        public Font TextFont;
        public Brush BackBrush;
        public Brush ForeBrush;
    }

    /// <summary>
    /// ctlDataGrid的列信息: 列名(数据列)、标题、宽度、对齐、颜色、字体、只读及可用
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class clsColumnInfo
    {
        private Color m_clrBackColor = Color.White;
        private Color m_clrForeColor = Color.Black;
        private Font m_fntTextFont = new Font("宋体", 10F);
        private clsFormatInfo m_objFormatInfo = null;

        public HorizontalAlignment Alignment { get; set; }

        public enum_DataType Column_Type { get; set; }

        /// <summary>
        /// 列位置
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 数据列名
        /// </summary>
        public string ColumnName { get; set; }

        public int ColumnWidth { get; set; }

        /// <summary>
        /// false时单元格不能进入编辑
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 列标题
        /// </summary>
        public string HeadText { get; set; }

        public bool ReadOnly { get; set; }

        public Color BackColor
        {
            get { return m_clrBackColor; }
            set
            {
                m_clrBackColor = value;
                m_objFormatInfo = null;
            }
        }

        public Color ForeColor
        {
            get { return m_clrForeColor; }
            set
            {
                m_clrForeColor = value;
                m_objFormatInfo = null;
            }
        }

        public Font TextFont
        {
            get { return m_fntTextFont; }
            set
            {
                m_fntTextFont = value;
                m_objFormatInfo = null;
            }
        }

        public clsColumnInfo()
        {
            this.Alignment = HorizontalAlignment.Left;
            this.Column_Type = enum_DataType.String;
            this.ColumnName = string.Empty;
            this.HeadText = string.Empty;
            this.ColumnWidth = 75;
            this.Enabled = true;
        }

        /// <summary>
        /// 单元格格式: 本列所有行相同
        /// </summary>
        public clsFormatInfo m_objGetCellFormat(int p_intRow)
        {
            if (m_objFormatInfo == null)
            {
                clsFormatInfo objInfo = new clsFormatInfo();
                objInfo.TextFont = m_fntTextFont;
                objInfo.BackBrush = new SolidBrush(m_clrBackColor);
                objInfo.ForeBrush = new SolidBrush(m_clrForeColor);
                m_objFormatInfo = objInfo;
            }
            return m_objFormatInfo;
        }
    }
}
