// Stand-in for RenmeVia.ControlLib.clsTranslator (monitor data platform client library, a device SDK that
// cannot be had here). The platform's binary package format is unknown, so no parameter values are decoded:
// Translate returns null, which the anaesthesia record's data processor treats as "no values in this package".
using System.Collections.Generic;
using jalmeDor.Base.Control.Receiver;
using jalmeDor.Base.ValueObject;

namespace RenmeVia.ControlLib
{
    /// <summary>
    /// 监护仪数据包 -> 参数值 (设备协议替身)
    /// </summary>
    public static class clsTranslator
    {
        public static ICollection<clsEquipmentParamInfo> Translate(MonitorDataPackage p_objPackage)
        {
            return null;
        }
    }
}
