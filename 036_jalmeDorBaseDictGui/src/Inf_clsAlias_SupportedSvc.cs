/*
 * Declares the lookup contract for medicine, alias, order-alias, order and allergic-medicine
 * lists, each call scoped by a hjalriria id. Tables return through ref DataTable and VOs through
 * out arrays.
 */
namespace jalmeDor.Base.Dict.Gui
{
	using System.Data;

	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;

	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsAlias_SupportedSvc")]
	public interface Inf_clsAlias_SupportedSvc
	{
		/// <summary>
		/// Being ref, the table argument must be assigned before the call, even if only to null.
		/// </summary>
		long m_lngGetTableMedicineList(string p_strHjalririaID, ref DataTable p_dtMedicineList);
		long m_lngGetTableMedicineListForAlias(string p_strHjalririaID, ref DataTable p_dtMedicineList);
		long m_lngGetTableAliasList(string p_strKey, int p_intBy, string p_strHjalririaID ,ref DataTable p_dtAliasList);
		long m_lngGetVOAliasList(string p_strKey, int p_intBy,string p_strHjalririaID ,out clsBaseAlias_VO[] p_objAliasVO);
		/// <summary>
		/// Answers with bool rather than long. m_blnQueryOrderByIndex is the same kind of check
		/// without the int flag.
		/// </summary>
		bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag, string p_strHjalririaID);
		long m_lngGetTableOrderAliasList(string p_strKey, int p_intBy,string p_strHjalririaID ,ref DataTable p_dtAliasList);
		long m_lngGetVOOrderAliasList(string p_strKey, int p_intBy,string p_strHjalririaID ,out clsBaseAlias_VO[] p_objAliasVO);
		bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName,string p_strHjalririaID);
		long m_lngGetTableOrderList(string p_strHjalririaID, ref DataTable p_dtOrderList);

		long m_lngGetTableDtallergicMedList(string p_strHjalririaID ,ref DataTable p_dtMedList);
	}
}
