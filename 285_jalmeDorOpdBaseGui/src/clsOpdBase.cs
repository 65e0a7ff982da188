/*
 * Gives the outpatient GUI one object through which it reads staff, departments, quotas, pay
 * scales, recipe print data and other lookups from the middle tier. Data flows from the caller's
 * arguments into a service proxy made by clsServiceProxyFactory, and the results come back through
 * out or ref parameters and the returned code. Most calls go to the outpatient public query
 * service; m_lngGetRegisterInfoByCard goes to the patient basic info service. The class has no
 * fields. The only shared state is the global hjalriria settings, which many methods read, so
 * those settings must be loaded before such a method can return data. The two employee and doctor
 * DataTable overloads also reshape the service's arrays into string tables on the client.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// Each method builds a new service proxy for the call, passes its arguments through and
    /// returns the service's result code. Every exception is caught and written to the error log,
    /// so no method here throws. The caller gets the starting values instead: result code 0, null
    /// arrays and tables, false, a decimal 0, or an empty form name. This also covers exceptions
    /// raised while reading the global hjalriria settings.
    /// </summary>
    public class clsOpdBase
    {
        #region 人员/人员管理
        /// <summary>
        /// 获取员工
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_objEmpArr">输出：员工信息</param>
        /// <returns></returns>
        public long m_lngGetAllEmp(string p_strHjalririaId, out clsEmployeeVO[] p_objEmpArr)
        {
            // The code starts at 0, so a failure in either proxy creation or the service call
            // reaches the caller as code 0. Only the log separates that from a service that itself
            // answered 0.
            long lngRes = 0;
            // The out array has to be set before the try. If proxy creation throws, the service
            // call never assigns it, and C# requires every out parameter to be set when the method
            // returns.
            p_objEmpArr = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                // A new proxy is created on every call and kept only in this local, so nothing
                // carries over between calls or between methods of this class.
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The service's return code is handed back unchanged; no code value is treated as
                // an error here, and only an exception changes the outcome.
                lngRes = proxy.m_lngGetAllEmp(p_strHjalririaId, out p_objEmpArr);
            }
            catch (Exception objEx)
            {
                // A new log writer is made for each failure. The message names the service method
                // and adds the exception's ToString text, which includes the stack trace.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetAllEmp)操作异常，" + objEx.ToString());
            }
            finally
            {
                // Clearing the local is the only step in this block; the proxy is not closed or
                // disposed here.
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// This overload turns the same service array into a five-column table. Department
        /// filtering happens here on the client, because the service call only takes the hjalriria
        /// id. The table is built before the call, so on failure the caller gets an empty table
        /// that still has these columns, whereas the array overload returns null.
        /// </summary>
        public long m_lngGetAllEmp(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtbEmp)
        {
            // Columns.Add with only a name creates a string column, so every cell holds text. Any
            // binding or filter that uses these names must spell them exactly as written here.
            p_dtbEmp = new DataTable();
            p_dtbEmp.Columns.Add("empno_chr");
            p_dtbEmp.Columns.Add("lastname_vchr");
            p_dtbEmp.Columns.Add("pycode_chr");
            p_dtbEmp.Columns.Add("empid_chr");
            p_dtbEmp.Columns.Add("deptid_chr");
            long lngRes = 0;
            clsEmployeeVO[] objEmployeeInfo = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // This calls the same service method as the array overload, with no department
                // argument, so the whole hjalriria's staff is fetched before filtering.
                lngRes = proxy.m_lngGetAllEmp(p_strHjalririaId, out objEmployeeInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetAllEmp)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // A null or empty array leaves the table empty. Otherwise one row is added per
            // employee of the given department (every employee when no department id is given),
            // in the order the service returned them.
            if (objEmployeeInfo != null && objEmployeeInfo.Length > 0)
            {
                foreach (clsEmployeeVO Item in objEmployeeInfo)
                {
                    // The match is exact, case-sensitive string equality. For example, "0101"
                    // keeps an employee whose strDEPTID_CHR is "0101" but skips one stored as
                    // "0101 " with a trailing space.
                    if (!string.IsNullOrEmpty(p_strDeptId) && Item.strDEPTID_CHR != p_strDeptId)
                    {
                        continue;
                    }
                    // Each row gets its values from VO properties, which are mapped onto the
                    // database-style column names: strName goes into lastname_vchr, strEmpID into
                    // empid_chr, and so on.
                    DataRow dr = p_dtbEmp.NewRow();
                    dr["empno_chr"] = Item.strEmpNO;
                    dr["lastname_vchr"] = Item.strName;
                    dr["pycode_chr"] = Item.strPYCode;
                    dr["empid_chr"] = Item.strEmpID;
                    dr["deptid_chr"] = Item.strDEPTID_CHR;
                    p_dtbEmp.Rows.Add(dr);
                }
            }
            // The service's code is returned unchanged; how many rows survived the filter is not
            // reflected in it.
            return lngRes;
        }
        /// <summary>
        /// 获取医生
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_objEmpArr">输出：医生</param>
        /// <returns></returns>
        public long m_lngGetOPDoctor(string p_strHjalririaId, string p_strDeptId, out clsEmployeeVO[] p_objEmpArr)
        {
            // Unlike m_lngGetAllEmp, the department id is sent to the service, so any narrowing by
            // department happens there and not in this class.
            long lngRes = 0;
            p_objEmpArr = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                lngRes = proxy.m_lngGetOPDoctor(p_strHjalririaId, p_strDeptId, out p_objEmpArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetOPDoctor)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Table form of the doctor lookup. It has six columns, adding wbcode_vchr, which the
        /// employee table does not have. No client-side filtering is done: every doctor the service
        /// returns becomes one row. On failure the table is still created and is empty.
        /// </summary>
        public long m_lngGetOPDoctor(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtbEmp)
        {
            p_dtbEmp = new DataTable();
            p_dtbEmp.Columns.Add("empno_chr");
            p_dtbEmp.Columns.Add("lastname_vchr");
            p_dtbEmp.Columns.Add("pycode_chr");
            p_dtbEmp.Columns.Add("wbcode_vchr");
            p_dtbEmp.Columns.Add("empid_chr");
            p_dtbEmp.Columns.Add("deptid_chr");
            clsEmployeeVO[] objEmpArr = null;
            long lngRes = 0;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The department id goes to the service in the same position as in the array
                // overload, and the result fills a local array that is only used to build rows.
                lngRes = proxy.m_lngGetOPDoctor(p_strHjalririaId, p_strDeptId, out objEmpArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetOPDoctor)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // Rows follow the array's order. A null or empty array leaves the table with its
            // columns and no rows.
            if (objEmpArr != null && objEmpArr.Length > 0)
            {
                foreach (clsEmployeeVO Item in objEmpArr)
                {
                    DataRow dr = p_dtbEmp.NewRow();
                    dr["empno_chr"] = Item.strEmpNO;
                    dr["lastname_vchr"] = Item.strName;
                    dr["pycode_chr"] = Item.strPYCode;
                    dr["wbcode_vchr"] = Item.strWBCode;
                    dr["empid_chr"] = Item.strEmpID;
                    dr["deptid_chr"] = Item.strDEPTID_CHR;
                    p_dtbEmp.Rows.Add(dr);
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 取得所有诊疗科室
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_dtbDept">诊疗科室列表</param>
        /// <returns>Long</returns>
        public long m_lngGetOpDept(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            // The code starts at 0 and the table at null; the caller sees these values whenever
            // the proxy or the call throws.
            long lngRes = 0;
            p_dtbDept = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The table is exactly the one the service sets; this method adds no columns or
                // rows, so its shape is decided by the service.
                lngRes = proxy.m_lngGetOpDept(p_strHjalririaId, out p_dtbDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetOpDept)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This has the same shape as m_lngGetOpDept but calls a different service method, so the
        /// two tables can differ in content and columns.
        /// </summary>
        public long m_lngGetOpDeptName(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            long lngRes = 0;
            p_dtbDept = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The caller's hjalriria id is passed, not the global one; a null table after
                // return means either a failed call or a service that set none.
                lngRes = proxy.m_lngGetOpDeptName(p_strHjalririaId, out p_dtbDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetOpDeptName)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// This takes no hjalriria parameter; the hjalriria id is read from the global settings.
        /// </summary>
        public long m_lngGetAllUsageType(out DataTable p_dtbUsage)
        {
            long lngRes = 0;
            // The table starts null and is only replaced by what the service sets; this method
            // builds no default table.
            p_dtbUsage = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The hjalriria id comes from the global hjalriria settings, not from a parameter.
                // If those settings are not loaded, reading them throws inside the try. That is
                // logged as a middleware error, and the method returns 0 with a null table.
                lngRes = proxy.m_lngGetAllUsageType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbUsage);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetAllUsageType)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #endregion

        public long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            long lngRes = 0;
            // The form name starts as an empty string rather than null. After a failed call the
            // caller gets "" and can compare it without a null check; on success it holds what the
            // service wrote.
            p_strFormName = string.Empty;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The argument order differs from this method's signature: class name, operation,
                // then the global hjalriria id.
                lngRes = proxy.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngFindModeName)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches the departments tied to one employee through the outpatient public query
        /// service, returning value objects rather than a table.
        /// </summary>
        public long m_lngGetOwnOpDeptByEmpId(string p_strEmpId, out clsDepartmentVO[] p_objDeptArr)
        {
            long lngRes = 0;
            // The array stays null if the proxy or the call throws, so callers should check for
            // null before iterating.
            p_objDeptArr = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The employee id is sent with the global hjalriria id, not a hjalriria parameter.
                // The department array is null on failure.
                lngRes = proxy.m_lngGetOwnOpDeptByEmpId(p_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDeptArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetOwnOpDeptByEmpId)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取药房信息
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_mthMedstoreInfo(string p_strHjalririaId, out DataTable dt, string strExpen)
        {
            // The code starts at 0 and the table at null, and both come back that way if anything
            // in the try throws.
            long lngRes = 0;
            dt = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // strExpen is last both in this method's signature and in the service call, after
                // the out table, and is forwarded unchanged. The hjalriria id here is the
                // caller's, not the global one.
                lngRes = proxy.m_mthMedstoreInfo(p_strHjalririaId, out dt, strExpen);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_mthMedstoreInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取群体门诊限量大处方药品限量
        /// </summary>
        /// <param name="p_intType">类型 1学历2职称</param>
        /// <param name="ID">学历或者职称Id(需判断职称类型(对应REL_OPDOCTORGOV))</param>
        /// <param name="decQuota"></param>
        /// <returns></returns>
        public long m_lngGetQuota(int p_intType, string ID, string p_strTechnicalRank, ref decimal decQuota)
        {
            long lngRes = 0;
            // decQuota is a ref parameter, but it is reset to 0 before the call, so any value the
            // caller put in is discarded. The service receives it as an out argument and fills it.
            decQuota = 0;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // p_intType is not range checked, so any integer is sent as given. The global
                // hjalriria id is inserted after the caller's three inputs and before the quota.
                lngRes = proxy.m_lngGetQuota(p_intType, ID, p_strTechnicalRank, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out decQuota);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetQuota)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取群体门诊限量
        /// </summary>
        /// <param name="p_intQuotaType">1人员，2疾病</param>
        /// <param name="p_intRecipeType">处方类型1西成药2中成药 3中草 4中药饮片5限制用药</param>
        /// <param name="p_blnIsQuota_Q">是否群体门诊</param>
        /// <param name="ID">职称ID或者ICD10Id</param>
        /// <param name="p_strTechnicalRank">职称类别</param>
        /// <param name="decQuota">限量</param>
        /// <returns></returns>
        public long m_lngGetGovQuota_sollavio(int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, out decimal decQuota)
        {
            long lngRes = 0;
            // The quota is 0 after any failure, together with code 0, so a caller seeing 0 for
            // both cannot tell a failed call from a service answer from these values alone.
            decQuota = 0;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The caller's five inputs keep their order in the service call. Only the global
                // hjalriria id is added, just before the out quota.
                lngRes = proxy.m_lngGetGovQuota_sollavio(p_intQuotaType, p_intRecipeType, p_blnIsQuota_Q, ID, p_strTechnicalRank, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out decQuota);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetGovQuota_sollavio)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 是否群体门诊诊断
        /// </summary>
        /// <param name="p_lstQuotaMbIcdCode">疾病群体诊断编码集合</param>
        /// <returns></returns>
        public bool m_blnIsGovQuotaMb_sollavio(List<string> p_lstQuotaMbIcdCode)
        {
            // False is returned both when the service answers false and when any exception occurs,
            // so false alone does not show that the service was reached.
            bool blnRes = false;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The list goes to the service without a null or empty check; how such a list is
                // judged is left to the service.
                blnRes = proxy.m_blnIsGovQuotaMb_sollavio(p_lstQuotaMbIcdCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_blnIsGovQuotaMb_sollavio)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 获取病人付款比例
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="decScale"></param>
        /// <returns></returns>
        public long m_lngGetPayTypeScale(string ID, out decimal decScale)
        {
            long lngRes = 0;
            // The scale starts at 0, which is what the caller sees after a failure. The caller's
            // id and the global hjalriria id are sent together.
            decScale = 0;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                lngRes = proxy.m_lngGetPayTypeScale(ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out decScale);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetPayTypeScale)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取血库科室
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strOperID"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        public long m_lngGetBloodDept(string p_strHjalririaId, string p_strOperID, out DataTable p_dtRecord)
        {
            long lngRes = 0;
            // Both the hjalriria id and the operator id come from the caller. This method does not
            // read the global settings.
            p_dtRecord = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The operator id follows the hjalriria id, in the same order as this method's
                // parameters, and the table is null after a failure.
                lngRes = proxy.m_lngGetBloodDept(p_strHjalririaId, p_strOperID, out p_dtRecord);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetBloodDept)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取处方打印数据
        /// </summary>
        /// <param name="strRecipedeID">处方单据ID</param>
        /// <param name="obj_VO">单据VO类</param>
        /// <param name="objType_VO">处方类型VO类</param>
        /// <param name="p_enmHjalriria">医院类型枚举</param>
        /// <returns></returns>
        public long m_lngGetAllRecipePrintData(string strRecipedeID, ref clsOutpatientPrintRecipe_VO obj_VO, ref clsRecipeType_VO objType_VO, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0;
            // Both ref arguments are overwritten with null before anything else, so objects the
            // caller passed in are dropped. On failure both come back null; on success they hold
            // what the service sets through its out parameters.
            objType_VO = null;
            obj_VO = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                // The version check runs inside the try, so an exception from it is logged as a
                // middleware error, and both VOs stay null.
                bool blnZhanTeng = false;
                // blnZhanTeng is true only when the derive-version check for
                // enmDeriveVersion.ZhanTeng returns true; the if copies that boolean and nothing
                // more.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZhanTeng))
                {
                    blnZhanTeng = true;
                }
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The ZhanTeng flag is decided on the client and sent along with the caller's
                // hjalriria enum. The hjalriria id still comes from the global settings.
                lngRes = proxy.m_lngGetAllRecipePrintData(strRecipedeID, out obj_VO, out objType_VO, p_enmHjalriria, blnZhanTeng, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetAllRecipePrintData)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Fetches only the recipe-type VO for one recipe id, the same type that
        /// m_lngGetAllRecipePrintData returns as its second output, without the print data.
        /// </summary>
        public long m_lngGetRecipeTypeInfo(string m_strRecipeID, out clsRecipeType_VO m_objRTVO)
        {
            long lngRes = 0;
            m_objRTVO = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The hjalriria id is sent before the output, and the output is null on failure.
                lngRes = proxy.m_lngGetRecipeTypeInfo(m_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objRTVO);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetRecipeTypeInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找患者诊断是否属于特殊病种
        /// </summary>
        /// <param name="icd10_id"></param>
        /// <param name="dt">特殊病种信息</param>
        /// <returns></returns>
        public long m_lngGetYBSpeciaTypeDiseaseByICD10(string icd10_id, out DataTable dt)
        {
            long lngRes = 0;
            // The table starts null and stays null if the proxy or the call throws.
            dt = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The ICD-10 id is sent with the global hjalriria id. A null table means either a
                // failed call or whatever the service returns for no match; the result code is the
                // only other signal.
                lngRes = proxy.m_lngGetYBSpeciaTypeDiseaseByICD10(icd10_id, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetYBSpeciaTypeDiseaseByICD10)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取特殊病种项目
        /// </summary>
        /// <param name="deacode">特治项目代码</param>
        /// <param name="dt">项目信息</param>
        /// <returns></returns>
        public long m_lngGetYBSpecChargeItemByDeacode(string deacode, out DataTable dt)
        {
            long lngRes = 0;
            // The code starts at 0 and the table at null; the caller sees both after any
            // exception.
            dt = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The item code is passed as given and scoped to the global hjalriria id. The table
                // is null on failure.
                lngRes = proxy.m_lngGetYBSpecChargeItemByDeacode(deacode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetYBSpecChargeItemByDeacode)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取传染病诊断别名
        /// </summary>
        /// <param name="dt">传染病诊断别名:ALIASNAME_VCHR</param>
        /// <returns></returns>
        public long m_lngGetInfectAliasInfo(out DataTable dt)
        {
            long lngRes = 0;
            // The table starts null, so a caller that reads the alias column must check for null
            // first.
            dt = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // There is no filter parameter; every alias for the global hjalriria is requested.
                // The summary names ALIASNAME_VCHR as the column to read.
                lngRes = proxy.m_lngGetInfectAliasInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetInfectAliasInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Here the hjalriria id is the caller's strHosID, the last parameter after the out table,
        /// and it becomes the service's last argument.
        /// </summary>
        public long m_lngGetRegisterInfoByCard(bool p_blnIsRegisterOnly, string p_strPatientId, out DataTable dtbResult,string strHosID)
        {
            long lngRes = 0;
            dtbResult = null;
            // The proxy variable is typed to the patient basic info interface, so the factory's
            // generic argument has to match it.
            Inf_clsSvc_PatientBasicInfo_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PatientBasicInfo_Query>();
                // This uses the patient basic info service instead of the outpatient public one.
                // The fourth argument is always an empty string. The hjalriria id comes from
                // strHosID, not from the global settings.
                lngRes = proxy.m_lngGetRegisterInfoByCard(p_blnIsRegisterOnly, p_strPatientId, out dtbResult, "",strHosID);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_PatientBasicInfo_Query.m_lngGetRegisterInfoByCard)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngFindChargeItemEXTypeListByFlag(string intFlag, out clsChargeItemEXType_VO[] objResult)
        {
            long lngRes = 0;
            // The result array starts null and stays null if the proxy or the call throws.
            objResult = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The first argument is always null, so only the flag and the global hjalriria id
                // select the result. The flag is a string and is passed through unchanged.
                lngRes = proxy.m_lngFindChargeItemEXTypeListByFlag(null, intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngFindChargeItemEXTypeListByFlag)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngRelationInfo(out DataTable dt)
        {
            long lngRes = 0;
            // The table starts null; on failure the caller receives null and code 0.
            dt = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // This is scoped only by the global hjalriria id. The table is null on failure.
                lngRes = proxy.m_lngRelationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngRelationInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetPrescriptionType(string m_strRecipeID, out DataTable dtb)
        {
            long lngRes = 0;
            // The table starts null and is only replaced by what the service sets through its out
            // argument.
            dtb = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The hjalriria id goes after the output table, not before it. That is the
                // service's order, not this method's.
                lngRes = proxy.m_lngGetPrescriptionType(m_strRecipeID, out  dtb, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetPrescriptionType)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetRetrievData(string m_strRecipeID, out DataTable dtb, out  DataTable dtb5, string index, int i)
        {
            long lngRes = 0;
            // Both output tables start null. After an exception both stay null, so callers must
            // check each one before use.
            dtb = null;
            dtb5 = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The hjalriria id is placed between the two outputs and index/i, so the service's
                // argument order differs from this method's. Match positions carefully when adding
                // parameters.
                lngRes = proxy.m_lngGetRetrievData(m_strRecipeID, out dtb, out dtb5, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, index, i);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetRetrievData)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetAccessToDrugs(string m_strRecipeID, out DataTable dtb, out DataTable dtb1)
        {
            long lngRes = 0;
            dtb = null;
            dtb1 = null;
            Inf_clsSvc_OpdPublic_Query proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // As in m_lngGetPrescriptionType, the global hjalriria id follows both output
                // tables in the service call, and each table is null after a failure.
                lngRes = proxy.m_lngGetAccessToDrugs(m_strRecipeID, out dtb, out dtb1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_OpdPublic_Query.m_lngGetAccessToDrugs)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
    }
}
