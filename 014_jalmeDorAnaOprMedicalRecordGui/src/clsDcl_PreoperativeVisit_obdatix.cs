using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 用于进行术前访视的类
    /// </summary>
    internal class clsDcl_PreoperativeVisit_obdatix
    {
        #region 用于修改术前访视记录的函数

        /// <summary>
        /// 用于完成新建记录
        /// </summary>
        /// <param name="p_objRecordContent">手术记录值对象</param>
        /// <returns></returns>
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // Unlike clsDcl_AidAnaPreopsVisits_obdatix, this class has no exception handling, so
            // proxy or service failures reach the caller. The 0 here is only a starting value that
            // the service result overwrites.
            long lngRes = 0;
            // A new proxy is created on every call; none is kept on the class.
            Inf_clsAnaPreoperativeVisitSvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitSvc_obdatix>();
            lngRes = objService.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 用于完成删除病历记录
        /// </summary>
        /// <param name="p_objRecordContent">一个病历内容值对象</param>
        /// <returns></returns>
        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitSvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitSvc_obdatix>();
            lngRes = objService.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 用于完成修改病历记录
        /// </summary>
        /// <param name="p_objRecordContent">一个病历内容值对象</param>
        /// <returns></returns>
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitSvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitSvc_obdatix>();
            lngRes = objService.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 用于查询科室的患者信息
        /// </summary>
        /// <param name="p_objQueryVO">查询条件</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns></returns>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult)
        {
            long lngRes = 0;
            // Queries go through the separate query interface, while add, delete and modify use
            // Inf_clsAnaPreoperativeVisitSvc_obdatix.
            Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix>();
            lngRes = objService.m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 用于查询术前访视记录信息
        /// </summary>
        /// <param name="p_intAnaID">麻醉记录ID</param>
        /// <param name="p_objResult">术前访视记录结果值对象</param>
        /// <param name="p_objSignArr">病历签名值对象数组</param>
        /// <returns></returns>
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_obdatix p_objResult, out clsEmrSigns_VO[] p_objSignArr)
        {
            // The anesthesia ID is an int here, while clsDcl_AidAnaPreopsVisits_obdatix takes it
            // as a long.
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix>();
            // The visit record and its signatures come back from one service call with the current
            // hjalriria ID.
            lngRes = objService.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 查询手术室人员信息 医生、麻醉医生或护士
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllEmployeeInfo(out System.Data.DataTable p_dtResult)
        {
            // The staff table is returned exactly as the service sends it; no filtering by role
            // happens here.
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix objService = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc_obdatix>();
            lngRes = objService.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        #endregion     
    }
    
}
