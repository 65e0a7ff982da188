using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 药房设置、过敏登记、组套开医嘱、术后/产后/转科/出院等停全部长嘱的医嘱、重整、撤回
    /// </summary>
    public partial class clsBIHOrderService
    {
        #region 药房设置、过敏
        /// <summary>
        /// 保存用户药房设置(t_bse_bih_storageusersetting): p_blnUpdate 时改, 否则新增
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserSetting(IPrincipal p_objPrincipal, clsStorageUserSettingVO p_objUserSetting, bool p_blnUpdate, string p_strHjalririaID)
        {
            if (p_objUserSetting == null) return -1;
            object[] objValues = { p_objUserSetting.m_strWMStorageID, p_objUserSetting.m_strCMStorageID, p_objUserSetting.m_strIvdStorageID,
                p_objUserSetting.m_strCLStorageID, p_objUserSetting.m_strEmpID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngExecute(p_blnUpdate
                ? @"update t_bse_bih_storageusersetting
   set wmstorageid_chr = ?, cmstorageid_chr = ?, ivdstorageid_chr = ?, clstorageid_chr = ?
 where empid_chr = ?
   and hjalririaid_chr = ?"
                : @"insert into t_bse_bih_storageusersetting (wmstorageid_chr, cmstorageid_chr, ivdstorageid_chr, clstorageid_chr, empid_chr, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?)", objValues);
        }

        /// <summary>
        /// 登记病人的药物过敏(t_opr_patallergicmed): 药物(名称)与过敏表现, 登记人与时间
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAllergicInfo(IPrincipal p_objPrincipal, clsAllergic_VO p_objAllergicVO, string p_strHjalririaID)
        {
            if (p_objAllergicVO == null) return -1;
            DateTime dtmCreate = p_objAllergicVO.m_dtmCREATE_DAT == DateTime.MinValue ? DateTime.Now : p_objAllergicVO.m_dtmCREATE_DAT;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patallergicmed
  (seqid_chr, patientid_chr, allergicmedid_chr, resultdesc_vchr, modempid_chr, moddatetime_dat, status_int, source_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, 1, 2, ?)", dtmCreate.ToString("yyyyMMddHHmmssfff"), p_objAllergicVO.PATIENTID_CHR, p_objAllergicVO.ALLERGICMED_VCHR,
                p_objAllergicVO.ALLERGICDESC_VCHR, p_objAllergicVO.CREATEEMPID_CHR, dtmCreate, p_strHjalririaID);
        }

        /// <summary>
        /// 删除(停用 status_int 0)病人在该登记时间的过敏记录
        /// </summary>
        [AutoComplete]
        public long m_lngDelAllergicInfo(IPrincipal p_objPrincipal, string p_strPatientID, DateTime p_dtmCreateDate, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_patallergicmed set status_int = 0 where patientid_chr = ? and moddatetime_dat = ? and hjalririaid_chr = ?",
                p_strPatientID, p_dtmCreateDate, p_strHjalririaID);
        }
        #endregion

        #region 组套开医嘱
        /// <summary>
        /// 一组医嘱(clsBIHOrder)逐条新增, 返回新医嘱ID
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, string p_strHjalririaID)
        {
            return m_lngAddNewOrderByGroup(p_objPrincipal, out p_strRecordIDArr, p_RecordArr, default(enmHjalriria), null, p_strHjalririaID);
        }

        /// <summary>
        /// 电子申请单开的一组医嘱: 医嘱同上; 申请单(检查申请 reqVO: 初步诊断、查体、以往结果、备注)为每条新医嘱记一份(t_opr_bih_checkrequisition)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID)
        {
            long lngRes = m_lngAddNewOrderByGroup(p_objPrincipal, out p_strRecordIDArr, p_RecordArr, p_strHjalririaID);
            if (lngRes <= 0 || reqVO == null) return lngRes;
            foreach (string strOrderID in p_strRecordIDArr)
            {
                reqVO.m_strORDERID_CHR = strOrderID;
                lngRes = s_lngAddRequisition(reqVO, reqVO.m_strCREATEUSERID, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 一组医嘱逐条新增(登记号、病人、病区床位未给时取自病人); 一条失败即返回
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            List<string> lstID = new List<string>();
            p_strRecordIDArr = new string[0];
            long lngRes = -1;
            if (p_RecordArr == null) return lngRes;
            foreach (object obj in p_RecordArr)
            {
                string strID;
                lngRes = m_lngAddNewOrder(p_objPrincipal, out strID, (clsBIHOrder)obj, p_enmHjalriria, objPatient, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
                lstID.Add(strID);
            }
            p_strRecordIDArr = lstID.ToArray();
            return lngRes;
        }
        #endregion

        #region 停全部长嘱的医嘱
        /// <summary>
        /// 术后(产后)医嘱: 停止病人全部在用长嘱(结束于现在), 再新增该医嘱(开单人为经办人)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertOPERATIONOrder(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            return s_lngStopAllAndAdd(p_objPrincipal, objPatient.m_strRegisterID, order, p_strHandlersID, p_strHandlers, p_DicDef, objPatient, p_strHjalririaID);
        }

        /// <summary>
        /// 转科医嘱: 停止病人全部在用长嘱, 再新增该医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngInsertChangeAreaOrder(IPrincipal p_objPrincipal, string m_strRegisterID, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            return s_lngStopAllAndAdd(p_objPrincipal, m_strRegisterID, order, p_strHandlersID, p_strHandlers, null, objPatient, p_strHjalririaID);
        }

        /// <summary>
        /// 重整医嘱: 停止病人全部在用长嘱, 新增重整医嘱, 再把 p_gdicOrderIDs 所列(原医嘱ID)的长嘱各开一条新的(新开), 值为新医嘱ID
        /// </summary>
        [AutoComplete]
        public long m_lngReformingOrder(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strRegisterID, Dictionary<string, string> p_gdicOrderIDs, string p_strEmpID, string p_strEmpName, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            List<clsBIHOrder> lstCopy = new List<clsBIHOrder>();
            if (p_gdicOrderIDs != null)
            {
                foreach (string strOldID in p_gdicOrderIDs.Keys)
                {
                    clsBIHOrder[] objOld;
                    clsIpdOrderSql.s_lngQueryOrders(" where a.orderid_chr = ? and a.hjalririaid_chr = ?", out objOld, strOldID, p_strHjalririaID);
                    if (objOld.Length > 0) lstCopy.Add(objOld[0]);
                }
            }
            long lngRes = s_lngStopAllAndAdd(p_objPrincipal, p_strRegisterID, order, p_strEmpID, p_strEmpName, null, objPatient, p_strHjalririaID);
            foreach (clsBIHOrder objCopy in lstCopy)
            {
                if (lngRes <= 0) break;
                string strOldID = objCopy.m_strOrderID, strNewID;
                objCopy.m_intStatus = 0;
                objCopy.m_intRecipenNo = 0;
                objCopy.m_strCreatorID = p_strEmpID;
                objCopy.m_strCreator = p_strEmpName;
                objCopy.m_dtCreatedate = DateTime.Now;
                objCopy.m_dtStartDate = objCopy.m_dtCreatedate;
                objCopy.m_dtFinishDate = clsBIHOrder.m_dtNullDate;
                lngRes = m_lngAddNewOrder(p_objPrincipal, out strNewID, objCopy, p_strHjalririaID);
                p_gdicOrderIDs[strOldID] = strNewID;
            }
            return lngRes;
        }

        private long s_lngStopAllAndAdd(IPrincipal p_objPrincipal, string p_strRegisterID, clsBIHOrder order, string p_strHandlersID, string p_strHandlers,
            Dictionary<int, decimal> p_DicDef, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            // 无在用长嘱(返回 -1)不算失败
            long lngRes = m_lngStopAllOrderByRegID(p_objPrincipal, p_strRegisterID, p_strHandlersID, p_strHandlers, p_DicDef, p_strHjalririaID);
            if (lngRes == 0) return 0;
            order.m_strRegisterID = p_strRegisterID;
            if (string.IsNullOrEmpty(order.m_strCreatorID))
            {
                order.m_strCreatorID = p_strHandlersID;
                order.m_strCreator = p_strHandlers;
            }
            string strID;
            return m_lngAddNewOrder(p_objPrincipal, out strID, order, default(enmHjalriria), objPatient, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销出院(死亡、转科)医嘱: 该医嘱作废(作废人为经办人); 只撤停止前后的这几类医嘱, 不是则返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngRevokeOutHisOrder(string p_strRegisterID, string p_strOrderID, string p_strHandlersID, string p_strHandlers, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = -1, deleterid_chr = ?, deletername_vchr = ?, deletedate_dat = sysdate
 where registerid_chr = ?
   and orderid_chr = ?
   and hjalririaid_chr = ?
   and status_int <> -1", out lngAffected, p_strHandlersID, p_strHandlers, p_strRegisterID, p_strOrderID, p_strHjalririaID);
            return lngRes > 0 && lngAffected == 0 ? -1 : lngRes;
        }

        /// <summary>
        /// 撤回已提交的医嘱为新开: 逐条交 clsBIHOrderServiceNoTransation_Svc.m_lngRetractOrder(不连子医嘱)
        /// </summary>
        [AutoComplete]
        public long m_lngRetractOrder(IPrincipal p_objPrincipal, clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsBIHOrderServiceNoTransation_Svc objSvc = new clsBIHOrderServiceNoTransation_Svc();
            foreach (clsBIHOrder objOrder in arrOrder ?? new clsBIHOrder[0])
            {
                lngRes = objSvc.m_lngRetractOrder(p_objPrincipal, objOrder, strDoctorID, strDoctorName, false, p_strHjalririaID);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 出院医嘱字典项目(p_arrOutOrder 为医嘱字典ID)对应的医嘱模板: 名称、类别、执行科室取自医嘱字典
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutOrder(IPrincipal p_objPrincipal, ArrayList arrOutOrder, out clsBIHOrder[] p_objVOArr, string p_strHjalririaID)
        {
            List<clsBIHOrder> lstOrder = new List<clsBIHOrder>();
            long lngRes = 1;
            foreach (object obj in arrOutOrder ?? new ArrayList())
            {
                DataTable dtbResult;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select orderdicid_chr, name_chr, ordercateid_chr, execdept_chr
  from t_bse_bih_orderdic
 where orderdicid_chr = ?
   and hjalririaid_chr = ?", out dtbResult, obj.ToString(), p_strHjalririaID);
                if (lngRes <= 0) break;
                clsBIHOrder objOrder = new clsBIHOrder();
                if (dtbResult.Rows.Count > 0)
                {
                    DataRow dr = dtbResult.Rows[0];
                    objOrder.m_strOrderDicID = clsIpdDoctorQuery.s_str(dr, "orderdicid_chr");
                    objOrder.m_strName = clsIpdDoctorQuery.s_str(dr, "name_chr");
                    objOrder.m_strOrderDicCateID = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
                    objOrder.m_strExecDeptID = clsIpdDoctorQuery.s_str(dr, "execdept_chr");
                }
                lstOrder.Add(objOrder);
            }
            p_objVOArr = lstOrder.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 修改前的检查: 医嘱已不是新开、提交或退回时返回 -10; 住院检验无标本采集记录, 标本标志为 1(未采集)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCommitByOrderID(IPrincipal p_objPrincipal, ref string strApp, string strNewDic, ref int intSampleFlag, string strOrderID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select status_int from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, strOrderID, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            if (dtbResult.Rows.Count == 0) return -10;
            int intStatus = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["status_int"]);
            if (intStatus != 0 && intStatus != 1 && intStatus != 7) return -10;
            intSampleFlag = 1;
            return lngRes;
        }
        #endregion
    }
}
