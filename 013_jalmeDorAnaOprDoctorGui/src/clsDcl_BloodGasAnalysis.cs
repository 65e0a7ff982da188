/*
 * Reads and writes blood gas analysis data through two services. A query service supplies the
 * parameter list and the analyses stored for one numeric id, and an update service saves and
 * deletes analysis rows. Every method creates a new proxy with clsServiceProxyFactory and passes
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR as the last argument. It returns
 * the service's code as it is. An exception anywhere in the call is logged with clsLogText and
 * reported as -1, with any out array left null. The class holds no state between calls.
 */
using System;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    class clsDcl_BloodGasAnalysis : clsDomainController_Base
    {
        //=====================================================================================

        public long m_lngGetBloodGasParameter(out clsVO_BloodGasParameter[] p_objVOArr)
        {
            // Null is the result a caller sees when the call fails, so it must test the return
            // code before using the array.
            p_objVOArr = null;

            long lngRes = -1;

            Inf_clsSvc_BloodGasAnalysis_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Query>();
                // The parameter list takes no id, so every caller gets the same set for the
                // current m_strHJALRIRIAID_CHR value.
                lngRes = objService.m_lngGetBloodGasParameter(out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_BloodGasAnalysis_Query）的方法（m_lngGetBloodGasParameter）失败。\r\n" + ex.Message);
                objLogger = null;
                // Setting -1 here also covers an exception from proxy creation, before any code
                // came back from the service.
                lngRes = -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        //=====================================================================================

        public long m_lngGetBloodGasAnalysis(long p_lngAnaId,
                                             out clsVO_BloodGasAnalysis[] p_objVOArr)
        {
            // Null unless the service assigns it; a caller cannot tell "no rows" from "failed" by
            // the array alone and must use lngRes.
            p_objVOArr = null;

            long lngRes = -1;

            Inf_clsSvc_BloodGasAnalysis_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Query>();
                // The id is a long here, while the record data list queries take the id as a
                // string.
                lngRes = objService.m_lngGetBloodGasAnalysis(p_lngAnaId, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_BloodGasAnalysis_Query）的方法（m_lngGetBloodGasAnalysis）失败。\r\n" + ex.Message);
                objLogger = null;
                lngRes = -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        //=====================================================================================

        public long m_lngSaveBloodGasAnalysis(clsVO_BloodGasAnalysis[] p_objAddVOArr,
                                             clsVO_BloodGasAnalysis[] p_objModifyVOArr,
                                             string[] p_strDeleteSeqIdArr,
                                             out string[] p_strSeqIdArr)
        {
            // The generated sequence ids come back only through this out array; it stays null on
            // failure.
            p_strSeqIdArr = null;

            long lngRes = -1;

            Inf_clsSvc_BloodGasAnalysis_Update objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Update>();

                // New rows, changed rows and the ids to delete go to the service in one call, and
                // the service returns the sequence ids. How the three sets are committed together
                // is decided by the service.
                lngRes = objService.m_lngSaveBloodGasAnalysis(
                   p_objAddVOArr,
                   p_objModifyVOArr,
                   p_strDeleteSeqIdArr,
                   out p_strSeqIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_BloodGasAnalysis_Update）的方法（m_lngSaveBloodGasAnalysis）失败。\r\n" + ex.Message);
                objLogger = null;
                lngRes = -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        //=====================================================================================

        public long m_lngDeleteBloodGasAnalysis(string[] p_lngSeqIdArr)
        {

            // There is no out parameter, so the return code is the only result; it is -1 if
            // anything throws.
            long lngRes = -1;

            Inf_clsSvc_BloodGasAnalysis_Update objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasAnalysis_Update>();

                // p_lngSeqIdArr holds strings despite its prefix and is passed through as is; a
                // null or empty array goes to the service unchanged.
                lngRes = objService.m_lngDeleteBloodGasAnalysis(p_lngSeqIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_BloodGasAnalysis_Update）的方法（m_lngDeleteBloodGasAnalysis）失败。\r\n" + ex.Message);
                objLogger = null;
                lngRes = -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }


        //=====================================================================================

    }
}
