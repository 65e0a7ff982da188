/*
 * Gives doctor-side screens service proxies and a few order-entry operations. The internal
 * accessors return the object that clsServiceProxyFactory.Create produces for each service
 * interface. The public methods pass objPrincipal and the global m_strHJALRIRIAID_CHR to the
 * services. Two of them query the order dictionary with its extra-charge data and a patient's
 * balance. If a call throws, they log the message and return 0 instead of passing the exception
 * on. The antibiotic check reads system setting 9201 and decides, against the current employee's
 * roles, whether an order item may be prescribed, asking the user when needed.
 */
using System;
using System.Collections.Generic;

using jalmeDor.Base.Gui;

using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsDcl_GetSvcObject : clsDomainController_Base
    {
        /// <summary>
        /// Each accessor only returns the factory's result for its interface; callers invoke the
        /// service methods on it themselves.
        /// </summary>
        internal Inf_clsBIHOrderService m_GetOrderSvcObject()
        {
            return clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
        }

        internal Inf_clsOrderExec_Supported_Svc m_GetOrderSvcSupportedObject()
        {
            return clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
        }

        internal Inf_clsBIHOrderServiceNoTransation_Svc m_objGetNoTransationSvc()
        {
            return clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
        }

        internal Inf_clsBIHOrderGroupService m_GetOrderGroupSvcObject()
        {
            return clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
        }

        internal Inf_clsBIHORDERCHARGEDService m_GetBIHORDERCHARGEDSvc()
        {
            return clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
        }


        /// <summary>
        /// 查询医嘱字典列表Inf_clsOrderExecSvc
        /// </summary>
        /// <param name="p_strFindString">查询条件(查询某ID下的医嘱或是模糊查询)</param>
        /// <param name="m_intClass">操作类型</param>
        /// <param name="m_strORDERCATEID_CHR">医嘱子类型的ID</param>
        /// <param name="m_blLessMedControl">待查询的医嘱是否需要减库存</param>
        /// <param name="p_intMedFlag">药品房科室标志</param>
        /// <param name="m_strMedIDArr">药品字典科室ID结果集(药品住院有限制)</param>
        /// <param name="p_glsMedDeptID">药品可执行科室列表</param>
        /// <param name="m_strZYGY3y">通常用法</param>
        /// <param name="arrDic">医嘱字典数组</param>
        /// <param name="m_dsDicChargeSet">医嘱字典附加费ds</param>
        /// <returns></returns>
        public long m_lngGetOrderDicCharge(string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, int p_intMedFlag, string[] m_strMedIDArr, List<string> p_glsMedDeptID, List<string> m_strZYGY3y, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, bool IsCmrFlag = true)
        {
            // The out values start as null and the result as 0, so callers get these values when
            // creating or calling the service throws.
            arrDic = null;
            long lngRes = 0;
            m_dsDicChargeSet = null;
            Inf_clsOrderExec_Supported_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // The medicine ID array and the medicine flag go to the service in the opposite
                // order from this method's own parameters. The global m_enmHjalriria value and
                // IsCmrFlag are added at the end.
                lngRes = objSvc.m_lngGetOrderDicCharge(objPrincipal, p_strFindString, m_intClass, m_strORDERCATEID_CHR, m_blLessMedControl, m_strMedIDArr, p_intMedFlag, p_glsMedDeptID, m_strZYGY3y,
                    out arrDic, out m_dsDicChargeSet, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, IsCmrFlag);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsOrderExec_Supported_Svc)操作异常，" + objEx.Message);
                // The assignment to lngRes is the last step in the try block, so an exception
                // always leaves it at 0 here.
                return lngRes;
            }
            finally
            {
                // Only clears the local reference and does nothing else with the proxy.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人余额ByID
        /// </summary>
        /// <param name="strRegisterID">病人就诊ID</param>
        /// <param name="dmlMoney">余额</param>
        /// <returns>操作结果</returns>
        public long m_lngGetBalanceMoneyByRegisterID(string strRegisterID, out double dmlMoney)
        {
            // Balance defaults to 0, so a failed or throwing call reports zero money along with a
            // result of 0.
            dmlMoney = 0;
            long lngRes = 0;
            Inf_clsBIHChargeSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHChargeSvc>();
                lngRes = objSvc.m_lngGetBalanceMoneyByRegisterID(objPrincipal, strRegisterID, out dmlMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsBIHChargeSvc)操作异常，" + objEx.Message);
                return lngRes;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱录入是否判断权限限制抗生素药品(9201)
        /// 1,判断并提示 2,判断并不提示
        /// </summary>
        /// <returns>状态</returns>
        public bool m_blnAntibioticsMedChecking(string p_strOrderDicId,string p_strOrderDicName)
        {
            bool blnStatus = true;
            // Setting 9201 picks the mode: "1" checks and lets the user confirm, "2" checks and
            // only informs. Any other value skips the check and returns true.
            string strSetValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9201", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strSetValue == "1" || strSetValue == "2")
            {
                Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
                List<string> lstRoles = null;
                string strMedType = "";
                // A true return marks the item as restricted; strMedType then gives its label and
                // lstRoles lists the role IDs allowed to prescribe it.
                bool blnStatus2 = objSvc.m_blnCheckMedIsAntibiotics(objPrincipal, p_strOrderDicId, out strMedType, out lstRoles, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (blnStatus2)
                {
                    bool blnCheck = false;
                    // When lstRoles is null or empty, no role can match, so the restricted item is
                    // refused.
                    if (lstRoles != null && lstRoles.Count > 0)
                    {
                        // One matching role is enough. For example, lstRoles {"R1","R3"} with
                        // employee roles {"R2","R3"} matches on R3 and the item is allowed.
                        foreach (clsGlobalRoleVO objRole in clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole)
                        {
                            if (lstRoles.Contains(objRole.m_strROLEID_CHR))
                            {
                                blnCheck = true;
                                break;
                            }
                        }
                    }
                    if (!blnCheck)
                    {
                        blnStatus = false;
                    }
                }
                if (!blnStatus)
                {
                    // In mode "1", answering Yes sets the result back to true, and answering No
                    // keeps it false.
                    if (strSetValue == "1")
                    {
                        // When the service gives no label, the message falls back to 抗生素.
                        if (strMedType == "")
                        {
                            strMedType = "抗生素";
                        }
                        if (clsMessageBox.Show("【" + p_strOrderDicName + "】是" + strMedType + "药品，您没有开具抗生素的权限，是否仍继续开具该药品？", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            blnStatus = true;
                        }
                    }
                    else
                    {
                        // In mode "2" the message only informs, and the result stays false, so the
                        // caller sees the item as refused.
                        if (strMedType == "")
                        {
                            strMedType = "抗生素";
                        }
                        clsMessageBox.Show("【" + p_strOrderDicName + "】是" + strMedType + "药品，您没有开具抗生素的权限。");
                    }
                }
            }
            return blnStatus;
        }
    }
}
