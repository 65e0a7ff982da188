/*
 * Adds two dispensing helpers to the pharmacy query service: a member-by-member copy of a put-med
 * detail value object, and a routine that writes lot text into a `lotnoInfo` column of a
 * dispensing detail table. For each detail row, the lot routine loads the ordered charge ids of
 * the row's order execution and the stored lot text for that execution. It then uses the row's
 * charge id's 1-based position to pick the matching numbered line of lot text. Non-empty query
 * results are cached per order execution id, and one service object serves every query and is
 * disposed in `finally`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;
using System.Linq;
using System.Linq.Expressions;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    {
        #region 升级医嘱的时候 法相药物数量
        /// <summary>
        /// 深度复制对象
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private static clsT_Bih_Opr_Putmeddetail_VO DeepCopyT_Bih_Opr_Putmeddetail_VO(clsT_Bih_Opr_Putmeddetail_VO original)
        {
            //采用实体对象的复制
            clsT_Bih_Opr_Putmeddetail_VO copy = new clsT_Bih_Opr_Putmeddetail_VO();
            // Only the members assigned here carry over to the copy; any other member keeps
            // whatever the parameterless constructor gives it, so a member added to the value
            // object must also be added to this list. A null `original` throws at this first read.
            copy.m_strPUTMEDDETAILID_CHR = original.m_strPUTMEDDETAILID_CHR;
            copy.m_strBedID = original.m_strBedID;
            copy.m_strBedNo = original.m_strBedNo;
            copy.m_strPaientSex = original.m_strPaientSex;
            copy.m_intPaientAge = original.m_intPaientAge;
            copy.m_strPaientName = original.m_strPaientName;
            copy.m_strOrderExecTypeName = original.m_strOrderExecTypeName;
            copy.m_strCreatName = original.m_strCreatName;
            copy.m_strPutTypeName = original.m_strPutTypeName;
            copy.m_strUsageName = original.m_strUsageName;
            copy.m_strMedSpec = original.m_strMedSpec;
            copy.m_strFreqName = original.m_strFreqName;
            copy.m_strASSISTCODE_CHR = original.m_strASSISTCODE_CHR;
            copy.m_intRATETYPE_INT = original.m_intRATETYPE_INT;
            copy.m_intITEMSRCTYPE_INT = original.m_intITEMSRCTYPE_INT;
            copy.m_strMEDSTOREID_CHR = original.m_strMEDSTOREID_CHR;
            copy.m_intMEDICNETYPE_INT = original.m_intMEDICNETYPE_INT;
            copy.m_intPUTMEDTYPE_INT = original.m_intPUTMEDTYPE_INT;
            copy.m_intRepare_int = original.m_intRepare_int;
            copy.m_strPausereason_vchr = original.m_strPausereason_vchr;
            copy.m_intPauseflg_int = original.m_intPauseflg_int;
            copy.m_intGroupNo = original.m_intGroupNo;
            copy.m_strFeelDes = original.m_strFeelDes;
            copy.m_intFeelResult = original.m_intFeelResult;
            copy.m_strAreaName = original.m_strAreaName;
            copy.m_intIPChargeFlag = original.m_intIPChargeFlag;
            copy.m_strRemark = original.m_strRemark;
            copy.m_strRequirTime = original.m_strRequirTime;
            copy.m_strDeptID = original.m_strDeptID;
            copy.m_strDoctorID = original.m_strDoctorID;
            copy.m_strIPAvailableGross = original.m_strIPAvailableGross;
            copy.m_strSeriesID = original.m_strSeriesID;
            copy.m_strComment = original.m_strComment;
            copy.m_intStatus_int = original.m_intStatus_int;
            copy.m_intOUTGETMEDDAYS_INT = original.m_intOUTGETMEDDAYS_INT;
            copy.m_intACTIVATETYPE_INT = original.m_intACTIVATETYPE_INT;
            copy.m_strAREAID_CHR = original.m_strAREAID_CHR;
            copy.m_strPAIENTID_CHR = original.m_strPAIENTID_CHR;
            copy.m_strREGISTERID_CHR = original.m_strREGISTERID_CHR;
            copy.m_strORDERID_CHR = original.m_strORDERID_CHR;
            copy.m_strORDEREXECID_CHR = original.m_strORDEREXECID_CHR;
            copy.m_intORDEREXECTYPE_INT = original.m_intORDEREXECTYPE_INT;
            copy.m_intRECIPENO_INT = original.m_intRECIPENO_INT;
            copy.m_dblDOSAGE_DEC = original.m_dblDOSAGE_DEC;
            copy.m_strDOSAGEUNIT_VCHR = original.m_strDOSAGEUNIT_VCHR;
            copy.m_strCHARGEITEMID_CHR = original.m_strCHARGEITEMID_CHR;
            copy.m_strMEDID_CHR = original.m_strMEDID_CHR;
            copy.m_strMEDNAME_VCHR = original.m_strMEDNAME_VCHR;
            copy.m_intISRICH_INT = original.m_intISRICH_INT;
            copy.m_strDOSETYPEID_CHR = original.m_strDOSETYPEID_CHR;
            copy.m_strEXECFREQID_CHR = original.m_strEXECFREQID_CHR;
            copy.m_intEXECTIMES_INT = original.m_intEXECTIMES_INT;
            copy.m_intEXECDAYS_INT = original.m_intEXECDAYS_INT;
            copy.m_intNEEDCONFIRM_INT = original.m_intNEEDCONFIRM_INT;
            copy.m_intAREASEQ_INT = original.m_intAREASEQ_INT;
            copy.m_intIFCONFIRM_INT = original.m_intIFCONFIRM_INT;
            copy.m_strPUBDATE_DAT = original.m_strPUBDATE_DAT;
            copy.m_strEXECTIME_VCHR = original.m_strEXECTIME_VCHR;
            copy.m_strPUTMEDREQID_CHR = original.m_strPUTMEDREQID_CHR;
            copy.m_intISRECRUIT_INT = original.m_intISRECRUIT_INT;
            copy.m_intPUTTYPE_INT = original.m_intPUTTYPE_INT;
            copy.m_strCREATE_DAT = original.m_strCREATE_DAT;
            copy.m_strCREATOR_CHR = original.m_strCREATOR_CHR;
            copy.m_strPCHARGEID_CHR = original.m_strPCHARGEID_CHR;
            copy.m_dblGET_DEC = original.m_dblGET_DEC;
            copy.m_strUNIT_VCHR = original.m_strUNIT_VCHR;
            copy.m_dblUNITPRICE_MNY = original.m_dblUNITPRICE_MNY;
            copy.m_intISPUT_INT = original.m_intISPUT_INT;

            // The returned object is separate from `original`, so later assignments to its members
            // leave the source untouched.
            return copy;
        }

        #endregion

        #region 发药 - 赋值批次号
        //=======================================================
        //info:发药 - 赋值批次号
        //======================================================= 
        public void m_mthSetPubmedDetailLotnoInfo(ref DataTable p_dtDetail, string p_strHjalririaID)
        {
            // The column is added before the try block and before the setting check, so callers
            // find `lotnoInfo` even when the method returns early or fails; a null table throws
            // here without being logged.
            if (!p_dtDetail.Columns.Contains("lotnoInfo")) p_dtDetail.Columns.Add("lotnoInfo");
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objSQLParamArr = null;
            string sql = string.Empty;
            Int64 ret = 0;
            try
            {
                // This one service object runs the setting lookup and every query below, and the
                // `finally` block releases it on every exit path.
                objHRPServ = new clsHRPTableService();
                // Unless setting 5101 is exactly "1" for this hjalriria, nothing is filled in and
                // lotnoInfo stays empty.
                if (objHRPServ.m_strGetSysSettingValue("5101", p_strHjalririaID) != "1") return;
                // Both dictionaries are keyed by order execution id, so rows that share an
                // execution reuse the same query results.
                Dictionary<string, List<string>> oderExecPchargeidList = new Dictionary<string, List<string>>();//键：医嘱执行表的orderexecid; 值：医嘱计费表的pchargeid
                Dictionary<string, Dictionary<string, string>> orderExecLotInfo1 = new Dictionary<string, Dictionary<string, string>>(); //键：医嘱执行表的orderexecid; 值：字典 键：批次号，值：批次信息  
                foreach (DataRow drDetail in p_dtDetail.Rows)
                {
                    var orderExecID = drDetail["orderexecid_chr"].ToString();
                    List<string> pchargeidLst = null;
                    if (oderExecPchargeidList.ContainsKey(orderExecID))
                        pchargeidLst = oderExecPchargeidList[orderExecID];
                    else
                    {
                        // The ordering matters: a charge id's position in this sorted list is the
                        // sequence number looked up in the lot text below.
                        sql = @"select t.pchargeid_chr from t_opr_bih_patientcharge t 
where t.hjalririaid_chr=? and t.ORDEREXECID_CHR=? order by t.pchargeid_chr";
                        objSQLParamArr = null;
                        // The parameters are positional, filled in the same order as the `?`
                        // placeholders in the SQL.
                        objHRPServ.CreateDatabaseParameter(2, ref objSQLParamArr);
                        objSQLParamArr[0].Value = ((object)p_strHjalririaID);
                        objSQLParamArr[1].Value = ((object)orderExecID);
                        DataTable dtRet = null;
                        ret = objHRPServ.lngGetDataTableWithParameters(sql, ref dtRet, objSQLParamArr);
                        if (dtRet != null && dtRet.Rows.Count > 0)
                        {
                            pchargeidLst = new List<string>();
                            foreach (DataRow dr2 in dtRet.Rows)
                            {
                                pchargeidLst.Add(dr2["pchargeid_chr"].ToString());
                            }
                            // Only non-empty results are cached, so an execution with no charge
                            // rows is queried again for each detail row that carries it.
                            oderExecPchargeidList.Add(orderExecID, pchargeidLst);
                        }
                    }
                    if (pchargeidLst == null || pchargeidLst.Count == 0)
                        continue;

                    // A charge id not found for its execution leaves the row's `lotnoInfo` unset.
                    int pchargeidIndex = pchargeidLst.IndexOf(drDetail["pchargeid_chr"].ToString());
                    if (pchargeidIndex < 0) continue;
                    // The position is converted to 1-based: with sorted ids `A`, `B`, `C`, a row
                    // whose charge id is `B` gets index 1, which becomes 2, matching the lot line
                    // keyed `2`.
                    pchargeidIndex = pchargeidIndex + 1;
                    Dictionary<string, string> orderExecLotInfo = null;
                    if (orderExecLotInfo1.ContainsKey(orderExecID))
                        orderExecLotInfo = orderExecLotInfo1[orderExecID];
                    else
                    {
                        // The order execution id is matched against `outpatrecipeid_chr` here; the
                        // parameter order below is swapped relative to the first query to follow
                        // this statement's placeholders.
                        sql = @"select t.lotpricelotinfo from jalmedor.t_opr_lotpricetakeinfo t where t.outpatrecipeid_chr=? and t.hjalririaid_chr=?";
                        objSQLParamArr = null;
                        objHRPServ.CreateDatabaseParameter(2, ref objSQLParamArr);
                        objSQLParamArr[0].Value = orderExecID;
                        objSQLParamArr[1].Value = p_strHjalririaID;
                        DataTable dtRet = null;
                        ret = objHRPServ.lngGetDataTableWithParameters(sql, ref dtRet, objSQLParamArr);
                        if (dtRet != null && dtRet.Rows.Count > 0)
                        {
                            orderExecLotInfo = new Dictionary<string, string>();
                            foreach (DataRow dr2 in dtRet.Rows)
                            {
                                // Each stored text is split on LF or CRLF line endings, and each
                                // line is expected to look like a sequence number, a colon, then
                                // the lot details.
                                string[] arr2 = System.Text.RegularExpressions.Regex.Split(dr2["lotpricelotinfo"].ToString(), @"\r?\n");
                                foreach (string str2 in arr2)
                                {
                                    // Blank lines, such as the one left after a trailing line
                                    // break, are skipped.
                                    if (string.IsNullOrEmpty(str2)) continue;
                                    // Only the first colon separates the parts, so for the line
                                    // `2:abc:def` the key is `2` and the value is `abc:def`.
                                    int colonIndex = str2.IndexOf(":");
                                    string seq = str2.Substring(0, colonIndex);
                                    string lotInfo = str2.Substring(colonIndex + 1);
                                    // Lines from every returned row are merged into one dictionary
                                    // for the execution.
                                    orderExecLotInfo.Add(seq, lotInfo);
                                }
                            }
                            orderExecLotInfo1.Add(orderExecID, orderExecLotInfo);
                        }
                    }
                    if (orderExecLotInfo == null || orderExecLotInfo.Count == 0)
                        continue;
                    // Rows whose sequence number has no lot line keep an empty `lotnoInfo`.
                    if (orderExecLotInfo.ContainsKey(pchargeidIndex.ToString()))
                    {
                        drDetail["lotnoInfo"] = orderExecLotInfo[pchargeidIndex.ToString()];
                    }

                }
                // `AcceptChanges` marks the filled-in values as the rows' original state, so they
                // do not appear as pending modifications to a later data adapter update.
                p_dtDetail.AcceptChanges();
            }
            catch (Exception exp)
            {
                //错误信息
                string strOutFromInfo = exp.Message;
                // The error is logged and swallowed, so the caller gets no signal. Rows filled
                // before the failure keep their values, but `AcceptChanges` is not reached for
                // them.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool ret1 = objLog.LogError(exp);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    // This disposal also runs after the early return when the setting is off.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
        }
        #endregion
    }
}
