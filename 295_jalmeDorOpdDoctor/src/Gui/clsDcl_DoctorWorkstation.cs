using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Doctor.Gui
{
    /// <summary>
    /// 门诊医生工作站的业务类：候诊与接诊、病历、西药检索、处方保存与就诊历史（中间件 Opd.Doctor.Svc 的
    /// clsSvc_Doctor_Query / clsSvc_Doctor_Update）。挂号 (305 clsDomainControl_Register) 按名字载入它取候诊病人 (m_lngGetWaitReg)。
    /// </summary>
    public class clsDcl_DoctorWorkstation : clsDomainController_Base
    {
        private static void s_mthLog(Exception p_objEx)
        {
            new clsLogText().LogError("连接中间件(clsSvc_Doctor_Query/Update)操作异常，" + p_objEx.Message);
        }

        /// <summary>当天的候诊病人：挂给该医生的，或挂在该科室而未指定医生的</summary>
        public long m_lngGetWaitReg(string p_strHjalririaId, bool p_blnSortBySort, string strDoctor, string strDep, out DataTable dt, string p_strDateSpace, enmHjalriria p_enmHjalriria)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>().m_lngGetGeg(objPrincipal, p_strHjalririaId, p_blnSortBySort, strDoctor, strDep, p_strHjalririaId, out dt, p_strDateSpace, p_enmHjalriria);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>医生当天接诊过的病人</summary>
        public long m_lngGetTakeReg(string p_strDoctorID, out DataTable dt)
        {
            dt = null;
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>().m_lngGetTakeGeg(objPrincipal, strHjalririaID, p_strDoctorID, strToday, strToday, strHjalririaID, out dt);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>接诊：记下接诊记录，候诊病人转为已接诊</summary>
        public long m_lngTakeDiag(clsTakeDiagrec p_objRecord, out string p_strRecordID)
        {
            p_strRecordID = null;
            string strOrderID, strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>().m_lngAddNewTakeDiagrec(objPrincipal, out p_strRecordID, p_objRecord, strHjalririaID, strHjalririaID, out strOrderID);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>就诊结束（p_blnReturnWait 时退回候诊）</summary>
        public long m_lngEndTake(string p_strRegisterID, string p_strWaitID, bool p_blnReturnWait)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                Inf_clsSvc_Doctor_Update objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                return p_blnReturnWait ? objSvc.m_lngReturnWait(objPrincipal, p_strRegisterID, p_strWaitID, strHjalririaID)
                                       : objSvc.m_lngEndTakeReg(objPrincipal, p_strRegisterID, p_strWaitID, strHjalririaID);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>门诊药房（西药房在前）</summary>
        public long m_lngGetMedStore(out DataTable dt)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>().m_lngGetMedStore(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>西药检索（编码、拼音码、名称的开头），带药房 p_strDrugStoreDeptID 的可用库存</summary>
        public long m_lngFindMedicine(string p_strInput, string p_strPayTypeID, string p_strDrugStoreDeptID, out DataTable dt)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>().m_mthFindWMedicineByID(objPrincipal, "%", p_strInput, p_strPayTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dt, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, 0, false, true, p_strDrugStoreDeptID, true, "");
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>全部用法与频次</summary>
        public long m_lngGetUsageAndFrequency(out DataTable p_dtbUsage, out DataTable p_dtbFrequency)
        {
            p_dtbUsage = p_dtbFrequency = null;
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                Inf_clsSvc_Doctor_Query objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                long lngRes = objSvc.m_mthFindUsage(objPrincipal, "", 0, strHjalririaID, out p_dtbUsage);
                return lngRes > 0 ? objSvc.m_mthFindFrequency(objPrincipal, "", strHjalririaID, out p_dtbFrequency) : lngRes;
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>
        /// 保存：病历（p_strCaseHisID 为空时新记一份）、处方主体（p_objRecipe.m_strOutpatRecipeID 为空时新开）与西药明细（医生站扣可用库存）。
        /// 返回 -2 时明细未保存（库存不足）
        /// </summary>
        public long m_lngSaveRecipe(clsOutpatientCaseHis_VO p_objCaseHis, ref string p_strCaseHisID, clsOutPatientRecipe_VO p_objRecipe, clsOutpatientPWMRecipeDe_VO[] p_objLines, out string p_strRecipeID)
        {
            p_strRecipeID = p_objRecipe.m_strOutpatRecipeID;
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                Inf_clsSvc_Doctor_Update objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Update>();
                // 病历、处方主体与明细（连同扣库）是一次保存，在一个事务里：任一步失败则一行也不写下
                string strCaseHisID = p_strCaseHisID;
                using (System.Transactions.TransactionScope objScope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required,
                    new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted }))
                {
                    long lngRes = objSvc.m_mthSaveCaseHistory(objPrincipal, p_objCaseHis, string.IsNullOrEmpty(p_strCaseHisID), ref p_strCaseHisID, strHjalririaID, strHjalririaID,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, new List<clsDSEncryption_VO>());
                    if (lngRes > 0 && p_objLines != null && p_objLines.Length > 0)
                    {
                        p_objRecipe.m_strCaseHistoryID = p_strCaseHisID;
                        lngRes = objSvc.m_mthSaveRecipeMain(objPrincipal, p_objRecipe, out p_strRecipeID, true, strHjalririaID);
                        if (lngRes > 0)
                        {
                            p_objRecipe.m_strOutpatRecipeID = p_strRecipeID;
                            lngRes = objSvc.m_mthSaveDetail1(objPrincipal, p_objLines, p_strRecipeID, strHjalririaID);
                            if (lngRes <= 0)
                                lngRes = -2;
                        }
                    }
                    if (lngRes > 0)
                        objScope.Complete();
                    else
                        p_strCaseHisID = strCaseHisID;
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>病人的就诊历史：处方（新的在前）与最近的病历</summary>
        public long m_lngGetHistory(string p_strPatientID, out DataTable p_dtbRecipes, out DataTable p_dtbCaseHis)
        {
            p_dtbRecipes = p_dtbCaseHis = null;
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            try
            {
                Inf_clsSvc_Doctor_Query objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                long lngRes = objSvc.m_lngFindRecipeOrderByPatientID(p_strPatientID, strHjalririaID, out p_dtbRecipes);
                return lngRes > 0 ? objSvc.m_mthFindMaxCaseHistory(objPrincipal, strHjalririaID, p_strPatientID, out p_dtbCaseHis, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) : lngRes;
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }

        /// <summary>处方的西药明细</summary>
        public long m_lngGetRecipeLines(string p_strRecipeID, out DataTable dt)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>().m_mthFindRecipeDetail1(objPrincipal, p_strRecipeID, true, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt, false, false, 0);
            }
            catch (Exception objEx)
            {
                s_mthLog(objEx);
                return -1;
            }
        }
    }
}
