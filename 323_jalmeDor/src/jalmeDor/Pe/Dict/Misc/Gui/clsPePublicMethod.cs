/*
 * Shared UI colours, a report library path and decimal-conversion helpers used by the form
 * controllers; for example, FillSeries shades alternate grid rows with CustomDVBackColor. The two
 * conversion overloads differ on failure: the object version shows the exception message and the
 * string version stays silent, and both return zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsPePublicMethod
    {
        /// <summary>
        /// 外围公共设定
        /// </summary>
        #region
        /// <summary>
        /// 自定义背景画刷
        /// </summary>
        public static Color CustomBackColor = Color.FromArgb(222, 239, 165);
        /// <summary>
        /// 默认背景画刷
        /// </summary>
        public static Color DefaultBackColor= Color.White; 
        /// <summary>
        /// 自定义DataGridView背景画刷
        /// </summary>
        public static Color CustomDVBackColor = Color.FromArgb(235, 240, 235);
        #endregion
        /// <summary>
        /// 报表路径
        /// </summary>
        public static string PBLPath = clsGlobalValueTool.m_OblGlobalHjalriria.m_strPblPath + "pe.opr." +
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString() + ".pbl";
        public clsPePublicMethod()
        { }
        /// <summary>
        /// 恢复面板Control的BackColor值
        /// </summary>
        /// <param name="obj"></param>
        public static void m_mthResetBackColor(Control obj)
        {
            // Recurses through nested child controls but does not descend into a DataGridView's
            // own children.
            string type_temp = obj.GetType().FullName;
            if (obj.HasChildren && type_temp != "System.Windows.Forms.DataGridView")
            {
                foreach (Control obj_child in obj.Controls)
                {
                    m_mthResetBackColor(obj_child);
                }
            }
        }
        /// <summary>
        /// 将值转换为decimal型的值．
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal m_decConvertObjToDecimal(object obj)
        {
            try
            {
                // Null or empty text gives 0. Text such as "12.5" gives 12.5m, and text that
                // cannot be parsed shows the exception message and returns 0.
                if (obj != null && obj.ToString() != "")
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                else
                {
                    return 0.00M;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0.00M;
            }
        }
        /// <summary>
        /// 将string的值转换为decimal型的值．
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static decimal m_decConvertObjToDecimal(string str)
        {
            try
            {
                // Chosen when the argument is statically a string. Surrounding spaces are trimmed,
                // so " 3 " gives 3; any failure, including a null argument, returns 0 with no
                // message.
                return Convert.ToDecimal(str.Trim());
            }
            catch
            {
                return 0M;
            }
        }
    }
}
