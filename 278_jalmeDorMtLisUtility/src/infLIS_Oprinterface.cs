#region Using Directives


#endregion

namespace jalmeDor.Mt.Lis.Utility
{
	/// <summary>
    /// PrintApplBarCode 的摘要说明
	/// </summary> 
    public interface infLIS_OPRInterface
  {
      /// <summary>
      /// 根据发票号打印检验申请单
      /// </summary>
      /// <param name="p_strInvoiceNo">发票号</param>
      /// <param name="p_strMessage">打印申请单时提示的打印信息</param>
      /// <returns>是否打印成功</returns>
      bool m_blnPrintApplBarCodeByInvoiceNO(string p_strInvoiceNo, out string p_strMessage);

        /// <summary>
        /// 根据申请单号打印检验申请单
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单号</param>
        /// <param name="p_strMessage">打印申请单时提示的打印信息</param>
        /// <returns>是否打印成功</returns>
        bool m_blnPrintApplBarcode(string[] p_strApplicationIDArr, out string p_strMessage);


        /// <summary>
        /// 为PE系统打印条码
        /// </summary>
        /// <param name="p_strApplicationIDArr"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        bool m_blnPrintApplBarcodeForPE(string[] p_strApplicationIDArr, out string p_strMessage);

        /// <summary>
        /// 根据体检号打印条码
        /// </summary>
        /// <param name="p_strRegNO"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        bool m_blnPrintApplBarcodeForPEByRegNO(string p_strRegNO, out string p_strMessage);

  }
}
