/*
 * Routes insurance-card lookups and inpatient pre-settlement to per-city plugin assemblies chosen
 * by a city code string. Each method loads its plugin DLL from the application's startup folder,
 * creates a class by name, and calls it through dynamic binding. Each method handles a single city
 * code and only the inpatient flag (2). Any other code or flag returns -1.
 */
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.Interface
{
    /// <summary>
    /// 功能调用
    /// </summary>
    public partial class clsInsInterface
    {
        /// <summary>
        /// 根据医保卡号获取医保患者基本信息
        /// </summary>
        /// <param name="strYBCity">医保市社编码</param>
        /// <param name="strTCDQBM">医保卡号</param>
        /// <param name="objWHYBinfo">返回值，医保患者基本信息</param>
        /// <param name="intMZZY">门诊住院标志1门诊2住院</param>
        public long m_lngGetYBInfoByYBCard(string strYBCity, string strTCDQBM,
            out jalmeDor.Ins.ValueObject.clsCBRInfo_VO objWHYBinfo, int intMZZY)
        {
            // -1 is kept for every city code other than "010" and for any intMZZY other than 2.
            long lngRes = -1;
            // The out value is set before the early return, so callers get an object even when the
            // city code is empty.
            objWHYBinfo = new jalmeDor.Ins.ValueObject.clsCBRInfo_VO();
            if (strYBCity == "")
            {
                return -1;
            }

            if (strYBCity == "010")//东莞
            {
                // The plugin is loaded and instantiated on every call. Because the call is
                // dynamic, the method name and signature are only checked at run time.
                dynamic objLogin = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll").CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                if (intMZZY == 2)
                {
                    objWHYBinfo = objLogin.m_lngGetYBInfoByYBCard(strTCDQBM);
                    // Success means only that the plugin returned a non-null object. Its fields
                    // are not checked.
                    if (objWHYBinfo != null)
                        lngRes = 1;
                }
                objLogin = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 预结算调用
        /// </summary>
        /// <param name="strYBCity">医保市社编码</param>
        /// <param name="strPayType">付帐方式</param>
        /// <param name="p_objInsOutChargeVO">传入参数已赋值的医保收费接口实体类</param>
        /// <param name="objInsChargeVO">医保收费接口的明细数据</param>
        /// <param name="p_objReturnVO">返回的医保收费接口实体类</param>
        /// <param name="intMZZY">门诊住院标志1门诊2住院</param>
        /// <returns>1成功</returns>
        public long m_lngInsPreCharge(string strYBCity, string strPayType, jalmeDor.Ins.ValueObject.clsInsOutCharge_VO p_objInsOutChargeVO,
            object objInsChargeVO, out jalmeDor.Ins.ValueObject.clsInsChargeReturn_VO p_objReturnVO, int intMZZY)
        {
            long lngRes = -1;
            p_objReturnVO = new jalmeDor.Ins.ValueObject.clsInsChargeReturn_VO();
            // Both the city code and the payment type must be non-empty.
            if (strYBCity == "" || strPayType == "")
            {
                return -1;
            }

            if (strYBCity == "008")//广州
            {
                dynamic objLogin = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                if (intMZZY == 2)
                {
                    // objInsChargeVO is cast to DataTable, so this path needs a DataTable. The
                    // plugin's result code is returned unchanged.
                    lngRes = objLogin.m_lngInsGYYBPreCharge_ZY(strPayType, p_objInsOutChargeVO, (DataTable)objInsChargeVO, out p_objReturnVO);
                }
                objLogin = null;
            }
            return lngRes;
        }
    }
}
