// 188 的 UtilHelper: 公共部分即 205 的 UtilHelper(GetHostIp GetHostMac GetMD5 SM3EncryptString ShowWarn ...), 此处只补 188 另用到的成员.
using System;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class UtilHelper : jalmeDor.Valrilor.ElecHealthCode.Gui.UtilHelper
    {
        /// <summary>
        /// 当前医院是否 KHXT 院区(按 m_enmHjalriria 的名称)
        /// </summary>
        public static bool m_blKHXThjalriria()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria != null && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString() == "KHXT";
        }

        /// <summary>
        /// 当前医院是否 TY 院区(按 m_enmHjalriria 的名称)
        /// </summary>
        public static bool m_blTYhjalriria()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria != null && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString() == "TY";
        }

        /// <summary>
        /// 住院天数(整天)
        /// </summary>
        public static int InPatDays(DateTime dateStart, DateTime dateEnd)
        {
            int intDays;
            int intHours;
            int intMinues;
            clsGlobalValueTool.m_mthGetInHjalririaDays(dateStart, dateEnd, out intDays, out intHours, out intMinues);
            return intDays;
        }

        /// <summary>
        /// 是否启用国家医保电子凭证扫码: t_sys_config GZYBAPI 项 NATIONALELEQRCODE 为 1
        /// </summary>
        public static bool IsNationalEleQrCodeScan()
        {
            DataTable dtbConfig = null;
            new clsDcl_Common().m_lngGetYBConfig("GZYBAPI", out dtbConfig);
            if (dtbConfig == null)
                return false;
            foreach (DataRow row in dtbConfig.Rows)
            {
                if (row["code_vchr"].ToString().ToUpper() == "NATIONALELEQRCODE")
                    return row["value_vchr"].ToString().Trim() == "1";
            }
            return false;
        }
    }
}
