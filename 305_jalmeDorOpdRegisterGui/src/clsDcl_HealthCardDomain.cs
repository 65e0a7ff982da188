/*
 * Wraps middleware calls for health-card lookups, card checks, card-number changes and card-status
 * changes. Each method creates a new service proxy through clsServiceProxyFactory, adds the
 * current hjalriria ID from clsGlobalValueTool as an argument, and passes back what the service
 * returns. The methods share no state between calls, so they can be called in any order. Any
 * exception is logged through clsLogText and not rethrown, so the caller gets the method's default
 * return value and whatever its out parameters held before the call.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.Gui;
    using System;
    using System.Data;
    using System.Security.Principal;

    internal class clsDcl_HealthCardDomain : clsDomainController_Base
    {
        private jalmeDor.HealthCard.clsHealthCardManager clsManager = null;

        public clsDcl_HealthCardDomain()
        {
            this.clsManager = new jalmeDor.HealthCard.clsHealthCardManager();
        }

        public long m_lngGetDeptCodeByID(string p_deptID, out string p_strDeptCode)
        {
            // Starts at 0, and 0 is also returned when the proxy or the call throws, so a caller
            // can't tell that failure from a service result of 0.
            long num = 0L;
            // Set before the call so the out value is empty, not unassigned, when the service call
            // throws before returning a code.
            p_strDeptCode = string.Empty;
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                num = svc.m_lngGetDeptCodeByID(p_deptID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strDeptCode);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }

        public DataTable m_lngGetcsDict()
        {
            // Stays null when the proxy or the call throws, so callers must null-check the
            // returned table.
            DataTable p_objTable = null;
            long num = 0L;
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                // The service's return code goes into num and is then dropped; the caller sees
                // only the table.
                num = svc.m_lngGetcsDict(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTable);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return p_objTable;
        }

        public long m_mthGetInfoByCardNO(string p_strPatientCardNO, out DataTable p_objTable)
        {
            long num = 0L;
            // Preset to an empty table, so a throw inside the service call leaves an empty table
            // and the method returns 1 instead of handing out null.
            p_objTable = new DataTable();
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                num = svc.m_lngGetPatientInfo(p_strPatientCardNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTable);
                // Decrypts the three phone columns in place, row by row. A value is replaced only
                // when its column exists, it isn't DBNull, it isn't blank after trimming, and
                // isEncrypt reports it as encrypted. Plain values are left as they are, so a table
                // that mixes encrypted and plain numbers still works. For example, a row whose
                // mobile_chr is "  " is skipped because it is blank once trimmed.
                if ((p_objTable != null) && (p_objTable.Rows.Count > 0))
                {
                    for (int i = 0; i < p_objTable.Rows.Count; i++)
                    {
                        if (p_objTable.Columns.Contains("homephone_vchr") && (((p_objTable.Rows[i]["homephone_vchr"] != DBNull.Value) && !string.IsNullOrEmpty(p_objTable.Rows[i]["homephone_vchr"].ToString().Trim())) && clsEncryptCommon.isEncrypt(p_objTable.Rows[i]["homephone_vchr"].ToString().Trim())))
                        {
                            p_objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(p_objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                        }
                        if (p_objTable.Columns.Contains("officephone_vchr") && (((p_objTable.Rows[i]["officephone_vchr"] != DBNull.Value) && !string.IsNullOrEmpty(p_objTable.Rows[i]["officephone_vchr"].ToString().Trim())) && clsEncryptCommon.isEncrypt(p_objTable.Rows[i]["officephone_vchr"].ToString().Trim())))
                        {
                            p_objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(p_objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                        }
                        if (p_objTable.Columns.Contains("mobile_chr") && (((p_objTable.Rows[i]["mobile_chr"] != DBNull.Value) && !string.IsNullOrEmpty(p_objTable.Rows[i]["mobile_chr"].ToString().Trim())) && clsEncryptCommon.isEncrypt(p_objTable.Rows[i]["mobile_chr"].ToString().Trim())))
                        {
                            p_objTable.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(p_objTable.Rows[i]["mobile_chr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            // The result depends only on the table, not on the service code in num: 0 when at
            // least one row came back, otherwise 1. For example, if the service returns 0 with no
            // rows, the method returns 1.
            if ((p_objTable != null) && (p_objTable.Rows.Count > 0))
            {
                return 0L;
            }
            return 1L;
        }

        public long m_lngCheckPatientCard(string p_strCardNO)
        {
            long num = 0L;
            Inf_clsRegister_SupportedSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The first argument is passed as null, and only the card number and the global
                // hjalriria ID carry data. The default of 0 is also the result when the call
                // throws.
                num = svc.m_lngCheckCarID(null, p_strCardNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }

        /// <summary>
        /// The caller's hjalriria ID and the global hjalriria ID are both forwarded to the service.
        /// </summary>
        public long m_lngUpdateCardInfo(string p_strHjalririaId, string p_strNewCardNO, string p_strNewCardType, string p_strPatientID, string p_strEmpID, string p_strOldCardNO, string p_strOperatorCode, string p_strOperatorName, string strCsParm, string strLisParm)
        {
            // Starts at 1, so a throw from the proxy or the update leaves 1 as the result and not
            // the 0 the lookups default to.
            long num = 1L;
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                num = svc.m_lngUpdateCar(p_strHjalririaId, p_strNewCardNO, p_strNewCardType, p_strPatientID, p_strEmpID, p_strOldCardNO, p_strOperatorCode, p_strOperatorName, strCsParm, strLisParm, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }

        public long m_lngChangeCardStatus(string p_strPatientCardID, int p_intCardStatus)
        {
            // Starts at 1, so when the status change throws the caller gets 1 and the card status
            // is whatever the service left.
            long num = 1L;
            Inf_clsHealthCardSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                num = svc.m_lngChangeCardStatus(p_strPatientCardID, p_intCardStatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }
    }
}
