/*
 * Gets the current time from the Inf_clsGetCurrentTimeSvc service, falling back to the local clock
 * when the service cannot be reached. Each method creates a fresh proxy and calls
 * m_mthGetCurrentDateTime with a selector: 0 for the current time, 1 for the database time. Any
 * failure is logged and swallowed, and the local time read at the start of the method is returned
 * instead. A caller therefore always gets a DateTime but cannot tell whether it came from the
 * service or from this machine.
 */
using System;

namespace jalmeDor
{
    namespace Base
    {
        namespace Global
        {
            namespace Info
            {
                public class clsGetCurrentTime
                {
                    /// <summary>
                    /// 获取当前时间
                    /// </summary>
                    public DateTime m_dtmDateTimeNow()
                    {
                        // The local time is captured before the service call, so it is the
                        // fallback value. On failure it is slightly earlier than the moment the
                        // call fails.
                        DateTime m_dtmNow = DateTime.Now;

                        Inf_clsGetCurrentTimeSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsGetCurrentTimeSvc>();
                            m_dtmNow = m_mthClinetObj.m_mthGetCurrentDateTime(0);
                            // Returning inside the try still runs the finally block before control
                            // leaves the method.
                            return m_dtmNow;
                        }
                        catch (Exception exc)
                        {

                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsGetCurrentTimeSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }

                        return m_dtmNow;
                    }

                    /// <summary>
                    /// 从数据库获取当前时间
                    /// </summary>
                    public DateTime m_dtmDateTimeNowFromDB()
                    {
                        DateTime m_dtmNow = DateTime.Now;

                        Inf_clsGetCurrentTimeSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsGetCurrentTimeSvc>();                            
                            // Selector 1 is the only difference from m_dtmDateTimeNow, which
                            // passes 0.
                            m_dtmNow = m_mthClinetObj.m_mthGetCurrentDateTime(1);
                            return m_dtmNow;
                        }
                        catch (Exception exc)
                        {

                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsGetCurrentTimeSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }

                        // When the service fails, the result is the local machine time, not the
                        // database time.
                        return m_dtmNow;
                    }
                }
            }
        }
    }
}
