using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using Mkt.Tool.ValueObject;

namespace jalmeDor.Mkt.Tool.Backstage.Svc
{
    /// <summary>
    /// 营销后台的查询: 卡券类型(t_web_type)、充值卡(t_web_money, 类型 type_int 2)、卡券(t_web_coupon)、优惠方式(t_web_discountway)、
    /// 积分任务(t_web_basetask, t_web_pointtasks)、就诊人积分(t_web_vpuseraccount)与其修改记录、客服消息(t_web_callcentermsg)、系统设置(t_sys_setting)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMktBackStageQuerySvc : clsMiddleTierBase
    {
        /// <summary>未删除的某一类卡券类型(p_intType: 1 卡券, 2 充值卡): id_vchr, typename_vchr, descpt_vchr, type_int</summary>
        [AutoComplete]
        public long m_lngGetCouponsTypeList(string p_strHjalririaID, int p_intType, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select id_vchr, typename_vchr, descpt_vchr, type_int
  from t_web_type where hjalririaid_vchr = ? and type_int = ? and nvl(isdeleted_int, 0) = 0 order by id_vchr", out p_dtResult, p_strHjalririaID, p_intType);
        }

        /// <summary>优惠方式: id_int, name_vchr, descpt_vchr, isopend, opdused, uplimit_dec, downlimit_dec</summary>
        [AutoComplete]
        public long m_lngGetDiscountWay(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select id_int, name_vchr, descpt_vchr, isopend, opdused, uplimit_dec, downlimit_dec
  from t_web_discountway where hjalririaid_vchr = ? order by id_int", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>未删除的卡券与其类型名、面额、库存、发出数、有效期</summary>
        [AutoComplete]
        public long m_lngGetCouponsList(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.id_vchr, c.title_vchr, c.coupontype_vchr, t.typename_vchr, c.denomination_dec, c.descpt_vchr, c.stock_int, c.outstock_int,
       c.allowdonation_int, c.getfree_int, c.saveacount, c.qrcodeurl_vchr, c.validitystarttime_dtm, c.validityendtime_dtm
  from t_web_coupon c
  left join t_web_type t on t.id_vchr = c.coupontype_vchr
 where c.hjalririaid_vchr = ? and nvl(c.isdeleted, 0) = 0
 order by c.id_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>充值卡(类型 type_int 2 的 t_web_money): 名称、售价、面额、说明、规则、有效期、状态与类型</summary>
        [AutoComplete]
        public long m_lngChargeCardList(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.id_vchr, a.title_vchr, a.price_dec, a.denomination_dec, a.descpt_vchr, a.rule_vchr, a.validitystarttime_dtm, a.validityendtime_dtm,
       a.status_int, nvl(b.isdeleted_int, 0) as isdeleted_int, a.type_vchr, b.typename_vchr
  from t_web_money a
  join t_web_type b on b.id_vchr = a.type_vchr and b.type_int = 2
 where a.hjalririaid_vchr = ?
 order by a.id_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>医院的积分基础任务(t_web_basetask 一行)</summary>
        [AutoComplete]
        public long m_lngGetBaseTask(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select hjalririaid_chr, registered_dec, weixinreg_dec, weixinregcount, viewofficeweb_dec, viewofficewebcount, onlineqa_dec, onlinecount,
       recommender_dec, recommendreg_dec, chargepoint_dec, canusepoint_dec, deduction_dec, validitycount, useuplimit, pointsbycharge_dec
  from t_web_basetask where hjalririaid_chr = ?", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>未删除的积分任务</summary>
        [AutoComplete]
        public long m_lngGetTasks(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select id_vchr, taskname_vchr, pointcount_dec, url_vchr, tasktype_int, countlimit, basetaskid_vchr, basetasktype_int,
       validitystarttime_dtm, validityendtime_dtm, pointmultiples_int, cashexchangenum_int, exchangepoint_dec, exchangemoney_dec, specactivity_int, upperlimist
  from t_web_pointtasks where hjalririaid_vchr = ? and nvl(isdeleted, 0) = 0
 order by id_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>系统设置 p_strSetID 的状态(t_sys_setting.setstatus_int), 没有时为空</summary>
        [AutoComplete]
        public long m_lngGetSettingParam(string p_strHjalririaID, string p_strSetID, out string strValue)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?", out dtb, p_strSetID, p_strHjalririaID);
            strValue = lngRes > 0 && dtb.Rows.Count > 0 ? dtb.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 就诊人的积分: rowno, name_vchr, patientcardid_vchr(手机号), totalpoints, userid_vchr(就诊人号); listFormat 为调用方给的条件
        /// (条件文字, 值), 条件在 d(name_vchr, patientcardid_vchr) 上
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserPoints(string p_strHjalririaID, List<string[]> listFormat, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = @"select row_number() over (order by d.patientcardid_vchr) as rowno, d.name_vchr, d.patientcardid_vchr, d.totalpoints, d.userid_vchr
  from (select a.virtualpersonalid_vchr as userid_vchr, a.phone_vchr as patientcardid_vchr, nvl(a.totalpoints, 0) as totalpoints,
               (select max(f.name_vchr) from t_web_userbindcard f where f.phone_vchr = a.phone_vchr and f.virtualpersonalid_vchr = a.virtualpersonalid_vchr) as name_vchr
          from t_web_vpuseraccount a where a.hjalririaid_chr = ?) d
 where 1 = 1 ";
            foreach (string[] strCondition in listFormat ?? new List<string[]>())
            {
                strSql += strCondition[0];
                lstValue.Add(strCondition[1]);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by d.patientcardid_vchr", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>积分修改记录: rowno, name_vchr, phone_vchr, old_points, new_points, modifyid_chr, modify_dat; listFormat 的条件在 name_vchr, phone_vchr 上</summary>
        [AutoComplete]
        public long m_lngGetUserRecord(string p_strHjalririaID, List<string[]> listFormat, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = @"select row_number() over (order by modify_dat desc) as rowno, name_vchr, phone_vchr, old_points, new_points, modifyid_chr, modify_dat
  from t_web_pointsmodifyrecord
 where hjalririaid_vchr = ? ";
            foreach (string[] strCondition in listFormat ?? new List<string[]>())
            {
                strSql += strCondition[0];
                lstValue.Add(strCondition[1]);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by modify_dat desc", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>员工(工号 doctorId)收到的未读客服消息的来人(手机号)</summary>
        [AutoComplete]
        public long m_lngGetPatientMessageList(string doctorId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select fromid_vchr, count(*) as msgcount, max(sendtime_dtm) as sendtime_dtm
  from t_web_callcentermsg where toid_vchr = ? and nvl(readstatus_int, 0) = 0
 group by fromid_vchr order by max(sendtime_dtm) desc", out p_dtResult, doctorId);
        }

        /// <summary>员工收到并已读过消息的来人</summary>
        [AutoComplete]
        public long m_lngGetPatientHisMessageList(string doctorId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select fromid_vchr, count(*) as msgcount, max(sendtime_dtm) as sendtime_dtm
  from t_web_callcentermsg where toid_vchr = ? and readstatus_int = 1
 group by fromid_vchr order by max(sendtime_dtm) desc", out p_dtResult, doctorId);
        }
    }

    /// <summary>
    /// 营销后台的保存与修改(表同 clsMktBackStageQuerySvc); 新编号取自序列 seq_web_mkt
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsMktBackStageModifySvc : clsMiddleTierBase
    {
        private static string m_strNewID()
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select seq_web_mkt.nextval from dual", out dtb);
            return dtb.Rows[0][0].ToString();
        }

        private static object m_objDate(DateTime p_dtm)
        {
            return p_dtm == DateTime.MinValue ? (object)DBNull.Value : p_dtm;
        }

        /// <summary>新卡券: 名称、类型、二维码地址、可转赠、免费领取、存入账户; p_strSeqID 为新编号</summary>
        [AutoComplete]
        public long m_lngSaveCouponVO(string p_strHjalririaID, clsCouponVO p_CouponVO, out string p_strSeqID)
        {
            p_strSeqID = m_strNewID();
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_coupon (id_vchr, hjalririaid_vchr, title_vchr, coupontype_vchr, qrcodeurl_vchr, allowdonation_int, getfree_int, saveacount, isdeleted)
values (?, ?, ?, ?, ?, ?, ?, ?, 0)", p_strSeqID, p_strHjalririaID, p_CouponVO.m_strTitle, p_CouponVO.m_strCouponType, p_CouponVO.m_strQrcodeurl,
                p_CouponVO.m_intAllowdonation, p_CouponVO.m_intGetfree, p_CouponVO.m_intSaveacount);
        }

        /// <summary>改一张卡券(按 m_strID)</summary>
        [AutoComplete]
        public long m_lngModifyCouponsVO(clsCouponVO p_CouponVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_coupon set title_vchr = ?, coupontype_vchr = ?, qrcodeurl_vchr = ?, allowdonation_int = ?, getfree_int = ?, saveacount = ?
 where id_vchr = ?", p_CouponVO.m_strTitle, p_CouponVO.m_strCouponType, p_CouponVO.m_strQrcodeurl, p_CouponVO.m_intAllowdonation, p_CouponVO.m_intGetfree,
                p_CouponVO.m_intSaveacount, p_CouponVO.m_strID);
        }

        /// <summary>改一批卡券</summary>
        [AutoComplete]
        public long m_lngModifyPartCouponList(string p_strHjalririaID, List<clsCouponVO> p_CouponVO)
        {
            long lngRes = 1;
            foreach (clsCouponVO objVO in p_CouponVO)
            {
                lngRes = m_lngModifyCouponsVO(objVO);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>删除卡券(标为已删除)</summary>
        [AutoComplete]
        public long m_lngDeleteCoupon(string p_strHjalririaID, List<string> p_lstID)
        {
            long lngRes = 1;
            foreach (string strID in p_lstID)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_web_coupon set isdeleted = 1 where id_vchr = ? and hjalririaid_vchr = ?", strID, p_strHjalririaID);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>卡券类型的删除标志(p_Status 1 删除, 0 恢复)</summary>
        [AutoComplete]
        public long m_lngDeleteType(string p_strHjalririaID, string p_strID, int p_Status)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_type set isdeleted_int = ? where id_vchr = ? and hjalririaid_vchr = ?", p_Status, p_strID, p_strHjalririaID);
        }

        /// <summary>系统设置的状态</summary>
        [AutoComplete]
        public long m_lngUpdateSet(string p_strHjalririaID, string p_strSettID, int status)
        {
            return clsParameterSqlTool.s_lngExecute("update t_sys_setting set setstatus_int = ? where setid_chr = ? and hjalririaid_chr = ?", status, p_strSettID, p_strHjalririaID);
        }

        /// <summary>新增优惠方式(m_intID 为编号)</summary>
        [AutoComplete]
        public long m_lngInsertDiscountWay(List<clsDiscountWayVO> p_listVO)
        {
            long lngRes = 1;
            foreach (clsDiscountWayVO objVO in p_listVO)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_discountway (id_int, hjalririaid_vchr, name_vchr, descpt_vchr, isopend, opdused, uplimit_dec, downlimit_dec)
values (?, ?, ?, ?, ?, ?, ?, ?)", objVO.m_intID, objVO.m_strHjalririaID, objVO.m_strName_vchr, objVO.m_strDescpt, m_intFlag(objVO.m_strIsOpend), m_intFlag(objVO.m_strOpdUsed),
                    objVO.m_decUplimit, objVO.m_decDownlimit);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>"1"/"true" 为 1, 其他为 0</summary>
        private static int m_intFlag(string p_strValue)
        {
            return p_strValue == "1" || string.Equals(p_strValue, "true", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        /// <summary>改一种优惠方式(按 m_intID)</summary>
        [AutoComplete]
        public long m_lngModifyDiscountWay(clsDiscountWayVO p_vo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_discountway set name_vchr = ?, descpt_vchr = ?, isopend = ?, opdused = ?, uplimit_dec = ?, downlimit_dec = ?
 where id_int = ?", p_vo.m_strName_vchr, p_vo.m_strDescpt, m_intFlag(p_vo.m_strIsOpend), m_intFlag(p_vo.m_strOpdUsed), p_vo.m_decUplimit, p_vo.m_decDownlimit, p_vo.m_intID);
        }

        /// <summary>改一批优惠方式</summary>
        [AutoComplete]
        public long m_lngModifyDiscountWay(List<clsDiscountWayVO> p_listVO)
        {
            long lngRes = 1;
            foreach (clsDiscountWayVO objVO in p_listVO)
            {
                lngRes = m_lngModifyDiscountWay(objVO);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        private static object[] m_objBaseTaskValues(clsWebBaseTaskVO vo)
        {
            return new object[] { vo.m_decRegistered, vo.m_decWeixinreg, vo.m_intWeixinregCount, vo.m_decViewofficeWeb, vo.m_intViewofficeWebCount, vo.m_decOnlineqa, vo.m_intOnlinecount,
                vo.m_decRecommender, vo.m_decRecommendreg, vo.m_decChargepoint, vo.m_decCanusepoint, vo.m_decDeduction, vo.m_intValidityCount, vo.m_decUseUpLimit, vo.m_decGetPointsByCharge,
                vo.m_strHjalririaid };
        }

        /// <summary>医院的积分基础任务(每院一行)</summary>
        [AutoComplete]
        public long m_lngSaveBaseTask(clsWebBaseTaskVO vo)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_basetask (registered_dec, weixinreg_dec, weixinregcount, viewofficeweb_dec, viewofficewebcount, onlineqa_dec, onlinecount,
       recommender_dec, recommendreg_dec, chargepoint_dec, canusepoint_dec, deduction_dec, validitycount, useuplimit, pointsbycharge_dec, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", m_objBaseTaskValues(vo));
        }

        [AutoComplete]
        public long m_lngModifyBaseTask(clsWebBaseTaskVO vo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_basetask set registered_dec = ?, weixinreg_dec = ?, weixinregcount = ?, viewofficeweb_dec = ?, viewofficewebcount = ?, onlineqa_dec = ?,
       onlinecount = ?, recommender_dec = ?, recommendreg_dec = ?, chargepoint_dec = ?, canusepoint_dec = ?, deduction_dec = ?, validitycount = ?, useuplimit = ?, pointsbycharge_dec = ?
 where hjalririaid_chr = ?", m_objBaseTaskValues(vo));
        }

        private static object[] m_objPointTaskValues(clsPointTaskVO vo)
        {
            return new object[] { vo.m_strName, vo.m_decPointCount, vo.m_strUrl, vo.m_intType, vo.m_intCountlimit, vo.m_strBaseTaskId, vo.m_intBseTaskType,
                m_objDate(vo.m_dtValidityStart), m_objDate(vo.m_dtValidityEndtime), vo.m_intPointmultiples, vo.m_decCashexchangeNum, vo.m_decExBaePoint, vo.m_decMoney,
                vo.m_intSpeActivity, vo.m_decUpperLimit, vo.m_intIsDeleted, vo.m_strHjalririaID, vo.m_strID };
        }

        private const string c_strPointTaskColumns = "taskname_vchr, pointcount_dec, url_vchr, tasktype_int, countlimit, basetaskid_vchr, basetasktype_int, validitystarttime_dtm, validityendtime_dtm, "
            + "pointmultiples_int, cashexchangenum_int, exchangepoint_dec, exchangemoney_dec, specactivity_int, upperlimist, isdeleted, hjalririaid_vchr, id_vchr";

        /// <summary>新积分任务; p_strID 为新编号</summary>
        [AutoComplete]
        public long m_lngSavePointTask(clsPointTaskVO vo, out string p_strID)
        {
            p_strID = m_strNewID();
            vo.m_strID = p_strID;
            return clsParameterSqlTool.s_lngExecute("insert into t_web_pointtasks (" + c_strPointTaskColumns + ") values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                m_objPointTaskValues(vo));
        }

        /// <summary>改积分任务(按 m_strID; m_intIsDeleted 1 即删除)</summary>
        [AutoComplete]
        public long m_lngModifyPointTask(clsPointTaskVO vo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_pointtasks set taskname_vchr = ?, pointcount_dec = ?, url_vchr = ?, tasktype_int = ?, countlimit = ?, basetaskid_vchr = ?,
       basetasktype_int = ?, validitystarttime_dtm = ?, validityendtime_dtm = ?, pointmultiples_int = ?, cashexchangenum_int = ?, exchangepoint_dec = ?, exchangemoney_dec = ?,
       specactivity_int = ?, upperlimist = ?, isdeleted = ?, hjalririaid_vchr = ?
 where id_vchr = ?", m_objPointTaskValues(vo));
        }

        /// <summary>
        /// 改就诊人的积分: dtParam 每行(userid_vchr, 当前积分, 姓名, 手机号)把积分改成"当前积分", 有变化的记入修改记录(修改人 p_empNo)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyUserPoints(DataTable dtParam, string p_hjalririaid, string p_empNo)
        {
            long lngRes = 1;
            foreach (DataRow dr in dtParam.Rows)
            {
                string strUser = dr["userid_vchr"].ToString();
                DataTable dtbOld;
                lngRes = clsParameterSqlTool.s_lngQuery("select phone_vchr, nvl(totalpoints, 0) from t_web_vpuseraccount where virtualpersonalid_vchr = ? and hjalririaid_chr = ?",
                    out dtbOld, strUser, p_hjalririaid);
                if (lngRes <= 0) break;
                if (dtbOld.Rows.Count == 0) continue;
                decimal decOld = Convert.ToDecimal(dtbOld.Rows[0][1]);
                decimal decNew = Convert.ToDecimal(dr["当前积分"]);
                if (decOld == decNew) continue;
                lngRes = clsParameterSqlTool.s_lngExecute("update t_web_vpuseraccount set totalpoints = ? where virtualpersonalid_vchr = ? and hjalririaid_chr = ?", decNew, strUser, p_hjalririaid);
                if (lngRes <= 0) break;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_pointsmodifyrecord (id_vchr, hjalririaid_vchr, userid_vchr, name_vchr, phone_vchr, old_points, new_points, modifyid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, sysdate)", m_strNewID(), p_hjalririaid, strUser, dtParam.Columns.Contains("姓名") ? dr["姓名"].ToString() : string.Empty,
                    dtbOld.Rows[0][0].ToString(), decOld, decNew, p_empNo);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 新充值卡: 一个类型(t_web_type, type_int 2)与其卡(t_web_money, 规则为 p_RuleVO 的规则名); 出参为新类型号与卡号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTypeAndMoney(clsWebTypeVO p_TypeVO, clsWebMoneyVO p_MoneyVO, clsWebRuleVO p_RuleVO, out string p_strSeqTypeID, out string p_strCardID)
        {
            p_strSeqTypeID = m_strNewID();
            p_strCardID = null;
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_web_type (id_vchr, hjalririaid_vchr, typename_vchr, descpt_vchr, type_int, isdeleted_int) values (?, ?, ?, ?, 2, 0)",
                p_strSeqTypeID, p_TypeVO.hjalririaid_vchr, p_TypeVO.typename_vchr, p_TypeVO.descpt_vchr);
            if (lngRes <= 0) return lngRes;
            p_strCardID = m_strNewID();
            p_MoneyVO.m_strID = p_strCardID;
            p_MoneyVO.m_strType = p_strSeqTypeID;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_money (title_vchr, descpt_vchr, denomination_dec, price_dec, validitystarttime_dtm, validityendtime_dtm, kind_int, multiple_int,
       reimbursable_int, status_int, rule_vchr, onwerid_vchr, type_vchr, hjalririaid_vchr, id_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", m_objMoneyValues(p_MoneyVO, p_RuleVO));
        }

        private static object[] m_objMoneyValues(clsWebMoneyVO p_MoneyVO, clsWebRuleVO p_RuleVO)
        {
            return new object[] { p_MoneyVO.m_strTitle, p_MoneyVO.m_strDdescpt_vchr, p_MoneyVO.m_decDenomination, p_MoneyVO.m_decPrice, m_objDate(p_MoneyVO.m_dtValidityStart),
                m_objDate(p_MoneyVO.m_dtValidityEndtime), p_MoneyVO.m_intKind, p_MoneyVO.m_intMultiple, p_MoneyVO.m_intReimbursable, p_MoneyVO.m_intStatus,
                p_RuleVO == null ? p_MoneyVO.m_strRule_int : p_RuleVO.m_strRulename, p_MoneyVO.m_strOnwerid_vchr, p_MoneyVO.m_strType, p_MoneyVO.m_strHjalririaID, p_MoneyVO.m_strID };
        }

        /// <summary>改充值卡(按 m_strID)</summary>
        [AutoComplete]
        public long m_lngUpdateMoneyVO(clsWebMoneyVO p_MoneyVO, clsWebRuleVO p_RuleVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_money set title_vchr = ?, descpt_vchr = ?, denomination_dec = ?, price_dec = ?, validitystarttime_dtm = ?, validityendtime_dtm = ?,
       kind_int = ?, multiple_int = ?, reimbursable_int = ?, status_int = ?, rule_vchr = ?, onwerid_vchr = ?, type_vchr = nvl(?, type_vchr), hjalririaid_vchr = nvl(?, hjalririaid_vchr)
 where id_vchr = ?", m_objMoneyValues(p_MoneyVO, p_RuleVO));
        }
    }
}
