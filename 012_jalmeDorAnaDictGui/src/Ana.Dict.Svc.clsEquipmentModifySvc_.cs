/*
 * Declares writes for monitor devices and their assignment to rooms. Devices are added and
 * modified as whole clsDevice objects and deleted by id; room links are set, cleared and switched
 * by room id, device id or device IP.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsEquipmentModifySvc")]
    public interface Inf_clsEquipmentModifySvc
    {
        /// <summary>
        /// UC_监护仪添加按键的服务接口
        /// </summary>
        /// <param name="p_objEquipment">监护仪信息</param>
        /// <returns></returns>
        long m_lngModifyEquimentInfo(clsDevice p_objEquipment,
                                                string p_strHospitlid_chr);
        long m_lngAddEquimentInfo(clsDevice p_objEquipment,
                                         string p_strHospitlid_chr);

        long m_lngDeleteEquiment(string p_strID,
                                        string p_strHospitlid_chr);

        long m_lngDelMonitorFromRoom(string p_strRoomID,
                                                 string p_strHospitlid_chr);

        /// <summary>
        /// Both switch calls take a device IP and hand back a new device id through out; this one
        /// locates the link by room id, while m_lngSwitchDevice locates it by the old device id.
        /// </summary>
        long m_lngSwitchRoomDevice(string p_strDeviceIP,
                                string p_strRoomID,
                                out string p_strNewDeviceID,
                                string p_strHospitlid_chr);


        long m_lngSwitchDevice(string p_strDeviceIP,
                    string p_strOldDeviceID,
                    out string p_strNewDeviceID,
                    string p_strHospitlid_chr);

        /// <summary>
        /// Argument order is room id, then device id.
        /// </summary>
        long m_lngAssignMonitorToRoom(string p_strRoomID,
                                        string p_strDeviceID,
                                        string p_strHospitlid_chr);
    }
}
