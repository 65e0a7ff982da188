using System.Data;
using jalmeDor;
using com.obsania.Utility;
using jalmeDor.Base.Global.Info;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// Holds the anesthesia device table. It is fetched on first read for the current hjalriria and
    /// reused afterwards. The service's return code is ignored, and a null result is fetched again
    /// on the next read.
    /// </summary>
    public class clsAnaDeviceManager
    {
        private static DataTable _dtAnaDevice;
        /// <summary>
        /// 实时获得所有的麻醉仪器信息
        /// </summary>
        public static DataTable M_dtAnaDevice
        {
            get
            {
                if (_dtAnaDevice == null)
                {
                    Inf_clsAnaDeviceQuerySvc s_objTmpAnaDevice = clsServiceProxyFactory.Create<Inf_clsAnaDeviceQuerySvc>();
                    s_objTmpAnaDevice.m_lngGetAllAnaDevice(out _dtAnaDevice,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtAnaDevice;
            }
        }
    }
}
