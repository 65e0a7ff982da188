/*
 * Calls the remote services that read and write work-type records, each time through a fresh proxy
 * with the current hjalriria ID appended. Reads go to Inf_clsPeTransSupported_Svc and writes go to
 * Inf_clsWorkType_Svc. Each method catches any exception, logs its message and returns a neutral
 * value: 0, or an empty string for the max code. Callers such as clsCtl_WorkType therefore see a
 * failure only as a result of zero or less, or as an empty code.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsDcl_WorkType : clsDomainController_Base
    {
        #region 读出职业工种代码
        public long m_mthInitalwt(out WorkType_VO[] p_objwtArr)
        {
            // Set before the try so the out array is assigned even when proxy creation throws. On
            // failure callers get null together with a result of 0.
            p_objwtArr = null;
            long lngRes = 0;
            global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc objDGDP = null;
            try
            {
				 objDGDP = clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>();
				 lngRes = objDGDP.m_mthInitalwt(out p_objwtArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only the exception message is logged, not the full exception text that the
                // controller's catch blocks log.
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objDGDP != null)
                    objDGDP = null;
            }
            return lngRes;
        }
        #endregion

        #region 取最大的职业工种编码
        public string m_mthMaxNo()
        {
            // Stays empty on failure. The int.Parse in clsCtl_WorkType.m_mthAddNew throws on this
            // empty value, and its catch logs the error.
            string Maxwt = string.Empty;
            global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc objDGDP = null;
            try
            {
                objDGDP = clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsPeTransSupported_Svc>();
                Maxwt = objDGDP.m_mthMaxNo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
				if(objDGDP != null)
                     objDGDP =null;
            }
            return Maxwt;
        }
        #endregion 

        #region 删除
        /// <summary>
        /// Deletes by work-type code within the current hjalriria.
        /// </summary>
        public long m_mthDelwt(string p_strWtId)
        {
            long lngRes = 0;
            global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc objDGDP = null;
            try
            {
                objDGDP = clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc>();
                // The delete key is the work-type code only.
                lngRes = objDGDP.m_mthDelwt(p_strWtId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsWorkType_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objDGDP != null)
                    objDGDP = null;
            }
            return lngRes;
        }
        #endregion

        #region 增加
        public long m_mthAddwt(WorkType_VO p_objwtVO)
        {
           
            
            long lngRes = 0;
            global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc objDGDP = null;
            try
            {
                objDGDP = clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc>();
                // No duplicate check is made here. clsCtl_WorkType runs chkId before calling this.
                lngRes = objDGDP.m_mthAddwt(p_objwtVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsWorkType_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objDGDP != null)
                     objDGDP =null;
            }
            return lngRes;
        }
        #endregion

        #region 修改
        public long m_mthUpdwt(WorkType_VO p_objwtVO)
        {
            long lngRes = 0;
            global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc objDGDP = null;
            try
            {
                objDGDP = clsServiceProxyFactory.Create<global::Pe.Dict.Misc.Svc.Inf_clsWorkType_Svc>();
                // The whole VO is sent, including its code. The controller takes this path only
                // when the code box is locked.
                lngRes = objDGDP.m_mthUpdwt(p_objwtVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsWorkType_Svc)操作异常，" + ex.Message);
            }
            finally
            {
               if(objDGDP != null)
                    objDGDP =null;
            }
            return lngRes;
        }
        #endregion
    }
}
