/*
 * Connects the GUI's anaesthesia mode and material relation screens to two middleware services:
 * queries go through Inf_clsMaterialQuerySvc and writes go through Inf_clsMaterialSvc. Each method
 * makes a new proxy, passes the current hjalriria ID from clsGlobalValueTool as the final
 * argument, and returns the service's long result unchanged. Both relation queries return a typed
 * relation array and a DataTable. One query is keyed by an anaesthesia mode, the other by a
 * monitor parameter. No method catches exceptions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;

namespace jalmeDor.Ana.Dict.Gui
{
    class clsDcl_AnaModeMaterial
    {
        /// <summary>
        /// 调用服务端的方法检索出麻醉的用物信息
        /// </summary>
        /// <param name="p_objResult">放回用物信息数组</param>
        /// <returns></returns>
        public long m_mthGetMaterialService(out clsUnredeemableMaterialValue[] p_objResult)
        {
            long lngRes = 0;
            p_objResult = null;

            Inf_clsMaterialQuerySvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialQuerySvc>();

            lngRes = serviceComponent.m_mthGetMaterialService(out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 调用服务端的方法检索出麻醉的麻醉方式与设备的关系
        /// </summary>
        /// <param name="p_objRelation">放回麻醉方式与设备的关系数组</param>
        /// <returns></returns>
        public long m_lngGetRelationModeMaterial(clsAnaModeValue p_objAnaModeArr, out clsRelationAnaModeMaterialValue[] p_objRelation, ref DataTable p_dtbValue)
        {
            long lngRes = 0;

            Inf_clsMaterialQuerySvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialQuerySvc>();

            // p_dtbValue is passed by ref, so the service can fill or replace the caller's
            // DataTable. The caller must pass an assigned variable, which may be null, while
            // p_objRelation is produced only by the service.
            lngRes = serviceComponent.m_lngGetRelationModeMaterial(p_objAnaModeArr, out p_objRelation, ref p_dtbValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 根据监护仪的主要参数查询关系设置
        /// </summary>
        /// <param name="p_objParamAna"></param>
        /// <param name="p_objRelation"></param>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetMonitorParamMaterial(clsEquipmentParameter p_objParamAna, out clsRelationAnaModeMaterialValue[] p_objRelation, ref DataTable p_dtbValue)
        {
            long lngRes = 0;

            Inf_clsMaterialQuerySvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialQuerySvc>();

            // This has the same output shape as m_lngGetRelationModeMaterial but is keyed by a
            // clsEquipmentParameter instead of a mode. The array from m_lngGetMonitorParamService
            // supplies values of this type.
            lngRes = serviceComponent.m_lngGetMonitorParamMaterial(p_objParamAna, out p_objRelation, ref p_dtbValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 调用服务端的方法检索出麻醉方式
        /// </summary>
        /// <param name="p_objResult">麻醉方式数组</param>
        /// <returns></returns>
        public long m_mthGetAnaModeService(out clsAnaModeValue[] p_objResult)
        {
            long lngRes = 0;

            Inf_clsMaterialQuerySvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialQuerySvc>();

            // Unlike clsDcl_AnaInfoInit.m_lngGetAnaModeService, this reads modes from the query
            // service, so the result code comes from the server.
            lngRes = serviceComponent.m_mthGetAnaModeService(out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 调用服务端的方法查询设备的主要参数
        /// </summary>
        /// <param name="p_objResult">设备的主要参数数组</param>
        /// <returns></returns>
        public long m_lngGetMonitorParamService(out clsEquipmentParameter[] p_objResult)
        {
            long lngRes = 0;

            Inf_clsMaterialQuerySvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialQuerySvc>();

            lngRes = serviceComponent.m_lngGetMonitorParamService(out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }


        /// <summary>
        /// 调用服务器端的方法添加用物
        /// </summary>
        /// <param name="p_arlRelation"></param>
        /// <param name="p_strOperator"></param>
        /// <param name="p_dtmServerTime"></param>
        /// <returns></returns>
        public long m_lngAddMaterialOnAna(ArrayList p_arlRelation, string p_strOperator, DateTime p_dtmServerTime)
        {
            long lngRes = 0;

            Inf_clsMaterialSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialSvc>();

            // p_arlRelation is an untyped ArrayList; its elements are not checked here and go to
            // the service as they are. The operator and the time are whatever the caller supplies,
            // since no clock is read in this class.
            lngRes = serviceComponent.m_lngAddMaterialOnAna(p_arlRelation, p_strOperator, p_dtmServerTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 调用服务器端方法修改用物
        /// </summary>
        /// <param name="p_objRelation"></param>
        /// <returns></returns>
        public long m_lngModifyMaterialOnMode(clsRelationAnaModeMaterialValue[] p_objRelation)
        {
            long lngRes = 0;

            // Modification takes the typed clsRelationAnaModeMaterialValue array while adding
            // takes an ArrayList. Arrays returned by the two relation queries therefore match this
            // parameter type directly.
            Inf_clsMaterialSvc serviceComponent = clsServiceProxyFactory.Create<Inf_clsMaterialSvc>();

            // Sends the whole relation array in one call, for the current hjalriria.
            lngRes = serviceComponent.m_lngModifyMaterialOnMode(p_objRelation, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
    }
}
