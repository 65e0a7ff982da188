using System;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// [功能描述:外来科控件进行添加列头的类]
    /// </summary>
    [System.Serializable]
    public class clsColumns_VO
    {
        /// <summary>
        /// 列显示内容{必填}
        /// </summary>
        public string Text = "";
        /// <summary>
        /// 列的名称（要与DataTable数据列名对应）{必填}
        /// </summary>
        public string FieldName = "";
        /// <summary>
        /// 列宽{默认60}
        /// </summary>
        public int Width = 60;
        /// <summary>
        /// 列宽（浮点）{默认60}
        /// </summary>
        public float m_floWidth = 60;
        /// <summary>
        /// 列内容水平方向的位置{默认Left}
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_Text">列名</param>
        /// <param name="p_FieldName">绑定列名</param>
        /// <param name="p_TextAlign">对齐方式</param>
        /// <param name="p_width">宽度</param>
        public clsColumns_VO(string p_Text, string p_FieldName, System.Windows.Forms.HorizontalAlignment p_TextAlign, int p_width)
        {
            Text = p_Text;
            FieldName = p_FieldName;
            TextAlign = p_TextAlign;
            // Only Width takes p_width; m_floWidth keeps its default. Example: new
            // clsColumns_VO("Name", "NAME", HorizontalAlignment.Left, 120) gives Width 120 but
            // m_floWidth 60.
            Width = p_width;
        }

    }
}
