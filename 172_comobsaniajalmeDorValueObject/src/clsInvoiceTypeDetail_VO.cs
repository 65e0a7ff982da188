/*
 * Serializable invoice breakdown row that pairs an invoice number and an item category ID with a
 * decimal sum starting at zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsInvoiceTypeDetail_VO : clsJALMEDOR_BaseVO
	{
		#region Public Fields
		/// <summary>
		/// 分类依据。在打印收据时要根据它来分类
		/// </summary>
		public string m_strID=null;
		public string m_strINVOICENO_VCHR=null;
		public decimal m_decSUM_MNY=0;
		public string m_strITEMCATID_CHR=null;
		#endregion	//Public Fields
	}
}
