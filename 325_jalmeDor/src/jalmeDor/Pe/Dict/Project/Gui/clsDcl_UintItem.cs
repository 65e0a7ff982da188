/*
 * Wraps the unit-item services. It lists unit items, lists the package entries linked to a
 * selected unit, finds the values a unit has not yet selected, and adds, updates or deletes unit
 * items and entries. Every call goes through Inf_clsPEUintItem_Svc except the not-selected lookup,
 * which uses Inf_clsPeTransSupported_Svc. No state is kept between calls: the caller supplies the
 * selected unit code and the VOs each time. Results come back through out arrays that are set to
 * null before the call.
 */
using System;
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
    /// Controller for unit items and the packages linked to them. It follows the same pattern as
    /// the package controller: a new proxy per call, the current hjalriria id added to each request,
    /// and exceptions logged and reported as 0.
    /// </summary>
    public class clsDcl_UintItem : clsDomainController_Base
    {
        /// <summary>
        /// 取单位项目值
        /// </summary>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        public long m_lngGetItemUnit(out  clsUnitItem_VO[] p_objVOArr)
        {
            // Set to null first because an out parameter must be assigned on every path; a caller
            // that gets 0 after a failed proxy creation sees a null array.
            p_objVOArr = null;
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Sends no filter besides the hjalriria id, so the service alone decides which
                // unit items are returned.
                m_lngRes = m_objSvc.m_lngGetItemUnit(out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 取检查套值
        /// </summary>        
        public long m_lngGetItemGroup(out clsUnitEntry_VO[] p_objVOArr_Entry, string p_strSelectedUnit)
        {
            // As above, the out array starts null so that the catch path still leaves it assigned.
            p_objVOArr_Entry = null;
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // p_strSelectedUnit is forwarded unchanged; no null or empty check is made before
                // the service receives it.
                m_lngRes = m_objSvc.m_lngGetItemGroup(out p_objVOArr_Entry, p_strSelectedUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 查询未选值
        /// </summary>
        public long m_lngGroupNotSelect(out string[] p_strNotSelectArr, string p_strSelectedUnit)
        {
            // Starts null for the same out-parameter reason; unlike the other outputs in this
            // class, it is a string array rather than VOs.
            p_strNotSelectArr = null;
            long m_lngRes = 0;
            Inf_clsPeTransSupported_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
                // The only call in this class that uses Inf_clsPeTransSupported_Svc. It takes the
                // same selected unit code as m_lngGetItemGroup, so a caller can load both lists
                // for one unit.
                m_lngRes = m_objSvc.m_lngGroupNotSelect(out p_strNotSelectArr, p_strSelectedUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
        /// 删除单位项目
        /// </summary>
        public long m_lngDelItemUnit(string p_strunitcode)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Only the unit code and the hjalriria id are sent; the delete is identified by
                // that code alone.
                m_lngRes = m_objSvc.m_lngDelItemUnit(p_strunitcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 更新单位项目
        /// </summary>
        public long m_lngUpdataItemUnit(clsUnitItem_VO p_objVO, string p_strUnitCode)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // The unit code is sent as its own argument alongside the VO rather than being
                // read from the VO here.
                m_lngRes = m_objSvc.m_lngUpdataItemUnit(p_objVO, p_strUnitCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 增加 单位项目
        /// </summary>
        public long m_lngAddItemUnit(clsUnitItem_VO p_objVO)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Add takes only the VO, with no separate unit code as update has.
                m_lngRes = m_objSvc.m_lngAddItemUnit(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 增加 单位套
        /// </summary>
        public long m_lngAddItemEntry(clsUnitEntry_VO p_objVO_Entry)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Each call sends one entry VO and creates its own proxy, so linking several
                // entries means one round trip per entry.
                m_lngRes = m_objSvc.m_lngAddItemEntry(p_objVO_Entry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 删除检查套
        /// </summary>
        /// <param name="p_objVO_Entry"></param>
        /// <returns></returns>
        public long m_lngDelItemEntry(clsUnitEntry_VO p_objVO_Entry)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Deletes a single entry described by the VO, whereas m_lngDelAllEntry takes only
                // a code string.
                m_lngRes = m_objSvc.m_lngDelItemEntry(p_objVO_Entry, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
        /// 删除所有检查套
        /// </summary>        
        public long m_lngDelAllEntry(string p_strEntrycode)
        {
            long m_lngRes = 0;
            Inf_clsPEUintItem_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEUintItem_Svc>();
                // Sends the code string with the hjalriria id; as elsewhere in this class, a
                // thrown exception is logged and the method returns 0.
                m_lngRes = m_objSvc.m_lngDelAllEntry(p_strEntrycode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                new clsLogText().LogError("连接中间件clsPEUintItem_Svc)操作异常，" + objException.Message);//写日志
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
