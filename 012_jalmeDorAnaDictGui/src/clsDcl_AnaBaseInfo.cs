/*
 * Groups four kinds of anaesthesia base data, each with the same set of calls: add, update, change
 * status and fetch all as a DataTable. The add methods for ASA grades, events and record units
 * take their value object by ref, so whatever object the service hands back replaces the caller's
 * reference; the update methods pass it without ref. Doctor types have no value object and are
 * keyed by name, so renaming sends the old and new names together. Status integers are passed on
 * unchanged, and the accepted values differ by kind, as the parameter notes show. The class is
 * internal to its assembly.
 */
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Data access for ASA grades, events, doctor types and record units. Writes go through
    /// Inf_clsAnaBaseInfoSvc and reads through Inf_clsAnaBaseInfoQuerySvc. Each method makes a new
    /// proxy, adds the current hjalriria ID, returns the service result and lets exceptions reach
    /// the caller.
    /// </summary>
    class clsDcl_AnaBaseInfo
    {
        #region ASA分级
      
        /// <summary>
        /// 添加ASA分级信息
        /// </summary>
        /// <param name="p_objAsaVO">ASA分级对象</param>
        /// <returns></returns>
        public long m_lngAddAsaInfo(ref clsAsALeavalVO p_objAsaVO)
        {
            // A fresh write proxy is made for each call and is not reused across methods.
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Because of ref, once this call completes the caller's variable may point to the
            // object the service returned.
            return p_objAnaBaseInfoServant.m_lngAddAsaInfo(ref p_objAsaVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 修改ASA分级信息
        /// </summary>
        /// <param name="p_objAsaVO">ASA分级对象</param>
        /// <returns></returns>
        public long m_lngUpdateAsaInfo(clsAsALeavalVO p_objAsaVO)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Unlike the add method, the object is not passed by ref, so the caller's reference is
            // never replaced.
            return p_objAnaBaseInfoServant.m_lngUpdateAsaInfo(p_objAsaVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 停用或使用ASA分级
        /// </summary>
        /// <param name="p_strAsaID">ASA主键ID</param>
        /// <param name="p_intStatus">ASA状态：-1停用 1启用</param>
        /// <returns></returns>
        public long m_lngStopOrUseAsaLeaval(string p_strAsaID, int p_intStatus)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Neither the ID nor the status is checked here; any integer reaches the service.
            return p_objAnaBaseInfoServant.m_lngStopOrUseAsaLeaval(p_strAsaID, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 取得所有ASA分级
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllAsaInfo(out DataTable p_dtResult)
        {
            Inf_clsAnaBaseInfoQuerySvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoQuerySvc>();
            // The table is whatever the service returns; this method neither filters it nor checks
            // it for null.
            return p_objAnaBaseInfoServant.m_lngGetAllAsaInfo(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion 
        #region 事件
        /// <summary>
        /// 添加事件信息
        /// </summary>
        /// <param name="p_objEventVO">事件信息</param>
        /// <returns></returns>
        public long m_lngInsertEvent(ref clsCustomEventVO p_objEventVO)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Same ref pattern as m_lngAddAsaInfo, so the caller's event object may be replaced by
            // the service's.
            return p_objAnaBaseInfoServant.m_lngInsertEvent(ref p_objEventVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 修改事件信息
        /// </summary>
        /// <param name="p_objEventVO">事件信息</param>
        /// <returns></returns>
        public long m_lngUpdateEventInfo(clsCustomEventVO p_objEventVO)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // No separate ID argument is sent; the value object alone tells the service which
            // event to change.
            return p_objAnaBaseInfoServant.m_lngUpdateEventInfo(p_objEventVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 停用或使用事件
        /// </summary>
        /// <param name="p_strEventID">事件主键ID</param>
        /// <param name="p_intStatus">事件状态：0停用 1启用</param>
        /// <returns></returns>
        public long m_lngUseOrStopEvent(string p_strEventID, int p_intStatus)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Event status uses 0 for stop, while ASA uses -1, according to their notes; both are
            // forwarded unchanged, so the caller must choose the value for the right kind.
            return p_objAnaBaseInfoServant.m_lngUseOrStopEvent(p_strEventID, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得所有事件类别信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllEventInfo(out DataTable p_dtResult)
        {
            Inf_clsAnaBaseInfoQuerySvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoQuerySvc>();
            // Reads go through the query service, as in every fetch-all method in this class.
            return p_objAnaBaseInfoServant.m_lngGetAllEventInfo(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion 

        #region 医师类别

        /// <summary>
        /// 添加医师类别
        /// </summary>
        /// <param name="p_strDoctorType">医师类别名称</param>
        /// <returns></returns>
        public long m_lngInsertDoctorType(string p_strDoctorType)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Only the name string is sent; duplicate names are not checked here.
            return p_objAnaBaseInfoServant.m_lngInsertDoctorType(p_strDoctorType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 修改医师类别
        /// </summary>
        /// <param name="p_strOldDoctorType">原医师类别</param>
        /// <param name="p_strNewDoctorType">新医师类别</param>
        /// <returns></returns>
        public long m_lngUpdateDoctorType(string p_strOldDoctorType,string p_strNewDoctorType)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // Old and new names are sent together because doctor types are identified by name
            // rather than by an ID.
            return p_objAnaBaseInfoServant.m_lngUpdateDoctorType(p_strOldDoctorType,p_strNewDoctorType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 停用或使用医师类别
        /// </summary>
        /// <param name="p_strDoctorType">医师类别名称</param>
        /// <param name="p_intStatus">医师类别状态：0停用 1启用</param>
        /// <returns></returns>
        public long m_lngStopOrUseDoctorType(string p_strDoctorType, int p_intStatus)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            return p_objAnaBaseInfoServant.m_lngStopOrUseDoctorType(p_strDoctorType, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得所有医生类别
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllDoctorType(out DataTable p_dtResult)
        {
            Inf_clsAnaBaseInfoQuerySvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoQuerySvc>();
            // p_dtResult is set by the service through the out parameter, and the long result is
            // returned as is.
            return p_objAnaBaseInfoServant.m_lngGetAllDoctorType(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 麻醉病历单位
       
        /// <summary>
        /// 添加麻醉单位
        /// </summary>
        /// <param name="p_objAnaBseUnitVO">麻醉单位实体</param>
        /// <returns></returns>
        public long m_lngAddBseUnit(ref clsAnaBseUnitVO p_objAnaBseUnitVO)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // ref works as in the other add methods, so the caller's unit object may be the one
            // the service returns.
            return p_objAnaBaseInfoServant.m_lngAddBseUnit(ref p_objAnaBseUnitVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 修改麻醉单位
        /// </summary>
        /// <param name="p_objAnaBseUnitVO">麻醉单位实体</param>
        /// <returns></returns>
        public long m_lngUpdateBseUnit(clsAnaBseUnitVO p_objAnaBseUnitVO)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            return p_objAnaBaseInfoServant.m_lngUpdateBseUnit(p_objAnaBseUnitVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 停用或使用麻醉病历单位
        /// </summary>
        /// <param name="p_strBseUnitID">麻醉病历单位ID</param>
        /// <param name="p_intStatus">麻醉病历单位状态</param>
        /// <returns></returns>
        public long m_lngStopOrUseBseUnit(string p_strBseUnitID, int p_intStatus)
        {
            Inf_clsAnaBaseInfoSvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoSvc>();
            // The notes give no status meaning for record units; the integer is forwarded as is.
            return p_objAnaBaseInfoServant.m_lngStopOrUseBseUnit(p_strBseUnitID, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得所有麻醉病历单位信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllBseUnit(out DataTable p_dtResult)
        {
            Inf_clsAnaBaseInfoQuerySvc p_objAnaBaseInfoServant = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaBaseInfoQuerySvc>();
            // This is the last of the four fetch-all calls, and all four share the same out-table
            // shape and hjalriria scoping.
            return p_objAnaBaseInfoServant.m_lngGetAllBseUnit(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion
    }
}
