// Stand-in for the central monitor's gateway (the GE monitor parameter and wave lists that 010's clsAnaHickeyDomain reads
// through Inf_clsAnaHickeyQuerySvc). The monitor is a device that is not here, and no file names its tables or columns:
// these answer as the monitor stand-in does (stubs/RenmeVia.ControlLib), with no live values: empty tables and success.
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ana.Control.Svc
{
    public partial class clsAnaHickeyQuerySvc
    {
        /// <summary>
        /// 取ge的监测参数(波形): 无监护仪, 空表
        /// </summary>
        [AutoComplete]
        public long m_lngGetICUGEWaveParam(ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            p_dtRecord = new DataTable();
            return 1;
        }

        /// <summary>
        /// 取ge监测参数(参数表与数值表): 无监护仪, 空表
        /// </summary>
        [AutoComplete]
        public long m_lngGetICUGEParam(ref DataTable p_dtRecordT, ref DataTable p_dtRecordV, string p_strHospitlid_chr)
        {
            p_dtRecordT = new DataTable();
            p_dtRecordV = new DataTable();
            return 1;
        }
    }
}
