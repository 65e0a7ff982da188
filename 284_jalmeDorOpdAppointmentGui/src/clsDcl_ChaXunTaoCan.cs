/*
 * Client-side calls for the package query screen. Each method creates a service proxy, forwards
 * its arguments plus the global hjalriria id as the last argument, and returns the service's
 * result. Any exception is logged with the method name and message, and then 0 is returned.
 * Because 0 is also the initial default, callers can't tell a failure from a zero result by the
 * return value alone.
 */
using System;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsDcl_ChaXunTaoCan:clsDomainController_Base
    {
        /// <summary>
        /// Saves the item rows and the master rows for the current hjalriria in one call. An
        /// exception is logged and 0 is returned, so 0 here does not mean success.
        /// </summary>
        public long m_lngUpdateLuRuQingKuang(List<clsXiangMuLuRu_VO> p_lstXiangMu, 
                                             List<clsXiangMuLuRu_VO> p_lstZhubiao)
        {
            long l = 0;
            Inf_clsSvc_ChaXunTaoCan clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_ChaXunTaoCan>();
                l = clsSvc.m_lngUpdateLuRuQingKuang(p_lstXiangMu, p_lstZhubiao,
                                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only the message text is logged, not the exception itself.
                objLog.LogError("连接中间件clsDcl_ChaXunTaoCan.m_lngUpdateLuRuQingKuang)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc!=null)
                {
                    clsSvc=null;
                }
            }
            return l;
        }

        /// <summary>
        /// Looks up entry rows for one day only. The time part of dtmStart is dropped, and the
        /// range sent is that day's 00:00:00 through 23:59:00.
        /// </summary>
        public long m_lngGetLuRuQingKuang(DateTime dtmStart,string strChuFangHao,string strZhengLiaoKa, 
                                            out List<clsXiangMuLuRu_VO> p_lstXiangMu)
        {
            long l = 0;
            // Preset to an empty list, so a caller still gets a non-null list when creating the
            // proxy throws.
            p_lstXiangMu = new List<clsXiangMuLuRu_VO>();
            Inf_clsSvc_ChaXunTaoCan clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_ChaXunTaoCan>();
                l = clsSvc.m_lngGetLuRuQingKuang(dtmStart.ToString("yyyy-MM-dd 00:00:00"),
                                                 dtmStart.ToString("yyyy-MM-dd 23:59:00"),
                                                 strChuFangHao, strZhengLiaoKa, out p_lstXiangMu,
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDcl_ChaXunTaoCan.m_lngGetLuRuQingKuang)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc!=null)
                {
                    clsSvc=null;
                }
            }
            return l;
        }

        /// <summary>
        /// Sends a range from dtmStart's day at 00:00:00 through dtmEnd's day at 23:59:59, so both
        /// bounds cover whole days whatever time the arguments carry.
        /// </summary>
        public long m_lngGetTaoCanJinCheng(DateTime dtmStart, DateTime dtmEnd, string strMyName,string strZhengLiao,
                                            out List<clsChaXunTaoCan_VO> p_lstChaXun)
        {
            // Unlike the entry lookup, this out list starts as null, so callers must check for
            // null after a failed call.
            p_lstChaXun = null;
            long l = 0;
            Inf_clsSvc_ChaXunTaoCan clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsSvc_ChaXunTaoCan>();
                l = clsSvc.m_lngGetTaoCanJinCheng(dtmStart.ToString("yyyy-MM-dd 00:00:00"),
                                                 dtmEnd.ToString("yyyy-MM-dd 23:59:59"),
                                                 strMyName, strZhengLiao,out p_lstChaXun,
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDcl_ChaXunTaoCan.m_lngGetTaoCanJinCheng)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc!=null)
                {
                    clsSvc=null;
                }
            }
            return l;
        }
    }
}
