/*
 * Exchanges insurance settlement data through ODBC tables and also fetches an invoice category
 * table from a remote query service. For each patient type (discharged or breakpoint), a create
 * method connects through the given DSN, creates a table named by DbfName, and inserts one row per
 * clsInsVELVOLIX_VO as a single batch. The matching result method later reads settlement columns
 * back from a table of the same name into a DataTable. Single quotes in text values are swapped
 * for a typographic apostrophe, and every failure path returns 0.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;

using jalmeDor.Ins.VELVOLIX;

using System.Data;
using System.Collections;
using jalmeDor.Ins.Base;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
	public class clsDcl_InsOPCS : clsDomainController_Base
	{
		public clsDcl_InsOPCS()
		{
		}

		/// <summary>
		/// Converts any value with Convert.ToString and replaces each ASCII single quote with ’ so
		/// the text cannot close a quoted SQL literal; for example O'Neil becomes O’Neil, and a
		/// null object becomes an empty string.
		/// </summary>
		private static string m_strSqlText(object p_objValue)
		{
			return Convert.ToString(p_objValue).Replace("'", "’");
		}
		/// <summary>
		/// Forwards the item ID and the global hospital identifier from clsGlobalValueTool to the
		/// service proxy, and returns the service's result. Any exception is logged and the method
		/// returns 0.
		/// </summary>
		public long m_lngGetIPInvoCat(string p_strItemID,out Hashtable p_hasCat)
		{
			// The out parameter is set to null first so it still has a defined value when proxy
			// creation or the call throws.
			p_hasCat = null;
			long a = 0;
			Inf_clsInsVELVOLIXQuery objSvc = null;
			try
			{
				objSvc = clsServiceProxyFactory.Create<Inf_clsInsVELVOLIXQuery>();
                a = objSvc.m_lngGetIPInvoCat(objPrincipal, p_strItemID, out p_hasCat, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch(Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				objLogText.LogError("连接中间件clsInsVELVOLIXQuery操作异常，"+ex.Message);
			}
			finally
			{
				if(objSvc != null)
				{						
					objSvc = null;
				}
			}
			return a;
		}		
		/// <summary>
		/// 断点出院病人费用明细数据生成入库文件
		/// </summary>
		/// <param name="DSN">ODBC数据源</param>
		/// <param name="DbfName">临时表名称</param>
		/// <param name="objYBArr">出院病人费用明细</param>
		/// <returns></returns>
		public long m_lngCreateDbf_OutPatient(string DSN, string DbfName, ArrayList objYBArr)
		{
			long lngRes = 0;
			long lngRowCount = 0;
			string strSql = "";

			jalmeDor.Ins.Base.clsInsOperDB objOper = null;
			try
			{
				objOper = new clsInsOperDB();
				objOper.DSN = DSN;
				#region			//创建临时表sql语句

				// DbfName is concatenated directly, so it must already be a valid table
				// identifier. The INSERT below lists its columns in this same order.
				strSql = "create table "+ DbfName +" (yybh varchar(6), zyh varchar(12), gmsfhm varchar(20), "
					+ @"                                                      fyrq varchar(8), xmxh number, xmbh varchar(20),
                                                      xmmc varchar(200), fldm varchar(3), ypgg varchar(200),
                                                      ypjx varchar(20), jg number, mcyl number, je number,
                                                      zfbl number, zfje number, czfbz varchar(3), jzlb varchar(3),
                                                      ysbh varchar(8), sfybh varchar(8), bz1 varchar(20),
                                                      bz2 varchar(200), bz3 varchar(200))";
				#endregion

				lngRes = objOper.ExecuteSQL(strSql, ref lngRowCount);

				// Rows are inserted only when the CREATE reports a positive result; otherwise
				// nothing is inserted and 0 is returned.
				if( lngRes > 0 )
				{
					//插入数据
					#region			//向临时表objYBArr插入数据
					ArrayList arlSql = new ArrayList();
					// Elements are cast with as, so an element that is not a clsInsVELVOLIX_VO
					// becomes null and the following statement throws. A null XMMC or YPGG also
					// throws, because Replace is called on them directly. Either case ends in the
					// catch block and returns 0.
					for(int i=0;i<objYBArr.Count;i++)
					{
						clsInsVELVOLIX_VO objRecord = objYBArr[i] as clsInsVELVOLIX_VO;
						// je ignores the VO's JE and is recomputed as JG*MCYL rounded to two
						// decimals through "0.00". For example, JG 3.456 and MCYL 2 give 6.912,
						// which is written as 6.91.
						strSql = "insert into "+ DbfName +" (yybh, zyh, gmsfhm, fyrq, xmxh, xmbh, xmmc, fldm, ypgg,"
							+ @"                                                             ypjx, jg, mcyl, je, zfbl, zfje, czfbz, jzlb, 
                                                             ysbh, sfybh, bz1, bz2, bz3) values ('"+ m_strSqlText(objRecord.YYBH) +"', '"+ m_strSqlText(objRecord.ZYH) +"', '"+ m_strSqlText(objRecord.GMSFHM) +"', '"+ m_strSqlText(objRecord.FYRQ) +"', "+ objRecord.XMXH +", '"+ m_strSqlText(objRecord.XMBH) +"', '"+ objRecord.XMMC.Replace("'","’") +"', '"+ m_strSqlText(objRecord.FLDM) +"', '"+ objRecord.YPGG.Replace("'","’") +"', '"+ m_strSqlText(objRecord.YPJX) +"', "+ objRecord.JG +", "+ objRecord.MCYL +", "+ Convert.ToDecimal((objRecord.JG * objRecord.MCYL).ToString("0.00")) +", "+ objRecord.ZFBL +", "+ objRecord.ZFJE +", '"+ m_strSqlText(objRecord.CZFBZ) +"', '"+ m_strSqlText(objRecord.JZLB) +"', '"+ m_strSqlText(objRecord.YSBH) +"', '"+ m_strSqlText(objRecord.SFYBH) +"', '"+ m_strSqlText(objRecord.BZ1) +"', '"+ m_strSqlText(objRecord.BZ2) +"', '"+ m_strSqlText(objRecord.BZ3) +"')";
						arlSql.Add(strSql);
					}

					// The whole list of INSERT statements goes to ExecuteSQL in one call, and its
					// return value becomes the method's result.
					lngRes = objOper.ExecuteSQL(arlSql);
					#endregion
				}
				else
					return 0;
			}
			catch(Exception ex)
			{
				// Errors are shown to the user in a message box rather than logged, and the method
				// then returns 0.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return 0;
			}
			return lngRes;
		}
		
		/// <summary>
		/// 出院病人结算反馈文件读取
		/// </summary>
		/// <param name="DSN">ODBC数据源</param>
		/// <param name="DbfName">临时表名称</param>
		/// <param name="dtRecord">临时表返回的DataTable</param>
		/// <returns></returns>
		public long m_lngGetResult_OutPatient(string DSN, string DbfName, out DataTable dtRecord)
		{
			// dtRecord is always a non-null table, even when the query fails.
			dtRecord = new DataTable();
			// This reads settlement feedback columns from the table named DbfName, the same name
			// used when the outbound table was created.
			string m_StrSql = "select yybh, gmsfhm, zyh, sdywh, zxbh, zyzje, sbzfje, gwybzje, grzfje, tdmzye, zfyy, jzlb from " + DbfName;
			jalmeDor.Ins.Base.clsInsOperDB objOper = new clsInsOperDB();
			objOper.DSN = DSN;
			long lngRes = 0;
			try
			{
				lngRes = objOper.GetDatatable(m_StrSql, ref dtRecord);
			}
			catch 
			{
				// Any exception is swallowed, leaving dtRecord empty, and the method returns 0.
				return 0;
			}
			return lngRes;
		}

		/// <summary>
		/// 断点病人费用明细数据生成入库文件
		/// </summary>
		/// <param name="DSN">ODBC数据源</param>
		/// <param name="DbfName">临时表名称</param>
		/// <param name="objYBArr">断点病人费用明细</param>
		/// <returns></returns>
		public long m_lngCreateDbf(string DSN, string DbfName, ArrayList objYBArr)
		{
			long lngRes = 0;
			long lngRowCount = 0;
			string strSql = "";
			try
			{
				jalmeDor.Ins.Base.clsInsOperDB objOper = new clsInsOperDB();
				objOper.DSN = DSN;
				#region			//创建临时表sql语句

				// The breakpoint layout keys rows by grshbzh, uses narrower text columns, and has
				// no hospital, ID-number, date or doctor fields.
				strSql = "create table "+ DbfName +" (grshbzh varchar(20), zyh varchar(12), xmxh number, "
					+ @"                                                     xmbh varchar(15), xmmc varchar(40), fldm varchar(3), 
                                                     ypgg varchar(15), ypjx varchar(8), jg number, mcyl number, 
                                                     je number, zfbl number, zfje number, czfbz varchar(3), 
                                                     bz1 varchar(20), bz2 varchar(20), bz3 varchar(20))";
				#endregion
												
				lngRes = objOper.ExecuteSQL(strSql, ref lngRowCount);

				if( lngRes > 0 )
				{
					//插入数据
					#region			//向临时表objYBArr插入数据
					ArrayList arlSql = new ArrayList();
					for(int i=0;i<objYBArr.Count;i++)
					{
						clsInsVELVOLIX_VO objRecord = objYBArr[i] as clsInsVELVOLIX_VO;
						// Unlike the discharged-patient version, je here is taken straight from
						// the VO's JE without recomputation.
						strSql = "insert into "+ DbfName +" (grshbzh, zyh, xmxh, xmbh, xmmc, fldm, ypgg, ypjx, jg, "
							+ @"                                                              mcyl, je, zfbl, zfje, czfbz, bz1, bz2, bz3) values ('"+ m_strSqlText(objRecord.GRSHBZH) +"', '"+ m_strSqlText(objRecord.ZYH) +"', "+ objRecord.XMXH +", '"+ m_strSqlText(objRecord.XMBH) +"', '"+ objRecord.XMMC.Replace("'","’") +"', '"+ m_strSqlText(objRecord.FLDM) +"', '"+ objRecord.YPGG.Replace("'","’") +"', '"+ m_strSqlText(objRecord.YPJX) +"', "+ objRecord.JG +", "+ objRecord.MCYL +", "+ objRecord.JE +", "+ objRecord.ZFBL +", "+ objRecord.ZFJE +", '"+ m_strSqlText(objRecord.CZFBZ) +"', '"+ m_strSqlText(objRecord.BZ1) +"', '"+ m_strSqlText(objRecord.BZ2) +"', '"+ m_strSqlText(objRecord.BZ3) +"')";
						arlSql.Add(strSql);
					}

					lngRes = objOper.ExecuteSQL(arlSql);
					#endregion
				}
				else
					return 0;
			}
			catch
			{
				// Failures are silent here: no message or log is written, only 0 is returned.
				return 0;
			}
			return lngRes;
		}
		
		/// <summary>
		/// 断点病人结算反馈文件读取
		/// </summary>
		/// <param name="DSN">ODBC数据源</param>
		/// <param name="DbfName">临时表名称</param>
		/// <param name="dtRecord">临时表返回的DataTable</param>
		/// <returns>0失败，1成功</returns>
		public long m_lngGetResult(string DSN, string DbfName, out DataTable dtRecord)
		{
			dtRecord = new DataTable();
			// This reads the narrower breakpoint feedback column set, keyed by grshbzh and zyh.
			string m_StrSql = "select grshbzh, zyh, zyzje, sbzfje, gwybzje, grzfje, zfyy from " + DbfName;
			jalmeDor.Ins.Base.clsInsOperDB objOper = new clsInsOperDB();
			objOper.DSN = DSN;
			long lngRes = 0;
			try
			{
				lngRes = objOper.GetDatatable(m_StrSql, ref dtRecord);
			}
			catch
			{
				return 0;
			}
			return lngRes;
		}
		
	}
}
