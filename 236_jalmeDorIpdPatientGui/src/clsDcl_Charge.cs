/*
 * Fetches invoice numbers, pay-type data, department pricing areas and accessible departments or
 * nursing units by forwarding each request to a remote service. Most methods call
 * Inf_clsHISZYNoTransation_Svc, but the two m_lngGetDeptArea overloads call Inf_clsCommonQuery
 * instead. The methods share no state beyond the inherited objPrincipal and the global hjalriria
 * record, which is read afresh on each call, so they can be called in any order. Each method
 * returns the service's own result code or flag without interpreting it.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// Thin client wrappers over remote services. Every call builds a new proxy and passes
    /// objPrincipal and the current hjalriria ID. Any exception is logged and swallowed, so callers
    /// get the defaults (0, false or null) and cannot tell a failed connection from a service that
    /// returned them.
    /// </summary>
    public class clsDcl_Charge : clsDomainController_Base
    {
        /// <summary>
        /// 获取住院假发票号
        /// </summary>
        /// <param name="OperID">操作员ID</param>
        /// <param name="Type">收费类别，1普通项目、6卡</param>
        /// <param name="InvoNo">获取的假条据号</param>
        /// <returns></returns>
        public new long m_lngGetOperInvoNO(string OperID, int Type, out string InvoNo)
        {
            // The out value is assigned before the try because C# requires it on every path,
            // including the catch path, so after a failure the caller sees null. The method is
            // declared with new, so it hides any inherited member of this signature, and a call
            // made through a base-class reference does not reach it.
            InvoNo = null;
            long lngRes = 0;

            Inf_clsHISZYNoTransation_Svc ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Type is forwarded unchecked, and the hjalriria ID always goes last for this
                // service.
                lngRes = ws.m_lngGetOperInvoNO(objPrincipal, OperID, Type, out InvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                // Only e.Message is written, so the log line carries no stack trace, and the
                // method name embedded in the text is the only clue to which wrapper failed.
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc.m_lngGetOperInvoNO操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            // lngRes stays 0 when proxy creation or the call throws; otherwise it is whatever code
            // the service returned, unchecked here.
            return lngRes;
        }

        /// <summary>
        /// 获取支付类型信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public new long m_lngGetPayTypeInfo(int p_intType,  out DataTable dt)
        {
            // dt stays null on failure, so callers must null-check it before reading rows.
            dt = null;
            long lngRes = 0;

            Inf_clsHISZYNoTransation_Svc ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // The argument order is principal, type, out table and then hjalriria ID, which
                // matches the invoice-number call on the same service.
                lngRes = ws.m_lngGetPayTypeInfo(objPrincipal, p_intType, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc.m_lngGetPayTypeInfo操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 验证发票号合法性
        /// </summary>
        /// <param name="CurrNo">标号</param>
        /// <returns></returns>
        public bool m_blnCheckInvoiceNo(string CurrNo)
        {
            bool blnRes = false;

            Inf_clsHISZYNoTransation_Svc ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // CurrNo is sent as given, with no trimming or empty check, so the service alone
                // decides what a null or empty number means.
                blnRes = ws.m_blnCheckInvoiceNo(objPrincipal, CurrNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc.m_blnCheckInvoiceNo操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 获取科室对应划价区
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetDeptArea(out DataTable dt, int Flag)
        {
            // This overload receives a DataTable, and the next overload calls the same service
            // method name with a dictionary out parameter; the compiler picks between them by the
            // out type.
            dt = null;
            long lngRes = 0;

            Inf_clsCommonQuery ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

              
                // Flag is passed through unchanged, and its meaning is set by the service, not
                // here.
                lngRes = ws.m_lngGetDeptArea(objPrincipal,out dt, Flag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件 jalmeDor.Ipd.Patient.Svc.clsCommonQuery.m_lngGetDeptArea操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取划价区
        /// </summary>
        /// <param name="m_DicDeptArea"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        public long m_lngGetDeptArea(out System.Collections.Generic.Dictionary<string, string> m_DicDeptArea,int Flag)
        {
            // A null dictionary after return means either that the call failed or that the service
            // supplied none, so check it before indexing.
            m_DicDeptArea = null;
            long lngRes = 0;

            Inf_clsCommonQuery ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                lngRes = ws.m_lngGetDeptArea(objPrincipal, out m_DicDeptArea, Flag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件  jalmeDor.Ipd.Patient.Svc.clsCommonQuery.m_lngGetDeptArea操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            return lngRes;
        }

        //用于获取科室或护理单元。
        public long m_lngGetDeptOrNurseUnit(string p_strEmpID, out clsDeptCanAccessVO[] p_objAreaArr, int p_intFlags, int intScope)
        {
            // On failure the array is null rather than empty, so a loop over it needs a null check
            // first.
            p_objAreaArr = null;

            long lngRes = 0;

            Inf_clsHISZYNoTransation_Svc ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // p_intFlags and intScope are both int, so swapping them would still compile and
                // would silently send the wrong values; keep this order.
                lngRes = ws.m_lngGetDeptOrNurseUnit(objPrincipal,p_strEmpID, out p_objAreaArr,
                    p_intFlags, intScope,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件 Inf_clsHISZYNoTransation_Svc.m_lngGetDeptOrNurseUnit操作异常，" + e.Message);
            }
            finally
            {

                if (ws != null)
                {
                    ws = null;
                }
            }
            return lngRes;
        }


    }
}
