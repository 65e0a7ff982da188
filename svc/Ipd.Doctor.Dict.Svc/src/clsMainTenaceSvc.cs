using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 医师终端维护(227 frmHisChargeItemMaintenance 基础数据初始化)的查询: 住院发票类别 t_bse_chargeitemextype(flag_int 4),
    /// 频率 t_aid_recipefreq, 医嘱类别 t_aid_bih_ordercate, 用法 t_bse_usagetype, 收费项目 t_bse_chargeitem,
    /// 住院医嘱参数 t_bse_bih_specordercate; 各按本院 hjalririaid_chr 取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMainTenaceSvc : clsMiddleTierBase
    {
        #region 查询
        /// <summary>
        /// 床位费所属住院发票类别
        /// </summary>
        [AutoComplete]
        public long GetBEDCHARGECATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int
  from t_bse_chargeitemextype
 where flag_int = 4
   and hjalririaid_chr = ?
 order by sortcode_int", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 频率
        /// </summary>
        [AutoComplete]
        public long GetFREQID_CHR(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select freqid_chr, freqname_chr, usercode_chr
  from t_aid_recipefreq
 where hjalririaid_chr = ?
 order by usercode_chr, freqid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类别(饮食、护理级别、检验等各医嘱类别下拉)
        /// </summary>
        [AutoComplete]
        public long GetEATDICCATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr, name_chr, des_vchr, usercode_vchr, orderseq_int
  from t_aid_bih_ordercate
 where hjalririaid_chr = ?
 order by orderseq_int, ordercateid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 用法
        /// </summary>
        [AutoComplete]
        public long GetUsageType(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select usageid_chr, usagename_vchr
  from t_bse_usagetype
 where hjalririaid_chr = ?
 order by usercode_chr", out dtResult, p_strHjalririaID);
        }
        #endregion

        /// <summary>
        /// 住院号是否自动生成: 本院参数行的 ishosnumatuo(0 自动, 1 手工); 无行或空值时为 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int intResult, string p_strHjalririaID)
        {
            intResult = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ishosnumatuo from t_bse_bih_specordercate where hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0 && dtbResult.Rows[0][0] != DBNull.Value)
            {
                intResult = Convert.ToInt32(dtbResult.Rows[0][0]);
            }
            return lngRes;
        }

        #region 总定价方式收费项目
        /// <summary>
        /// 按收费项目ID取收费项目
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemByID(IPrincipal p_objPrincipal, string p_strID, out DataTable dt, string p_strHjalririaID)
        {
            dt = null;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select itemid_chr, itemname_vchr, itemipunit_chr, itemprice_mny as minprice
  from t_bse_chargeitem
 where itemid_chr = ?
   and hjalririaid_chr = ?", ref dt, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱类别(t_aid_bih_ordercate): 交住院登记中间层(238 clsHISBeInHjalririaNoTransation_Svc)的同名读取
        /// </summary>
        [AutoComplete]
        public long longGetOrderCateID(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().longGetOrderCateID(p_objPrincipal, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 收费项目查找(在用): 编码、拼音码以查找串开头或名称含查找串; 列同 m_lngFindChargeItemByID
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItem(IPrincipal p_objPrincipal, string p_strFind, out DataTable dt, string p_strHjalririaID)
        {
            string strFind = (p_strFind ?? "").Trim().ToUpper();
            return clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemname_vchr, itemipunit_chr, itemprice_mny as minprice
  from t_bse_chargeitem
 where hjalririaid_chr = ?
   and nvl(ifstop_int, 0) = 0
   and (upper(itemcode_vchr) like ? or upper(itempycode_chr) like ? or itemname_vchr like ?)
 order by itemcode_vchr", out dt, p_strHjalririaID, strFind + "%", strFind + "%", "%" + strFind + "%");
        }

        /// <summary>
        /// 住院医嘱参数(特殊医嘱类别设置)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpChargeItemIDType(out DataTable dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().m_lngGetSpChargeItemIDType(null, out dtbResult, p_strHjalririaID);
        }
        #endregion

        /// <summary>
        /// 住院医嘱参数(t_bse_bih_specordercate)是否已有本院的行: 有时 p_intExist 为 1, 无时为 -1(保存时新增)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckExist(IPrincipal p_objPrincipal, out int p_intExist, string p_strHjalririaID)
        {
            p_intExist = -1;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) as cnt from t_bse_bih_specordercate where hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && Convert.ToInt32(dtbResult.Rows[0]["cnt"]) > 0)
            {
                p_intExist = 1;
            }
            return lngRes;
        }
    }
}
