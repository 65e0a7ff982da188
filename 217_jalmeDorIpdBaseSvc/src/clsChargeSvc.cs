/// <summary>
///  住院记帐相关操作
/// </summary>

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院记帐操作
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
    public class clsChargeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 手术确定收费结束时，更新t_opr_bih_operinvonorecord表
        /// </summary>
        /// <param name="p_objPrincipal">用户标识</param>
        /// <param name="OperID">手术ID</param>
        /// <param name="InvoNo">发票号</param>
        /// <param name="Type">类型</param>
        /// <returns>数据库操作结果，权限不足返回-1</returns>
        [AutoComplete()]
        public long m_lngRegOperInvoNO(IPrincipal p_objPrincipal, string OperID, string InvoNo, int Type, string p_strHjalririaID)
        {
            // lngRes first holds the privilege check result, then the status of the count query,
            // then the status of the write; on success that last value is returned.
            long lngRes = 0;
            long lngAffectCount = 0;
            string strSQL = ""; //执行查询操作的SQL语句
            //访问权限认证
            if ((lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsChargeSvc", "m_lngRegOperInvoNO")) < 0)
            {
                // Any negative result from the privilege check stops the method before any
                // database work, and -1 is returned whatever negative value the check gave.
                return -1;
            }

            try
            {
                // One table service instance serves both the existence query and the update or
                // insert that follows it.
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objPara = null;

                bool blnExists = false;
                DataTable dtResult = new DataTable();

                // The lookup uses the same three keys as the update's where clause, so the branch
                // chosen below matches the row the update would touch.
                strSQL = "select count(a.operid_chr) from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr=?";
                objHRPSvc.CreateDatabaseParameter(3, out objPara);
                objPara[0].Value = OperID;
                objPara[1].Value = Type;
                objPara[2].Value = p_strHjalririaID;
                // If this query returns a status of zero or less, blnExists stays false and the
                // insert branch is taken.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtResult, objPara);
                // The count query always yields one row, so a positive result means a record
                // already exists for this operation, type and hjalriria.
                if (lngRes > 0 && Convert.ToInt32(dtResult.Rows[0][0].ToString()) > 0)
                {
                    blnExists = true;
                }
                // In the update branch, the invoice number and use date are overwritten on the
                // existing row. The parameters run invoice number first, then the three keys,
                // matching the order of the placeholders.
                if (blnExists)//update
                {
                    strSQL = "update t_opr_bih_operinvonorecord a set a.invono_vchr = ?, a.usedate_dat = sysdate where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(4, out objPara);
                    objPara[0].Value = InvoNo;
                    objPara[1].Value = OperID;
                    objPara[2].Value = Type;
                    objPara[3].Value = p_strHjalririaID;
                }
                else//insert
                {
                    // sysdate fills usedate_dat directly, so only four placeholders remain. They
                    // are bound in the order operation ID, invoice number, type, hjalriria ID,
                    // which differs from the update's order.
                    strSQL = @"insert into t_opr_bih_operinvonorecord (operid_chr, invono_vchr, usedate_dat, type_int,hjalririaid_chr) 
                                                            values (?, ?, sysdate, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(4, out objPara);
                    objPara[0].Value = OperID;
                    objPara[1].Value = InvoNo;
                    objPara[2].Value = Type;
                    objPara[3].Value = p_strHjalririaID;
                }

                // lngRes now reflects the write. The affected-row count in lngAffectCount is not
                // passed back to the caller.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffectCount, objPara);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // The exception is caught and logged, the transaction votes to abort and the
                // caller gets -1.
                string a = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                // The class requires a COM+ transaction, and SetAbort marks it to roll back rather
                // than commit when the method returns.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            return lngRes;

        }



        /// <summary>
        /// 获取住院发票领用信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartapply_dat">开始领用时间</param>
        /// <param name="p_strEndapply_dat">结束领用时间</param>
        /// <param name="p_strAppuserid_chr">操作员</param>
        /// <param name="p_intInvType">发票类型。0-收费处；1-中药发药处</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetApplyInvoice(IPrincipal p_objPrincipal,
                                         string p_strStartapply_dat,
                                         string p_strEndapply_dat,
                                         string p_strAppuserid_chr,
                                         int p_intInvType,
                                         string p_strHjalririaID,
                                         out DataTable p_dtResult)
        {
            // The out table is assigned before the privilege check, so callers get an empty table
            // rather than null when -1 is returned.
            p_dtResult = new DataTable();
            long lngRes = 0;

            // The privilege is checked against the class and method names passed here.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Inv.Manage.Svc.clsSvc_InvoiceManage_Query", "m_lngGetApplyInvoice");
            if (lngRes < 0)
            {
                return -1;
            }
            // The invoice type is written into the SQL text as a number, while the other values
            // are bound as parameters. Employee c is left joined, so rows with no cancelling user
            // still appear with a null cancel name. {0} is later replaced by the optional filters.
            string strSQL = @"select t.appid_chr,
                                   t.invoicenofrom_vchr,
                                   t.invoicenoto_vchr,
                                   t.apply_dat,
                                   t.appuserid_chr,
                                   t.cancel_dat,
                                   t.status_int,
                                   a.lastname_vchr      as appusername_chr,
                                   t.operatorid_chr,
                                   b.lastname_vchr      as operatorname_chr,
                                   canceluserid_chr,
                                   c.lastname_vchr      as cancelusername_chr
                              from t_opr_opinvoiceman t left join 
                                   t_bse_employee     c on t.canceluserid_chr = c.empid_chr and c.hjalririaid_chr = ?,
                                   t_bse_employee     a,
                                   t_bse_employee     b
                             where t.appuserid_chr = a.empid_chr
                               and t.operatorid_chr = b.empid_chr
                               and t.type_int=" + p_intInvType + @"
                               and t.hjalririaid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               {0}";
            string strwhere = string.Empty;
            List<string> lstWhereParams = new List<string>();
            // Placeholders are positional, so this list must follow their order in the text: the
            // first hjalriria ID fills the left join on c, then t, a and b; the optional filters
            // follow in the order they are appended.
            lstWhereParams.Add(p_strHjalririaID);
            lstWhereParams.Add(p_strHjalririaID);
            lstWhereParams.Add(p_strHjalririaID);
            lstWhereParams.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_strStartapply_dat))
            {
                // The start date is expected as yyyy-mm-dd. Appending 00:00:00 makes it match the
                // to_date mask and include the whole first day, so "yyyy-mm-dd" becomes
                // "yyyy-mm-dd 00:00:00".
                strwhere += "and apply_dat >=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                lstWhereParams.Add(p_strStartapply_dat + " 00:00:00");
            }

            if (!string.IsNullOrEmpty(p_strEndapply_dat))
            {
                strwhere += " and apply_dat <=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                // Appending 23:59:59 makes the end date inclusive of its whole day, matching the
                // same to_date mask as the start date.
                lstWhereParams.Add(p_strEndapply_dat + " 23:59:59");
            }

            if (!string.IsNullOrEmpty(p_strAppuserid_chr))
            {
                strwhere += " and appuserid_chr = ? ";
                lstWhereParams.Add(p_strAppuserid_chr);
            }

            // string.Format puts the filters where {0} stood. With no filters, the placeholder
            // becomes empty and only the four hjalriria placeholders remain, so intCount below is
            // 4. With all three filters it is 7.
            strSQL = string.Format(strSQL, strwhere);
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();

                int intCount = lstWhereParams.Count;
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(intCount, out objParams);

                // Each value is bound by its index in the list, so the list order must match the
                // order of the placeholders in the final SQL text.
                for (int i = 0; i < intCount; i++)
                {
                    objParams[i].Value = lstWhereParams[i];
                }

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);
                objHRPServ.Dispose();

                // The sort happens in memory on the returned rows. ToTable builds a new table in
                // descending apply_dat order and replaces the out value. An empty or failed result
                // is returned without sorting.
                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    DataView dvSource = p_dtResult.DefaultView;
                    dvSource.Sort = "apply_dat desc";
                    p_dtResult = dvSource.ToTable();
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                // A query error here is logged and returns 0, not -1, and the transaction is not
                // voted to abort. Callers can therefore tell a privilege failure (-1) from an
                // error (0).
                lngRes = 0;
            }
            finally
            {
                objHRPServ = null;
            }

            return lngRes;
        }
    }
}
