using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 追溯码中间件查询接口(Ins.GDTraceCode.Svc.dll)：成员即 clsDcl_Common 调用的方法
    /// </summary>
    [ComImport("Ins.GDTraceCode.Svc.dll", "jalmeDor.Ins.GDTraceCode.Svc.Svc_Query")]
    public interface InfSvc_Query
    {
        /// <summary>医保维护表(t_sys_config)中某类配置：code_vchr, value_vchr</summary>
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);

        /// <summary>按追溯码前7位查药品及其赋码字典</summary>
        long m_lngQueryTraceCodeDic(string p_strCodePre7, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>3505 销售追溯码上传数据(p_intUploadState: 0 未上传 1 已上传 -1 全部)</summary>
        long m_lngGet3505Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>按处方(发药明细)取已录追溯码：MEDICINEID_CHR, OUTPATRECIPEID_CHR, SOURCECODE_VCHR</summary>
        long m_lngGetSaleTraceCode(List<string> p_lstOutpatrecipeID, string p_strHjalririaID, bool p_isRefund, out DataTable p_dtResult);

        /// <summary>出入库追溯码(sourcecodes_clob 逗号分隔)</summary>
        long m_lngGetInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID, string p_strHjalririaID, out DataTable p_dtResult);

        /// <summary>药品基本信息</summary>
        long m_lngGetMedBaseInfo(List<string> lstMedID, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>已使用(已销售未退)的追溯码及次数</summary>
        long m_lngGetUsedCodeCount(List<string> lstCode, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>3501 商品盘存(初始化入库)上传数据</summary>
        long m_lngGet3501Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>3502 库存变更(出入库)上传数据</summary>
        long m_lngGet3502Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID);
    }

    /// <summary>
    /// 追溯码中间件更新接口(Ins.GDTraceCode.Svc.dll)：成员即 clsDcl_Common 调用的方法
    /// </summary>
    [ComImport("Ins.GDTraceCode.Svc.dll", "jalmeDor.Ins.GDTraceCode.Svc.Svc_Update")]
    public interface InfSvc_Update
    {
        long m_lngAddZSMSale(DataTable p_datSource, bool p_isRefund, string p_strHjalririaID);

        long m_lngUpdateZSMDic(DataTable p_datSource, string p_strHjalririaID);

        long m_lngUpdateZSMUploadState(DataTable p_datSource, string p_strHjalririaID);

        long m_lngUpdateZSMInOutStorageUploadState(DataTable p_datSource, string p_strHjalririaID);

        long m_lngInsertInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID, List<string> p_lstTraceCode, string p_strHjalririaID);

        long m_lngInsertOutTraceCodeByInStorage(string p_strInStorageBillID, string p_strHjalririaID);

        long m_lngUpdateOutSeriesidWhenSave(string p_strOutStorageBillID, string p_strHjalririaID);
    }
}
