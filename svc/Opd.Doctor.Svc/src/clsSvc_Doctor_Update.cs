using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Globalization;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Svc
{
    /// <summary>
    /// 业务层：门诊医生站保存处方（处方主表 t_opr_outpatientrecipe，西药明细 t_opr_outpatientpwmrecipede）
    /// 调用者: 医生工作站（接口 jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Update）
    /// 处方保存后 pstauts_int 为 VO 所给状态（新开 1 未收费），由门诊收费收费（2），门诊药房配药发药
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_Doctor_Update : clsMiddleTierBase
    {
        public clsSvc_Doctor_Update()
            : base()
        {
            this.strObjectName = "clsSvc_Doctor_Update";
        }

        /// <summary>
        /// 保存处方主体：处方号为空时新开一张（处方号取当时时刻 yyyyMMddHHmmssffff），否则改它的身份、处方类型与病历号
        /// blnSaveCash 为假时处方不挂病历
        /// </summary>
        [AutoComplete]
        public long m_mthSaveRecipeMain(IPrincipal p_objPrincipal, clsOutPatientRecipe_VO clsVO, out string p_strID, bool blnSaveCash, string p_strHjalririaID)
        {
            p_strID = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            if (clsVO == null)
                return -1;
            if (!blnSaveCash)
                clsVO.m_strCaseHistoryID = null;
            else if (string.IsNullOrEmpty(clsVO.m_strCaseHistoryID))
                clsVO.m_strCaseHistoryID = string.IsNullOrEmpty(clsVO.m_strOutpatRecipeID) ? p_strID : clsVO.m_strOutpatRecipeID;
            string strRecipeType = string.IsNullOrEmpty(clsVO.m_strRecipeType) ? "0" : clsVO.m_strRecipeType.Trim();

            if (!string.IsNullOrEmpty(clsVO.m_strOutpatRecipeID))
            {
                p_strID = clsVO.m_strOutpatRecipeID;
                return clsParameterSqlTool.s_lngExecute(@"update t_opr_outpatientrecipe
                                                             set paytypeid_chr = ?, type_int = ?, casehisid_chr = ?, confirmdesc_vchr = ?
                                                           where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                    clsVO.m_strPatientType, s_decNumber(strRecipeType), clsVO.m_strCaseHistoryID, clsVO.m_strConfirmDesc, p_strID, p_strHjalririaID);
            }

            clsVO.m_strOutpatRecipeID = p_strID;
            DateTime datNow = DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe
                                                          (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, createdate_dat, registerid_chr, diagdr_chr, diagdept_chr,
                                                           recordemp_chr, recorddate_dat, pstauts_int, paytypeid_chr, casehisid_chr, recipeflag_int, type_int,
                                                           createtype_int, deptmed_int, opfurtherdiag_int, confirmdesc_vchr, recipeorgdate_dat)
                                                   values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_strID, p_strHjalririaID, clsVO.m_strPatientID, s_datParse(clsVO.m_strCreateDate, datNow), clsVO.m_strRegisterID,
                clsVO.m_strDoctorID, clsVO.m_strDepID, clsVO.m_strOperatorID, s_datParse(clsVO.m_strRecordDate, datNow), clsVO.m_intPStatus,
                clsVO.m_strPatientType, clsVO.m_strCaseHistoryID, clsVO.m_intType, s_decNumber(strRecipeType), clsVO.intCreatetype,
                clsVO.intDeptmed, clsVO.intOpfurtherdiag, clsVO.m_strConfirmDesc, s_datParse(clsVO.m_strRecipeOrgDate, datNow));
        }

        /// <summary>
        /// 保存西药明细：处方原有的西药行先删去再按数组重写（行号为空时按顺序 1、2、3…），明细号取 seq_recipeid
        /// 总量 tolqty_dec（收费与发药的数量）未给时取每次量，金额未给时为单价乘总量
        /// </summary>
        [AutoComplete]
        public long m_mthSaveDetail1(IPrincipal p_objPrincipal, clsOutpatientPWMRecipeDe_VO[] clsVO, string strRecipe, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?", strRecipe, p_strHjalririaID);
            if (lngRes <= 0 || clsVO == null)
                return lngRes;
            for (int i = 0; i < clsVO.Length; i++)
            {
                clsOutpatientPWMRecipeDe_VO objDe = clsVO[i];
                if (objDe == null)
                    continue;
                string strRowNo = string.IsNullOrEmpty(objDe.m_strRowNo) ? (i + 1).ToString() : objDe.m_strRowNo;
                string strRowNo2 = string.IsNullOrEmpty(objDe.m_strRowNo2) ? (i + 1).ToString() : objDe.m_strRowNo2;
                decimal decTolQty = objDe.m_decTolQty != 0 ? objDe.m_decTolQty : objDe.m_decQty;
                decimal decTolPrice = objDe.m_decTolPrice != 0 ? objDe.m_decTolPrice : Math.Round(objDe.m_decPrice * decTolQty, 2);
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede
                                                              (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, rowno_chr, rowno_vchr2, itemid_chr, itemname_vchr,
                                                               itemspec_vchr, unitid_chr, usageid_chr, freqid_chr, qty_dec, unitprice_mny, tolprice_mny, tolqty_dec, days_int,
                                                               discount_dec, hypetest_int, desc_vchr, usageparentid_vchr, attachparentid_vchr, dosage_dec, dosageunit_chr,
                                                               attachitembasenum_dec, usageitembasenum_dec, deptmed_int, execdeptid_chr, execdeptname_vchr,
                                                               unittype_int, unitscale_dec, inhjalririausetimes_dec, iscalcflag_int, ispatientmed_int, medstoreid_chr)
                                                       select seq_recipeid.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? from dual",
                    strRecipe, p_strHjalririaID, strRowNo, strRowNo2, objDe.m_strItemID, objDe.m_strItemname,
                    objDe.m_strItemspec, objDe.m_strUnit, objDe.m_strUsageID, objDe.m_strFrequency, objDe.m_decQty, objDe.m_decPrice, decTolPrice, decTolQty, objDe.m_decDays,
                    objDe.m_decDiscount == 0 ? 100m : objDe.m_decDiscount, s_decNumber(objDe.m_strHYPETEST_INT), objDe.m_strDESC_VCHR, objDe.m_strUSAGEPARENTID_VCHR, objDe.m_strATTACHPARENTID_VCHR,
                    objDe.m_decDosage, objDe.m_strDosageunit, objDe.m_decAttachitembasenum, objDe.m_decUsageitembasenum, objDe.m_intDeptmed, objDe.m_strExecDeptID, objDe.m_strExecDeptName,
                    s_decNumber(objDe.UnitType), s_decNumber(objDe.UnitScale), objDe.decInHjalririaUseTimes, objDe.m_intIsCalcFlag, objDe.m_intIsPatMed, objDe.m_strMedstoreID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return m_lngBookMedDeduct(clsVO, strRecipe, p_strHjalririaID);
        }

        /// <summary>
        /// 医生站开出的药品由医生站扣库（收费处只扣收费处录入的药品）：处方原有的扣药明细退回可用库存后删去，
        /// 再按执行科室（药房）的批次为每行药品重排扣药明细 t_opr_recipededuct（行号为明细的 rowno_vchr2，收费时带到药房），扣可用库存。
        /// 库存不足或无库存时返回 -1；药房发药时按这些批次出库
        /// </summary>
        private long m_lngBookMedDeduct(clsOutpatientPWMRecipeDe_VO[] p_objLines, string p_strRecipeID, string p_strHjalririaID)
        {
            clsSVC_UpdateStorage objStorage = new clsSVC_UpdateStorage();
            string strMsg;
            DataTable dtbOld;
            long lngRes = clsParameterSqlTool.s_lngQuery("select medseriesid_int, opamount_dec, ipamount_dec from t_opr_recipededuct where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                out dtbOld, p_strRecipeID, p_strHjalririaID);
            if (lngRes > 0 && dtbOld != null && dtbOld.Rows.Count > 0)
            {
                lngRes = objStorage.m_lngAddAvailableStorageByMZ(s_objStorageInf(dtbOld, p_strRecipeID), out strMsg, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
                clsParameterSqlTool.s_lngExecute("delete from t_opr_recipededuct where outpatrecipeid_chr = ? and hjalririaid_chr = ?", p_strRecipeID, p_strHjalririaID);
            }
            List<MedDeduct_VO> lstMed = new List<MedDeduct_VO>();
            for (int i = 0; i < p_objLines.Length; i++)
            {
                clsOutpatientPWMRecipeDe_VO objDe = p_objLines[i];
                if (objDe == null || string.IsNullOrEmpty(objDe.m_strExecDeptID))
                    continue;
                MedDeduct_VO objMed = new MedDeduct_VO();
                objMed.strRecipeID = p_strRecipeID;
                objMed.intRowNO = int.Parse(string.IsNullOrEmpty(objDe.m_strRowNo2) ? (i + 1).ToString() : objDe.m_strRowNo2);
                objMed.strItemID = objDe.m_strItemID;
                objMed.strItemName = objDe.m_strItemname;
                objMed.decAmount = objDe.m_decTolQty != 0 ? objDe.m_decTolQty : objDe.m_decQty;
                // 明细单位类型 1 为最小单位（按最小单位扣），否则按门诊包装单位
                objMed.intUnitFlag = objDe.UnitType == "1" ? 1 : 0;
                objMed.strExecDeptID = objDe.m_strExecDeptID;
                lstMed.Add(objMed);
            }
            if (lstMed.Count == 0)
                return 1;
            List<clsMedDeduct_VO> lstDeduct;
            if (!new clsSvc_QueryStoreage().m_blnGetMedDeduct(lstMed, out lstDeduct, out strMsg, p_strHjalririaID) || lstDeduct == null || lstDeduct.Count == 0)
                return -1;
            clsDS_UpdateStorageInf_VO[] arrInf = new clsDS_UpdateStorageInf_VO[lstDeduct.Count];
            for (int i = 0; i < lstDeduct.Count; i++)
            {
                clsMedDeduct_VO objDeduct = lstDeduct[i];
                decimal decPack = objDeduct.PackQty == 0 ? 1 : objDeduct.PackQty;
                decimal decOpAmount = objDeduct.ChargeType == clsMedDeduct_VO.enmChargeType.OutCharge ? objDeduct.Amount : Math.Round(objDeduct.Amount / decPack, 2);
                decimal decIpAmount = objDeduct.ChargeType == clsMedDeduct_VO.enmChargeType.OutCharge ? objDeduct.Amount * decPack : objDeduct.Amount;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_recipededuct
                                                              (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr, medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                               ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec, hjalririaid_chr)
                                                       values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)",
                    p_strRecipeID, decimal.Parse(objDeduct.DSSeriesID), objDeduct.DrugStoreID, objDeduct.MedicineID, objDeduct.LotNo, objDeduct.ChargeType,
                    decOpAmount, decIpAmount, objDeduct.strRowNO2, objDeduct.StorageRackID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
                arrInf[i] = new clsDS_UpdateStorageInf_VO();
                arrInf[i].m_lngSERIESID_INT = long.Parse(objDeduct.DSSeriesID);
                arrInf[i].m_dblIPREALGROSS_INT = (double)decIpAmount;
                arrInf[i].m_dblOPREALGROSS_INT = (double)decOpAmount;
                arrInf[i].m_strRelateRecipeId = p_strRecipeID;
                arrInf[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-医生站提交处方";
            }
            lngRes = objStorage.m_lngDeductAvailableStorageByMZ(arrInf, out strMsg, p_strHjalririaID);
            return lngRes < 0 ? -1 : 1;
        }

        /// <summary>
        /// 扣药明细 (medseriesid_int, opamount_dec, ipamount_dec) 转为库存增减参数
        /// </summary>
        private static clsDS_UpdateStorageInf_VO[] s_objStorageInf(DataTable p_dtbDeduct, string p_strRecipeID)
        {
            clsDS_UpdateStorageInf_VO[] arrInf = new clsDS_UpdateStorageInf_VO[p_dtbDeduct.Rows.Count];
            for (int i = 0; i < arrInf.Length; i++)
            {
                DataRow dr = p_dtbDeduct.Rows[i];
                arrInf[i] = new clsDS_UpdateStorageInf_VO();
                arrInf[i].m_lngSERIESID_INT = Convert.ToInt64(dr["medseriesid_int"]);
                arrInf[i].m_dblIPREALGROSS_INT = Convert.ToDouble(dr["ipamount_dec"]);
                arrInf[i].m_dblOPREALGROSS_INT = Convert.ToDouble(dr["opamount_dec"]);
                arrInf[i].m_strRelateRecipeId = p_strRecipeID;
            }
            return arrInf;
        }

        /// <summary>
        /// 接诊：记下接诊记录 t_opr_takediagrec（接诊号取当时时刻，医生、科室、时间、病人、身份），候诊表的该挂号改为 3 已接诊；
        /// 已接诊过的挂号不再记一条，回出原来的接诊号。p_strOrderid（预约单）在这里为空
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewTakeDiagrec(IPrincipal p_objPrincipal, out string p_strRecordID, clsTakeDiagrec p_objRecord, string strHosID, string p_strHjalririaID, out string p_strOrderid)
        {
            p_strRecordID = null;
            p_strOrderid = string.Empty;
            if (p_objRecord == null || string.IsNullOrEmpty(p_objRecord.m_strREGISTERID_CHR))
                return -1;
            DataTable dtbOld;
            long lngRes = clsParameterSqlTool.s_lngQuery("select takediagrecid_chr from t_opr_takediagrec where registerid_chr = ? and hjalririaid_chr = ?",
                out dtbOld, p_objRecord.m_strREGISTERID_CHR, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            if (dtbOld.Rows.Count > 0)
            {
                p_strRecordID = dtbOld.Rows[0][0].ToString();
            }
            else
            {
                p_strRecordID = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_takediagrec (takediagrecid_chr, rowid, hjalririaid_chr, registerid_chr, takediagdr_chr, takediagdept_chr, takediagtime_dat, patientid_chr, paytypeid_chr)
                                                            values (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    p_strRecordID, p_strRecordID, p_strHjalririaID, p_objRecord.m_strREGISTERID_CHR, p_objRecord.m_strTAKEDIAGDR_CHR, p_objRecord.m_strTAKEDIAGDEPT_CHR,
                    s_datParse(p_objRecord.m_strTAKEDIAGTIME_DAT, DateTime.Now), p_objRecord.m_strPatientID, p_objRecord.m_strPayTypeID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute("update t_opr_waitdiaglist set pstatus_int = 3, callpatdocid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?",
                p_objRecord.m_strTAKEDIAGDR_CHR, p_objRecord.m_strREGISTERID_CHR, p_strHjalririaID);
        }

        /// <summary>
        /// 就诊结束：候诊表的该挂号（strWaitID 给出时为该条）改为 4 就诊结束
        /// </summary>
        [AutoComplete]
        public long m_lngEndTakeReg(IPrincipal p_objPrincipal, string strRegID, string strWaitID, string p_strHjalririaID)
        {
            return s_lngSetWaitStatus(4, strRegID, strWaitID, p_strHjalririaID);
        }

        /// <summary>
        /// 退回候诊：候诊表的该挂号改回 1 候诊，接诊记录删去
        /// </summary>
        [AutoComplete]
        public long m_lngReturnWait(IPrincipal p_objPrincipal, string strRegID, string strWaitID, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_takediagrec where registerid_chr = ? and hjalririaid_chr = ?", strRegID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return s_lngSetWaitStatus(1, strRegID, strWaitID, p_strHjalririaID);
        }

        private static long s_lngSetWaitStatus(int p_intStatus, string p_strRegID, string p_strWaitID, string p_strHjalririaID)
        {
            if (!string.IsNullOrEmpty(p_strWaitID))
                return clsParameterSqlTool.s_lngExecute("update t_opr_waitdiaglist set pstatus_int = ? where waitdiaglistid_chr = ? and hjalririaid_chr = ?", p_intStatus, p_strWaitID, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("update t_opr_waitdiaglist set pstatus_int = ? where registerid_chr = ? and hjalririaid_chr = ?", p_intStatus, p_strRegID, p_strHjalririaID);
        }

        /// <summary>
        /// 保存病历：IsNew 时新记一份（病历号取当时时刻，由 strCashID 带回），否则改 strCashID 那份的主诉、现病史、既往史、辅助检查、诊断、处理与备注。
        /// strHosID、p_enmHjalriria、p_lstEncryptionVO（病历的电子签名）在这里不用
        /// </summary>
        [AutoComplete]
        public long m_mthSaveCaseHistory(IPrincipal p_objPrincipal, clsOutpatientCaseHis_VO clsVO, bool IsNew, ref string strCashID, string strHosID, string p_strHjalririaID, enmHjalriria p_enmHjalriria, List<clsDSEncryption_VO> p_lstEncryptionVO)
        {
            if (clsVO == null)
                return -1;
            DateTime datNow = DateTime.Now;
            if (IsNew || string.IsNullOrEmpty(strCashID))
            {
                strCashID = string.IsNullOrEmpty(clsVO.m_strCaseHisID) ? datNow.ToString("yyyyMMddHHmmssffff") : clsVO.m_strCaseHisID;
                clsVO.m_strCaseHisID = strCashID;
                return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientcasehis
                                                              (casehisid_chr, hjalririaid_chr, registerid_chr, patientid_chr, diagdr_chr, diagdept_chr, recordemp_chr, recorddate_dat, modifydate_dat,
                                                               diagmain_vchr, diagcurr_vchr, diaghis_vchr, aidcheck_vchr, diag_vchr, treatment_vchr, remark_vchr, anaphylaxis_vchr, status_int)
                                                       values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    strCashID, p_strHjalririaID, clsVO.m_strRegisterID, clsVO.m_strPatientID, clsVO.m_strDiagDrID, clsVO.m_strDiagDeptID, clsVO.m_strRecordEmpID,
                    s_datParse(clsVO.m_strRecordDate, datNow), datNow, clsVO.strDiagMain, clsVO.strDiagCurr, clsVO.strDiagHis, clsVO.strAidCheck, clsVO.strDiag,
                    clsVO.strTreatMent, clsVO.strReMark, clsVO.strAnaPhyLaXis, clsVO.m_intStatus);
            }
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_outpatientcasehis
                                                         set diagmain_vchr = ?, diagcurr_vchr = ?, diaghis_vchr = ?, aidcheck_vchr = ?, diag_vchr = ?, treatment_vchr = ?, remark_vchr = ?,
                                                             anaphylaxis_vchr = ?, modifydate_dat = ?
                                                       where casehisid_chr = ? and hjalririaid_chr = ?",
                clsVO.strDiagMain, clsVO.strDiagCurr, clsVO.strDiagHis, clsVO.strAidCheck, clsVO.strDiag, clsVO.strTreatMent, clsVO.strReMark, clsVO.strAnaPhyLaXis, datNow,
                strCashID, p_strHjalririaID);
        }

        /// <summary>
        /// 叫号语音已播 (287 门诊显示屏 after playing a call): the patient's unplayed calls (t_opr_sendsound status_int 0) become 1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendSound(string strPatientId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_sendsound set status_int = 1 where patientid_chr = ? and status_int = 0", strPatientId);
        }

        private static object s_datParse(string p_strDate, DateTime p_datDefault)
        {
            DateTime dat;
            if (!string.IsNullOrEmpty(p_strDate) && DateTime.TryParse(p_strDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out dat))
                return dat;
            return p_datDefault;
        }

        private static object s_decNumber(string p_strValue)
        {
            decimal dec;
            if (!string.IsNullOrEmpty(p_strValue) && decimal.TryParse(p_strValue.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dec))
                return dec;
            return null;
        }
    }
}
