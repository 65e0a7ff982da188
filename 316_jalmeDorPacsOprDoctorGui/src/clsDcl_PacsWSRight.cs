/*
 * Domain controller behind the report window. It adds image reports (a standard and an _SZ
 * variant), modifies them, updates report and order status, saves and deletes report pictures, and
 * reuses a report for a new order. It also reads pictures, a bone-age report and a report type
 * name. Add, save and delete calls go to the image report service without a principal, while the
 * modify, status and reuse calls pass objPrincipal first. The three read methods return void, so
 * callers see only their out values.
 */
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// Each method creates a new service proxy per call and adds the global hjalriria ID. Result
    /// codes come straight from the service.
    /// </summary>
    public class clsDcl_PacsWSRight : jalmeDor.Base.Gui.clsDomainController_Base
    {

        public clsDcl_PacsWSRight()
        { 
        
        }

        public long m_mthAddNewData(jalmeDor.Pacs.ValueObject.clsImageReportInfo p_IRVO, out string strReportID)
        {
            // strReportID receives the new report's ID through the service's out parameter; the
            // return value is the service's result code.
            strReportID = "";
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();

            lngRes = objectInf_clsImageReport.m_mthAddReportInfoWithHjalririaid(p_IRVO, out strReportID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 深圳添加报告
        /// </summary>
        /// <param name="p_IRVO"></param>
        /// <param name="strReportID"></param>
        /// <returns></returns>
        public long m_mthAddNewData_SZ(jalmeDor.Pacs.ValueObject.clsImageReportInfo p_IRVO, out string strReportID)
        {
            strReportID = "";
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();

            // Differs from m_mthAddNewData only in the service method it calls,
            // m_mthAddReportInfo_SZ.
            lngRes = objectInf_clsImageReport.m_mthAddReportInfo_SZ(p_IRVO, out strReportID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #region 直接报告
        /// <summary>
        /// 修改文字报告
        /// </summary>
        public long m_mthUpdateData_SZ(jalmeDor.Pacs.ValueObject.clsImageReportInfo p_IRVO)
        {
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // Calls m_lngModifyReportInfo_SZ, the counterpart of the m_lngModifyReportInfo call in
            // m_mthUpdateData.
            lngRes = objectInf_clsImageReport.m_lngModifyReportInfo_SZ(objPrincipal, p_IRVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        #endregion

        #region  *************** 添加报告后存到数据库里面 ***************
        /// <summary>
        /// 修改文字报告
        /// </summary>

        public long m_mthUpdateData(ValueObject.clsImageReportInfo p_IRVO)
        {
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // Passes objPrincipal and the whole value object, and returns the result code
            // unchanged.
            lngRes = objectInf_clsImageReport.m_lngModifyReportInfo(objPrincipal, p_IRVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }


        /// <summary>
        /// 修改报告状态
        /// </summary>
        /// <param name="p_strREPORTID"></param>
        /// <returns></returns>
        public long m_lngUpdateStatusTree(string p_strREPORTID, string p_status)
        {
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // p_status goes to the service as a string and is not checked here; the service method
            // called is m_lngUpdateStatusThree.
            lngRes = objectInf_clsImageReport.m_lngUpdateStatusThree(objPrincipal, p_strREPORTID, p_status, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// WSV7.0.2.9　护士站审核新增保存图片的方法
        /// </summary>
        /// <param name="p_objReportPic"></param>
        /// <param name="strPictureID"></param>
        /// <returns></returns>
        public long m_mthSaveImage(jalmeDor.Pacs.ValueObject.clsImageReportPicture p_objReportPic, out string strPictureID)
        {

            strPictureID = "";
            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // The new picture's ID comes back through strPictureID, and the result code is
            // returned unchanged.
            lngRes = objectInf_clsImageReport.m_mthSaveImage(p_objReportPic, out strPictureID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="reportID"></param>
        /// <param name="pictureID"></param>
        ///<remarks>
        /// WSV7.0.2.9　护士站审核实现了该方法
        /// </remarks>
        public long m_mthDeleteImage(string strReportID, string strPictureID)
        {

            long lngRes = 0;
            Inf_clsImageReport objectInf_clsImageReport = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // Both IDs go to the service unchanged; nothing is checked here.
            lngRes = objectInf_clsImageReport.m_lngDeleteImage(strReportID, strPictureID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;

        }


        #endregion


 #region WSV7.0.2.9　护士站审核
        public void m_mthGetPictureByReportID(string ID,
         out clsImageReportPicture[] p_objReportPic)
        {
            p_objReportPic = null;

            Inf_clsPACS_QuerySvc objectInf_clsPACS_QuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The caller has only p_objReportPic to inspect, because nothing else comes back from
            // this method.
            objectInf_clsPACS_QuerySvc.m_mthGetPictureByReportID(ID, out p_objReportPic, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public void m_mthGetBoneAgeReportByReportID(string ReportID, out clsImageReportInfo p_objInfo)
        {
            p_objInfo = null;
            Inf_clsPACS_QuerySvc objectInf_clsPACS_QuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // No result code reaches the caller, so p_objInfo is the only thing to check.
            objectInf_clsPACS_QuerySvc.m_lngGetBoneAgeReport(ReportID, out p_objInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public void m_mthGetReportTypeNameByID(string ID, out string strName)
        {
            strName = "";
            Inf_clsPACS_QuerySvc objectInf_clsPACS_QuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            long lngRes = objectInf_clsPACS_QuerySvc.m_mthGetReportTypeNameByID(ID, out strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        public long m_lngUpdatePSTATUS_INTbyORDER_ID(string p_strORDER_ID, int p_intPSTATUS_INT)
        {
            long lngRes = 0;
            // The proxy is created for the booking interface, which provides the status update.
            Inf_clsPacsBookingSvc objector = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            lngRes = objector.m_lngUpdatePSTATUS_INTbyORDER_ID(objPrincipal, p_strORDER_ID, p_intPSTATUS_INT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngReuseImageReport(out string p_strReportIDNew, clsImageReportInfo p_objInfo, out string p_strOrderIDNew, 
         string p_strOrderID, string p_strMODIFY_DAT, out string p_strMODIFY_DATNew)
        {
            long lngRes = 0;
            Inf_clsImageReport objector = clsServiceProxyFactory.Create<Inf_clsImageReport>();
            // The caller supplies the old order ID and its modify time. Through out parameters the
            // service returns the new report ID, the new order ID and the new modify time, along
            // with the result code.
            lngRes = objector.m_lngReuseImageReport(objPrincipal, out p_strReportIDNew, p_objInfo, out p_strOrderIDNew, p_strOrderID, p_strMODIFY_DAT, out p_strMODIFY_DATNew, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }


        #endregion
    }
}
