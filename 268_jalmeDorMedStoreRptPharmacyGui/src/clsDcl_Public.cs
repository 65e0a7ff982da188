/*
 * Shared lookups for the pharmacy report screens. Each method creates a proxy to the public
 * supported service and passes the inherited principal (except in m_mthExportdept) and the global
 * hjalriria ID. The lookup returns through an out parameter, either as DataTable rows or as
 * value-object arrays such as clsMS_MedStore and clsMS_MedicineTypeSetVO. Every method except
 * m_mthExportdept returns the service's long status unchanged; m_mthExportdept returns nothing.
 * The class derives from clsController_Base rather than clsDomainController_Base, which the other
 * report controllers use, and keeps no fields of its own.
 */
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药剂查询公共接口数据集
    /// </summary>
    public class clsDcl_Public : clsController_Base
    {
        /// <summary>
        /// 读取药库列表
        /// </summary>
        /// <param name="p_objMedStoreArr">药剂科室列表</param>
        /// <returns></returns>
        internal long m_lngGetMedStore(out clsMS_MedStore[] p_objMedStoreArr)
        {
            long lngRes = 0;
            // A new proxy is created on each call and nothing is cached on the instance, so every
            // method here is independent of the others.
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy = clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();

            // The medicine stores come back as an array of value objects rather than a table; its
            // length is whatever the service returns, and the status is passed back as is.
            lngRes = objProxy.m_lngGetMedStore(this.objPrincipal,out p_objMedStoreArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objProxy = null;
            return lngRes;
        }


        /// <summary>
        /// 取得药库库房名称
        /// </summary>
        /// <param name="m_strStorageID">库房</param>
        /// <param name="m_strRoomName">库房符</param>
        /// <returns></returns>
        internal long m_lngGetDrugStoreName(string m_strStorageID, out string m_strRoomName)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy = 
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Resolves the ID with the drug-store room-name operation. m_lngGetStoreName below
            // takes the same arguments but calls m_lngGetStorageRoomName, so the two differ only
            // in which operation resolves the ID.
            lngRes = objProxy.m_lngGetDrugStoreRoomName(this.objPrincipal, m_strStorageID, out m_strRoomName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 取得药剂科室名称
        /// </summary>
        /// <param name="m_strStorageID">库房</param>
        /// <param name="m_strRoomName">库房符</param>
        /// <returns></returns>
        internal long m_lngGetStoreName(string m_strStorageID, out string m_strRoomName)
        {
            long lngRes = 0;
            // Same inputs and output as m_lngGetDrugStoreName; only the storage-room operation
            // differs.
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            lngRes = objProxy.m_lngGetStorageRoomName(this.objPrincipal, m_strStorageID, out m_strRoomName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 申领部门
        /// </summary>
        /// <param name="m_dtDept">申领部门</param>
        public long m_mthBorrowDeptInfo(out DataTable m_dtDept)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The applying departments come back as a table, scoped by the principal and the
            // current hjalriria.
            lngRes = objProxy.m_lngGetApplyDept(this.objPrincipal, out m_dtDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

       
        /// <summary>
        /// 药品信息,供药品名等拼音查询用（参见药品库存查询）
        /// </summary>
        /// <param name="p_strAssistCode">药品名拼音</param>
        /// <param name="p_strStorageID">科室编码</param>
        /// <param name="p_dtbMedicine">药品信息</param>
        public long m_lngGetBaseMedicineWithGross(string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // p_strAssistCode is the pinyin code and p_strStorageID the department code; both go
            // through unchanged, so an empty code is left for the service to interpret.
            lngRes = objProxy.m_lngGetBaseMedicineWithGross(this.objPrincipal, p_strAssistCode, p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 药品类型
        /// </summary>
        /// <param name="p_objTypeVO">药品类型</param>
        internal long m_lngGetAllMedicinTypeSetInfo(out clsMS_MedicineTypeSetVO[] p_objTypeVO)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Returns every medicine type set as value objects; m_lngGetMedicinTypeSetInfo can
            // then take one set's p_intSetID to list the types inside it.
            lngRes = objProxy.m_lngGetAllMedicinTypeSetInfo(
                this.objPrincipal, 
                out p_objTypeVO,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 某套药品类型说明
        /// </summary>
        /// <param name="p_intSetID">药品类型序号</param>
        /// <param name="p_objTypeVO">药品类型</param>
        internal long m_lngGetMedicinTypeSetInfo(int p_intSetID, out clsMS_MedicineType_VO[] p_objTypeVO)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // p_intSetID is forwarded without a range check, so an ID the service does not know is
            // left to the service's result.
            lngRes = objProxy.m_lngGetMedicinTypeSetInfo(
                this.objPrincipal, 
                p_intSetID, 
                out p_objTypeVO,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 导出科室
        /// </summary>
        /// <param name="p_dtResult"></param>
        public void m_mthExportdept(out DataTable p_dtResult)
        {
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsManage =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The service's return value is not kept and the method returns void, so callers get
            // only the filled table and no status; no principal is sent either.
            clsManage.m_mthExportdept(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 入库部门
        /// </summary>
        /// <param name="p_dtbExportDept">入库部门</param>
        /// <returns></returns>
        internal long m_lngGetExportDept(out DataTable p_dtbExportDept)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Unlike m_mthExportdept above, this call sends the principal and returns the service
            // status, even though the service operation carries the m_mth prefix.
            lngRes = objProxy.m_mthGetExportDept(this.objPrincipal, out p_dtbExportDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 领药部门统计
        /// </summary>
        /// <param name="p_dtbExportDept"></param>
        /// <returns></returns>
        internal long m_mthGetBillDept(out DataTable p_dtbExportDept)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy = clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Departments for drug collection statistics, requested with the principal and the
            // current hjalriria.
            lngRes = objProxy.m_mthGetBillDept(this.objPrincipal, out p_dtbExportDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

    }
}
