/*
 * Declares device lookups that return results in several shapes: DataTables, clsDevice arrays or
 * lists, and parallel string arrays of type names and ids.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using jalmeDor;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsEquipmentQuerySvc")]
    public interface Inf_clsEquipmentQuerySvc
    {
        /// <summary>
        /// 获取所有监护仪
        /// </summary>
        /// <param name="dtbValue">监护仪信息</param>
        /// <returns></returns>
        long m_lngGetAllDevices(ref DataTable dtbValue,
                                        out clsDevice[] objDeviceArr,
                                        string p_strHospitlid_chr);

        long m_lngGetDevice(string p_strRoomID,
                                     out List<clsDevice> p_lstDevice,
                                     string p_strHospitlid_chr);
        //获取设备种类
        long m_lngGetEquipmentType(ref string[] p_strType,
                                    ref  string[] p_strID,
                                    string p_strHospitlid_chr);

        /// <summary>
        /// Overloaded with the next member, and C# picks between them by the declared type of the
        /// ref variable: a List&lt;clsDevice&gt; binds here and a DataTable binds below. Because
        /// the argument is ref, the caller must assign the variable before the call.
        /// </summary>
        long m_lngGetEquimentInfo(ref List<clsDevice> p_lstEquiment,
                                                string p_strHospitlid_chr);

        long m_lngGetEquimentInfo(ref DataTable p_dtValue,
                                                    string p_strHospitlid_chr);
    }
}
