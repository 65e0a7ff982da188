/*
 * Fetches admission-registration log rows for one registration id through the register-log
 * middleware service and returns them as a DataTable along with a long status code. Both queries
 * create a new Inf_clsRegisterLogSvc proxy per call. They pass the inherited objPrincipal and the
 * hjalriria id from global settings, and write any exception to the text log instead of throwing
 * it. The detail query also rewrites three phone columns in place, replacing each encrypted value
 * with its decrypted text before the caller sees the table.
 */
using System;
using System.Data;


using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Dict.Gui.Controller;
namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 住院登记基本信息查询领域控制器类
    /// </summary>
    class clsDcl_RegisterLog : clsDomainController_Base
    {
     
        #region 住院登记日志查询


        /// <summary>
        /// 根据登记号获取住院登记详细日志表信息
        /// </summary>
        /// <param name="p_strRegisterid">住院登记流水号</param>
        /// <param name="p_dtbRecord">查询结果</param>
        /// <returns>成功/失败</returns>
        internal long GetRegisterDetailLogByRegId(string p_strRegisterid, out DataTable p_dtbRecord)
        {
            //初始化
            p_dtbRecord = null;
            // Holds the service's status once the call returns; if proxy creation or the service
            // call itself throws, the method returns this initial 0.
            long lngRes = 0;
            //创建：登记日志中间件服务类

            Inf_clsRegisterLogSvc svcPatientRegister = null;
            try
            {
                svcPatientRegister = (Inf_clsRegisterLogSvc)clsServiceProxyFactory.Create<Inf_clsRegisterLogSvc>();
                //获取数据
                lngRes = svcPatientRegister.GetRegisterDetailLogByRegId(objPrincipal, p_strRegisterid, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The null and row-count check lets a missing or empty result skip the decryption
                // pass and go back to the caller as it came.
                if (p_dtbRecord != null && p_dtbRecord.Rows.Count > 0)
                {
                    for (int i = 0; i < p_dtbRecord.Rows.Count; i++)
                    {
                        // A column is handled only if it exists, the cell is not DBNull, its
                        // trimmed text is non-empty and isEncrypt accepts it. The && chain
                        // short-circuits, so a missing column never reaches the row indexer, which
                        // would throw on an unknown column name.
                        if (p_dtbRecord.Columns.Contains("homephone_vchr") && p_dtbRecord.Rows[i]["homephone_vchr"] != Convert.DBNull && !string.IsNullOrEmpty(p_dtbRecord.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(p_dtbRecord.Rows[i]["homephone_vchr"].ToString().Trim()))
                        {
                            // The cell is overwritten with the result of decrypting the trimmed
                            // text, so the table the caller receives holds that decrypted value
                            // for this column.
                            p_dtbRecord.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(p_dtbRecord.Rows[i]["homephone_vchr"].ToString().Trim());
                        }
                        if (p_dtbRecord.Columns.Contains("officephone_vchr") && p_dtbRecord.Rows[i]["officephone_vchr"] != Convert.DBNull && !string.IsNullOrEmpty(p_dtbRecord.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(p_dtbRecord.Rows[i]["officephone_vchr"].ToString().Trim()))
                        {
                            p_dtbRecord.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(p_dtbRecord.Rows[i]["officephone_vchr"].ToString().Trim());
                        }
                        // mobile_chr follows the same rule as the two phone columns; a plain,
                        // empty or null mobile value is left as stored.
                        if (p_dtbRecord.Columns.Contains("mobile_chr") && p_dtbRecord.Rows[i]["mobile_chr"] != Convert.DBNull && !string.IsNullOrEmpty(p_dtbRecord.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(p_dtbRecord.Rows[i]["mobile_chr"].ToString().Trim()))
                        {
                            p_dtbRecord.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(p_dtbRecord.Rows[i]["mobile_chr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors go only to the text log. If decryption throws partway, earlier rows stay
                // decrypted and lngRes keeps the status the service already returned.
                clsLogText LogErr = new clsLogText();//异常处理日志
                LogErr.LogError("连接中间件clsRegisterLogSvc.GetRegisterDetailLogByRegId操作异常，" + e.Message);

            }
            finally
            {
                if (svcPatientRegister != null)
                {
                    svcPatientRegister = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据登记号获取住院登记表日志信息
        /// </summary>
        /// <param name="p_strRegisterid">住院登记流水号</param>
        /// <param name="p_dtbRecord">查询结果</param>
        /// <returns>成功/失败</returns>
        internal long GetRegisterLogByRegId(string p_strRegisterid, out DataTable p_dtbRecord)
        {
            //初始化
            p_dtbRecord = null;
            long lngRes = 0;
            //创建：登记日志中间件服务类

            Inf_clsRegisterLogSvc svcPatientRegister = null;
            try
            {
                // Same flow as the detail query, but the table is returned exactly as the service
                // produced it, with no decryption of any column.
                svcPatientRegister = (Inf_clsRegisterLogSvc)clsServiceProxyFactory.Create<Inf_clsRegisterLogSvc>();
                //获取数据
                lngRes = svcPatientRegister.GetRegisterLogByRegId(objPrincipal, p_strRegisterid, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            catch (Exception e)
            {
                clsLogText LogErr = new clsLogText();//异常处理日志
                LogErr.LogError("连接中间件clsRegisterLogSvc.GetRegisterLogByRegId操作异常，" + e.Message);

            }
            finally
            {
                if (svcPatientRegister != null)
                {
                    svcPatientRegister = null;
                }
            }
            return lngRes;
        }


        #endregion
    }
}
