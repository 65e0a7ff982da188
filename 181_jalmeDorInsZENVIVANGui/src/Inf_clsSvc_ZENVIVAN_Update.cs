using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Contract bound to clsSvc_ZENVIVAN_Update in Ins.ZENVIVAN.Svc.dll; outcomes come back only as the
    /// long return. Several calls undo others: m_lngCancelYBCYReg reverses m_lngYBCYReg,
    /// m_lngUpdateYBCharge cancels m_lngSaveYBCharge, and m_lngYBCancelUploadFee needs the transid
    /// of an earlier upload, which m_lngYBCancelUploadFee_GetTransid on the query contract
    /// supplies.
    /// </summary>
    [ComImport("Ins.ZENVIVAN.Svc.dll", "jalmeDor.Ins.ZENVIVAN.Svc.clsSvc_ZENVIVAN_Update")]
    public interface Inf_clsSvc_ZENVIVAN_Update
    {
        /// <summary>
        /// 保存医保注册
        /// msgid8788
        /// </summary>
        long m_lngSaveTheRegistration(string cbdname, string ryks, string zyyy, string bzlx, string ksname, DataTable dt, string regiserid, string hjalririaid);

        /// <summary>
        /// 月结
        /// </summary>
        long m_lngMonthlYreport(string jsnf, string jsyf, string qsrq, string jzrq, string jsywh, string xzlx, string fzr, string fkr, string tbr, string tbrq, string sbbs, string type, string strXmlYzz062, string strXmlTransid);

        /// <summary>
        /// 取消医保始模预算
        /// </summary>
        long m_lngCancelYBReg(string p_strRegisterID, string p_strHjalririaId);

        /// <summary>
        /// 住院登记
        /// msgid8785
        /// </summary>
        long m_lngYBCYReg(string registerid, string outtransid, string akf002, string akc185, string akc196);
        /// <summary>
        /// 取消住院登记
        /// msgid8787
        /// </summary>
        long m_lngCancelYBCYReg(string RegisterID, string otansid);

        /// <summary>
        /// 保存医保结算
        /// </summary>
        long m_lngSaveYBCharge(string p_strRegisteId, string p_strInvono, DataTable p_dtInpPayVO, string p_strHjalririaID);

        /// <summary>
        /// 取消医保结算
        /// </summary>
        long m_lngUpdateYBCharge(string p_strRegisteId, string p_strHjalririaId);

        /// <summary>
        /// 保存医保
        /// </summary>
        long m_lngYBSaveUploadFee(string p_strRegisterID, string p_strTransid, string p_strHjalririaId, DataTable p_dtyb);

        /// <summary>
        /// 撤销上传的医保费用
        /// </summary>
        long m_lngYBCancelUploadFee(string p_strRegisterid, string p_strTransid, string p_strHjalririaId);

        /// <summary>
        /// 防止重复上传日志
        /// </summary>
        long m_mthSaveHttpLog(string p_strTransNo, string p_strEmpid, string p_strEmpNo, string p_strUrl, string p_data, string p_strHjalririaId);

        /// <summary>
        /// 保存处方对应的医保票据号
        /// </summary>
        long m_lngSaveYbBillNo(string RecipeNo, string BillNO, string p_strHjalririaID);
    }
}
