using System.Data;
using jalmeDor;
using com.obsania.Utility;
using jalmeDor.Base.Global.Info;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// Reference tables for the current hjalriria. Each one is fetched on first read and then kept
    /// for the life of the process, with no refresh.
    /// </summary>
    public class clsAnaBaseInfo
    {
        private static DataTable _dtCustomInfo;
        /// <summary>
        /// 实时获得所有的客户信息
        /// </summary>
        public static DataTable M_dtCustomInfo
        {
            get
            {
                // A null table is not cached. If the service leaves it null, the next read calls
                // the service again.
                if (_dtCustomInfo == null)
                {
                    Inf_clsBaseInfoSvc s_objTmpEmployee = clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
                    s_objTmpEmployee.m_lngGetCustomEventInfo(out _dtCustomInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtCustomInfo;
            }
        }
        private static DataTable _dtBseUnitInfo;
        /// <summary>
        /// 实时获得所有的单位信息
        /// </summary>
        public static DataTable M_dtBseUnit
        {
            get
            {
                if (_dtBseUnitInfo == null)
                {
                    Inf_clsBaseInfoSvc s_objTmpEmployee = clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>();
                    s_objTmpEmployee.m_lngGetAllBseUnit(out _dtBseUnitInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtBseUnitInfo;
            }
        }
    }
}
