/*
 * Declares calls that add, update and delete clsEnt_VO records, their entry lists and
 * clsPEEntgroup_VO groups. Each call returns a long and takes its entries as an untyped ArrayList.
 * The attribute pairs the interface with a class name in Pe.Dict.Misc.Svc.dll.
 */
using System.Collections;
using System.Data.SqlClient;
using jalmeDor;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    /// <summary>
    /// Every member takes p_strHjalririaID last, so each add, update or delete acts on one
    /// hjalriria's data.
    /// </summary>
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsPeEnterprise_Svc")]
    public interface Inf_clsPeEnterprise_Svc
    {
        long m_lngAddData(jalmeDor.Pe.ValueObject.clsEnt_VO p_objVO, System.Collections.ArrayList p_listEntry, string p_strHjalririaID);
        long m_longAddEntseries(System.Collections.ArrayList p_listEntry, string p_strHjalririaID);
        long m_lngAddGroupEntry(System.Collections.ArrayList listEntry, jalmeDor.Pe.ValueObject.clsPEEntgroup_VO p_objVO, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other add calls, this one passes the group VO by ref, so the implementation
        /// can put a different object in the caller's variable.
        /// </summary>
        long m_lngAddEntGroup(ref jalmeDor.Pe.ValueObject.clsPEEntgroup_VO p_objVO, System.Collections.ArrayList p_listEntry, string p_strHjalririaID);
        /// <summary>
        /// The code to update is passed separately from the VO that carries the new values.
        /// </summary>
        long m_lngUpdateData(string p_strEntCode, jalmeDor.Pe.ValueObject.clsEnt_VO p_objVO, System.Collections.ArrayList p_listEntry, string p_strHjalririaID);
        long m_lngUpdateGroup(jalmeDor.Pe.ValueObject.clsPEEntgroup_VO p_objVO, System.Collections.ArrayList lstEntry, string strGroupcode, string p_strHjalririaID);
        long m_longDelEntseries(string p_strEntcode, string p_strHjalririaID);
        long m_lngDeleteGroup(string p_strGroupcode, string p_strHjalririaID);
        long m_lngDeleteData(string m_strEntCode, string p_strHjalririaID);
    }
}
