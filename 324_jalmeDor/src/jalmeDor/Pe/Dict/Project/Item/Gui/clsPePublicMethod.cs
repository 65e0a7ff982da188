/*
 * Shared grid colours plus helpers that walk a control tree and convert values to decimal,
 * returning zero for empty or unparsable input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    public class clsPePublicMethod
    {
        /// <summary>
        /// 自定义背景颜色
        /// </summary>
        public static Color CustomBackColor = Color.FromArgb(222, 239, 165);//体检项目颜色
        public static Color DefaultBackColor = Color.White;//默认颜色
        /// <summary>
        /// Tint for even rows, applied by the grid-filling and restriping code.
        /// </summary>
        public static Color CustomDVBackColor = Color.FromArgb(235, 240, 235);
        /// <summary>
        /// 循环遍历子控件
        /// </summary>
        public static void m_mthResetBackColor(Control obj)
        {
            string objType = obj.GetType().FullName;
            string objName = obj.AccessibleName;

            // Recurses into children unless the exact runtime type is DataGridView; a subclass has
            // another full name and is still walked.
            if ((obj.HasChildren && objType != "System.Windows.Forms.DataGridView"))
            {
                foreach (Control subObj in obj.Controls)
                {
                    m_mthResetBackColor(subObj);
                }
            }
        }


        /// <summary>
		/// validater decimal convert
		/// </summary>
		public static Decimal m_decConvertObjToDecimal(object obj)
        {
            try
            {
                // Null or empty text returns zero without parsing.
                if (obj != null && obj.ToString() != "")
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                else
                {
                    return Decimal.Zero;
                }
            }
            catch (Exception ex)
            {
                // A parse failure is reported in a message box and gives zero.
                MessageBox.Show(ex.Message);
                return Decimal.Zero;
            }
        }
        public static Decimal m_decConvertObjToDecimal(string str)
        {
            try
            {
                // Any failure, including a null str, is caught silently and gives zero.
                return Convert.ToDecimal(str.Trim());
            }
            catch
            {
                return Decimal.Zero;
            }
        }


    }
}
