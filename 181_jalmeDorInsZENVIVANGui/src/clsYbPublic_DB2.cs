/*
 * Sends outpatient and inpatient charge items to a remote ODBC data source and reads result and
 * detail rows back from it. The constructor reads the connection string and organisation code from
 * system configuration. Each method builds SQL with ? placeholders, wraps the values with the two
 * parameter factories and hands them to DB2ContextHelper. Uploads become one batch of inserts in a
 * single transaction, deletes are a single statement, and reads fill an out DataTable. Every
 * public method catches its own exceptions, logs them and returns -1, so callers check the return
 * value rather than catching.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Odbc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ZENVIVAN.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// DB2接口处理业务
    /// </summary>
    public class clsYbPublic_DB2
    {
        /// <summary>
        /// Set only in the constructor, so an instance keeps the organisation code of the hjalriria
        /// current when it was created.
        /// </summary>
        string Hos_Code = string.Empty;
        /// <summary>
        /// ODBC connection string, passed unchanged to every DB2ContextHelper call.
        /// </summary>
        string YB_DB2DSN = string.Empty;


        /// <summary>
        /// DSN and organisation code are read once, per hjalriria id. Every insert, delete and most
        /// queries carry this Hos_Code, so rows are scoped to it.
        /// </summary>
        public clsYbPublic_DB2()
        {
            YB_DB2DSN = clsGlobalParameterSettingTool.s_strGetSysConfigValue("ZENVIVAN_SN", "DB2_DSN", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //组织机构代码
            Hos_Code = clsGlobalParameterSettingTool.s_strGetSysConfigValue("ZENVIVAN_SN", "Hos_Code", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Binds any value as text. Convert.ToString turns null into an empty string, so a missing
        /// text field is sent as '' rather than NULL, and a number is sent in its current-culture
        /// text form.
        /// </summary>
        private static OdbcParameter s_objTextParam(object p_objValue)
        {
            return new OdbcParameter { Value = Convert.ToString(p_objValue) };
        }

        /// <summary>
        /// Binds the value with its own type, leaving OdbcParameter to infer the ODBC type. Null is
        /// sent as DBNull, so the column receives NULL.
        /// </summary>
        private static OdbcParameter s_objValueParam(object p_objValue)
        {
            return new OdbcParameter { Value = p_objValue ?? DBNull.Value };
        }

        /// <summary>
        /// BB2 门诊医保结算上传
        /// </summary>
        /// <param name="p_strBillNo">配方号</param>
        /// <param name="p_MASMZHXM_VOs">收费项目</param>
        /// <returns></returns>
        public long m_lngUploadChargeFee_MZ(string p_strBillNo, List<clsInsZENVIVAN_MASMZHXM_VO> p_MASMZHXM_VOs)
        {
            // -1 remains the result when the list is null or empty, because the batch is never
            // run.
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            try
            {
                string strSql = string.Empty;
                oblDB2ContextHelper = new DB2ContextHelper();
                if (p_MASMZHXM_VOs != null && p_MASMZHXM_VOs.Count > 0)
                {
                    ArrayList alSql = new ArrayList();
                    ArrayList alParams = new ArrayList();
                    for (int i = 0; i < p_MASMZHXM_VOs.Count; i++)
                    {
                        clsInsZENVIVAN_MASMZHXM_VO oItem = p_MASMZHXM_VOs[i];
                        // The same insert text is added once per item and paired by index with
                        // that item's twelve parameters, which must follow the order of the column
                        // list. For 3 items, alSql and alParams each hold 3 entries, and entry 1
                        // of each runs together.
                        strSql = @"insert into MASMZHXM(Hos_Code, BillNo, XMCode, Ass_Sign, XMDes, XMUnt,
                                                       XMQnt, XMPrc, XMAmt, TrnDate, TrnFlag, MemoA)
                                                values(?, ?, ?, ?, ?, ?,
                                                       ?, ?, ?, ?, ?, ?)";
                        alSql.Add(strSql);
                        // Quantity, price and amount keep their own types through s_objValueParam.
                        // All other fields, TrnDate included, are sent as text.
                        alParams.Add(new OdbcParameter[]
                        {
                            s_objTextParam(Hos_Code), s_objTextParam(p_strBillNo), s_objTextParam(oItem.XMCode), s_objTextParam(oItem.Ass_Sign), s_objTextParam(oItem.XMDes), s_objTextParam(oItem.XMUnt),
                            s_objValueParam(oItem.XMQnt), s_objValueParam(oItem.XMPrc), s_objValueParam(oItem.XMAmt), s_objTextParam(oItem.TrnDate), s_objTextParam(oItem.TrnFlag), s_objTextParam(oItem.MemoA)
                        });
                    }
                    // All items go into one transaction, so either every item row is inserted or
                    // none is.
                    lngRes = oblDB2ContextHelper.m_lngExecuteArraySQL(YB_DB2DSN, alSql, alParams);
                }
            }
            catch (Exception e)
            {
                // The helper has already rolled back and logged the message. Here the whole
                // exception is logged as well and the result becomes -1.
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// BB2 门诊医保费用上传失败删除已上传数据
        /// </summary>
        /// <param name="p_strRecipeNo">配方号</param>
        /// <returns></returns>
        public long m_lngDeleteChargeFee_MZ(string p_strRecipeNo)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            try
            {
                // Removes every uploaded item row of the bill under this Hos_Code, whatever its
                // flags. The deleted-row count ends up in lngAffectedRows and is not returned, so
                // deleting zero rows still gives 1.
                string strSql = "delete from MASMZHXM where Hos_Code = ? and BillNo = ?";
                oblDB2ContextHelper = new DB2ContextHelper();
                long lngAffectedRows = -1;
                lngRes = oblDB2ContextHelper.m_lngExecuteSQL(YB_DB2DSN, strSql, ref lngAffectedRows, s_objTextParam(this.Hos_Code), s_objTextParam(p_strRecipeNo));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// BB2 门诊医保费用上传结果
        /// </summary>
        /// <param name="p_strRecipeNo"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYBChargeResult_MZ(string p_strRecipeNo, out DataTable dtResult)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            // dtResult starts null, but the helper replaces it with an empty table before
            // connecting. After a failed call it is therefore that empty table, not null.
            dtResult = null;
            try
            {
                // upper() makes the flag match case-insensitive, accepting 'T' or 't'. When no row
                // matches, the method still returns 1 with an empty table, so callers must check
                // the row count.
                string strSql = "select * from MASMZHZFJS where Hos_Code = ? and BillNo = ? and upper(TrnFlg) = 'T'";
                oblDB2ContextHelper = new DB2ContextHelper();
                lngRes = oblDB2ContextHelper.m_lngGetDatatable(YB_DB2DSN, strSql, out dtResult, s_objTextParam(this.Hos_Code), s_objTextParam(p_strRecipeNo));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// BB2 住院医保结算上传
        /// </summary>
        /// <param name="p_MASHXM_VOs">收费项目</param>
        /// <returns></returns>
        public long m_lngUploadChargeFee_ZY(List<clsInsZENVIVAN_MASHXM_VO> p_MASHXM_VOs)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            try
            {
                string strSql = string.Empty;

                ArrayList alSql = new ArrayList();
                ArrayList alParams = new ArrayList();
                oblDB2ContextHelper = new DB2ContextHelper();
                if (p_MASHXM_VOs != null && p_MASHXM_VOs.Count > 0)
                {
                    for (int i = 0; i < p_MASHXM_VOs.Count; i++)
                    {
                        clsInsZENVIVAN_MASHXM_VO oItem = p_MASHXM_VOs[i];
                        // Same index pairing as the outpatient upload, but each row is keyed by
                        // ZYNo and ZYSno. ZYSno keeps its own type rather than being sent as text.
                        strSql = @"insert into MASHXM(Hos_Code, ZYNo, ZYSno, XMCode, XMDes, XMUnt,
                                                       XMQnt, XMPrc, XMAmt, TrnDate, TrnFlag, MemoA)
                                                values(?, ?, ?, ?, ?, ?,
                                                       ?, ?, ?, ?, ?, ?)";
                        alSql.Add(strSql);
                        alParams.Add(new OdbcParameter[]
                        {
                            s_objTextParam(Hos_Code), s_objTextParam(oItem.ZYNo), s_objValueParam(oItem.ZYSno), s_objTextParam(oItem.XMCode), s_objTextParam(oItem.XMDes), s_objTextParam(oItem.XMUnt),
                            s_objValueParam(oItem.XMQnt), s_objValueParam(oItem.XMPrc), s_objValueParam(oItem.XMAmt), s_objTextParam(oItem.TrnDate), s_objTextParam(oItem.TrnFlag), s_objTextParam(oItem.MemoA)
                        });
                    }
                    // Like the outpatient upload, this one transaction either inserts every item
                    // or none.
                    lngRes = oblDB2ContextHelper.m_lngExecuteArraySQL(YB_DB2DSN, alSql, alParams);
                }
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// BB2 住院医保结算撤销
        /// </summary>
        /// <param name="p_strZYH"></param>
        /// <param name="p_intZYCS"></param>
        /// <returns></returns>
        public long m_lngDeleteChargeFee_ZY(string p_strZYH, int p_intZYCS)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            try
            {
                // ZYSno is bound from an int through s_objValueParam, so it compares as a number,
                // while ZYNo is bound as text. Only rows matching that ZYNo and ZYSno pair under
                // this Hos_Code are removed.
                string strSql = "delete from MASHXM where Hos_Code = ? and ZYNo = ? and ZYSno = ?";
                oblDB2ContextHelper = new DB2ContextHelper();
                long lngAffectedRows = -1;
                lngRes = oblDB2ContextHelper.m_lngExecuteSQL(YB_DB2DSN, strSql, ref lngAffectedRows, s_objTextParam(Hos_Code), s_objTextParam(p_strZYH), s_objValueParam(p_intZYCS));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// BB2 住院医保费用上传结果
        /// </summary>
        /// <param name="p_strZYH"></param>
        /// <param name="p_intZYCS"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYBChargeResult_ZY(string p_strZYH, int p_intZYCS, out DataTable dtResult)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            dtResult = null;
            try
            {
                // Same key as the delete: hjalriria, ZYNo and ZYSno, plus the 'T' flag in either
                // case.
                string strSql = "select * from MASHZFJS where Hos_Code = ? and ZYNo = ? and ZYSno = ? and upper(TrnFlg) = 'T'";
                oblDB2ContextHelper = new DB2ContextHelper();
                lngRes = oblDB2ContextHelper.m_lngGetDatatable(YB_DB2DSN, strSql, out dtResult, s_objTextParam(Hos_Code), s_objTextParam(p_strZYH), s_objValueParam(p_intZYCS));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// BB2 住院医保结算明细
        /// </summary>
        /// <param name="MedNo"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYBChargeDetail_ZY(string MedNo, out DataTable dtResult)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            dtResult = null;
            try
            {
                // This is the only query not filtered by Hos_Code. MedNo is bound by value, so a
                // null MedNo is sent as NULL, and under SQL rules the equality then matches no
                // row.
                string strSql = "select * from MASHJSMX where MedNo = ?";
                oblDB2ContextHelper = new DB2ContextHelper();
                lngRes = oblDB2ContextHelper.m_lngGetDatatable(YB_DB2DSN, strSql, out dtResult, s_objValueParam(MedNo));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// BB2 住院医保已上传收费项目
        /// </summary>
        /// <param name="ZYNo"></param>
        /// <param name="dtProjects"></param>
        /// <returns></returns>
        public long m_lngGetYBProjectsDetail_ZY(string ZYNo, out DataTable dtProjects)
        {
            long lngRes = -1;
            DB2ContextHelper oblDB2ContextHelper = null;
            dtProjects = null;
            try
            {
                // Returns every uploaded item of the ZYNo across all ZYSno values, unlike the
                // delete and the result query, which also filter on ZYSno.
                string strSql = "select * from MASHXM where Hos_Code = ? and ZYNo = ?";
                oblDB2ContextHelper = new DB2ContextHelper();
                lngRes = oblDB2ContextHelper.m_lngGetDatatable(YB_DB2DSN, strSql, out dtProjects, s_objTextParam(Hos_Code), s_objTextParam(ZYNo));
            }
            catch (Exception e)
            {
                lngRes = -1;
                clsLogText oblogText = new clsLogText();
                oblogText.LogError(e);
            }
            finally
            {
                if (oblDB2ContextHelper != null)
                {
                    oblDB2ContextHelper = null;
                }
            }
            return lngRes;
        }
    }
}
