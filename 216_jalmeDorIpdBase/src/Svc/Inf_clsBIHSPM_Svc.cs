/*
 * Declares the signatures of a service that fills order-category and setting objects, paired by
 * its attribute with a class in "Ipd.Base.Svc.dll". Every member ends with the hjalriria ID
 * string, and all but the first take an IPrincipal and return a long.
 */
using System.Security.Principal;
using System.Collections.Generic;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
	[ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHSPM_Svc")]
	public interface Inf_clsBIHSPM_Svc
	{
		/// <summary>
		/// Returns a bool and hands the value back as a bare object, which the caller must cast to
		/// its real type.
		/// </summary>
		bool m_blnGetObjectBySP(string GroupName,string PropertyName,out object objResult,string p_strHjalririaID);

		long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal,out clsSPECORDERCATE m_objSpecateVo,string p_strHjalririaID);

		long m_strGetSpecordercateBySP(IPrincipal p_objPrincipal,out clsSPECORDERCATE m_objSpecateVo,string p_strHjalririaID);

		// <summary>
		//取得病区设定
		// </summary>
		long m_lngGetNurserWorkstationBySP(IPrincipal p_objPrincipal,List<string> p_glsSettingID,out Dictionary<string,int> p_gDicResult,string p_strHjalririaID);

		long m_lngGetOrderCateVOArrBySPM(IPrincipal p_objPrincipal, List<string> OrderCateID , int intIncluded , out clsT_aid_bih_ordercate_VO[] p_objVOArr ,string p_strHjalririaID);

		// <summary>
		// 取得医嘱类型
		// </summary>
		long m_lngGetOrderCateVOArr(IPrincipal p_objPrincipal, out Dictionary<string ,clsT_aid_bih_ordercate_VO> p_gDicVO ,string p_strHjalririaID);
	}
}
