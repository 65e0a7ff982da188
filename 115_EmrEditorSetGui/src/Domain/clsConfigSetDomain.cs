/*
 * Every method builds a fresh proxy from clsServiceProxyFactory on each call and forwards its
 * arguments unchanged; reads use Inf_clsConfigSetSvc and add, update and delete use
 * Inf_clsConfigSet_Modify. The methods differ in how they handle failure. The two array reads,
 * m_lngUpdateConfigSet and m_lngGetConfigSetByID catch the exception, show it in a message box and
 * return 0. The others let any exception reach the caller. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using jalmeDor;
using Emr.EditorValueObject;
using jalmeDor.Base.Global.Info;

namespace Emr.EditorSet.Gui.Domain
{
    /// <summary>
    /// Thin wrappers over the config-set WCF services. Every call sends the current hjalriria ID
    /// from clsGlobalValueTool, so each read and change is scoped to that hjalriria. Service return
    /// codes pass through unchanged.
    /// </summary>
    public class clsConfigSetDomain
    {
        /// <summary>
        /// 获取配置参数
        /// </summary>
        /// <param name="p_ArrConfigSet"></param>
        /// <returns></returns>
        public long m_lngGetConfigSet(out clsConfigSetVo[] p_ArrConfigSet)
        {
            // Starts at 0, so a caught exception makes the method return 0 rather than a service
            // code.
            long lngRes = 0;
            // An out parameter must be assigned on every path; setting it to null first means a
            // failed call hands back null, not a half-filled array.
            p_ArrConfigSet = null;
            try
            {
                jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
                lngRes = proxy.m_lngGetConfigSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrConfigSet);
            }
            catch (Exception ex)
            {
                // Only the exception message goes into a WinForms message box, and the exception
                // is then swallowed.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// Same flow as m_lngGetConfigSet, but usage is also passed to the service; note that usage
        /// comes after the out array in both this signature and the proxy call.
        /// </summary>
        public long m_lngGetConfigSetModule(out clsConfigSetVo[] p_ArrConfigSet,int usage)
        {
            long lngRes = 0;
            p_ArrConfigSet = null;
            try
            {
                jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
                lngRes = proxy.m_lngGetConfigSetModule(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrConfigSet,usage);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return lngRes;
        }
        /// <summary>
        /// 添加配置参数
        /// </summary>
        /// <param name="p_objConfigSet"></param>
        /// <returns></returns>
        public long m_lngAddConfigSet(clsConfigSetVo p_objConfigSet)
        {
            long lngRes = 0;

            // There is no try/catch here, so a failure to create the proxy or to add the record is
            // thrown to the caller.
            jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify>();
            lngRes = proxy.m_lngAddConfigSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConfigSet);
            return lngRes;
        }
        /// <summary>
        /// 修改配置
        /// </summary>
        /// <param name="p_objConfigSet"></param>
        /// <returns></returns>
        public long m_lngUpdateConfigSet(clsConfigSetVo p_objConfigSet)
        {
            long lngRes = 0;
            // The proxy is created outside the try, so only an exception from the update call
            // itself is caught.
            jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify>();
            try
            {
                lngRes = proxy.m_lngUpdateConfigSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConfigSet);
            }
            catch (Exception ex)
            {
                // This uses the WPF MessageBox and shows ex.ToString(), which includes the stack
                // trace, unlike the message-only WinForms boxes in the reads above.
                System.Windows.MessageBox.Show(ex.ToString());
            }
            return lngRes;
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="p_objConfigSet"></param>
        /// <returns></returns>
        public long m_lngDeleteConfigSet(clsConfigSetVo p_objConfigSet)
        {
            long lngRes = 0;
            jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSet_Modify>();
            // Like the add, this has no catch, so any failure is thrown to the caller.
            lngRes = proxy.m_lngDeleteConfigSet(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConfigSet);
            return lngRes;
        }


        /// <summary>
        /// The out string is assigned only by the proxy call; if that call throws, the exception
        /// reaches the caller and the value is never seen.
        /// </summary>
        public long m_lngGetConfigSetByFieldName(string p_strFieldName, out string p_strStartTableName)
        {
            long lngRes = 0;

            jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
            lngRes = proxy.m_lngGetConfigSetByFieldName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strFieldName, out p_strStartTableName);
            return lngRes;
        }


        /// <summary>
        /// Returns through p_ChinaShow the display text that the service maps to the given file
        /// name.
        /// </summary>
        public long m_lngGetConfigSetChinaShowByChinDec(string p_strFileName, out string p_ChinaShow)
        {
            long lngRes = 0;

            jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
            lngRes = proxy.m_lngGetConfigSetChinaShowByChinDec(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strFileName, out p_ChinaShow);
            return lngRes;
        }

        /// <summary>
        /// This is the reverse lookup of m_lngGetConfigSetChinaShowByChinDec: it takes a display
        /// text and returns the file name.
        /// </summary>
        public long m_lngGetConfigSetFileNameByChinDec(string p_ChinaShow, out string fileName)
        {
            long lngRes = 0;

            jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
            lngRes = proxy.m_lngGetConfigSetFileNameByChinDec(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ChinaShow, out fileName);
            return lngRes;

        }

        /// <summary>
        /// Same shape as m_lngGetConfigSetByFieldName, but it calls the service's ByChinDec query
        /// with the same argument names.
        /// </summary>
        public long m_lngGetConfigSetByChinDec(string p_strFieldName, out string p_strStartTableName)
        {
            long lngRes = 0;

            jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
            lngRes = proxy.m_lngGetConfigSetByChinDec(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strFieldName, out p_strStartTableName);
            return lngRes;
        }
        /// <summary>
        /// 通过configset id 获得configset vo 返回列的描述configuration_chr 而不是字段名configuration_vchr
        /// </summary>
        /// <param name="p_strSqlContentID"></param>
        /// <param name="p_strConfigSetID"></param>
        /// <param name="p_objConfigSet"></param>
        /// <returns></returns>
        public long m_lngGetConfigSetByID(string p_strSqlContentID, string p_strConfigSetID, out clsConfigSetVo p_objConfigSet)
        {
            long lngRes = 0;
            p_objConfigSet = null;

            // As in the update, the proxy is built before the try, so only the lookup call's
            // exception is caught and shown.
            jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigSetSvc>();
            try
            {
                lngRes = proxy.m_lngGetConfigSetByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSqlContentID, p_strConfigSetID, out p_objConfigSet);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
            return lngRes;
        }
    }
}
