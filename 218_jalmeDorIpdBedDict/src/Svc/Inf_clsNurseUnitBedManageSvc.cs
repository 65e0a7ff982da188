/*
 * Declares the bed write calls: add, update, delete and single-attachment insert, each taking the
 * caller's IPrincipal first and the hjalriria ID last.
 */
using System;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Bed.Dict.Svc
{
    [ComImport("Ipd.Bed.Dict.Svc.dll", "jalmeDor.Ipd.Bed.Dict.Svc.clsNurseUnitBedManageSvc")]
    public interface Inf_clsNurseUnitBedManageSvc 
    {
        /// <summary>
        /// The new record's ID comes back only through the out string.
        /// </summary>
        long m_lngAddNewBed(IPrincipal p_objPrincipal, out String p_strRecordID, clsT_Bse_Bed_VO p_objBedVO, clsBseBedAttachVO[] p_objBedAttachArr, string p_strHjalririaID);
        long m_lngUpdateBed(IPrincipal p_objPrincipal, clsT_Bse_Bed_VO p_objBedVO, clsBseBedAttachVO[] p_objBedAttachArr, string p_strHjalririaID);
        /// <summary>
        /// Deletes by the bed ID string alone, with no value object.
        /// </summary>
        long m_lngDeleteBed(IPrincipal p_objPrincipal, string p_bedId, string p_strHjalririaID);
        long m_lngInsertBedAttach(IPrincipal p_objPrincipal, clsBseBedAttachVO p_objRecord, string p_strHjalririaID);
    }
}
