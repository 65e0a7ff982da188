/*
 * Connects the by-department charge item statistics form to its middleware query services.
 * Set_GUI_Apperance must run first, because it stores the form in m_objViewer, and the department
 * statistics query reads that form to pick between two service queries. Every other method follows
 * one pattern: create a new proxy from clsServiceProxyFactory, pass the arguments through, and
 * return the service's long result. On any exception the method logs the message through
 * clsLogText and returns 0 instead of throwing. No proxy is kept between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Opd.Charge.Rpt.Gui.Controller
{
    public class clsCtl_CheckitemStatBydept : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance, so it is null until that has run.
        /// </summary>
        internal frmChargeitemStatBydept m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // If the passed form is not a frmChargeitemStatBydept, this throws
            // InvalidCastException at run time, after the base setup above has already run.
            m_objViewer = (frmChargeitemStatBydept)(object)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// p_dtResult is ref but is handed to the service as out. It is not cleared first, so if
        /// the call throws, this method leaves the caller's table unchanged and returns 0.
        /// </summary>
        public long m_GetItemByItemCat(string p_strCatID,ref DataTable p_dtResult)
        {
            long lngRes = 0;

            Inf_clsSvc_ChargeitemStatBydept_Query svcGetItemByCat = null;
            try
            {
                svcGetItemByCat = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeitemStatBydept_Query>();

                // Here the hjalriria ID comes from the global hjalriria object, not from a parameter
                // as in the methods below.
                lngRes = svcGetItemByCat.m_GetItemByItemCat(p_strCatID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The exception is swallowed after logging, so callers see only the 0 return and
                // whatever out value was set.
                objLog.LogError("连接中间件clsSvc_ChargeitemStatBydept_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcGetItemByCat != null)
                    svcGetItemByCat = null;
            }
            return lngRes;
        }

        /// <summary>
        /// objResult is set to null before the proxy is created, so a call that fails leaves the
        /// caller with null.
        /// </summary>
        public long m_lngFindChargeItemCatList(out clsCharegeItemCat_VO[] objResult)
        {
            objResult = null;
            long lngRes = 0;

            Inf_clsSvc_ChargeitemStatBydept_Query svcFindItemCatList = null;
            try
            {
                svcFindItemCatList = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeitemStatBydept_Query>();
                // Uses the same service interface and global hjalriria ID as m_GetItemByItemCat.
                // The returned category array is not cached, so each call queries the service
                // again.
                lngRes = svcFindItemCatList.m_lngFindChargeItemCatList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out objResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeitemStatBydept_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcFindItemCatList != null)
                    svcFindItemCatList = null;
            }
            return lngRes;
        }

        /// <summary>
        /// All filters go to the service unchanged, including the date strings, record types and
        /// department IDs. Nothing is checked or converted here.
        /// </summary>
        public long m_lngGetDeptCharitemStat(string p_strHjalririaId, string flag, string p_strDateBegin, string p_strDateEnd, string[] p_arrRecType, List<string> p_lstDeptid, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;

            Inf_clsSvc_ChargeitemStatBydept_Query svcDeptCharitemStat = null;
            try
            {
                svcDeptCharitemStat = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeitemStatBydept_Query>();
                // The viewer's flag at call time picks the SOLLAVIO query. Both variants take the same
                // arguments. If m_objViewer is still null, the exception is caught below and 0 is
                // returned.
                if (m_objViewer.m_blnFlagSOLLAVIO)
                {
                    lngRes = svcDeptCharitemStat.m_lngGetDeptCharitemStatSOLLAVIO(p_strHjalririaId,flag, p_strDateBegin, p_strDateEnd, p_arrRecType, p_lstDeptid, out dtResult);
                }
                else
                {
                    lngRes = svcDeptCharitemStat.m_lngGetDeptCharitemStat(p_strHjalririaId,flag, p_strDateBegin, p_strDateEnd, p_arrRecType, p_lstDeptid, out dtResult);
                }               
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeitemStatBydept_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcDeptCharitemStat != null)
                    svcDeptCharitemStat = null;
            }
            return lngRes;
        }

        /// <summary>
        /// p_lstAllDept is reset to null before the call, so it stays null whenever the service
        /// call throws.
        /// </summary>
        public long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid,out List<clsDepartmentVO> p_lstAllDept)
        {
            p_lstAllDept = null;
            long lngRes = 0;

            Inf_clsSvc_ChargeitemStatBydept_Query svcDeptCharitemStat = null;
            try
            {
                svcDeptCharitemStat = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeitemStatBydept_Query>();
                lngRes = svcDeptCharitemStat.m_lngGetAllDeptByEmpid(p_strHjalririaId,strEmpid, out p_lstAllDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeitemStatBydept_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcDeptCharitemStat != null)
                    svcDeptCharitemStat = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Uses a different service, Inf_clsDeptOrderdicSvc, and its log message names that
        /// service. p_dtbResult is ref and is not reset, the same as in m_GetItemByItemCat.
        /// </summary>
        public long m_lngGetDepartmentList(string p_strHjalririaId, string p_strEmpID, ref DataTable p_dtbResult)
        {
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc svcGetRoleList = null;
            try
            {
                svcGetRoleList = clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = svcGetRoleList.m_lngGetDepartmentList(p_strHjalririaId, p_strEmpID,out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcGetRoleList != null)
                    svcGetRoleList = null;
            }

            return lngRes;
        }


    }
}
