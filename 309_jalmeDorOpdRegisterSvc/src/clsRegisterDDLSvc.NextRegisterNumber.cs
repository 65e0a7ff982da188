using System;
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegisterDDLSvc
    {
        /// <summary>
        /// 下一个挂号流水号: 当天日期 + SEQ_REGISTERNO (挂号保存时的产生方式)
        /// </summary>
        public long m_lngGetResgiterID(out string p_strREGISTERNO)
        {
            p_strREGISTERNO = string.Empty;
            DataTable dtTable;
            long lngRes = clsParameterSqlTool.s_lngQuery("select SEQ_REGISTERNO.nextval from dual", out dtTable);
            if (lngRes > 0 && dtTable != null && dtTable.Rows.Count > 0)
                p_strREGISTERNO = DateTime.Now.ToString("yyyyMMdd") + dtTable.Rows[0][0].ToString().PadLeft(5, '0');
            return lngRes;
        }
    }
}
