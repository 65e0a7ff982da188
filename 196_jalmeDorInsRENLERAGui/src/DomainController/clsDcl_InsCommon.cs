/*
 * Forwards insurance requests from the GUI to middleware services created through
 * clsServiceProxyFactory: Inf_clsInsCommonSvc for code mapping and doctor lookups,
 * Inf_clsInsYBQuery for patient lookups by card or ID number, and Inf_clsInsYBUpdate for saving,
 * reading and cancelling patient records. Every call-through method follows one pattern: it
 * presets its outputs, creates a fresh proxy, makes one call, logs any exception and returns the
 * service's long result, or 0 if the call threw. m_lngGetInsCodeNameFromCache is the exception to
 * the pattern: it loads the whole mapping dictionary once through m_lngGetInsDicInfo into a static
 * table and answers later lookups by filtering that table locally.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.RENLERA.Gui.DomainController
{
    /// <summary>
    /// The instance methods here use no instance fields, which is why the static cache lookup can
    /// call the dictionary loader on a throwaway instance.
    /// </summary>
    public class clsDcl_InsCommon : clsDomainController_Base
    {
        /// <summary>
        /// Shared by every caller in the process. It is filled once, with the hjalriria ID of the
        /// first call that finds it empty, and later calls reuse it whatever hjalriria ID they pass.
        /// </summary>
        private static DataTable m_dtInsDicInfo = null;
        /// <summary>
        /// 根据导入的原始编码返回转换后的医保接口编码与名称
        /// </summary>
        /// <param name="p_strGroupId"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_strHisCode"></param>
        /// <param name="p_strCode"></param>
        /// <param name="p_strCodeName"></param>
        /// <returns></returns>
        public static long m_lngGetInsCodeName(string p_strGroupId, string p_strType, string p_strHisCode, string p_strHjalririaID,
            out string p_strCode, out string p_strCodeName)
        {
            // Stays 0 if the proxy call throws, so on failure the caller gets 0 together with the
            // empty outputs set below.
            long lngRes = 0;
            // Out parameters are assigned before the try so that they hold empty strings on the
            // exception path too.
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;

            Inf_clsInsCommonSvc objSvc = null;

            try
            {
                // A new proxy is created on every call; nothing is kept between calls.
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsCommonSvc>();
                lngRes = objSvc.m_lngGetInsCodeName(p_strGroupId, p_strType, p_strHisCode, p_strHjalririaID,
                    out p_strCode, out p_strCodeName);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the caller sees only the return value
                // and the outputs.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Setting the local to null only drops the reference; nothing closes or disposes
                // the proxy here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Same outputs as m_lngGetInsCodeName, but answered from the static dictionary. The return
        /// value is the loader's result only on a call that loads the table; once the table is
        /// filled, lngRes stays 0 whether or not a row matches. Callers should therefore test
        /// whether p_strCode is empty rather than rely on the return value.
        /// </summary>
        public static long m_lngGetInsCodeNameFromCache(string p_strGroupId, 
                                                        string p_strType, 
                                                        string p_strHisCode, 
                                                        string p_strHjalririaID,
                                                        out string p_strCode, 
                                                        out string p_strCodeName)
        {
            long lngRes = 0;
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;

            // A null table and a table with no rows are treated alike, so if the service returns
            // an empty dictionary, every call tries to load it again.
            if (m_dtInsDicInfo == null || m_dtInsDicInfo.Rows.Count <= 0)
            {
                // Empty group and type load the hjalriria's whole mapping dictionary, so each
                // lookup can then be filtered locally. A throwaway instance is needed because the
                // loader is an instance method.
                lngRes = new clsDcl_InsCommon().m_lngGetInsDicInfo(string.Empty, string.Empty, p_strHjalririaID, out m_dtInsDicInfo);
            }

            // After a load that threw or returned no rows, this test fails and both outputs stay
            // empty.
            if (m_dtInsDicInfo != null && m_dtInsDicInfo.Rows.Count > 0)
            {
                // Each value is escaped before it goes inside single quotes in the filter. For
                // example, a HIS code of A'1 becomes his_code_chr = 'A''1', which compares equal
                // to the stored text A'1 instead of ending the string literal early.
                DataRow[] drs = m_dtInsDicInfo.Select(string.Format("groupid_chr = '{0}' and type_chr = '{1}' and his_code_chr = '{2}'", m_strEscapeFilterValue(p_strGroupId), m_strEscapeFilterValue(p_strType), m_strEscapeFilterValue(p_strHisCode)));

                // When several rows match, only the first one returned by Select is used. Without
                // a sort expression, that is the first match in table order.
                if (drs.Length > 0)
                {
                    // If a column holds DBNull, ToString returns an empty string, so a match with
                    // a null code gives the same result as no match.
                    p_strCode = drs[0]["code_chr"].ToString();
                    p_strCodeName = drs[0]["codename_chr"].ToString();
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Doubles every single quote, the escape that DataTable.Select filter strings use inside
        /// quoted literals. Null is passed through unchanged, and string.Format then renders it as
        /// nothing, so a null argument compares the column with ''.
        /// </summary>
        private static string m_strEscapeFilterValue(string p_strValue)
        {
            return p_strValue == null ? p_strValue : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 根据医院ID和组编号返回医保对照字典信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strGroupID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetInsDicInfo(string p_strGroupId, string p_strType, string p_strHjalririaID, out DataTable dt) 
        {
            // Called by the static cache with empty group and type, and usable directly with
            // specific values; the filtering is done by the service.
            long lngRes = 0;
            // dt is given an empty table up front so that it is assigned on every path, including
            // when Create throws before the service call.
            dt = new DataTable();

            Inf_clsInsCommonSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsInsCommonSvc>();
                lngRes = objService.m_lngGetInsDicInfo(p_strGroupId, p_strType, p_strHjalririaID, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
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

        /// <summary>
        /// 根据挂号HIS标识查询中间表图里的医生信息
        /// </summary>
        /// <param name="p_strHopstailId"></param>
        /// <param name="p_strGroupid"></param>
        /// <param name="p_strRegisterid"></param>
        /// <param name="p_strCode"></param>
        /// <param name="p_strCodeName"></param>
        /// <returns></returns>
        public long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid,
            out string p_strCode, out string p_strCodeName)
        {
            // Same call pattern as the other wrappers; the doctor's code and name come back
            // through the out parameters, keyed here by the registration identifier.
            long lngRes = 0;
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;

            Inf_clsInsCommonSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsCommonSvc>();
                // Only the service method differs from the doctor lookup by registration: this one
                // is keyed by the prescription serial number.
                lngRes = objSvc.m_lngGetInsDoctorInfoByRegisterId(p_strHopstailId, p_strGroupid, p_strRegisterid,
                    out p_strCode, out p_strCodeName);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据处方流水号查询中间表里的医生信息
        /// </summary>
        /// <param name="p_strHopstailId"></param>
        /// <param name="p_strGroupid"></param>
        /// <param name="p_strOutPatRecipeid"></param>
        /// <param name="p_strCode"></param>
        /// <param name="p_strCodeName"></param>
        /// <returns></returns>
        public long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid,
            out string p_strCode, out string p_strCodeName)
        {
            // Outputs stay empty unless the service call completes.
            long lngRes = 0;
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;

            Inf_clsInsCommonSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsCommonSvc>();
                lngRes = objSvc.m_lngGetInsDoctorInfoByOutPatRecipeid(p_strHopstailId, p_strGroupid, p_strOutPatRecipeid,
                    out p_strCode, out p_strCodeName);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医保门诊刷卡，根据医保卡号从医保表里获取病人数据
        /// </summary>
        /// <param name="p_strCardNo"></param>
        /// <param name="p_strHopstailId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientDataByCardNo(string p_strCardNo, string p_strHopstailId, out DataTable dtResult)
        {
            long lngRes = 0;
            // The preset empty table is what the caller receives if the proxy cannot be created.
            dtResult = new DataTable();

            Inf_clsInsYBQuery objSvc = null;

            try
            {
                // Patient lookups go to Inf_clsInsYBQuery, not the common service, although the
                // logged message below names the common service.
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>();
                lngRes = objSvc.m_lngGetPatientDataByCardNo(p_strCardNo, p_strHopstailId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医保刷身份证，根据身份证号从医保表里获取病人数据
        /// </summary>
        /// <param name="p_strIdCard"></param>
        /// <param name="p_strHopstailId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientDataByIdCard(string p_strIdCard, string p_strHopstailId, out DataTable dtResult)
        {
            long lngRes = 0;
            // Same pattern as the card-number lookup, keyed here by the ID card number.
            dtResult = new DataTable();

            Inf_clsInsYBQuery objSvc = null;

            try
            {
                // The hospital ID is passed through unchanged, so the service decides how far it
                // narrows the lookup.
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>();
                lngRes = objSvc.m_lngGetPatientDataByIdCard(p_strIdCard, p_strHopstailId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 医保初始化写卡，保存His病人信息到医保表
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strHopstailId"></param>
        /// <returns></returns>
        public long m_lngSaveYbInfoOfMz(string p_strPatientId, clsSDJNMZ_patient objPatient, string p_strHopstailId, out string p_strSeq)
        {
            long lngRes = 0;
            // Empty unless the service call completes and returns a sequence value.
            p_strSeq = string.Empty;

            Inf_clsInsYBUpdate objSvc = null;

            try
            {
                // Saving uses the update service, Inf_clsInsYBUpdate; objPatient is passed as
                // received.
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>();
                lngRes = objSvc.m_lngSaveYbInfoOfMz(p_strPatientId, objPatient, p_strHopstailId, out p_strSeq);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病人ID查询医保表里的医保数据
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strHopstailId"></param>
        /// <returns></returns>
        public long m_lngGetYBCardInfoByPatientId(string p_strPatientId, string p_strHopstailId, out clsSDJNMZ_patient objPatient)
        {
            long lngRes = 0;
            // objPatient is null when the call throws or the proxy cannot be created, so callers
            // must check for null before using it.
            objPatient = null;

            Inf_clsInsYBUpdate objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>();
                // The patient object is whatever the update service returns.
                lngRes = objSvc.m_lngGetYBCardInfoByPatientId(p_strPatientId, p_strHopstailId, out objPatient);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医保初始化重写卡的时候，作废医保表里旧病人数据
        /// </summary>
        /// <param name="p_strSeq"></param>
        /// <param name="p_strHopstailId"></param>
        /// <returns></returns>
        public long m_lngCancelYBInfo(string p_strSeq, string p_strHopstailId)
        {
            // There is no out value here; the long result is the only sign of success. It is 0
            // when the proxy call threw.
            long lngRes = 0;

            Inf_clsInsYBUpdate objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>();
                // The record is identified by p_strSeq together with the hospital ID.
                lngRes = objSvc.m_lngCancelYBInfo(p_strSeq, p_strHopstailId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }



    }
}
