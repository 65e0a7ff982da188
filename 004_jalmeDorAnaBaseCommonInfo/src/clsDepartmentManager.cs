/*
 * Wraps the department service proxy and passes each call the id held in
 * clsGlobalValueTool.m_OblGlobalHjalriria. The two static methods query the service on every call
 * and return its Int64 result, with the table in an out parameter. M_dtDeptInfo loads all
 * departments once and keeps that table for the life of the process.
 */
using System;

using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsDepartmentManager
    {
        public static Int64 s_lngGetAllDepartmentInfo(out DataTable p_dtValue)
        {
            Int64 l_lon = -1;
            p_dtValue = null;
            l_lon = clsServiceProxyFactory.Create<Inf_clsDepartmentInfoSvc>().m_lngGetInHjalririaDept(out p_dtValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return l_lon;
        }

        public static Int64 s_lngGetDeptBedInfo(string p_strDeptId, out DataTable p_dtValue)
        {
            Int64 l_lon = -1;
            p_dtValue = null;
            l_lon = clsServiceProxyFactory.Create<Inf_clsDepartmentInfoSvc>().m_lngGetDeptBed(p_strDeptId, out p_dtValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return l_lon;
        }

        #region 属性

        private static DataTable _dtDeptInfo;

        public static DataTable M_dtDeptInfo
        {
            get
            {
                // The table is loaded only while the field is still null, so if the service leaves
                // the out table null, the next read calls it again.
                if (_dtDeptInfo == null)
                {
                    clsServiceProxyFactory.Create<Inf_clsDepartmentInfoSvc>().m_lngGetAllDeptInfo(out _dtDeptInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtDeptInfo;
            }
        }
        #endregion
    }
}
