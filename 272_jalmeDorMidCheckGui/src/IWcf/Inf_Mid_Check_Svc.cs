using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Mid.LisValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using clsEMR_CheckInterfaceVO = jalmeDor.Mid.CheckValueObject.clsEMR_CheckInterfaceVO;

namespace jalmeDor.Emr.IWcf
{
    /// <summary>
    /// 检查结果服务 (Mid.Check.Svc.dll): 检查报告内容与 PACS 图像
    /// </summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsCheckResultSvc")]
    public interface Inf_clsCheckResultSvc
    {
        long m_lngGetCheckContent(string p_strHjalririaID, string p_strRegisterID, string p_strCardID, string p_strHjalririaIDForQuery, ref clsEMR_CheckInterfaceVO[] p_objCheckContentArr);
        long m_lngGetCheckImgFormPacs(string p_strHjalririaID, string p_strImgID, ref byte[] p_imgPic);
        long m_lngGetCheckImgLst(string p_strHjalririaID, string p_strReportID, ref List<object> p_lstImgs);
    }

    /// <summary>
    /// 检查/检验结果接口服务 (Mid.Check.Svc.dll): 超声报告、PACS 影像、住院时间、检验报告
    /// </summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsResultInterfaceSvc")]
    public interface Inf_clsResultInterfaceSvc
    {
        long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string p_strPatientID, string p_strHjalririaName, string p_strHjalririaID, out List<clsImageReportPrintValue> p_lstItem);
        long m_lngGetReportList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<clsUltraSoundReport> p_lstReport);
        long m_lngGetPaintInHjalririaInfo(string p_strRegisterID, string p_strHjalririaID, out DateTime? p_dtmInHjalririaTime, out DateTime? p_dtmOutHjalririaTime);
        long m_lngGetLisReportPrintInfo(string p_strPatientID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtReportInfo);
        long m_lngGetLisInfoDetailByApplicationId(string p_strApplicationID, string p_strHjalririaID, out clsLisCheckResultItemsVO[] p_objLisSubArr);
    }

    /// <summary>
    /// 影像接口服务 (Mid.Check.Svc.dll): 从影像接口取 PACS 影像报告
    /// </summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsResultInterface")]
    public interface Inf_clsResultInterface
    {
        long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string p_strPatientID, string p_strHjalririaName, string p_strHjalririaID, out List<clsImageReportPrintValue> p_lstItem);
    }

    /// <summary>
    /// 检验结果服务 (Mid.Check.Svc.dll): 检验申请主表与明细
    /// </summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsLisCheckResultSvc")]
    public interface Inf_clsLisCheckResultSvc
    {
        long m_lngGetLabMainInfo(string p_strHjalririaID, string p_strPatientID, out clsLisCheckResultMainVO[] p_objLisMainArr);
        long m_lngGetLabMainInfoByRegisterID(string p_strHjalririaID, string p_strRegisterID, out clsLisCheckResultMainVO[] p_objLisMainArr);
        long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyID, out clsLisCheckResultItemsVO[] p_objLisSubArr);
    }
}
