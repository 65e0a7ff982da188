using System.Data;
using jalmeDor.Pe.ValueObject;

namespace Pe.Dict.Project.Item.Svc
{
	/// <summary>
	/// Summary description for clsPeTransSupported_Svc.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport( "Pe.Dict.Project.Item.Svc.dll", "jalmeDor.Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc")]
	public interface Inf_clsPeTransSupported_Svc 
	{
        /// <summary>
        /// p_dtItemList is passed by ref, so the caller's table goes in and the implementation may
        /// fill it or replace it.
        /// </summary>
        long m_lngGetTableItemlist(string p_strSysparm, ref  DataTable p_dtItemList, string p_strHjalririaID);
         /// <summary>
         /// Takes no hjalriria ID, unlike most members here, so the result is not scoped to one
         /// hjalriria.
         /// </summary>
         string m_strGetMaxItemcode();
         /// <summary>
         /// The hjalriria ID comes first here, ahead of the out table, unlike most members; keep the
         /// argument order in mind.
         /// </summary>
         long dtbFillItem(  string p_strHjalririaID,  out DataTable dtbResult);
        long m_lngGetDept(out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetLisAppGroup(out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetOrderDic(string p_strOrderType, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetLisSample(out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Returns void, so the caller gets no status code, only the out table.
        /// </summary>
        void m_mthListItem(out DataTable p_dtbAllItem, string p_strHjalririaID);
        long m_GetItemIDandDisporder(string p_departid, out clsItem_VO[] objValues, string p_strHjalririaID);
        long m_GetAllInfosbyItmeName(string p_ItemId, out clsItem_VO objValues, string p_strHjalririaID);
        //对要保存的代号进行验证，如果输入的代码在数据库中已经存在，返回true
         bool m_bolValidateItemID(string p_ItemID, out clsItem_VO objExistsItem, string p_strHjalririaID);
        //初始化定义的LIS项目
        long m_lngGetTableDefLisItem(ref DataTable p_dtDefLisItem,string p_strHjalririaID);
         long m_lngGetAllPeGroupByDeptID(string p_strDeptID,out DataTable p_dtbResult,string p_strHjalririaID);
        //根据科室ID加载所有的项目类型
         long m_lngGetAllPeItemsByDeptID(string p_strDeptID,out DataTable p_dtbResult,string p_strHjalririaID);
         long dtbFindAll(string p_strHjalririaID,out DataTable dtbDept);
        long m_lngGetOrderName(string strOrderid, out DataTable dtbOrderName, string p_strHjalririaID);
        /// <summary>
        /// One call yields two tables.
        /// </summary>
        long m_lngGetApplist(out DataTable dtApp, out DataTable dtPark, string p_strHjalririaID);
        long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Like m_strGetMaxItemcode, takes no hjalriria ID.
        /// </summary>
        string m_strGetMaxDeaCode();
        /// <summary>
        /// 获取最新处方编码
        /// </summary>
        long m_lngGetNewFormulaNO(out string strNewFormulaID,string p_strHjalririaID);
        long m_lngGetTableCheckList(ref DataTable p_dtCheckList, string p_strHjalririaID);
        long m_GetChargeitem(ref DataTable dtResult, string p_strHjalririaID);
        //初始化科室信息
        long m_lngInitDeptInfo(string p_strHjalririaID, out DataTable p_dtbResult);
        //初始化科室信息
        long m_lngGetDeptInfoByLeaves( string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetPeGroupAndItems(string p_strGroupCode, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
