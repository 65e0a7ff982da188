using System;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;


namespace jalmeDor.Base.Dict.Svc
{
	/// <summary>
	/// 操作收费项目表
	/// </summary>
	[ObjectPooling(true),Transaction(TransactionOption.Required)]
	public class clsSvc_ChargeBillItem_Update : clsMiddleTierBase
	{
		/// <summary>
		/// Inserts a new charge item when m_strItemID is empty, otherwise updates the row with that
		/// ID in the given hjalriria. Returns the number of rows affected. Exceptions are logged and
		/// not rethrown, so callers must judge success from the returned value alone.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveChargeItem( clsBaseBillChargeItem_VO objItemID ,string p_strHjalririaID)
		{
			long lngRes = 0;
			string strSql = string.Empty;
			clsHRPTableService objHRPTableService = null;
			IDataParameter[] objParams = null;

			try
			{
				objHRPTableService = new clsHRPTableService();
				objParams = null; 				
				// An empty item ID is what marks the object as new; the generated ID is written
				// back into objItemID so the caller can see it.
				if(objItemID.m_strItemID == "")
				{
                    // Item IDs are stored as text, so they are converted to numbers before taking
                    // the maximum. Otherwise "9" would sort above "10". IDs are numbered
                    // separately for each hjalriria.
                    strSql = "select max(to_number(itemid_chr)) from  t_bse_billitem where  hjalririaid_chr = ?";
					DataTable dtbItem = null;
					IDataParameter[] objparams = null;
					objHRPTableService.CreateDatabaseParameter(1,out objparams);
					objparams[0].Value = p_strHjalririaID;
					lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out dtbItem,objparams);
					if (lngRes>0 && dtbItem != null)
					{
						// A hjalriria with no items yet starts at "0001".
						if (dtbItem.Rows.Count == 0)
						{
							objItemID.m_strItemID = "0001";
						}
						else
						{
							if (dtbItem.Rows[0][0]!=System.DBNull.Value)
							{
								// The next ID is the highest numeric ID plus one, with no zero
								// padding. For example, a maximum of 41 gives "42".
								objItemID.m_strItemID = Convert.ToInt64(dtbItem.Rows[0][0].ToString()) + 1 + "";
							}
							else
							{
								objItemID.m_strItemID = "0001";
							}
						}
					}
					strSql = @"insert into t_bse_billitem
                                      (itemid_chr,
                                       itemname_vchr,
                                       itemcode_vchr,
                                       itemunit_chr,
                                       itemprice_mny,
                                       execdeptid_chr,
                                       itemcalctype_chr,
                                       itempycode_chr,
                                       itemwbcode_chr,
                                       usercode_chr,
                                       ifstop_int,
                                       billtypeid_int,
                                       hjalririaid_chr)
                                    values
                                      (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                    // The "?" placeholders are positional, so the parameter indexes must follow
                    // the column order of the insert list.
                    objHRPTableService.CreateDatabaseParameter(13, out objParams);
					objParams[0].Value = objItemID.m_strItemID;
					objParams[1].Value = objItemID.m_strItemName;
					objParams[2].Value = objItemID.m_strItemCode;
					objParams[3].Value = objItemID.m_strItemUnit;
					// A null or empty price is stored as 0. A non-numeric price throws, which
					// lands in the catch block, so nothing is written.
					objParams[4].Value = string.IsNullOrEmpty(objItemID.m_strItemPrice) ? 0 : decimal.Parse(objItemID.m_strItemPrice);
					objParams[5].Value = objItemID.m_strExecDeptID;
					objParams[6].Value = objItemID.m_strItemCalctype;
					objParams[7].Value = objItemID.m_strPyCode;
					objParams[8].Value = objItemID.m_strWbCode;
					objParams[9].Value = objItemID.m_strUserCode;
					objParams[10].Value = objItemID.m_intIfStop;
					objParams[11].Value = objItemID.m_strBillTypeID;
					objParams[12].Value = p_strHjalririaID;
				}
				else
				{
					strSql = @"update t_bse_billitem
                                   set itemname_vchr    = ?,
                                       itemcode_vchr    = ?,
                                       itemunit_chr     = ?,
                                       itemprice_mny    = ?,
                                       execdeptid_chr   = ?,
                                       itemcalctype_chr = ?,
                                       itempycode_chr   = ?,
                                       itemwbcode_chr   = ?,
                                       usercode_chr     = ?,
                                       ifstop_int       = ?,
                                       billtypeid_int   = ?
                                 where itemid_chr = ?
                                   and hjalririaid_chr = ? ";
                    // The "?" placeholders are positional. The ID and hjalriria come last because
                    // the where clause follows the set list.
                    objHRPTableService.CreateDatabaseParameter(13, out objParams);
					objParams[0].Value = objItemID.m_strItemName;
					objParams[1].Value = objItemID.m_strItemCode;
					objParams[2].Value = objItemID.m_strItemUnit;
					objParams[3].Value = string.IsNullOrEmpty(objItemID.m_strItemPrice) ? 0 : decimal.Parse(objItemID.m_strItemPrice);
					objParams[4].Value = objItemID.m_strExecDeptID;
					objParams[5].Value = objItemID.m_strItemCalctype;
					objParams[6].Value = objItemID.m_strPyCode;
					objParams[7].Value = objItemID.m_strWbCode;
					objParams[8].Value = objItemID.m_strUserCode;
					objParams[9].Value = objItemID.m_intIfStop;
					objParams[10].Value = objItemID.m_strBillTypeID;
					objParams[11].Value = objItemID.m_strItemID;
					objParams[12].Value = p_strHjalririaID;
				}

                long lngEffRow = -1;
				lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngEffRow, objParams);
                // The return value is the affected-row count, not the status of the call. For
                // example, 0 means no row matched the ID and hjalriria.
                lngRes = lngEffRow;
			}
			catch(Exception objEx)
			{	
				lngRes = 0;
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

		[AutoComplete]
		public long m_lngDeleteItem(string strItemID, string p_strHjalririaID)
		{
			// An empty ID is rejected before any database work, so -1 here means the call was
			// refused, not that it failed.
			if(string.IsNullOrEmpty(strItemID))
			{
				return -1;
			}
			long lngRes = 0;
			string strSql = string.Empty;
			clsHRPTableService objHRPTableService = null;
			IDataParameter[] objParams = null;
            // The hjalriria is part of the key, so an ID only removes the item belonging to that
            // hjalriria.
            strSql = "delete from t_bse_billitem where itemid_chr = ?  and hjalririaid_chr = ?";
          
			try
			{				
				objHRPTableService = new clsHRPTableService();
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
				objParams[0].Value = strItemID;
				objParams[1].Value = p_strHjalririaID;
                long lngEffRow = -1;
				lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngEffRow, objParams);
                // Returns the affected-row count, so 0 means no matching item existed.
                lngRes = lngEffRow;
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
