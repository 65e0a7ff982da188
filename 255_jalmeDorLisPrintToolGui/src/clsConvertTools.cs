using System;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 打印尺寸换算
    /// </summary>
    public class clsConvertTools
    {
        /// <summary>
        /// 厘米换算为打印单位(1/100 英寸), 如 20 厘米 = 787
        /// </summary>
        /// <param name="p_dblCentimeter">厘米</param>
        /// <returns></returns>
        public static int m_intConvertInch(double p_dblCentimeter)
        {
            return Convert.ToInt32(p_dblCentimeter / 2.54 * 100);
        }
    }
}
