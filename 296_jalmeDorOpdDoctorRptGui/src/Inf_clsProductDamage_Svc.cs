/*
 * Declares the write side for clsINJURY_CARD_HISVO records: a save, an update and a batch upload
 * of a VO list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsProductDamage_Svc")]
	public interface Inf_clsProductDamage_Svc
	{
		/// <summary>
		/// Because SaveVO is passed by ref, the callee can replace the caller's object.
		/// </summary>
		long m_lngSaveDataInfo(ref clsINJURY_CARD_HISVO SaveVO, int SaveType, string PKID_CARD, string p_strHjalririaID);

		long m_lngUpdateInfo(clsINJURY_CARD_HISVO VO, int updateType, string p_strHjalririaID);

		long m_lngUpload(string p_strHjalririaID, List<clsINJURY_CARD_HISVO> p_lstVO);
	}
}
