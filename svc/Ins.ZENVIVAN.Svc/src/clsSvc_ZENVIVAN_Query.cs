using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.ZENVIVAN.Svc
{
    /// <summary>
    /// 沈阳医保中间层查询(181 Ins.ZENVIVAN.Gui 的 Inf_clsSvc_ZENVIVAN_Query): 医保字典(t_ins_sydyb_dic)、
    /// 本地医保入院登记(t_ins_sydyb_register)与结算记录(t_ins_sydyb_charge)、分值付费医师(t_bse_employee / t_ins_sydyb_doctor).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public partial class clsSvc_ZENVIVAN_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_ZENVIVAN_Query()
        {
        }

        /// <summary>
        /// 医保字典(insdeptcode_vchr 代码, insdeptname_vchr 名称), 按字典类别(YBCBD 参保地, XZLB 险种类别, ZJLX 证件类型 ...)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBDicInfo(string p_strType, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select insdeptcode_vchr, insdeptname_vchr
                                                      from t_ins_sydyb_dic
                                                     where type_vchr = ? and hjalririaid_chr = ? and status_int = 1
                                                     order by insdeptcode_vchr", out p_dtResult, p_strType, p_strHjalririaId);
        }

        /// <summary>
        /// 医保字典的代码与名称(ybcode, ybname), 如 JSXMFL 结算项目分类; 调用方以本院ID作分组ID传入, 字典按医院分, 故按医院取
        /// </summary>
        [AutoComplete]
        public long m_lngMatchedYBDic(string p_groupid, string p_type, string p_strHjalririaid, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select insdeptcode_vchr as ybcode, insdeptname_vchr as ybname
                                                      from t_ins_sydyb_dic
                                                     where type_vchr = ? and hjalririaid_chr = ? and status_int = 1
                                                     order by insdeptcode_vchr", out dtResult, p_type, p_strHjalririaid);
        }

        /// <summary>
        /// 住院号的医保入院登记(aab301 参保地, aac002/aac043/aac044 身份证/证件类型/证件号, ykc700 就诊登记号 ...);
        /// p_strJYD 为就医地(aab299), 登记未记就医地时也取
        /// </summary>
        [AutoComplete]
        public long m_lngGet0701ByInpatientId(string p_strInaptientId, string p_strJYD, string p_strHjalririaID, out DataTable dtb)
        {
            return clsParameterSqlTool.s_lngQuery(@"select y.inpatientid_chr, y.aac003, y.aab299, y.aab301, y.aac002, y.aac043, y.aac044, y.ykc700,
                                                           y.registerid_chr, y.status_int, y.oprecord_dat
                                                      from t_ins_sydyb_register y
                                                     where y.inpatientid_chr = ? and coalesce(y.aab299, ?, '') = coalesce(?, '') and y.hjalririaid_chr = ? and y.status_int <> -1
                                                     order by y.oprecord_dat desc", out dtb, p_strInaptientId, p_strJYD ?? string.Empty, p_strJYD ?? string.Empty, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号的医保结算记录(ykc618 结算流水号, akc194 结算日期, yzz021 ...), 未撤销的, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBCharegRecordByInpatientId(string p_strInaptientId, string p_strHjalririaID, out DataTable dtb)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.inpatientid_chr, c.aac003, c.aab301, c.aac002, c.aac043, c.aac044, c.ykc700, c.ykc618,
                                                           c.akc194, c.yzz021, c.akc264, c.invono_vchr, c.registerid_chr
                                                      from t_ins_sydyb_charge c
                                                     where c.inpatientid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
                                                     order by c.akc194 desc", out dtb, p_strInaptientId, p_strHjalririaID);
        }

        /// <summary>
        /// 月度申报的病人结算单: 结算日期在区间内、结算类别 sfks、险种 yblx(空为全部)的未撤销结算, 带入出院时间与诊断
        /// </summary>
        [AutoComplete]
        public long m_lngBinRenJeiSuanDan(string KSdate, string JSdate, string sfks, string yblx, string p_strHjalririaId, out DataTable dn)
        {
            DateTime dtmStart, dtmEnd;
            if (!DateTime.TryParse(KSdate, out dtmStart) || !DateTime.TryParse(JSdate, out dtmEnd))
            {
                dn = new DataTable();
                return -1;
            }
            List<object> lstValue = new List<object>(new object[] { dtmStart, dtmEnd, sfks, p_strHjalririaId });
            // 月度申报 (1981) also sends per row: ykc700 就诊登记号, ykc618 结算号, indays 住院天数 (calendar days, 0 read as 1),
            // aka130 就医类别 (11 门诊 / 21 住院, from sfks_chr 2/3), aae140 险种 (the settlement's yblx_chr)
            string strSql = @"select c.inpatientid_chr, c.aac003, c.aab301, c.aac044, c.akc194, c.akc264, c.ykc624, c.ykc630, c.ykc635,
                                     r.inpatient_dat as rysj, l.outhjalriria_dat as cysj, r.mzdiagnose_vchr, r.outdiagnose_vchr,
                                     c.ykc700, c.ykc618, c.yblx_chr as aae140, decode(c.sfks_chr, '3', '21', '11') as aka130,
                                     nvl(cast(trunc(nvl(l.outhjalriria_dat, c.akc194)) as date) - cast(trunc(r.inpatient_dat) as date), 0) as indays
                                from t_ins_sydyb_charge c
                                left join t_opr_bih_register r
                                  on r.registerid_chr = c.registerid_chr
                                left join t_opr_bih_leave l
                                  on l.registerid_chr = c.registerid_chr
                               where c.akc194 between ? and ?
                                 and c.sfks_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and c.status_int = 1";
            if (!string.IsNullOrEmpty(yblx))
            {
                strSql += " and c.yblx_chr = ?";
                lstValue.Add(yblx);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by c.aab301, c.akc194", out dn, lstValue.ToArray());
        }

        /// <summary>
        /// 分值付费医师列表: 在职员工(gh 工号, xm, xb, gmsfhm, lxdh, szks)及其医师备案信息; p_intUpload 1 已上传, 否则未上传
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorList(int p_intUpload, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr as gh, e.lastname_vchr as xm, e.sex_chr as xb, e.empidcard_chr as gmsfhm,
                                                           nvl(e.mobile_vchr, e.officephone_vchr) as lxdh, dp.deptname_vchr as szks,
                                                           d.ysbm, d.zylb, d.zyzglb, d.zyzgsj, d.zyzsh, d.zyzssj, d.zydd, d.zyfw, d.zyjszc, d.zyjszg, d.zyjszgsj,
                                                           d.zgzs, d.zgzssj, d.gwzt, d.sfld, d.kscj, d.cxdakf, d.cxdaklb, d.zjlnwg, d.lxsj, d.yycssj, d.yycsyj,
                                                           d.jbjgshsj, d.jbjgshyj, d.shzt, d.bz, nvl(d.upload_int, 0) as upload_int
                                                      from t_bse_employee e
                                                      left join t_ins_sydyb_doctor d
                                                        on d.empid_chr = e.empid_chr
                                                       and d.hjalririaid_chr = e.hjalririaid_chr
                                                      left join t_bse_deptdesc dp
                                                        on dp.deptid_chr = e.deptcode_chr
                                                       and dp.hjalririaid_chr = e.hjalririaid_chr
                                                     where e.hjalririaid_chr = ?
                                                       and nvl(e.status_int, 1) = 1
                                                       and nvl(d.upload_int, 0) = ?
                                                     order by e.empno_chr", out p_dtbResult, p_strHjalririaID, p_intUpload == 1 ? 1 : 0);
        }
    }
}
