using jalmeDor.Base.ObjectGenerator;
using System.Data;
namespace Lis.Base.Gui
{
    /// <summary>
    /// The attribute names the assembly and class bound to this interface; both queries return a
    /// long and fill a DataTable for one hjalriria ID.
    /// </summary>
    [ComImportAttribute("Lis.Base.Svc.dll", "jalmeDor.Lis.Base.Svc.clsLisCommon_Serv")]
    public interface Inf_clsLisCommon_Serv
    {

        //-------------------------GET---------------------

        ///<summary>
        ///查询所有部门信息.
        ///</summary>
        ///<param name="p_strHjalririaID">医院ID</param> 
        ///<param name="p_dtResult">封装结果的Datatable</param>
        long m_lngGetDeptMentInfo(string p_strHjalririaID,out DataTable p_dtResult);

        /// <summary>
        /// 得到雇员信息
        /// </summary>
        long m_lngGetAllEmployee(string p_strHjalririaID, out DataTable p_dtResult);


    }
}
