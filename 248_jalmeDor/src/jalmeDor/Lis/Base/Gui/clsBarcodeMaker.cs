/*
 * Turns a code string into a barcode bitmap file, using a barcode style read once from system
 * parameter 6006 for the current hjalriria. The constructor triggers the read, and the result is
 * kept in static fields, so every instance after the first successful read shares the same style
 * without querying again.
 */
using System;
using jalmeDor.Pub.Barcode;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Base.Gui
{
	public class clsBarcodeMaker
	{
		public clsBarcodeMaker()
		{
			// Runs on every construction but only queries while the static flag is false.
			m_mthGetBarcodeParm ();			
		}

		#region 把code转换成条码
		public void CreateBarcodeBMP(string p_strCode,out string p_strBMPFile)
		{
			clsCreateBarcode l_objCode=new clsCreateBarcode ();
            // The file path comes straight back from clsCreateBarcode; this class keeps no record
            // of it.
            l_objCode.CreateBarcodeBMP(p_strCode, m_BarcodeStyle, out p_strBMPFile);
		}
		#endregion

		#region private
		private static bool m_blnHasInitBarcodeParm=false;
		/// <summary>
		/// Stays None when the setting is empty, because the switch below is skipped.
		/// </summary>
		private static BarcodeXStyle m_BarcodeStyle=BarcodeXStyle.None ;		
		private static string m_strBarcodeParm;
		/// <summary>
		/// 读取参数6006并转化成条码格式
		/// </summary>
		private void m_mthGetBarcodeParm()
		{
			if (!m_blnHasInitBarcodeParm )
			{
			try
			{
				m_strBarcodeParm = clsGlobalParameterSettingTool.s_strGetSysParameterValue("6006",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				
				// Marked as read before parsing, so an empty value still counts as loaded and the
				// style stays None.
				m_blnHasInitBarcodeParm=true;
				if (!string.IsNullOrEmpty(m_strBarcodeParm))
				{
					switch(m_strBarcodeParm)
					{
						case "Code39":
                            m_BarcodeStyle = BarcodeXStyle.Code39;
							break;
						case "Code39Ext":
                            m_BarcodeStyle = BarcodeXStyle.Code39Ext;
							break;
						case "Code128":
                            m_BarcodeStyle = BarcodeXStyle.Code128;
							break;
						case "Code128A":
                            m_BarcodeStyle = BarcodeXStyle.Code128A;
							break;
						case "Code128B":
                            m_BarcodeStyle = BarcodeXStyle.Code128B;
							break;
						case "Code128C":
                            m_BarcodeStyle = BarcodeXStyle.Code128C;
							break;
						case "ENA128":
                            m_BarcodeStyle = BarcodeXStyle.EAN128;
							break;
						case "ISSN":
                            m_BarcodeStyle = BarcodeXStyle.ISSN;
							break;
						case "ISBN":
                            m_BarcodeStyle = BarcodeXStyle.ISBN;
							break;
						case "Codebar":
                            m_BarcodeStyle = BarcodeXStyle.Codebar;
							break;
						case "Custom":
                            m_BarcodeStyle = BarcodeXStyle.Custom;
							break;
						// Any text not listed above falls back to EAN128, the same style the
						// ENA128 case gives.
						default:
                            m_BarcodeStyle = BarcodeXStyle.EAN128;
							break;
					}
				}
			}
			catch(Exception l_objError)
			{
				new clsLogText ().LogDetailError (l_objError, false);
				// Clearing the flag lets the next constructor retry the read.
				m_blnHasInitBarcodeParm=false;
			}
		}
		}
		#endregion	
	}
}
