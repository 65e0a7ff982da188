/*
 * Gives GUI code one method per remote operation on categories (OrderPerformCate) and on
 * category-to-department mappings (OcDeptMaping). GetOrderPerformCate is the one read through
 * Inf_clsOcDeptDefaultSvc, and every other method goes through Inf_clsOcDeptMapSvc. Nothing is
 * cached between calls. The only shared inputs are the inherited objPrincipal and the global
 * hjalriria id, which is read at call time, so a null global object throws inside the try and ends
 * up in the log. Every out parameter gets a value before any remote call. AddOcDeptMaping is the
 * only method that chains two remote calls: it fetches a sequence number and then adds the mapping
 * with it.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Nurse.Dict.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Wraps the two order-category services. Every method creates a new proxy, passes the current
    /// principal and hjalriria id, and returns the service's result code. Exceptions are logged and
    /// not rethrown, so the method returns whatever lngRes held, which is 0 if the first call
    /// threw.
    /// </summary>
    class clsDcl_OcdeptList : clsDomainController_Base
    {
       // 生成默认的构造函数
       public clsDcl_OcdeptList()
       {
       }
        //按医嘱执行分类查询执行部门列表
        public long GetOrderPerformCate(out DataTable dt)
        {
            // The caller receives null if the proxy cannot be created, so dt must be null-checked
            // even when the returned code is 0.
            dt = null;
            long lngRes = 0;
            Inf_clsOcDeptDefaultSvc ordercatedept=null;
            try
            {
                // A fresh proxy is built on each call and kept only in this local, so no proxy
                // outlives the method.
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                // The result code is passed back as given, without being interpreted here, so
                // callers must judge success from it together with dt.
                lngRes = ordercatedept.GetOrderPerformCate(objPrincipal,out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only ex.Message is written to the log; the stack trace and any inner exception
                // are not recorded.
                objLog.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 新增医嘱执行分类
        public long CreateOrderPerformCate(string p_strOrderCateName, out string strOrderCateId)
        {
            // This stays null if the proxy cannot be created; on success it holds the id that the
            // service returned for the new category.
            strOrderCateId = null;
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept= null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // The name goes to the service exactly as given, with no trimming and no check for
                // empty or null.
                lngRes = ordercatedept.CreateOrderPerformCate(objPrincipal, p_strOrderCateName, out strOrderCateId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 修改医嘱执行分类
        public long UpdateOrderPerformCate(string p_strOrderCateName,string p_strOrderCateId)
        {
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // Here the name comes before the id, while DeleteOrderPerformCate and
                // UpdateOrderPerformCateSort put the id first; swapping the two strings would
                // still compile because both are strings.
                lngRes = ordercatedept.UpdateOrderPerformCate(objPrincipal, p_strOrderCateName, p_strOrderCateId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 删除医嘱执行分类
        public long DeleteOrderPerformCate(string p_strOrderCateId)
        {
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // Only the category id is sent; no mapping rows are removed by this method.
                lngRes = ordercatedept.DeleteOrderPerformCate(objPrincipal, p_strOrderCateId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 修改医嘱执行分类排序
        public long UpdateOrderPerformCateSort(string p_strOrderCateId, int p_intSort)
        {
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // p_intSort is passed through unchecked, so negative or repeated sort values reach
                // the service unchanged.
                lngRes = ordercatedept.UpdateOrderPerformCateSort(objPrincipal, p_strOrderCateId, p_intSort,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 查询所有部门资料
        public long GetAllDept(out DataTable p_dtResult)
        {
            long lngRes = 0;
            // The empty table is created in advance so the caller gets an empty, non-null table if
            // proxy creation throws, unlike GetOrderPerformCate, which leaves null in that case.
            p_dtResult = new DataTable();
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // On success, the table from the service replaces the one created in advance,
                // through the out parameter.
                lngRes = ordercatedept.GetAllDept(objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 查询执行科室的病区资料
        public long GetAllOcDeptMaping(out DataTable p_dtResult)
        {
            long lngRes = 0;
            // This uses the same empty-table default as GetAllDept.
            p_dtResult = new DataTable();
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                lngRes = ordercatedept.GetAllOcDeptMaping(objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 查询医嘱通常执行科室的病区资料
        public long GetDeptMapedByOcId(string p_strItemName,out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // p_strItemName is forwarded unchanged as the lookup argument of the service
                // method m_lngGetDeptMapedByOcId.
                lngRes = ordercatedept.m_lngGetDeptMapedByOcId(objPrincipal, p_strItemName, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 医嘱分类对应常用执行部门
        public long AddOcDeptMaping(string p_strOrdercateId, string p_strClacAreaId, out string p_strSeq)
        {
            // Setting null first gives the parameter a value on every exit. Once GetNextSeq
            // returns, it holds the fetched sequence even when the add is skipped or fails.
            p_strSeq = null;
            long lngRes = 0;
            string strseq;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // This is step one of two. The sequence is fetched first because AddOcDeptMaping
                // below needs it as its int argument.
                lngRes = ordercatedept.GetNextSeq(objPrincipal, out strseq,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                p_strSeq = strseq;
                // A negative code or a blank sequence stops the add. A blank sequence can still
                // return 0 or a positive code from GetNextSeq. A null sequence makes Trim throw,
                // and the exception handler then returns -1.
                if (lngRes < 0 || strseq.Trim() == "")
                { return lngRes; }
                // Convert.ToInt32 throws on non-numeric text or values beyond int range. For
                // example, "1024" becomes 1024, but "3000000000" overflows. Either exception is
                // logged and -1 is returned without adding.
                int intseq=Convert.ToInt32(strseq);
                // Worked example: GetNextSeq returns 1 with "57", both checks pass, intseq becomes
                // 57, and lngRes is overwritten with the add call's result.
                lngRes = ordercatedept.AddOcDeptMaping(objPrincipal, intseq, p_strOrdercateId, p_strClacAreaId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
                
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, this handler forces -1. Without it, a
                // throw from Trim or Convert would return GetNextSeq's non-negative code as if it
                // had succeeded.
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 删除医嘱执行的常用科室
        public long RemoveOcDeptMaping(int p_intSeq)
        {
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // This overload identifies the mapping by its sequence number alone.
                lngRes = ordercatedept.RemoveOcDeptMaping(objPrincipal, p_intSeq,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
        // 删除医嘱执行的常用科室
        public long RemoveOcDeptMaping(int p_intSeq ,string p_strClacArea , string p_strOrdercateId)
        {
            long lngRes = 0;
            Inf_clsOcDeptMapSvc ordercatedept = null;
            try
            {
                ordercatedept = clsServiceProxyFactory.Create<Inf_clsOcDeptMapSvc>();
                // This overload sends the calc area and the category along with the sequence, in
                // the order seq, area, category; AddOcDeptMaping takes category before area.
                lngRes = ordercatedept.RemoveOcDeptMaping(objPrincipal, p_intSeq,p_strClacArea, p_strOrdercateId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOcDeptMapSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (ordercatedept != null)
                {
                    ordercatedept = null;
                }
            }
            return lngRes;
        }
    }
}
