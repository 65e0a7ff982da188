using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge
    {
        #region 按收费项目生成病人费用
        /// <summary>
        /// 按收费项目生成病人费用：PatientChargeArr 中每个 clsBihPatientCharge_VO 写入一行
        /// t_opr_bih_patientcharge(新 pchargeid_chr 取 seq_pchargeid，左补0至18位)，
        /// 各行的 orderid_chr 均为 OrderID(传入为空时按时间生成)，createtype_int 为 Type。
        /// </summary>
        /// <param name="OrderDicArr">医嘱收费项目清单(本方法不读)</param>
        /// <param name="PatientChargeArr">病人费用清单</param>
        /// <param name="Type">类型(生成类型)</param>
        /// <param name="OrderID">医嘱流水号：返回本次费用行共用的流水号</param>
        /// <returns>大于0成功</returns>
        [AutoComplete]
        public long m_lngGenPatientChargeByDir(IPrincipal p_objPrincipal, ArrayList OrderDicArr, ArrayList PatientChargeArr, int Type, ref string OrderID, string p_strHjalririaID)
        {
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGenPatientChargeByDir");
            if (lngRes < 0)
            {
                return -1;
            }
            if (PatientChargeArr == null || PatientChargeArr.Count == 0)
            {
                return 0;
            }

            try
            {
                if (string.IsNullOrEmpty(OrderID))
                {
                    OrderID = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                }

                clsHRPTableService objHRPServ = new clsHRPTableService();
                long[] lngSeqids = null;
                lngRes = objHRPServ.m_lngGetSequences("seq_pchargeid", PatientChargeArr.Count, ref lngSeqids);
                if (lngRes <= 0 || lngSeqids == null || lngSeqids.Length != PatientChargeArr.Count)
                {
                    return -1;
                }

                string strSql = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat, orderid_chr,
                                     orderexectype_int, orderexecid_chr, clacarea_chr, createarea_chr, calccateid_chr,
                                     invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr, unitprice_dec,
                                     amount_dec, discount_dec, ismepay_int, des_vchr, createtype_int,
                                     creator_chr, create_dat, operator_chr, modify_dat, status_int,
                                     pstatus_int, activator_chr, activatetype_int, isrich_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr, needconfirm_int,
                                     totalmoney_dec, acctmoney_dec, attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr, hjalririaid_chr)
                                  values
                                    (?, ?, ?, sysdate, ?,
                                     ?, ?, ?, ?, ?,
                                     ?, ?, ?, ?, ?,
                                     ?, ?, ?, ?, ?,
                                     ?, sysdate, ?, sysdate, 1,
                                     ?, ?, ?, ?, ?,
                                     ?, ?, ?, ?, ?,
                                     ?, ?, ?, ?, ?,
                                     ?, ?, ?, ?, ?)";

                long lngAffectRow = 0;
                for (int i = 0; i < PatientChargeArr.Count; i++)
                {
                    clsBihPatientCharge_VO objVO = PatientChargeArr[i] as clsBihPatientCharge_VO;
                    IDataParameter[] objParam = null;
                    objHRPServ.CreateDatabaseParameter(41, out objParam);
                    int n = 0;
                    objParam[n++].Value = lngSeqids[i].ToString().PadLeft(18, '0');
                    objParam[n++].Value = objVO.PatientID;
                    objParam[n++].Value = objVO.RegisterID;
                    objParam[n++].Value = OrderID;
                    objParam[n++].Value = objVO.OrderExecType;
                    objParam[n++].Value = objVO.OrderExecID;
                    objParam[n++].Value = objVO.ClacArea;
                    objParam[n++].Value = objVO.CreateArea;
                    objParam[n++].Value = objVO.CalcCateID;
                    objParam[n++].Value = objVO.InvCateID;
                    objParam[n++].Value = objVO.ChargeItemID;
                    objParam[n++].Value = objVO.ChargeItemName;
                    objParam[n++].Value = objVO.Unit;
                    objParam[n++].Value = objVO.UnitPrice;
                    objParam[n++].Value = objVO.Amount;
                    objParam[n++].Value = objVO.Discount;
                    objParam[n++].Value = objVO.Ismepay;
                    objParam[n++].Value = objVO.Des;
                    objParam[n++].Value = Type;
                    objParam[n++].Value = objVO.Creator;
                    objParam[n++].Value = objVO.Operator;
                    objParam[n++].Value = objVO.PStatus;
                    objParam[n++].Value = objVO.Activator;
                    objParam[n++].Value = objVO.ActivateType;
                    objParam[n++].Value = objVO.IsRich;
                    objParam[n++].Value = objVO.CurAreaID;
                    objParam[n++].Value = objVO.CurBedID;
                    objParam[n++].Value = objVO.DoctorID;
                    objParam[n++].Value = objVO.Doctor;
                    objParam[n++].Value = objVO.DoctorGroupID;
                    objParam[n++].Value = objVO.NeedConfirm;
                    objParam[n++].Value = objVO.TotalMoney_dec;
                    objParam[n++].Value = objVO.AcctMoney_dec;
                    objParam[n++].Value = objVO.AttachOrderID;
                    objParam[n++].Value = objVO.AttachOrderBaseNum;
                    objParam[n++].Value = objVO.SPEC_VCHR;
                    objParam[n++].Value = objVO.PutMedicineFlag;
                    objParam[n++].Value = objVO.CHARGEDOCTORID_CHR;
                    objParam[n++].Value = objVO.CHARGEDOCTOR_VCHR;
                    objParam[n++].Value = objVO.CHARGEDOCTORGROUPID_CHR;
                    objParam[n++].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objParam);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                    objVO.PchargeID = objParam[0].Value.ToString();
                    objVO.OrderID = OrderID;
                }
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
    }
}
