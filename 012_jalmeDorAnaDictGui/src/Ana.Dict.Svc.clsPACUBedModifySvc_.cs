/*
 * Declares writes for clsPACUBed records and their device links. Every member except delete takes
 * the whole bed object, and device assignment also takes a clsDevice.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsPACUBedModifySvc")]
    public interface Inf_clsPACUBedModifySvc
    {
        long m_lngAddNewBed(clsPACUBed p_objBed,
                                 string p_strHjalririaId);

        long m_lngDeleteBed(string p_strBedID,
                                      string p_strHjalririaId);

        long m_lngUpdateBed(clsPACUBed p_objBed,
                                  string p_strHjalririaId);

        /// <summary>
        /// Pairs with m_lngClearBedDevice, which takes the bed alone.
        /// </summary>
        long m_lngAssignBedDevice(clsPACUBed p_objBed,
                                           clsDevice p_objDevice,
                                            string p_strHjalririaId);

        long m_lngClearBedDevice(clsPACUBed p_objBed,
                                            string p_strHjalririaId);
    }
}
