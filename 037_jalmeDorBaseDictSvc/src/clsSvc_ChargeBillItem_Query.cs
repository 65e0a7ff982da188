/*
 * Reads the charge-item dictionary of one hjalriria, plus the two lookup lists its items refer to,
 * departments and calculation types, each as a DataTable. Each method binds the hjalriria ID to
 * the positional parameters of one select through a fresh clsHRPTableService and returns that
 * service's status. Each logs and swallows exceptions and disposes the service in finally. The
 * item list joins the same department and type tables the other two methods read, so the names it
 * shows come from those rows.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;


namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// 收费项目字典查询
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public class clsSvc_ChargeBillItem_Query : clsMiddleTierBase
    {
        public clsSvc_ChargeBillItem_Query()
        {
        }

        /// <summary>
        /// 获得全部的收费项目
        /// </summary>
        /// <param name="p_dtbChargeItem"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChargeItemList(string p_strHjalririaID, out DataTable p_dtbChargeItem)
        {
            // lngRes starts at 0 and the table at null, and that is what the caller gets back if
            // the service throws before the query returns.
            long lngRes = 0;
            p_dtbChargeItem = null;
            // The left joins keep items whose department or calculation type is missing; those
            // columns come back null. Both joins are also limited to the hjalriria, which is why
            // the hjalriria ID is bound three times.
            string strSql = @"select  a.itemid_chr,
                                       a.itemname_vchr,
                                       a.itemcode_vchr,
                                       a.itemunit_chr,
                                       a.itemprice_mny,
                                       a.execdeptid_chr,
                                       a.itemcalctype_chr,
                                       a.itempycode_chr,
                                       a.itemwbcode_chr,
                                       a.usercode_chr,
                                       a.ifstop_int,
                                       a.billtypeid_int,
                                       b.code_vchr,
                                       b.deptname_vchr,
                                       c.typename_vchr
                                  from t_bse_billitem a
                                  left join t_bse_deptdesc b
                                    on b.deptid_chr = a.execdeptid_chr
                                   and b.hjalririaid_chr = ?
                                  left join t_bse_chargeitemextype c
                                    on c.typeid_chr = a.itemcalctype_chr
                                   and c.flag_int = 9
                                   and c.hjalririaid_chr = ?
                                 where a.hjalririaid_chr = ? ";

            clsHRPTableService objHRPTableService = null;
            try
            {
                objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;			
				objHRPTableService.CreateDatabaseParameter(3,out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out p_dtbChargeItem, objParams);
                // The sort happens in memory: DefaultView.Sort orders by itemcode_vchr, and
                // ToTable copies the rows in that order into a new table that replaces the out
                // value. For a text column "A10" comes before "A2".
                if (lngRes > 0 && p_dtbChargeItem != null)
                {
                    DataView viewTemp = p_dtbChargeItem.DefaultView;
                    viewTemp.Sort = "itemcode_vchr asc";
                    p_dtbChargeItem = viewTemp.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns only departments whose status_int is 1, whereas the item-list join resolves an
        /// item's department whatever its status.
        /// </summary>
        [AutoComplete]
		public long m_lngGetDeptList(string p_strHjalririaID, out DataTable p_dtbDepartment)
		{			
			long lngRes=0;
			p_dtbDepartment=null;
			string strSql=@"select   deptid_chr,
                                       deptname_vchr,
                                       pycode_chr,
                                       wbcode_chr,
                                       code_vchr,
                                       usercode_vchr
                                  from t_bse_deptdesc
                                 where status_int = 1
                                   and hjalririaid_chr = ? ";
			
			clsHRPTableService objHRPTableService=null;
			try
			{
				objHRPTableService = new clsHRPTableService();
				IDataParameter[] objParams = null;
				objHRPTableService.CreateDatabaseParameter(1,out objParams);
				objParams[0].Value =p_strHjalririaID;
				// The select has no order by and the result is not sorted afterwards, so rows come
				// back in whatever order the database returns.
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out p_dtbDepartment,objParams);
			}
			catch(Exception objEx)
			{	
				clsLogText objLogger = new clsLogText();
				objLogger.LogError(objEx);
			}
			finally
			{
				if(objHRPTableService!=null)
				{
					objHRPTableService.Dispose();
					objHRPTableService = null;
				}
			}
			return lngRes;
		}
	

		/// <summary>
		/// flag_int = 9 is the same condition the item list uses in its join, so the types returned
		/// here are the ones whose names can appear in that list.
		/// </summary>
		[AutoComplete]
		public long m_lngGetCalcTypeList(string p_strHjalririaID, out DataTable p_dtbCalcType)
		{
			long lngRes=0;
			p_dtbCalcType=null;
			string strSql = @"select typeid_chr, typename_vchr, usercode_chr
                               from t_bse_chargeitemextype
                              where flag_int = 9
                                and hjalririaid_chr = ? ";
									
			clsHRPTableService objHRPTableService=null;
			try
			{
				objHRPTableService = new clsHRPTableService();
				IDataParameter[] objParams = null;
				objHRPTableService.CreateDatabaseParameter(1,out objParams);
				objParams[0].Value =p_strHjalririaID;
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out p_dtbCalcType,objParams);
				
			}
			catch(Exception objEx)
			{	
				clsLogText objLogger = new clsLogText();
				objLogger.LogError(objEx);
			}
			finally
			{
				if(objHRPTableService!=null)
				{
					objHRPTableService.Dispose();
					objHRPTableService = null;
				}
			}
			return lngRes;
		}

    }

}
