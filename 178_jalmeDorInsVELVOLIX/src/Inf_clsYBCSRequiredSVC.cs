/*
 * Declares the write side paired with Inf_clsYBCSQuerySVC, tied to the assembly and class named in
 * the attribute. No method here has an out or ref parameter, so the long return is the only thing
 * a caller gets back. Data goes in as strings and as value objects such as clsDGZyjs_VO and
 * clsDGExtra_VO. Every method takes a hjalriria ID string, but its position varies, so check
 * argument order against each signature.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.VELVOLIX
{
    [ComImport("Ins.VELVOLIX.Svc.dll", "jalmeDor.Ins.VELVOLIX.Svc.clsYBCSRequiredSVC")]
    public interface Inf_clsYBCSRequiredSVC
    {
        long m_lngSaveYBChargeReturn(string strRegID, string strInvoiceNo, clsDGMzjsfh_VO objDgmzjsfhVo, string strFPinfo, string strHjalririaID);

        long m_lngSaveYBZYRegInfo(string strRegID, string strJzjlh, clsDGZydj_VO objDgmzjsfhVo, string strHjalririaID);

        long m_lngSaveYBChargeReturnZY(string strRegID, string strInvNo, string strInvoiceInfo, clsDGZyjs_VO objDgzyjsfhVo, string strHjalririaID);

        /// <summary>
        /// All parameters are strings, so swapping the hjalriria ID and strJZJLH still compiles;
        /// keep this order.
        /// </summary>
        long m_lngUpdateYBChargeStatusZY(string strSdywh, string strRegID, string strStatusFlag, string strHjalririaID, string strJZJLH);

        /// <summary>
        /// The order here is hjalriria ID, then strJSSXH, then strJZJLH, all strings, unlike the
        /// charge-status call above.
        /// </summary>
        long m_lngUpdateYBRegisterStatusZY(string strRegID, string strStatusFlag, string strHjalririaID, string strJSSXH, string strJZJLH);

        /// <summary>
        /// Takes the list and dictionary in the shapes that m_lngGetDgzyxmcs and
        /// m_lngGetInpatientInfo hand out; the two-string overload below takes no item data at all.
        /// </summary>
        long m_lngUpdateDgzyxmcs(string strRegisterId, List<clsDGZyxmcs_VO> lstDgzyxmcsVo, Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord, string strHjalririaID);

        long m_lngUpdateDgzyxmcs(string strRegID, string strHjalririaID);

        long m_lngSaveUserRegister(clsDGYBjbrzc_VO m_clsDGYBjbrzcVo, string strHjalririaID);

        long m_lngHjalririaUserLogin(string p_strPwd, string p_strYYBH, string strHjalririaID);

        /// <summary>
        /// Takes the clsDGExtra_VO that m_lngCSYBChargeCancel outputs, along with a strMZorZY
        /// string, which that query also takes.
        /// </summary>
        long m_lngUpdateCSYBChargeCancel(clsDGExtra_VO objDgextraVo, string strMZorZY, string strHjalririaID);

        long m_lngUpdateCSYBChargeInfo(clsDGExtra_VO objDgextraVo, string strMZorZY, string strHjalririaID);

        long m_lngUpdateYBZYRegInfo(string strRegID, clsDGZydj_VO objDgzydjVo, clsDGExtra_VO objDgextraVo, string strHjalririaID);

        long m_lngUpdateSentRecord(string m_strRegisterid, DateTime dateTime, string strHjalririaID);

        long m_lngUpdateOut(string strRegisterId, string strHjalririaID);

        long m_lngUpdateIN(string strR, string strHjalririaID);

        /// <summary>
        /// As in m_lngUpdateYBChargeStatusZY, strJZJLH comes after the hjalriria ID here.
        /// </summary>
        long m_lngUpdateYBRegisterPH(string strRegID, string strPH, string strHjalririaID, string strJZJLH);

        long m_lngSaveCorrespondingItem(string strDicType, string strElementId, string strHjalririaId);

        long m_lngCancelCorrespondingItem(string strDicType, string strHjalririaId);

        long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, string strHjalririaId, bool isUpdate);

        long m_lngUpdateXMXH(string strRegisterId, string strPChargeID, string strHjalririaId);

        /// <summary>
        /// Matches m_lngSaveCorrespondingItem above with an added leading case-type string;
        /// m_lngCancelCorrespondingItemPub pairs with m_lngCancelCorrespondingItem the same way.
        /// </summary>
        long m_lngSaveCorrespondingItemPub(string p_strCaseType, string strDicType, string strElementId, string strHjalririaId);

        long m_lngCancelCorrespondingItemPub(string p_strCaseType, string strDicType, string strHjalririaId);
    }
}
