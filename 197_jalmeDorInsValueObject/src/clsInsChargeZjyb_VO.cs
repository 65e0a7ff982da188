/*
 * Holds one priced line as public fields: identifiers and item descriptors are strings that start
 * empty, and there are three decimals.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //诊间支付中间库价表信息
    [Serializable]
    public class clsInsChargeZjyb_VO : clsJALMEDOR_BaseVO
    {
        public string strJYDJH = String.Empty;
        public string strHospotalNO = String.Empty;
        public string strIDCard = String.Empty;
        public string strInPatientID = String.Empty;
        public string xmbh = String.Empty;
        public string xmmc = String.Empty;
        public string fldm = String.Empty;
        public string ypgg = String.Empty;
        public string ypjx = String.Empty;
        public string xmlb = String.Empty;
        /// <summary>
        /// jg, mcyl and je are the only numeric fields and start at 0, so an unset value can't be
        /// told apart from a real zero. Nothing here relates je to the other two.
        /// </summary>
        public decimal jg = 0;
        public decimal mcyl = 0;
        public decimal je = 0;
        public string sflbbh = String.Empty;
        public string bz3 = String.Empty;
        public string dw = String.Empty;
        public string ksbh = String.Empty;
        public string ysbh = String.Empty;
        public string xmbhyy = String.Empty;
        public string yzrq = String.Empty;
        public string bz2 = String.Empty;
        public string bz4 = String.Empty;
    }

}
