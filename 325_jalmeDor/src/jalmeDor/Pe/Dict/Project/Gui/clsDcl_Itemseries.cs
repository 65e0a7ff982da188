/*
 * Wraps the remote services that maintain examination packages (检查套) and their entries. It lists
 * packages, loads package rows and units, adds, updates and deletes packages and entries, checks
 * codes for duplicates, and reads or sets whether a package is in use. Changes, plus the in-use
 * lookup and update, go through Inf_clsItemSeries, and the remaining queries go through
 * Inf_clsPeTransSupported_Svc. The class declares no fields, so calls are independent and need no
 * particular order. Each method builds its own proxy, forwards its arguments with the current
 * hjalriria id appended, and hands DataTables or VO arrays back through ref or out parameters.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using Pe.Dict.Project.Series.Svc;
namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// Client-side controller for examination packages and their entries. Every method creates a
    /// new service proxy, sends the current hjalriria id from clsGlobalValueTool, and catches any
    /// exception. A caught exception is logged and the method returns 0. So callers must read 0 as
    /// failure, whether the service reported it or the call threw. Any other value is passed back
    /// from the service unchanged.
    /// </summary>
    public class clsDcl_Itemseries : clsDomainController_Base
    {
        /// <summary>
        ///  检索检查套餐信息
        /// </summary>
        /// <param name="dt">个体项目收费字典</param>
        /// <param name="p_blnIsShowAll">是否显示全零</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long m_lngGetItemSeries(ref DataTable dt, bool p_blnIsShowAll)
        {
            // The service takes an int flag that is the inverse of p_blnIsShowAll: true stays 0
            // and false becomes 1, so a caller asking to show all sends 0.
            int m_iIsShowAll = 0;
            if (!p_blnIsShowAll)
            {
                m_iIsShowAll = 1;
            }
            // Starts at 0, so if proxy creation or the call throws, the method reports the same 0
            // that a failing service would return.
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // dt is passed by ref, so after a successful call the caller's variable holds
                // whatever table the service supplies; if proxy creation throws, dt is left as the
                // caller passed it.
                m_lngRes = m_objSvc.m_lngGetItemSeries(ref dt, m_iIsShowAll, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                // Only the exception message is written, not its type or stack trace, and the
                // exception is not rethrown, so the caller learns of it only through the 0 return.
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  检索检查套餐信息
        /// </summary>
        /// <param name="p_objVorr">个体项目收费里VO</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long m_lngGetItemSeriesWithParam(out clsItemSeries_VO[] p_objVorr)
        {
            // An out parameter must be assigned on every path, including the catch path, so it is
            // set to null first; a caller that gets 0 after a failed proxy creation sees a null
            // array.
            p_objVorr = null;
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Sends no filter of its own; besides the output array the only argument is the
                // hjalriria id.
                m_lngRes = m_objSvc.m_lngGetItemSeriesWithParam(out p_objVorr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 增加检查套餐/检查套餐值
        /// </summary>
        public long m_lngAddData(ref clsItemSeries_VO p_objVOArr)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // The VO is passed by ref, so after a successful call the caller's variable holds
                // whatever object the service hands back.
                m_lngRes = m_objSvc.m_lngAddData(ref p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 删除单选检查套_生成结论--
        /// </summary>
        public long m_lngDeleteData(string p_strClassCode, string p_strSerCode)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // Both the class code and the package code are forwarded as given; nothing here
                // checks them for null or empty values before the call.
                m_lngRes = m_objSvc.m_lngDeleteData(p_strClassCode, p_strSerCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        //检查项目
        public long m_lngGetTable(clsItemSeries_VO p_objVOrr, Int32 OperType, out DataTable dt)
        {
            // dt must be assigned before any return because it is an out parameter, and null is
            // what the caller gets when the proxy cannot be created.
            dt = null; long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // The public name m_lngGetTable maps to the service's m_lngGetTableValue, and
                // OperType is forwarded as given with no range check here.
                m_lngRes = m_objSvc.m_lngGetTableValue(p_objVOrr, OperType, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  检查体检项目——单位
        /// </summary>
        /// <param name="p_dtbResult">体检项目——单位</param>        
        /// <returns></returns>
        public long m_GetItemunit(ref DataTable p_dtbResult)
        {
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Same shape as the list query above: a ref table filled by the service, with the
                // hjalriria id as the only input.
                m_lngRes = m_objSvc.m_GetItemunit(ref p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  检索项目检查套
        /// </summary>
        /// <param name="p_dtbResult">项目检查套</param>        
        /// <returns></returns>
        public long m_lngGetItemGroup(ref DataTable p_dtbResult)
        {
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // The method's parameter is ref but the service takes it as out, so the service
                // cannot read the caller's table, and after a successful call the caller's
                // variable holds the service's result.
                m_lngRes = m_objSvc.m_lngCheckId(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        ///  检查体检项目——单位、项目
        /// </summary>
        /// <param name="p_objVaules">检查体检项目——单位、项目</param>        
        /// <returns></returns>
        public long m_SaveItemseries_entry(clsItemseries_entry_VO p_objVaules, Int32 m_intFlag, string m_strAutoSum)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // m_intFlag and m_strAutoSum are passed through unchanged; this class does not
                // interpret either value.
                m_lngRes = m_objSvc.m_SaveItemseries_entry(p_objVaules, m_intFlag, m_strAutoSum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 检套单位项目
        /// </summary>
        ///<param name="m_intFlag">1检查单位、2 检查项目</param>
        public long m_GetItemseries_entry(string p_strSercode, Int32 m_intFlag, ref DataTable p_dtbResult)
        {
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Reads entries through Inf_clsPeTransSupported_Svc, while the matching save and
                // delete go through Inf_clsItemSeries.
                m_lngRes = m_objSvc.m_GetItemseries_entry(p_strSercode, m_intFlag, ref p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        ///<param name="m_intFlag">1删除项目、2删除项目值，3删除单位项目</param>
        public long m_DeleteItemseries_entry(clsItemseries_entry_VO p_objValues, Int32 m_intFlag, string m_strAutoSum)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();

                // Takes the same three inputs as m_SaveItemseries_entry, so saving and deleting an
                // entry send the VO, the flag and m_strAutoSum in the same form.
                m_lngRes = m_objSvc.m_DeleteItemseries_entry(p_objValues, m_intFlag, m_strAutoSum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 更新检查套d_
        /// </summary>
        public long m_lngUpdateSer_VO(clsItemSeries_VO p_objVOArr, clsItemseries_entry_VO p_objVaules)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // Sends the package VO and the entry VO together in a single service call.
                m_lngRes = m_objSvc.m_lngUpdateSer_VO(p_objVOArr, p_objVaules, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 查询检查套内检查编码是否重复
        /// </summary>
        /// <param name="p_strSercode">检查套编码</param>
        /// <param name="p_strGroupcode">检查编码 or 项目编码</param>
        /// <returns>0 不重复；非0列名已经重复</returns>
        public long m_lngCheckGroupcode(string p_strSercode, string p_strGroupcode, int m_intFlag)
        {
            // Starts at 0, which the doc comment reads as "not a duplicate". A caught exception
            // also leaves 0, so a 0 result can equally mean the check did not complete.
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Flag 0 checks the code with m_lngCheckGroupcode, and any other value takes the
                // else branch. For example, m_intFlag = 1 or 2 calls m_lngCheckGroupcodeByUnitCode
                // instead.
                if (m_intFlag == 0)
                {
                    m_lngRes = m_objSvc.m_lngCheckGroupcode(p_strSercode, p_strGroupcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    m_lngRes = m_objSvc.m_lngCheckGroupcodeByUnitCode(p_strSercode, p_strGroupcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  加载检查套
        /// </summary>
        /// <param name="dt">个体项目收费字典</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long dtbGetSeriesList(ref DataTable dt)
        {
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Despite the dtb prefix, this method returns the long status; the series list
                // itself comes back through the ref table filled by m_lngGetSeriesDT.
                m_lngRes = m_objSvc.m_lngGetSeriesDT(ref dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 查找检查套是否已经被使用
        /// </summary>
        /// <param name="p_strSeriesID">检查套编码</param>
        public long m_lngSearchSeriesCase(string p_strSeriesID, out string p_strCaseId)
        {
            // Assigned up front because an out parameter must be set on every path; if the proxy
            // cannot be created, the caller receives this empty string.
            p_strCaseId = "";
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // The service takes the hjalriria id before the out case id, which differs from
                // this method's own parameter order.
                m_lngRes = m_objSvc.m_lngSearchSeriesCase(p_strSeriesID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strCaseId);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 更新检查套是否已经被使用的状态
        /// </summary>
        public long m_lngUpdateSeriesCase(string p_strSeriesID, string p_strCaseId)
        {
            long m_lngRes = 0;
            Inf_clsItemSeries m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsItemSeries>();
                // Argument order differs from m_lngSearchSeriesCase: here the hjalriria id comes
                // before the case id.
                m_lngRes = m_objSvc.m_lngUpdateSeriesCase(p_strSeriesID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsItemSeries)操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  取医保项值
        /// </summary>
        /// <param name="p_objVOArr">个体项目收费字典</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long m_lngGetEnterpriseData(out clsItemSeries_VO[] p_objVOArr)
        {
            // Both outputs start at their failure values, 0 for the status and null for the out
            // array, so the catch path still leaves them assigned.
            long m_lngRes = 0;
            p_objVOArr = null;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // Returns the service's VO array and status unchanged; nothing is filtered or
                // checked on this side.
                m_lngRes = m_objSvc.m_lngGetEnterpriseData(out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsPeTransSupported_Svc操作异常，" + objException.Message);//写日志
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///  根据检查套编码查询检查套
        /// </summary>
        /// <param name="p_dtbResult">个体项目收费字典</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long m_lngGetItemSeries(string p_strSeriesCode, out System.Data.DataTable p_dtbResult)
        {
            // This overload differs from the first m_lngGetItemSeries by its string code and out
            // table, and it sends that code to the service as the first argument.
            long m_lngRes = 0;
            p_dtbResult = null;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                m_lngRes = m_objSvc.m_lngGetItemSeries(p_strSeriesCode, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件Inf_clsPeTransSupported_Svc操作异常，" + objException.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return m_lngRes;
        }
    }
}
