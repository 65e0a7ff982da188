namespace jalmeDor.Base.Dict.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;

	/// <summary>
	/// The attribute binds by string to clsAlias_Svc in Base.Dict.Svc.dll.
	/// </summary>
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsAlias_Svc")]
	public interface Inf_clsAlias_Svc
	{
		long m_lngAddAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
		/// <summary>
		/// The longer overloads add p_blnSendMsg. The shorter forms omit it.
		/// </summary>
		long m_lngAddAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID,bool p_blnSendMsg);
		/// <summary>
		/// The hjalriria id comes first here, before the VO, unlike the other alias members.
		/// </summary>
		long m_lngDeleteAlias(string p_strHjalririaID ,clsBaseAlias_VO p_objVO);
		long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, string p_strHjalririaID);
		long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag, bool p_blnSendMsg,  string p_strHjalririaID);

		long m_lngAddOrderAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
		long m_lngAddOrderAlias2(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
		long m_lngDeleteOrderAlias(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
		long m_lngUpdateOrderAlias(clsBaseAlias_VO p_objVO, string p_strId,string p_strName, string p_strHjalririaID);
		/// <summary>
		/// This member returns a string rather than a status, and it takes no hjalriria id.
		/// </summary>
		string strGetChinaCode(string strSource,int intOption,string strFormat);
		long m_lngAddDtallergicMed(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
		/// <summary>
		/// It returns int, not long, despite the prefix.
		/// </summary>
		int m_lngChecking(string p_strUserCode, string p_strHjalririaID);
		long m_lngUpdateDtallergicMed(clsBaseAlias_VO p_objVO, string p_strHjalririaID);
	}
}
