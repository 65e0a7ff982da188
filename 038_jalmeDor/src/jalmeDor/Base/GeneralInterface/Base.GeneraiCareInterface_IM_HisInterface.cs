/*
 * Declares the service contracts for saving and reading the data-structure definitions used by the
 * general interface. Each is bound by ComImport to a named class in Base.GeneralInterface.Svc.dll.
 * Every method returns a long status and passes its results through out parameters.
 */
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Base.GeneralInterface
{
	[ComImport("Base.GeneralInterface.Svc.dll"," jalmeDor.Base.GeneralInterface.Svc.clsGeneralRequired")]
    public interface  Inf_clsGeneralInterfaceRequired_svc
    {
        long m_lngSaveDataStruct(string p_strGroupID, string p_strFuncID, string p_strDataStruct, string p_strHjalririaId, out string p_strMsg);
    }

    /// <summary>
    /// Svc的查询服务接口
    /// </summary>
    [ComImport("Base.GeneralInterface.Svc.dll", " jalmeDor.Base.GeneralInterface.Svc.GeneralQuery")]
    public interface Inf_clsGeneralInterface_svc
    {
        long m_lngSelectDataStructs(string functionID, string str_groupId, string p_strHjalririaId, out DataTable dt);
        /// <summary>
        /// Same inputs as the overload above but returns the structure as a clsInsGeneralVO instead
        /// of a DataTable.
        /// </summary>
        long m_lngSelectDataStructs(string functionID, string str_groupId, string p_strHjalririaId, out clsInsGeneralVO p_objGeneralVO);
       long m_lngGetPlatformRelation(string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// Takes no function id, only the group and hjalriria ids.
        /// </summary>
        long m_lngSelectDataStructs(string str_groupId, string p_strHjalririaId, out DataTable p_dtbDataStruct);
    }
}
