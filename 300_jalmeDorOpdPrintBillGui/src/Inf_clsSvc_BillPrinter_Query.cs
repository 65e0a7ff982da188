using System.Collections.Generic;
using System.Data;
using jalmeDor;
//业务请求接口类

namespace jalmeDor.Opd.Print.Bill.Gui
{
    /// <summary>
    /// 开单/收费小票打印查询接口(clsBillPrinter 调用)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Print.Bill.Svc.dll", "jalmeDor.Opd.Print.Bill.Svc.clsSvc_BillPrinter_Query")]
    public interface Inf_clsSvc_BillPrinter_Query
    {
        /// <summary>根据处方ID获取开单信息</summary>
        long m_lngGetTreatmentDirectByRecipeId(string p_strRecipeId, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>根据收费单号获取开单信息</summary>
        long m_lngGetTreatmentDirectByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>根据收费单号获取开单信息(Obdatix)</summary>
        long m_lngGetTreatmentDirectByChargeNo_Obdatix(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>根据收费单号获取开单信息(CD)</summary>
        long m_lngGetTreatmentDirectByChargeNo_CD(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>根据收费单号获取开单明细(CD)</summary>
        long m_lngGetTreatmentDirectDetailByChargeNo_CD(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>根据收费单号获取检验条码</summary>
        long m_lngGetLisBarByChargeNO(string p_strChargeNo, string p_strHjalririaID, out Dictionary<string, string> p_dicLisBar);
        /// <summary>根据发票号获取检验条码</summary>
        long m_lngGetLisBarByInvoiceNO(string p_strInvoiceNo, string p_strHjalririaID, out Dictionary<string, string> p_dicLisBar);
        /// <summary>根据收费单号获取病人信息</summary>
        long m_lngGetPatientInfo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbPatInfo);
        /// <summary>根据发票号获取病人信息</summary>
        long m_lngGetPatientInfoByInvoice(string p_strInvoiceNo, string p_strHjalririaID, ref DataTable p_dtbPatInfo);
        /// <summary>根据收费单号获取处方数据</summary>
        long m_lngGetRecipeDataByChargeNo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria);
        /// <summary>根据收费单号获取处方数据(明细名称)</summary>
        long m_lngGetRecipeDataByChargeNo2(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria);
        /// <summary>根据收费单号获取处方数据(其他)</summary>
        long m_lngGetRecipeDataByChargeNoOther(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes);
        /// <summary>根据收费单号获取处方数据(显示医保码)</summary>
        long m_lngGetRecipeDataByChargeNoOther_selbezo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes);
        /// <summary>根据诊疗项目ID获取项目明细</summary>
        long m_lngGetRecipeDataByChargeNoDetail(string p_strOrderDicId, string p_strHjalririaID, ref DataTable p_dtbDetail);
        /// <summary>根据收费单号获取诊疗项目</summary>
        long m_lngGetRecipeOrderdicByChargeNO(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes);
        /// <summary>根据收费单号获取发票信息</summary>
        long m_lngGetRecipeInfo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbInfo);
        /// <summary>根据发票号获取处方ID列表</summary>
        long m_lngGetRecipeListByInvo(string p_strInvoNO, string p_strHjalririaID, out List<string> p_lstRecipeId);
    }
}
