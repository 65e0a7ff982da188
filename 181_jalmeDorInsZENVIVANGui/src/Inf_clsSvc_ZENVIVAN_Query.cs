using System;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Contract bound by the attribute to clsSvc_ZENVIVAN_Query in Ins.ZENVIVAN.Svc.dll, so signatures here
    /// must stay in step with that class. Every method reports its outcome through the long return
    /// and hands data back in out parameters, so check the return before reading them.
    /// m_lngPatientChargeMonthInfo is the only lookup taking no hjalriria ID.
    /// </summary>
    [ComImport("Ins.ZENVIVAN.Svc.dll", "jalmeDor.Ins.ZENVIVAN.Svc.clsSvc_ZENVIVAN_Query")]
    public interface Inf_clsSvc_ZENVIVAN_Query
    {
        /// <summary>
        /// 获取注册信息
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_dtResult">结果集</param>
        long m_lngYBRegInfoByRegisterId(string p_strRegisterID, out DataTable p_dtResult);

        /// <summary>
        ///根据医保字典的类型获取医保字典的内容
        /// </summary>
        long m_lngGetYBDicInfo(string p_strType, string p_strHjalririaId, out DataTable p_dtResult);

        /// <summary>
        /// 根据住院ID得到医保明细
        /// </summary>
        /// <param name="dtb">dt</param>
        /// <returns>lng</returns>
        long m_lngGet0701ByInpatientId(string p_strInaptientId, string p_strJYD, string p_strHjalririaID, out DataTable dtb);

        /// <summary>
        /// 医保日汇总
        /// </summary>
        long m_lngBinRenJeiSuanDan(string KSdate, string JSdate, string sfks, string yblx, string p_strHjalririaId, out DataTable dn);

        /// <summary>
        /// 医保月汇总
        /// </summary>
        long m_lngGetMonthSumarryByTime(string qsrq, string jzrq, string pbType, string strXianZhongLeiXing, string strHjalririaId, out string strAAE140, out string strYZZ062, out string strTransID, out string strYZZ060, out string strYZZ061, out string strOldYZZ062);

        /// <summary>
        /// 得到医保病人费用情况汇总
        /// </summary>
        /// <param name="kssj">开始时间</param>
        /// <param name="jssj">结束时间</param>
        long m_lngPatientChargeMonthInfo(int Type, string kssj, string jssj, out DataTable dt);

        /// <summary>
        /// 根据挂号ID得到住院信息
        /// </summary>
        long m_lngGetInpatientInfo(string p_strRegisterid, string p_strHjalririaId, out DataTable dtResult);

        /// <summary>
        /// 查询匹配的医保字典
        /// </summary>
        long m_lngMatchedYBDic(string p_groupid, string p_type, string p_strHjalririaid, out DataTable dtResult);
        /// <summary>
        /// 查的病人医保信息
        /// </summary>
		long m_lngSelectYBCharge(string p_strRegisteId,string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// 根据住院ID得到医保票据
        /// </summary>
        /// <param name="dtb">dt</param>
        /// <returns>lng</returns>
        long m_lngGetYBCharegRecordByInpatientId(string p_strInaptientId, string p_strHjalririaID, out DataTable dtb);

        /// <summary>
        /// 得到医保撤销上传费用的TransId
        /// </summary>
        long m_lngYBCancelUploadFee_GetTransid(string registerid_chr, string p_strHjalririaId, out DataTable dt);
        /// <summary>
        /// 找到医保的附加对码
        /// </summary>
        long m_lngFindChargeItemCatList(IPrincipal p_objPrincipal, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsBaseCharegeItemCat_VO[] objResult);

        /// <summary>
        /// 得到医保项目
        /// </summary>
        long m_lngGetYBInsItemByYPBM(string p_strYPBM, string p_strHjalririaId, out DataTable dtResult);

        /// <summary>
        /// 得到病人挂的医保项目
        /// </summary>
        long m_lngGetYBInsItemByItemID(string p_strItemID, string p_strHjalririaId, out DataTable dtResult);

        /// <summary>
        /// 根据处方流水号获取处方号
        /// </summary>
        long m_lngGetYbBillNo(string p_strRecipeNo, string p_strHjalririaID, out string p_strBillno);

        /// <summary>
        /// 得到医生列表
        /// </summary>
        long m_lngGetDoctorList(int p_intUpload, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Fills two tables in one call, dt and dtChargeSum; unlike m_lngPatientChargeMonthInfo it
        /// is keyed by a registration ID and hjalriria ID rather than a time range.
        /// </summary>
        long m_lngPatientChargeInfo(int Type, string RegID, string strHjalririaID, out DataTable dt, out DataTable dtChargeSum);
    }
}
