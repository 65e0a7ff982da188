/*
 * Forwards each request unchanged to a remote service and returns that service's long result code
 * as is, with no check or translation of its own. Out and ref arguments are filled or rewritten by
 * the service call, and ArrayList arguments are passed through without being read here.
 */
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    /// <summary>
    /// Thin service callers for employers, employer series and employer groups. Every call makes a
    /// new proxy and appends the current hjalriria ID, so all data is scoped to that hjalriria. Reads
    /// use Inf_clsPeTransSupported_Svc and writes use Inf_clsPeEnterprise_Svc. Exceptions are not
    /// caught here and reach the caller.
    /// </summary>
    class clsDcl_Enterprise : clsDomainController_Base
    {
        #region 增加单位
        /// <summary>
        /// listEntry travels with the employer VO in the same call, and the hjalriria ID is
        /// appended as the last argument.
        /// </summary>
        public long m_lngAddData(clsEnt_VO p_objVO, ArrayList listEntry)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngAddData(p_objVO, listEntry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 删除
        /// <summary>
        /// The delete takes the employer code alone, scoped to the current hjalriria.
        /// </summary>
        public long m_lngDeleteData(string m_strEntCode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngDeleteData(m_strEntCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 修改
        /// <summary>
        /// The employer code is passed apart from the VO, together with the entry list.
        /// </summary>
        public long m_lngUpdateData(string p_strEntCode, clsEnt_VO p_objVO, ArrayList p_listEntry)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngUpdateData(p_strEntCode, p_objVO, 
                p_listEntry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 查询
        /// <summary>
        /// The employer array comes back only through the out parameter. The return value is the
        /// service's result code.
        /// </summary>
        public long m_lngGetData(out clsEnt_VO[] p_objVOArr)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetData(out p_objVOArr , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 增加单位系列时取出明细项目系列
        /// <summary>
        /// Its only input is the hjalriria ID, and the series array is returned through the out
        /// parameter.
        /// </summary>
        public long m_lngGetItemseries(out clsEnt_Series[] p_objVOArr_Series)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetItemseries(out p_objVOArr_Series, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Only the entry list and the hjalriria ID are sent. No employer code is passed
        /// separately.
        /// </summary>
        public long m_longAddEntseries(ArrayList p_listEntry)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_longAddEntseries(p_listEntry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Looks up entries for one employer code. Here the out parameter comes before the code,
        /// unlike the lookup by group code below.
        /// </summary>
        public long m_lngGetEntseries(out clsEnt_Entry[] p_objVO_Entry, string p_strEntcode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetEntseries(out p_objVO_Entry, p_strEntcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Takes only the employer code, so whatever the service removes is keyed by that code.
        /// </summary>
        public long m_longDelEntseries(string p_strEntcode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_longDelEntseries(p_strEntcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }



        #endregion

        #region 取出单位组合
        /// <summary>
        /// One call fills two arrays for the given employer code: the groups and the entries.
        /// </summary>
        public long m_lngGetEntGroup(out  clsPEEntgroup_VO[] p_objVOArr, out clsEnt_Entry[] p_objEntSeriesArr, string p_strEntcode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetEntGroup(out p_objVOArr, out p_objEntSeriesArr, p_strEntcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 增加单位组合
        /// <summary>
        /// p_objVO is passed by ref, so the service call may replace the caller's reference.
        /// </summary>
        public long m_lngAddEntGroup(ref clsPEEntgroup_VO p_objVO, ArrayList listEntry)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngAddEntGroup(ref p_objVO, listEntry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion 

        #region 修改单位组合
        /// <summary>
        /// The group code is passed separately from the VO and the entry list.
        /// </summary>
        public long m_lngUpdateGroup(clsPEEntgroup_VO p_objVO, ArrayList p_lstEntry, string p_strGroupcode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngUpdateGroup(p_objVO, p_lstEntry, p_strGroupcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 删除
        public long m_lngDeleteGroup(string p_strGroupcode)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeEnterprise_Svc>().m_lngDeleteGroup(p_strGroupcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 根据单位组合代码获取相应的项目系列
        /// <summary>
        /// The argument order is group code, then the out array, then the hjalriria ID.
        /// </summary>
        public long m_lngGetGroupSeriesByCode(string p_strGroupcode, out clsPEEntGroupEntry_VO[] p_objVOArr)
        {
            return clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>().m_lngGetGroupSeriesByCode(p_strGroupcode, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
    }
}
