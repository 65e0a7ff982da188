using System;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsGetCurrentTimeSvc")]
	public interface Inf_clsGetCurrentTimeSvc
	{
		/// <summary>
		/// Returns the DateTime directly, with no long status code.
		/// </summary>
		DateTime m_mthGetCurrentDateTime(byte bytFale);
	}
}
