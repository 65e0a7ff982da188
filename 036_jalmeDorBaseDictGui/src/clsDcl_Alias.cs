/*
 * Passes alias, order-alias and allergic-medicine dictionary requests from the screens to two
 * service proxies: Inf_clsAlias_SupportedSvc for reads and lookups, and Inf_clsAlias_Svc for add,
 * update and delete. Each method builds a new proxy through clsServiceProxyFactory.Create, makes
 * one service call and drops the proxy again, so no state is kept between calls. Read paths that
 * return name columns, or alias VOs, run a pass afterwards that swaps values flagged by
 * clsEncryptCommon.isEncrypt for their Decrypt result. The order-alias write paths do the reverse
 * and Encrypt the alias name before it is sent. The plain alias and allergic-medicine paths send
 * names as they stand.
 */
using System;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Dict.Gui.Controller;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Screen-side controller over the alias services. Every call is scoped to the current
    /// hjalriria's id. Every call catches and logs its own exceptions, so callers learn of a failure
    /// only from the default return value.
    /// </summary>
    class clsDcl_Alias : clsDomainController_Base
    {
        /// <summary>
        /// Sets up nothing; each method reads the hjalriria id from clsGlobalValueTool at the
        /// moment it is called, so a change to that global affects the next call without recreating
        /// the controller.
        /// </summary>
        public clsDcl_Alias()
        {
        }
        
        /// <summary>
        /// 获取医嘱别名记录集
        /// </summary>
        /// <param name="p_dtMedicineList">医嘱别名记录集</param>
        /// <returns>long</returns>
        public long m_lngGetTableMedicineListForAlias(ref DataTable p_dtMedicineList)
        {
            // Stays 0 if the proxy cannot be created or the service call throws, so a caller
            // cannot tell such a failure from a service that itself returned 0.
            long m=0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // The service fills or replaces the caller's table through ref; m is set here,
                // before the decryption pass, so a failure inside the loop still returns the
                // service's value.
                m = invObj.m_lngGetTableMedicineListForAlias(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtMedicineList);
                // A null or empty table skips the pass and is handed back exactly as the service
                // produced it.
                if (p_dtMedicineList != null && p_dtMedicineList.Rows.Count > 0)
                {
                    for (int i = 0; i < p_dtMedicineList.Rows.Count; i++)
                    {
                        // Each of the three columns is checked on its own, and Columns.Contains
                        // lets a table that lacks one of them through. DBNull and blank cells are
                        // skipped. Only cells that isEncrypt flags are replaced, with Decrypt of
                        // the trimmed text. Plain cells therefore keep any surrounding spaces,
                        // while decrypted ones lose them. Example: a row with an encrypted
                        // itemname_vchr and a DBNull itemengname_vchr has only itemname_vchr
                        // rewritten.
                        if (p_dtMedicineList.Columns.Contains("itemname_vchr")
                            && p_dtMedicineList.Rows[i]["itemname_vchr"] != Convert.DBNull
                            && !String.IsNullOrEmpty(p_dtMedicineList.Rows[i]["itemname_vchr"].ToString().Trim())
                            && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_dtMedicineList.Rows[i]["itemname_vchr"].ToString().Trim()))
                        {
                            p_dtMedicineList.Rows[i]["itemname_vchr"] = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_dtMedicineList.Rows[i]["itemname_vchr"].ToString().Trim());
                        }
                        // Same rule as above, applied to the common-name column of the same row.
                        if (p_dtMedicineList.Columns.Contains("itemcommname_vchr")
                            && p_dtMedicineList.Rows[i]["itemcommname_vchr"] != Convert.DBNull
                            && !String.IsNullOrEmpty(p_dtMedicineList.Rows[i]["itemcommname_vchr"].ToString().Trim())
                            && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_dtMedicineList.Rows[i]["itemcommname_vchr"].ToString().Trim()))
                        {
                            p_dtMedicineList.Rows[i]["itemcommname_vchr"] = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_dtMedicineList.Rows[i]["itemcommname_vchr"].ToString().Trim());
                        }
                        // Same rule again for the English-name column; if Decrypt throws here, the
                        // rows before it stay decrypted in the caller's table.
                        if (p_dtMedicineList.Columns.Contains("itemengname_vchr")
                            && p_dtMedicineList.Rows[i]["itemengname_vchr"] != Convert.DBNull
                            && !String.IsNullOrEmpty(p_dtMedicineList.Rows[i]["itemengname_vchr"].ToString().Trim())
                            && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_dtMedicineList.Rows[i]["itemengname_vchr"].ToString().Trim()))
                        {
                            p_dtMedicineList.Rows[i]["itemengname_vchr"] = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_dtMedicineList.Rows[i]["itemengname_vchr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception p_oEx)
            {
                // Exceptions are not rethrown; after a proxy failure the method returns 0, but
                // after a decryption failure it returns the service's value with a partly
                // converted table.
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                // Only clears the local reference; nothing is disposed or closed here.
                invObj = null;
            }
           
            return m;
        }

        public long m_lngGetTableAliasList(string p_strId, int p_intBy, ref DataTable p_dtAliasList)
        {
            long m = 0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // p_strId and p_intBy are passed on without any checks, so any meaning of the flag
                // is decided by the service.
                m = invObj.m_lngGetTableAliasList(p_strId, p_intBy, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtAliasList);
                if (p_dtAliasList != null && p_dtAliasList.Rows.Count > 0)
                {
                    for (int i = 0; i < p_dtAliasList.Rows.Count; i++)
                    {
                        // Unlike the medicine-list pass there is no Columns.Contains check, so the
                        // table must contain itemname_vchr. Otherwise the row indexer throws at
                        // the first row, the catch logs it, and the service's value is returned
                        // with nothing decrypted.
                        if (p_dtAliasList.Rows[i]["itemname_vchr"] != Convert.DBNull
                            && !String.IsNullOrEmpty(p_dtAliasList.Rows[i]["itemname_vchr"].ToString().Trim())
                            && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_dtAliasList.Rows[i]["itemname_vchr"].ToString().Trim()))
                        {
                            p_dtAliasList.Rows[i]["itemname_vchr"] = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_dtAliasList.Rows[i]["itemname_vchr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            
            return m;
        }

        /// <summary>
        /// 新增医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">医嘱别名VO类</param>
        /// <returns>long</returns>
        public long m_lngAddAlias(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // The VO goes out as the caller built it, with no name encryption, unlike
                // m_lngAddOrderAlias.
                m = invObj.m_lngAddAlias(p_objVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 删除医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">医嘱别名VO类</param>
        /// <returns>long</returns>
        public long m_lngDeleteAlias(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // The hjalriria id comes before the VO here, the reverse of the add call.
                m = invObj.m_lngDeleteAlias(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_objVO);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 修改医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">更新内容的医嘱别名VO类</param>
        /// <param name="p_strId">医嘱别名Id</param>
        /// <param name="p_strName">医嘱别名</param>
        /// <param name="p_intFlag">医嘱别名标志</param>
        /// <returns>long</returns>
        public long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // p_strName is forwarded in clear text, unlike m_lngUpdateOrderAlias, which
                // encrypts both the VO name and this argument.
                m = invObj.m_lngUpdateAlias(p_objVO, p_strId, p_strName, p_intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            
            return m;
        }

        /// <summary>
        /// 检索医嘱别名记录
        /// </summary>
        /// <param name="p_strAId">医嘱别名Id</param>
        /// <param name="p_strAName">医嘱别名</param>
        /// <param name="p_intAFlag">医嘱别名标志</param>
        public bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag)
        {
            bool blnIsSuccess = false;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // False comes back both when the service answers false and when the call throws,
                // so false alone does not mean the lookup really ran.
                blnIsSuccess = invObj.m_blnQueryByIndex(p_strAId, p_strAName, p_intAFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }

            return blnIsSuccess;
        }





        /// <summary>
        /// 获取医嘱项
        /// </summary>
        /// <param name="p_dtOrderList">医嘱列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableOrderList(ref DataTable p_dtOrderList)
        {
            long m = 0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // The order table is returned without any decryption pass, so names in it appear
                // as the service stored them.
                m = invObj.m_lngGetTableOrderList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtOrderList);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 获得医嘱已有的别名
        /// </summary>
        /// <param name="p_strKey">医嘱项目id</param>
        /// <param name="p_intBy">搜索别名的标志</param>
        /// <param name="p_dtAliasList">别名列表</param>
        /// <returns>long</returns>
        public long m_lngGetTableOrderAliasList(string p_strKey, int p_intBy, ref DataTable p_dtAliasList)
        {
            long m = 0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                m = invObj.m_lngGetTableOrderAliasList(p_strKey, p_intBy, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtAliasList);
                // Same pattern as the other table reads, but the decrypted column here is
                // name_chr.
                if (p_dtAliasList != null && p_dtAliasList.Rows.Count > 0)
                {
                    for (int i = 0; i < p_dtAliasList.Rows.Count; i++)
                    {
                        // This column is checked with Columns.Contains, so a table without
                        // name_chr passes through untouched.
                        if (p_dtAliasList.Columns.Contains("name_chr") 
                            && p_dtAliasList.Rows[i]["name_chr"] != Convert.DBNull
                            && !String.IsNullOrEmpty(p_dtAliasList.Rows[i]["name_chr"].ToString().Trim())
                            && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_dtAliasList.Rows[i]["name_chr"].ToString().Trim()))
                        {
                            p_dtAliasList.Rows[i]["name_chr"] = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_dtAliasList.Rows[i]["name_chr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            
            return m;
        }

        /// <summary>
        /// 获得医嘱已有的别名
        /// </summary>
        /// <param name="p_strKey">医嘱项目id</param>
        /// <param name="p_intBy">搜索别名的标志</param>
        /// <param name="p_objAliasVO">别名列表</param>
        /// <returns>long</returns>
        public long m_lngGetVOOrderAliasList(string p_strKey, int p_intBy, out clsBaseAlias_VO[] p_objAliasVO)
        {
            // An out parameter must be set on every path, so the caller receives null if Create
            // throws before the service can assign the array.
            p_objAliasVO = null;
            long m = 0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // The service assigns the caller's array directly, and m is set before the loop,
                // so a failure during decryption still returns the service's value.
                m = invObj.m_lngGetVOOrderAliasList(p_strKey, p_intBy, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objAliasVO);
                if (p_objAliasVO != null && p_objAliasVO.Length > 0)
                {
                    for (int i = 0; i < p_objAliasVO.Length; i++)
                    {
                        // Each element and its m_strAliasName must be non-null, because Trim is
                        // called without a check. Example: with three elements whose second name
                        // is null, the first is decrypted, the second throws, the error is logged,
                        // and the third stays as the service sent it.
                        if (!String.IsNullOrEmpty(p_objAliasVO[i].m_strAliasName.Trim()) && Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_objAliasVO[i].m_strAliasName.Trim()))
                        {
                            p_objAliasVO[i].m_strAliasName = Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_objAliasVO[i].m_strAliasName.Trim());
                        }
                    }
                }
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }

            return m;
        }

        /// <summary>
        /// 检索医嘱别名记录
        /// </summary>
        /// <param name="p_strAId">医嘱别名Id</param>
        /// <param name="p_strAName">医嘱别名</param>
        public bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName)
        {
            bool blnIsSuccess = false;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // Unlike m_blnQueryByIndex no flag is sent, only the id, the name and the
                // hjalriria id; false again also stands for a logged exception.
                blnIsSuccess = invObj.m_blnQueryOrderByIndex(p_strAId, p_strAName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return blnIsSuccess;
        }

        /// <summary>
        /// 新增医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">医嘱别名VO类</param>
        /// <returns>long</returns>
        public long m_lngAddOrderAlias(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                // The caller's VO field is overwritten, so after the call the VO holds the
                // encrypted name, even if the service call later fails. Passing the same VO in
                // again would encrypt the already encrypted text. Null or empty names are sent
                // unchanged; a name of only spaces is trimmed to an empty string and then passed
                // to Encrypt.
                if (p_objVO != null && !string.IsNullOrEmpty(p_objVO.m_strAliasName))
                {
                    p_objVO.m_strAliasName = Base.Dict.Gui.Controller.clsEncryptCommon.Encrypt(p_objVO.m_strAliasName.Trim());
                }
                // The proxy is created only after encryption, so an Encrypt failure returns 0
                // without reaching the service.
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                m = invObj.m_lngAddOrderAlias(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 删除医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">医嘱别名VO类</param>
        /// <returns>long</returns>
        public long m_lngDeleteOrderAlias(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                // The name is sent through the same Encrypt of the trimmed text as the add path
                // uses, and it likewise stays encrypted in the caller's VO.
                if (p_objVO != null && !string.IsNullOrEmpty(p_objVO.m_strAliasName))
                {
                    p_objVO.m_strAliasName = Base.Dict.Gui.Controller.clsEncryptCommon.Encrypt(p_objVO.m_strAliasName.Trim());
                }
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                m = invObj.m_lngDeleteOrderAlias(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 修改医嘱别名记录
        /// </summary>
        /// <param name="p_objVO">更新内容的医嘱别名VO类</param>
        /// <param name="p_strId">医嘱别名Id</param>
        /// <param name="p_strName">医嘱别名</param>
        /// <returns>long</returns>
        public long m_lngUpdateOrderAlias(clsBaseAlias_VO p_objVO, string p_strId, string p_strName)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                // The VO name is encrypted in place, as in the add and delete paths, with the same
                // risk of double encryption if the VO is reused.
                if (p_objVO != null && !string.IsNullOrEmpty(p_objVO.m_strAliasName))
                {
                    p_objVO.m_strAliasName = Base.Dict.Gui.Controller.clsEncryptCommon.Encrypt(p_objVO.m_strAliasName.Trim());
                }
                // p_strName is a by-value copy, so encrypting it here does not change the caller's
                // string, unlike the VO field above.
                if (!String.IsNullOrEmpty(p_strName))
                {
                    p_strName = Base.Dict.Gui.Controller.clsEncryptCommon.Encrypt(p_strName.Trim());
                }
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // p_strId is sent as given; only the two name values are encrypted.
                m = invObj.m_lngUpdateOrderAlias(p_objVO, p_strId, p_strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
           
            return m;
        }

        /// <summary>
        /// 获取过敏药物记录集
        /// </summary>
        /// <param name="p_dtOrderList">过敏药物记录集</param>
        /// <returns>long</returns>
        public long m_lngGetTableMedList(ref DataTable p_dtOrderList)
        {
            long m = 0;
            Inf_clsAlias_SupportedSvc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
                // Forwards to the service's m_lngGetTableDtallergicMedList; the returned table is
                // not decrypted, and p_dtOrderList receives allergic-medicine rows despite its
                // name.
                m = invObj.m_lngGetTableDtallergicMedList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtOrderList);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_SupportedSvc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            return m;
        }

        /// <summary>
        /// 新增过敏药物记录
        /// </summary>
        /// <param name="p_objVO">过敏药物VO类</param>
        /// <returns>long</returns>
        public long m_lngAddDtallergicMed(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // The allergic-medicine VO is sent without the encryption that the order-alias
                // write paths apply.
                m = invObj.m_lngAddDtallergicMed(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            return m;
        }
        /// <summary>
        /// 修改过敏药物记录
        /// </summary>
        /// <param name="p_objVO">过敏药物VO类</param>
        /// <returns>long</returns>
        public long m_lngUpdateDtallergicMed(clsBaseAlias_VO p_objVO)
        {
            long m = 0;
            Inf_clsAlias_Svc invObj = null;
            try
            {
                invObj = clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
                // Same as the add path: the VO is forwarded unchanged with the hjalriria id.
                m = invObj.m_lngUpdateDtallergicMed(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception p_oEx)
            {
                new Pub.Utility.clsLogText().LogError("连接中间件Inf_clsAlias_Svc)操作异常，" + p_oEx.Message);
            }
            finally
            {
                invObj = null;
            }
            return m;
        }

    }
}
