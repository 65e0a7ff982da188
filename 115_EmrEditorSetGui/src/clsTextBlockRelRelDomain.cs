/*
 * Performs each text block relation and block condition operation as a single remote call. Each
 * method gets a new proxy from clsServiceProxyFactory, passes the hjalriria ID from
 * clsGlobalValueTool first, and hands back the service's code. Relation records
 * (clsTextBlockRelVO) and condition records (clsBlockConditionsVO) share the method names for add,
 * update and delete, so the argument's type picks which service operation runs. No state is kept
 * on the instance between calls, and no call needs another to have run first.
 */
using System;
using jalmeDor;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Emr.EditorSet.Gui;
using Emr.EditorValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.EmrEditor.Elements;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Thin client over two remote contracts. Reads go through Inf_clsTextBlockRelListSvc and
    /// writes through Inf_clsTextBlockRelListSvc_Modify. Every call is scoped to the current
    /// hjalriria ID and returns the service's result code, or 0 when anything throws.
    /// </summary>
    public class clsTextBlockRelRelDomain
    {

        /// <summary>
        /// Lists text block relations for the current hjalriria. A return of 0 can mean a caught
        /// failure, so check it before trusting the array.
        /// </summary>
        public long m_lngGetTextBlockRelList(out clsTextBlockRelVO[] p_ArrTextBlockRel)
        {
            // Starting at 0 means that a throw anywhere in the try, including inside proxy
            // creation, leaves 0 as the returned code.
            long lngRes = 0;
            // The out array is set to null before the try so that a caller sees null rather than a
            // stale value when the call throws; on success the service fills it through the ref
            // argument.
            p_ArrTextBlockRel = null;
            Inf_clsTextBlockRelListSvc TextBlockRelListProxy = null;
            try
            {


              // A new proxy is created on every call; nothing is cached on this instance, so calls
              // from different places do not share a proxy.
              TextBlockRelListProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc>();
                // The global hjalriria is read inside the try. If it is not set yet, the resulting
                // exception is logged and 0 is returned like any service fault.
                lngRes = TextBlockRelListProxy.m_lngGetTextBlockRelList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,ref p_ArrTextBlockRel);

            }
            catch (System.Exception objEx)
            {
              
                // The logger is created only on failure, and the message names the read contract
                // and appends objEx.Message, so the stack trace is not recorded.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Clearing the local reference is the only cleanup step and does not touch lngRes,
                // so the code set in the try, or 0 after a throw, is what returns.
                if (TextBlockRelListProxy != null)
                {
                    TextBlockRelListProxy = null;
                }
            }
            return lngRes;
        
        }
        /// <summary>
        /// Adds one relation record through the modify contract. The clsBlockConditionsVO overload
        /// with the same name calls a different service operation, and overload resolution uses the
        /// argument's compile-time type to choose between them.
        /// </summary>
        public long m_lngAddTextBlockRel(clsTextBlockRelVO p_ObjTextBlockRel)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {
                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                // The VO is handed to the proxy unchanged, with no null or field check on this
                // side.
                lngRes = TextBlockRelModifyProxy.m_lngAddTextBlockRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRel);
               
            }
            catch (System.Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            // Write calls cannot tell a caught exception from a service that itself returned 0,
            // because both reach the caller as 0.
            return lngRes;
        
        
        }
        /// <summary>
        /// Updates one relation record, with the same proxy contract, argument order and error
        /// handling as the add.
        /// </summary>
        public long m_lngUpdateTextBlockRel(clsTextBlockRelVO p_ObjTextBlockRel)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {

                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                lngRes = TextBlockRelModifyProxy.m_lngUpdateTextBlockRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRel);
               
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            return lngRes;
        
        
        
        }
        /// <summary>
        /// The whole VO is sent to the service for deletion rather than a separate key value.
        /// </summary>
        public long m_lngDeleteTextBlockRel(clsTextBlockRelVO p_ObjTextBlockRel)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {

                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                lngRes = TextBlockRelModifyProxy.m_lngDeleteTextBlockRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRel);

            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            return lngRes;
        
        
        }

        /// <summary>
        /// Reads every block condition for the current hjalriria; the service operation it calls is
        /// named m_lngGetTextBlockConditionsList, not after this method.
        /// </summary>
        public long m_lngGetTextBlockRelCondList(out clsBlockConditionsVO[] p_ArrTextBlockRelCond)
        {
            long lngRes = 0;
            p_ArrTextBlockRelCond = null;
            Inf_clsTextBlockRelListSvc TextBlockRelListProxy = null;
            try
            {


                TextBlockRelListProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc>();
                lngRes = TextBlockRelListProxy.m_lngGetTextBlockConditionsList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ArrTextBlockRelCond);

            }
            catch (System.Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelListProxy != null)
                {
                    TextBlockRelListProxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Works like the unfiltered condition read but also forwards blockname, which the service
        /// receives after the ref array. The value is passed unchanged, so a null or empty name is
        /// left to the service to handle.
        /// </summary>
        public long m_lngGetTextBlockConditionsList_Search(out clsBlockConditionsVO[] p_ArrTextBlockRelCond,string blockname)
        {
            long lngRes = 0;
            p_ArrTextBlockRelCond = null;
            Inf_clsTextBlockRelListSvc TextBlockRelListProxy = null;
            try
            {


                TextBlockRelListProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc>();
                lngRes = TextBlockRelListProxy.m_lngGetTextBlockConditionsList_Search(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ArrTextBlockRelCond,blockname);

            }
            catch (System.Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelListProxy != null)
                {
                    TextBlockRelListProxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches conditions for one control group. The group ID is passed to the service after
        /// the hjalriria ID, although it is the first parameter here.
        /// </summary>
        public long m_lngGetTextBlockConditionsListByConstraId(string p_strControlGroupId, out clsBlockConditionsVO[] p_ArrTextBlockCon)
        {
            long lngRes = 0;
            p_ArrTextBlockCon = null;
            Inf_clsTextBlockRelListSvc TextBlockRelListProxy = null;
            try
            {


                TextBlockRelListProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc>();
                // The control group ID goes through unchanged; if this call throws,
                // p_ArrTextBlockCon stays null from the assignment above.
                lngRes = TextBlockRelListProxy.m_lngGetTextBlockConditionsListByConstraId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strControlGroupId, ref p_ArrTextBlockCon);

            }
            catch (System.Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelListProxy != null)
                {
                    TextBlockRelListProxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Overload for condition records that calls m_lngAddTextBlockRelCondition. For example, a
        /// clsBlockConditionsVO variable lands here and adds a condition, while a clsTextBlockRelVO
        /// variable reaches the relation add.
        /// </summary>
        public long m_lngAddTextBlockRel(clsBlockConditionsVO p_ObjTextBlockRelCond)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {
                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                lngRes = TextBlockRelModifyProxy.m_lngAddTextBlockRelCondition(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRelCond);

            }
            catch (System.Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            return lngRes;


        }
        /// <summary>
        /// Condition counterpart of the relation update, routed to m_lngUpdateTextBlockRelCondition
        /// with the hjalriria ID first.
        /// </summary>
        public long m_lngUpdateTextBlockRel(clsBlockConditionsVO p_ObjTextBlockRelCond)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {

                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                lngRes = TextBlockRelModifyProxy.m_lngUpdateTextBlockRelCondition(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRelCond);

            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            return lngRes;



        }
        /// <summary>
        /// Condition counterpart of the relation delete, routed to
        /// m_lngDeleteTextBlockRelCondition. Because both delete overloads take a reference type, a
        /// bare null argument is ambiguous at compile time, so the caller needs a typed variable or
        /// a cast to pick one.
        /// </summary>
        public long m_lngDeleteTextBlockRel(clsBlockConditionsVO p_ObjTextBlockRelCond)
        {
            long lngRes = 0;
            Inf_clsTextBlockRelListSvc_Modify TextBlockRelModifyProxy = null;
            try
            {

                TextBlockRelModifyProxy = clsServiceProxyFactory.Create<Inf_clsTextBlockRelListSvc_Modify>();
                lngRes = TextBlockRelModifyProxy.m_lngDeleteTextBlockRelCondition(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjTextBlockRelCond);

            }
            catch (System.Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockRelListSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (TextBlockRelModifyProxy != null)
                {
                    TextBlockRelModifyProxy = null;
                }
            }
            // As in the other methods, 0 here covers both a logged exception and a service that
            // itself returned 0.
            return lngRes;


        }
    }
}
