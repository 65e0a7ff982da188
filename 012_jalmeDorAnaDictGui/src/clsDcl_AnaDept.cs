using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 功能:麻醉科室维护数据访问层
    /// </summary>
    class clsDcl_AnaDept
    {
        /// <summary>
        /// 功能:获得所有麻醉科室信息
        /// </summary>
        /// <param name="p_dtResult">输出麻醉科室信息</param>
        /// <returns></returns>
        public long m_lngGetAllAnaDept( out DataTable p_dtResult )
        {
            // Each method creates a new proxy and lets exceptions reach the caller. All calls are
            // scoped to the current hjalriria.
            Inf_clsAnaAnaDeptQuerySvc p_objAnaDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaAnaDeptQuerySvc>();
            return p_objAnaDeptWebService.m_lngGetAllAnaDept( out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 功能:插入麻醉科室实体
        /// </summary>
        /// <param name="p_objAnaDeptVO">麻醉科室VO</param>
        /// <returns></returns>
        public long m_lngInsertAnaDeptInfo(ref jalmeDor.Ana.ValueObject.clsAnaDeptVO p_objAnaDeptVO)
        {
            Inf_clsAnaAnaDeptSvc p_objAnaDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaAnaDeptSvc>();

            // ref lets the service hand back a different department object, so read it from the
            // variable after the call.
            return p_objAnaDeptWebService.m_lngInsertAnaDeptInfo( ref p_objAnaDeptVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 功能:更新麻醉科室信息
        /// </summary>
        /// <param name="p_objDeptInfo">科室信息</param>
        /// <returns></returns>
        public long m_lngUpdateAnaDept(jalmeDor.Ana.ValueObject.clsAnaDeptVO p_objDeptInfo)
        {
            Inf_clsAnaAnaDeptSvc p_objAnaDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaAnaDeptSvc>();
            // The department to update is identified by data inside p_objDeptInfo.
            return p_objAnaDeptWebService.m_lngUpdateAnaDept( p_objDeptInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 功能:停用或启用麻醉科室信息
        /// </summary>
        /// <param name="p_strAnaDeptID">麻醉科室ID</param>
        /// <param name="p_intStatus">麻醉科室状态</param>
        /// <returns></returns>
        public long m_lngStopOrUseAnaDept( string p_strAnaDeptID, int p_intStatus )
        {
            Inf_clsAnaAnaDeptSvc p_objAnaDeptWebService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaAnaDeptSvc>();
            // One call both stops and re-enables a department. The status value chooses which, and
            // its meaning is not documented here.
            return p_objAnaDeptWebService.m_lngStopOrUseAnaDept( p_strAnaDeptID, p_intStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
