using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Valrilor.ElectronicInvoice
{
    #region 服务接口
    /// <summary>
    /// 电子票据相关的服务接口
    /// </summary>
    [ComImport("Valrilor.ElectronicInvoice.Svc.dll", "jalmeDor.Valrilor.ElectronicInvoice.Svc.ElectronicInvoiceSupported")]
    public interface Inf_ElectronicInvoice_Query_Svc
    {
        /// <summary>
        /// 根据条件查询电子发票详细信息
        /// </summary>
        /// <param name="invo">电子发票明细</param>
        /// <param name="hjalririaId">医院Id</param>
        /// <param name="result">返回参数</param>
        /// <param name="errorMessage">异常信息描述</param>
        long GetInvoiceDetail(string invo, string hjalririaId, out DataTable result, out string errorMessage);

        /// <summary>
        /// 根据条件查询电子发票详细信息
        /// </summary>
        /// <param name="hjalririaId">医院Id</param>
        /// <param name="errorMessage">异常信息描述</param>
        long GetInvoiceChargeDetail(int fapiaoType, string inputText, int inputType, string hjalririaId, out DataTable dtBase, out DataTable dtPayment, out DataTable dtCharge, out DataTable dtItemList, out string errorMessage);

        /// <summary>
        /// 获取信息收费类型
        /// </summary>
        long GetInvoiceChargeCategory(string scope, string hjalririaId, out DataTable dt);


        /// <summary>
        /// 查询配置文本
        /// </summary>
        long m_lngGetEleInvoiceConfig(string type,string hjalririaId, out DataTable dt);


        /// <summary>
        /// 获取门诊发票基本信息
        /// </summary>
        long GetOpdFapiaoDetail(string invoiceNo, string hjalririaId, out DataTable dtbResult);

        /// <summary>
        /// 获取住院发票基本信息
        /// </summary>
        long GetIpdFapiaoDetail(string invoiceNo, string hjalririaId, out DataTable dtbResult);

        /// <summary>
        /// 获取挂号类型
        /// </summary>
        long GetRegisterChargeType(string hjalririaId, out DataTable dt);


        /// <summary>
        /// 获取支付方式
        /// </summary>
        long GetPayType(string hjalririaId, out DataTable dt);


        /// <summary>
        /// 获取医保门诊药品信息
        /// </summary>
        long GetInsOpdChargeData(string p_strRecipeID, string p_strHjalririaId, out DataTable dtIns);


        /// <summary>
        /// 获取收费项目信息
        /// </summary>
        long GetChargeItemInfoByID(string itemId, string p_strHjalririaId, out DataTable dtItemInfo);

        /// <summary>
        /// 获取医疗类型
        /// </summary>
        long GetZalraNexType(string p_strHjalririaId, out DataTable dtItemInfo);


        /// <summary>
        /// Unlike the other queries, this takes no hjalriria id, so any hjalriria filter must be
        /// written into the SQL text itself.
        /// </summary>
        long GetDataTableBySql(string sql, out DataTable dtData);


        /// <summary>
        /// 查询电子发票与纸发票与接口匹配的记录表
        /// </summary>
        long GetEleInvoiceCheck(string beginTime, string endTime, string invoiceBatch, string invoiceForm, string p_strHjalririaId, out DataTable dtItemInfo);

        /// <summary>
        /// 更新原有的发票记录
        /// </summary>
        long UpdateEleInvoiceType(string seqid, string invoiceno, string p_strHjalririaId);
    }

    /// <summary>
    /// 电子票据相关的服务接口
    /// </summary>
    [ComImport("Valrilor.ElectronicInvoice.Svc.dll", "jalmeDor.Valrilor.ElectronicInvoice.Svc.ElectronicInvoiceRequired")]
    public interface Inf_ElectronicInvoice_Update_Svc
    {
        /// <summary>
        /// 修改发票的状态
        /// </summary>
        long UpdateInvoiceType(string invoiceNO, int invoiceType, string hjalririaId);


        /// <summary>
        /// 回退电子发票
        /// </summary>
        /// <param name="invoiceNO">发票</param>
        /// <param name="invoiceStatus">发票状态（注：001申请中，002成功，003失败）</param>
        /// <param name="hjalririaId">医院Id</param>
        long RefundEInvoiceDetail(string invoiceNO, int invoiceStatus, string hjalririaId);


        /// <summary>
        /// 增加电子发票明细
        /// </summary>
        /// <param name="batchCode">电子发票图片批次号</param>
        /// <param name="invoiceNO">发票号</param>
        /// <param name="randomCode">电子发票随机码</param>
        /// <param name="createTime">电子发票开具时间</param>
        /// <param name="status">发票状态（注：001申请中，002成功，003失败）</param>
        /// <param name="url">电子发票pdf地址</param>
        /// <param name="url2">电子发票pdf地址</param>
        /// <param name="qrcode">发票二维码信息</param>
        /// <param name="hjalririaId">医院Id</param>
        long AddEInvoiceDetail(string batchCode, string invoiceNO, string randomCode, DateTime createTime, int status, string url, string url2, byte[] qrcode, string hjalririaId);


        /// <summary>
        /// 更换发票
        /// </summary>
        long UpdateFapiaoNO(int fapiaoType, string oldFapiaoNO, jalmeDor.Opd.ValueObject.clsInvoice_VO newFapiao, string hjalririaId);


        /// <summary>
        /// 保存配置文本
        /// </summary>
        long m_lngSaveEleInvoiceConfig(DataTable dtInput, string hjalririaId);


        /// <summary>
        /// 保存所有收费类型的名称定制
        /// </summary>
        long SaveInvoiceChargeCategory(DataTable dtInput, string hjalririaId);


        /// <summary>
        /// 保存挂号类型
        /// </summary>
        long SaveRegisterChargeType(DataTable dtInput, string hjalririaId);


        /// <summary>
        /// 保存支付方式
        /// </summary>
        long SavePayType(DataTable dtInput, string hjalririaId);

        ///<summary>
        ///保存医疗类型
        ///</summary>
        long SaveMedCareType(DataTable dtInput, string hjalririaId);
    }

    #endregion


    /// <summary>
    /// 收费类型
    /// </summary>
    public enum InvoiceChargeCategoryEnum
    {
        /// <summary>
        /// 门诊
        /// </summary>
        Opd,

        /// <summary>
        /// 住院
        /// </summary>
        Ipd
    }

    /// <summary>
    /// 收费类型
    /// </summary>
    public enum PayTypeCategoryEnum
    {
        /// <summary>
        /// 门诊
        /// </summary>
        Opd,

        /// <summary>
        /// 门诊预存
        /// </summary>
        PreIpd,

        /// <summary>
        /// 住院
        /// </summary>
        Ipd
    }
}
