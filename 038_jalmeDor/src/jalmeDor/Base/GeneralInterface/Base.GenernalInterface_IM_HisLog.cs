/*
 * Declares the service contract that stores one clsHttpLogVO, which clsDclHttpLogController calls
 * through a service proxy.
 */
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using global::Base.GeneralInterface.VO;

namespace jalmeDor.Base.GeneralInterface
{
	[ComImport("Base.GeneralInterface.Svc.dll"," jalmeDor.Base.GeneralInterface.Svc.clsGenernalHttpLog")]
	public interface  Inf_clsGenernalHttpLog
	{
		long m_lngAddHttpLog(clsHttpLogVO p_objHttpLogVO);
	}	
}
