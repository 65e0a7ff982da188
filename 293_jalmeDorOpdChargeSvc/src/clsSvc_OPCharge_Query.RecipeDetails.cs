/*
 * Reads outpatient recipe detail lines for charging into DataTables: lab lines by order, treatment
 * lines by recipe and by order, and other-item lines by recipe. It also reads a recipe's order
 * entries and its follow-up flag. Every method builds an Oracle SQL text with positional ? marks
 * and fills a parameter array from a fresh clsHRPTableService in the order of those marks. It then
 * runs the query, logs any exception through clsLogText and disposes the service in a finally
 * block. The four detail queries first pass m_lngCheckCallPrivilege and return -1 if it fails; the
 * last two make no such check. The bool flag picks the paid T_OPR detail table over the unpaid
 * T_TMP one, and the two by-order queries also move an unpaid green recipe to the paid table.
 */
using System;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Opd.Charge.Svc
{
	using System.EnterpriseServices;
	using jalmeDor.Base.MiddleTier;
	using jalmeDor.Base.HRPService;
	using jalmeDor.Opd.ValueObject;
	using jalmeDor.Lis.ValueObject;
	using jalmeDor.Ris.ValueObject;
	using jalmeDor.Pacs.ValueObject;
	using jalmeDor.Ins.ValueObject;
	using jalmeDor.Med.ValueObject;
	using jalmeDor.Opd.Pharmacy;
    using jalmeDor.Pub.Utility;

	public partial class clsSvc_OPCharge_Query:clsMiddleTierBase
	{
		#region java
		/// <summary>
		/// 查询处方明细（检验），按医嘱
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="RecID">处方号</param>
		/// <param name="ID">医嘱号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dt">处方明细</param>
		/// <param name="flag">是否已经收费 false未收费,true已收费</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeDetail4ByOrder(IPrincipal p_objPrincipal,string p_strHjalririaId,string RecID,string ID,string p_strHjalririaID, out DataTable dt, bool flag)
		{
			// Assigned before anything else so the out table exists, empty, when the privilege
			// check below returns early.
			dt = new DataTable();
			long lngRes = 0;	
				
			// The privilege key is the m_mthFindRecipeDetail4 one, so a caller needs that right to
			// use this by-order variant. Any negative result ends the call with -1 and no SQL is
			// run.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS",
							"m_mthFindRecipeDetail4");
			//身份验证
			if (lngRes < 0)
			{
                return -1;
			}

			// The unpaid temporary detail table is the default, used when flag is false and the
			// recipe is not green.
			string tableName = "T_TMP_OUTPATIENTTESTRECIPEDE";
			if(flag)
			{
				// A paid recipe (flag true) is read from the charged detail table, with no
				// green-recipe check.
				tableName = "T_OPR_OUTPATIENTTESTRECIPEDE";
			}
			else
			{
				// Starts false, so if the check leaves the ref flag alone the temporary table
				// stays selected.
				bool blnIsGreenRecipe = false;
				// The green-recipe check takes p_strHjalririaId, while every filter in the query
				// below binds p_strHjalririaID.
				m_lngCheckGreenRecipe(p_strHjalririaId,RecID,ref blnIsGreenRecipe);
				// A green recipe is read from the charged table even while flag says unpaid. The
				// choice rests only on the ref flag, not on the check's return value.
				if(blnIsGreenRecipe)
				{
					tableName = "T_OPR_OUTPATIENTTESTRECIPEDE";
				}

			}

			// Charge item b is an inner join, so a line whose item has no charge-item row for this
			// hjalriria is dropped. d and tb use Oracle (+) outer joins, so lines without a check
			// part or a charge mapping still return, with null partname or plusflag_int.
			// tableindex_int = 4 limits both ord and tb to lab order entries. distinct folds
			// identical rows that the tb join can repeat.
			string strSql = @"select  distinct a.itemid_chr,
                                       a.itemunit_vchr         unit,
                                       a.qty_dec               quantity,
                                       a.deptmed_int,
                                       a.price_mny             price,
                                       a.tolprice_mny          summoney,
                                       b.itemengname_vchr,
                                       a.itemusagedetail_vchr,
                                       b.ifstop_int,
                                       a.usageid_chr,
                                       a.itemname_vchr         itemname,
                                       a.itemspec_vchr         dec,
                                       b.itemopinvtype_chr,
                                       b.itemcode_vchr,
                                       b.itemspec_vchr,
                                       a.outpatrecipeid_chr,
                                       b.itemopinvtype_chr     invtype,
                                       b.itemcatid_chr         catid,
                                       a.discount_dec,
                                       a.attachid_vchr,
                                       a.attachitembasenum_dec,
                                       a.usageitembasenum_dec,
                                       b.selfdefine_int        selfdefine,
                                       1                       times,
                                       a.checkpartid_vchr,
                                       d.partname,
                                       a.usageparentid_vchr,
                                       a.attachparentid_vchr,
                                       a.rowno_chr,
                                       a.orderid_vchr,
                                       a.orderbasenum_dec,
                                       b.itemspec_vchr         spec,
                                       b.itemprice_mny,
                                       b.itemunit_chr,
                                       a.qty_dec               as totalqty_dec,
                                       a.discount_dec          as precent_dec,
                                       b.itemopcalctype_chr,
                                       b.insuranceid_chr,
                                       a.execdeptid_chr,
                                       a.execdeptname_vchr,
                                       tb.plusflag_int,
                                       b.opchargeflg_int,
                                       b.itemipunit_chr,
                                       b.itemopunit_chr,
                                       b.packqty_dec,
                                       b.ybself_scale
                                  from " + tableName + @" a,
                                        (select * from t_bse_chargeitem where hjalririaid_chr = ?) b,
                                        (select * from ar_apply_partlist where hjalririaid_chr = ?) d,
                                        (select * from t_opr_outpatient_orderdic where hjalririaid_chr = ?) ord,
                                       (select tb2.itemid_chr, tb2.plusflag_int
                                          from  (select * from t_opr_outpatient_orderdic where hjalririaid_chr = ?) tb1,
                                            (select * from t_aid_bih_orderdic_charge where deleted_int =0 and hjalririaid_chr = ?) tb2 --增加对诊疗项目中删除项的过滤--检验
                                         where tb1.orderdicid_chr = tb2.orderdicid_chr
                                           and tb1.tableindex_int = 4
                                           and tb1.outpatrecipeid_chr = ?
                                           and tb1.attachorderid_vchr = ?) tb
                                 where a.itemid_chr = b.itemid_chr
                                   and a.checkpartid_vchr = d.partid(+)
                                   and a.itemid_chr = tb.itemid_chr(+)
                                   and ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr
                                   and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                   and ord.tableindex_int = 4
                                   and ord.outpatrecipeid_chr = ?
                                   and ord.attachorderid_vchr = ?
                                   and a.hjalririaid_chr = ?
                                 order by a.rowno_chr";
				

				
			// A new service for each call. The finally block disposes it whether the query
			// succeeds or throws, so nothing is held between calls.
			clsHRPTableService s=new clsHRPTableService();

			IDataParameter[] objparms = null;
			// Ten positional parameters, bound in the order the ? marks appear in the SQL. First
			// come five hjalriria filters (b, d, ord, tb1, tb2), then recipe and order for the tb
			// subquery, then recipe and order for ord, then the hjalriria of a. Adding or moving a
			// ? means renumbering these.
			s.CreateDatabaseParameter(10,out objparms);
			objparms[0].Value = p_strHjalririaID;
			objparms[1].Value = p_strHjalririaID;
			objparms[2].Value = p_strHjalririaID;
			objparms[3].Value = p_strHjalririaID;
			objparms[4].Value = p_strHjalririaID;
			objparms[5].Value = RecID;
			// ID is matched against ord.attachorderid_vchr, and the join requires that column to
			// equal '[PK]' followed by a.orderid_vchr. The caller therefore passes the prefixed
			// form: order 123 must arrive as '[PK]123', or no row matches and an empty table comes
			// back.
			objparms[6].Value = ID;
			objparms[7].Value = RecID;
			objparms[8].Value = ID;
			objparms[9].Value = p_strHjalririaID;
			try
			{
				// Database exceptions are logged here and not rethrown. The method then returns
				// -1.
				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
			}
			catch (Exception objEx)
			{
				string str = objEx.Message;
				// The exception is logged and swallowed. The caller learns of it only through the
				// -1 set below, not through an exception.
				clsLogText objLogin = new clsLogText();
				objLogin.LogError (objEx) ;
				lngRes = -1;
			}
			finally
			{
				s.Dispose() ;
				s = null;
			}

			// Returns -1 after a failed privilege check or a logged exception, and otherwise the
			// value lngGetDataTableWithParameters returned.
			return lngRes;
		}

		/// <summary>
		/// 查询处方明细（诊疗）
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="ID">处方号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dt">处方明细</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeDetail5(IPrincipal p_objPrincipal,string ID,string p_strHjalririaID, out DataTable dt, bool flag)
		{
			// Empty table for the caller if the privilege check fails.
			dt = new DataTable();
			long lngRes = 0;	
				
			// Checked under this method's own key, which m_mthFindRecipeDetail5ByOrder also uses.
			// A negative result returns -1 before any query.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS",
							"m_mthFindRecipeDetail5");
			//身份验证
			if (lngRes < 0)
			{
                return -1;
			}

			// Unpaid lines: the charge item is a left join, so lines with no charge-item row still
			// return, with null b columns. The three ? marks bind b's hjalriria, a's hjalriria, then
			// the recipe.
			string strSql=@"select   a.itemid_chr itemid, a.itemunit_vchr unit, a.qty_dec quantity,
                                 a.deptmed_int, a.price_mny price, a.tolprice_mny summoney, a.outpatrecipeid_chr, 
                                 b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int,
                                 a.usageid_chr, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                 b.itemopinvtype_chr, b.itemcode_vchr, b.itemopinvtype_chr invtype,
                                 b.itemcatid_chr catid, a.discount_dec, a.attachid_vchr,
                                 b.selfdefine_int selfdefine, 1 times, a.usageparentid_vchr,
                                 a.attachparentid_vchr, a.attachitembasenum_dec, b.itemspec_vchr, 
                                 a.usageitembasenum_dec, a.rowno_chr, a.orderid_vchr,
                                 a.orderbasenum_dec, b.itemspec_vchr spec, b.itemprice_mny,
                                 b.itemunit_chr, a.execdeptid_chr, a.execdeptname_vchr
                            from t_tmp_outpatientopsrecipede a left join t_bse_chargeitem b on 
                            a.itemid_chr = b.itemid_chr and b.hjalririaid_chr =  ?
                           where a.hjalririaid_chr =  ? and outpatrecipeid_chr =  ?
                        order by a.rowno_chr";
			// Paid lines also carry c.desc_vchr from the order entry. Unlike b, c is an inner join
			// matched on recipe and on '[PK]' plus a.attachparentid_vchr. A paid line whose attach
			// parent has no order entry for this hjalriria is therefore left out, while the unpaid
			// text keeps every line. c has no tableindex_int filter. This method makes no
			// green-recipe check, so flag alone picks the table.
			if(flag)
			{
				strSql=@"select   a.itemid_chr itemid, a.itemunit_vchr unit, a.qty_dec quantity,
                                 a.deptmed_int, a.price_mny price, a.tolprice_mny summoney, a.outpatrecipeid_chr, 
                                 b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int,
                                 a.usageid_chr, a.itemname_vchr itemname, a.itemspec_vchr dec,
                                 b.itemopinvtype_chr, b.itemcode_vchr, b.itemopinvtype_chr invtype,
                                 b.itemcatid_chr catid, a.discount_dec, a.attachid_vchr,
                                 b.selfdefine_int selfdefine, 1 times, a.usageparentid_vchr,
                                 a.attachparentid_vchr, a.attachitembasenum_dec, b.itemspec_vchr, 
                                 a.usageitembasenum_dec, a.rowno_chr, a.orderid_vchr,
                                 a.orderbasenum_dec, b.itemspec_vchr spec, b.itemprice_mny,
                                 b.itemunit_chr, a.execdeptid_chr, a.execdeptname_vchr,c.desc_vchr
                            from t_opr_outpatientopsrecipede a left join  t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                            and b.hjalririaid_chr = ?,t_opr_outpatient_orderdic c
                           where a.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                                 and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                                 and  '[PK]' || a.attachparentid_vchr =c.attachorderid_vchr 
                                 and a.outpatrecipeid_chr = ?
                            order by a.rowno_chr";

			}

			// One service per call, disposed in the finally block on success and on failure.
			clsHRPTableService s=new clsHRPTableService();

			IDataParameter[] objparms = null;
			// The parameter count follows the chosen SQL text: four for the paid text (b, a and c
			// hjalririas, then recipe), three for the unpaid one. Each set must change together
			// with its text.
			if(flag)
			{
				s.CreateDatabaseParameter(4,out objparms);
				objparms[0].Value = p_strHjalririaID;
				objparms[1].Value = p_strHjalririaID;
				objparms[2].Value = p_strHjalririaID;
				objparms[3].Value = ID;
			}
			else
			{
				s.CreateDatabaseParameter(3,out objparms);
				objparms[0].Value = p_strHjalririaID;
				objparms[1].Value = p_strHjalririaID;
				objparms[2].Value = ID;
			}
			try
			{
				// On success lngRes takes the service's result, replacing the privilege result it
				// held.
				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
			}
			catch (Exception objEx)
			{
				string str = objEx.Message;
				clsLogText objLogin = new clsLogText();
				// Logged and swallowed. The -1 below is the only failure signal the caller gets.
				objLogin.LogError (objEx) ;
				lngRes = -1;
			}
			finally
			{
				s.Dispose() ;
				s = null;
			}

			// Same return rule as the lab by-order query: -1 on privilege or query failure,
			// otherwise the service's result.
			return lngRes;
		}

		/// <summary>
		/// 查询处方明细（诊疗），按医嘱
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="RecID">处方号</param>
		/// <param name="ID">医嘱号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dt">处方明细</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeDetail5ByOrder(IPrincipal p_objPrincipal,string p_strHjalririaId,string RecID,string ID,string p_strHjalririaID, out DataTable dt, bool flag)
		{
			// Empty table for the early privilege return.
			dt = new DataTable();
			long lngRes = 0;	
				
			// The privilege key is shared with m_mthFindRecipeDetail5, so one right governs both
			// the per-recipe and the per-order treatment queries.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS",
							"m_mthFindRecipeDetail5");
			//身份验证
			if (lngRes < 0)
			{
				return -1;
			}

			// Same table rule as the lab by-order query. The temporary table is used when unpaid,
			// and the charged table when flag is true or when the green-recipe check reports a
			// green recipe for p_strHjalririaId and RecID.
			string tableName = "T_TMP_OUTPATIENTOPSRECIPEDE";
			if(flag)
			{
				tableName = "T_OPR_OUTPATIENTOPSRECIPEDE";
			}
			else
			{
				// Starts false, so an unset ref flag keeps the temporary table.
				bool blnIsGreenRecipe = false;
				m_lngCheckGreenRecipe(p_strHjalririaId,RecID,ref blnIsGreenRecipe);
				if(blnIsGreenRecipe)
				{
					tableName = "T_OPR_OUTPATIENTOPSRECIPEDE";
				}

			}


			// This is the treatment form of the lab by-order query. tableindex_int = 5 selects
			// treatment order entries, and there is no check-part join. There is also no distinct,
			// so if tb yields two charge mappings for the same itemid_chr the detail line comes
			// back twice, once per plusflag_int. b is an inner join, so lines without a
			// charge-item row for this hjalriria are dropped. Lines without a mapping keep a null
			// plusflag_int.
			string strSql = @"select a.itemid_chr,
                                       a.itemunit_vchr         unit,
                                       a.qty_dec               quantity,
                                       a.deptmed_int,
                                       a.price_mny             price,
                                       a.tolprice_mny          summoney,
                                       b.itemengname_vchr,
                                       a.itemusagedetail_vchr,
                                       b.ifstop_int,
                                       a.usageid_chr,
                                       a.itemname_vchr         itemname,
                                       a.itemspec_vchr         dec,
                                       b.itemopinvtype_chr,
                                       b.itemcode_vchr,
                                       a.outpatrecipeid_chr,
                                       b.itemopinvtype_chr     invtype,
                                       b.itemcatid_chr         catid,
                                       a.discount_dec,
                                       a.attachid_vchr,
                                       b.itemspec_vchr,
                                       b.selfdefine_int        selfdefine,
                                       1                       times,
                                       a.usageparentid_vchr,
                                       a.attachparentid_vchr,
                                       a.attachitembasenum_dec,
                                       a.usageitembasenum_dec,
                                       a.rowno_chr,
                                       a.orderid_vchr,
                                       a.orderbasenum_dec,
                                       b.itemspec_vchr         spec,
                                       b.itemprice_mny,
                                       b.itemunit_chr,
                                       a.qty_dec               as totalqty_dec,
                                       a.discount_dec          as precent_dec,
                                       b.itemopcalctype_chr,
                                       b.insuranceid_chr,
                                       a.execdeptid_chr,
                                       a.execdeptname_vchr,
                                       tb.plusflag_int,
                                       b.opchargeflg_int,
                                       b.itemipunit_chr,
                                       b.itemopunit_chr,
                                       b.packqty_dec,
                                       b.ybself_scale
                                  from " + tableName + @" a,
                                        (select * from t_bse_chargeitem where hjalririaid_chr = ?) b,
                                        (select * from t_opr_outpatient_orderdic where hjalririaid_chr = ?) ord,
                                       (select tb2.itemid_chr, tb2.plusflag_int
                                          from  (select * from t_opr_outpatient_orderdic where hjalririaid_chr = ?) tb1, 
                                           (select * from t_aid_bih_orderdic_charge where deleted_int =0 and  hjalririaid_chr = ?) tb2 --增加对诊疗项目中删除项的过滤--诊疗
                                         where tb1.orderdicid_chr = tb2.orderdicid_chr
                                           and tb1.tableindex_int = 5
                                           and tb1.outpatrecipeid_chr = ?
                                           and tb1.attachorderid_vchr = ?) tb
                                 where a.itemid_chr = b.itemid_chr
                                   and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                   and a.itemid_chr = tb.itemid_chr(+)
                                   and ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr
                                   and ord.tableindex_int = 5
                                   and ord.outpatrecipeid_chr = ?
                                   and ord.attachorderid_vchr = ?
                                   and a.hjalririaid_chr = ?
                                 order by a.rowno_chr";
			
			// A fresh service, disposed in the finally block.
			clsHRPTableService s=new clsHRPTableService();

			IDataParameter[] objparms = null;
			// Nine parameters, in ? order: four hjalriria filters (b, ord, tb1, tb2), recipe and
			// order for tb, recipe and order for ord, then the hjalriria of a. As in the lab query,
			// ID must carry the '[PK]' prefix.
			s.CreateDatabaseParameter(9,out objparms);
			objparms[0].Value = p_strHjalririaID;
			objparms[1].Value = p_strHjalririaID;
			objparms[2].Value = p_strHjalririaID;
			objparms[3].Value = p_strHjalririaID;
			objparms[4].Value = RecID;
			objparms[5].Value = ID;
			objparms[6].Value = RecID;
			objparms[7].Value = ID;
			objparms[8].Value = p_strHjalririaID;
			try
			{
				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
			}
			catch (Exception objEx)
			{
				string str = objEx.Message;
				clsLogText objLogin = new clsLogText();
				// Logged and swallowed. lngRes becomes -1 so the caller sees the failure.
				objLogin.LogError (objEx) ;
				lngRes = -1;
			}
			finally
			{
				s.Dispose() ;
				s = null;
			}

			// -1 on privilege or query failure, otherwise the service's result.
			return lngRes;
		}

		/// <summary>
		/// 查询处方明细（444）
		/// 包含卫生材料、检验、放射、插拔项目
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="ID">处方号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dt">处方明细</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeDetail6(IPrincipal p_objPrincipal,string ID,string p_strHjalririaID, out DataTable dt, bool flag)
		{
			// Empty table for the early privilege return.
			dt = new DataTable();
			long lngRes = 0;	
				
			// Checked under this method's own key. A negative result returns -1 before any query.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS",
							"m_mthFindRecipeDetail6");
			//身份验证
			if (lngRes < 0)
			{
                return -1;
			}

			// Other-item lines take price from a.unitprice_mny, not price_mny as the lab and
			// treatment queries do. submoney is the charge-item price per pack unit, rounded to
			// four places: a price of 12.5 with packqty_dec 3 gives 4.1667. A line with no
			// charge-item row keeps null b columns and a null submoney. A packqty_dec of 0 makes
			// Oracle raise a divisor-is-zero error, which the catch turns into -1.
			string strSql=@"select a.itemid_chr itemid, a.itemunit_vchr unit, a.qty_dec quantity,
                                     a.deptmed_int, a.unitprice_mny price, a.tolprice_mny summoney,
                                     b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int, b.opchargeflg_int, 
                                     a.itemname_vchr itemname, a.itemspec_vchr dec, b.itemopinvtype_chr,
                                     b.itemcode_vchr, b.itemopinvtype_chr invtype, b.itemcatid_chr catid,
                                     a.discount_dec, a.attachid_vchr, b.selfdefine_int selfdefine,
                                     1 times, a.usageparentid_vchr, a.attachparentid_vchr, round (b.itemprice_mny / b.packqty_dec, 4) submoney,
                                     a.attachitembasenum_dec, a.usageitembasenum_dec, a.rowno_chr, b.itemipunit_chr, b.itemopunit_chr, 
                                     b.itemspec_vchr spec, b.itemprice_mny, b.itemunit_chr, a.execdeptid_chr, a.execdeptname_vchr 
                                from t_tmp_outpatientothrecipede a left join  t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                                and b.hjalririaid_chr = ?
                               where a.hjalririaid_chr = ? and outpatrecipeid_chr = ?
                            order by a.rowno_chr";
				
			// The paid text differs only in reading t_opr_outpatientothrecipede. There is no
			// green-recipe check, so flag alone decides.
			if(flag)
			{
				strSql=@"select a.itemid_chr itemid, a.itemunit_vchr unit, a.qty_dec quantity,
                                 a.deptmed_int, a.unitprice_mny price, a.tolprice_mny summoney,
                                 b.itemengname_vchr, a.itemusagedetail_vchr, b.ifstop_int, b.opchargeflg_int, 
                                 a.itemname_vchr itemname, a.itemspec_vchr dec, b.itemopinvtype_chr,
                                 b.itemcode_vchr, b.itemopinvtype_chr invtype, b.itemcatid_chr catid,
                                 a.discount_dec, a.attachid_vchr, b.selfdefine_int selfdefine,
                                 1 times, a.usageparentid_vchr, a.attachparentid_vchr, round (b.itemprice_mny / b.packqty_dec, 4) submoney, 
                                 a.attachitembasenum_dec, a.usageitembasenum_dec, a.rowno_chr, b.itemipunit_chr, b.itemopunit_chr, 
                                 b.itemspec_vchr spec, b.itemprice_mny, b.itemunit_chr, a.execdeptid_chr, a.execdeptname_vchr
                            from t_opr_outpatientothrecipede a left join  t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                            and b.hjalririaid_chr = ?
                           where a.hjalririaid_chr = ? and outpatrecipeid_chr = ?
                        order by a.rowno_chr";

			}

			clsHRPTableService s=new clsHRPTableService();

			IDataParameter[] objparms = null;
			// Both texts have the same three marks (b's hjalriria, a's hjalriria, then the
			// recipe), so one parameter set serves either choice.
			s.CreateDatabaseParameter(3,out objparms);
			objparms[0].Value = p_strHjalririaID;
			objparms[1].Value = p_strHjalririaID;
			objparms[2].Value = ID;
			try
			{
				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
			}
			catch (Exception objEx)
			{
				string str = objEx.Message;
				clsLogText objLogin = new clsLogText();
				// Logged and swallowed, with -1 returned in its place.
				objLogin.LogError (objEx) ;
				lngRes = -1;
			}
			finally
			{
				s.Dispose() ;
				s = null;
			}

			// -1 on privilege or query failure, otherwise the service's result.
			return lngRes;
		}

		/// <summary>
		/// 查询处方的诊疗项目（医嘱）
		/// </summary>
		/// <param name="ID">处方号</param>
		/// <param name="dt">处方明细</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeDetailOrder(String ID,bool blnDoctorCreate,string p_strHjalririaID,out DataTable dt)
		{
			// No principal is taken and no privilege is checked. The table starts empty so the out
			// argument is set even if the query throws.
			dt = new DataTable();
			long lngRes = 0;	
			string strSql = "";

			// Doctor-created recipes sort by tableindex_int * 1000 + billrowno_int, which groups
			// entries by table index. Index 4 at billing row 7 gives 4007 and index 5 at row 2
			// gives 5002, so the lab entry sorts first. The grouping holds only while
			// billrowno_int stays below 1000.
			if(blnDoctorCreate)
			{


				// Every join is a left join, so an entry with no dictionary, sample type, part,
				// department or recipe row still returns with nulls. discount_plan_num looks up
				// the package discount plan for the entry's item among packages on the same
				// recipe. It is null when the item is in no package, and if two distinct plans
				// match, Oracle rejects the single-row subquery and the catch below logs it.
				// limitdrugstate is the constant '0' on every row.
				strSql = @"select distinct a.orderid_int, a.outpatrecipeid_chr, a.tableindex_int,
                             a.orderque_int, a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr,
                             a.qty_dec, a.attachid_vchr, a.sampleid_vchr, a.checkpartid_vchr,
                             a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                             a.attachorderbasenum_dec, b.status_int, d.sample_type_desc_vchr,
                             f.partname, b.usercode_chr, b.engname_vchr, a.usageid_chr, a.quickflag_int, 
                             b.lisapplyunitid_chr, b.applytypeid_chr, a.sbbasemny_dec, a.execdeptid_chr, 
                             a.execdeptname_vchr, (a.tableindex_int * 1000 + a.billrowno_int) as sortno,
                             b.opexecdept_chr as opexecdeptid, dept.deptname_vchr as opexecdeptname, a.desc_vchr ,
                             (select distinct pkgd.discount_plan_num
                                      from t_opr_packagerecipe       pkg,
                                           t_opr_packagerecipedetail pkgd
                                     where pkg.packagedetailid_vchr =
                                           pkgd.packagedetailid_vchr
                                       and pkg.outpatrecipeid_chr =a.outpatrecipeid_chr
                                       and pkgd.itemid_vchr = b.itemid_chr) as discount_plan_num,
                              cfz.package_type_int,'0' as limitdrugstate               
                            from t_opr_outpatient_orderdic a 
                            left join t_bse_bih_orderdic b 
                            on a.orderdicid_chr=b.orderdicid_chr and a.hjalririaid_chr=b.hjalririaid_chr
                            left join t_aid_lis_sampletype d
                            on a.sampleid_vchr=d.sample_type_id_chr  and a.hjalririaid_chr=d.hjalririaid_chr
                            left join ar_apply_partlist f
                            on a.checkpartid_vchr=f.partid  and a.hjalririaid_chr=f.hjalririaid_chr
                            left join t_bse_deptdesc dept
                           on b.opexecdept_chr=dept.deptid_chr  and a.hjalririaid_chr=dept.hjalririaid_chr
                            left join t_opr_outpatientrecipe cfz
                            on a.outpatrecipeid_chr=cfz.outpatrecipeid_chr  and a.hjalririaid_chr=cfz.hjalririaid_chr
                            where a.outpatrecipeid_chr=?
                            and  a.hjalririaid_chr=?
                            order by sortno";
			}
			else
			{
				// Other recipes sort by billing row alone, so entries of different table indexes
				// interleave by billrowno_int. Here the department name is matched on b's hjalriria
				// rather than a's.
				strSql = @"select distinct a.orderid_int, a.outpatrecipeid_chr, a.tableindex_int,
                                     a.orderque_int, a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr,
                                     a.qty_dec, a.attachid_vchr, a.sampleid_vchr, a.checkpartid_vchr,
                                     a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                                     a.attachorderbasenum_dec, b.status_int, d.sample_type_desc_vchr,
                                     f.partname, b.usercode_chr, b.engname_vchr, a.usageid_chr, a.quickflag_int, 
                                     b.lisapplyunitid_chr, b.applytypeid_chr, a.sbbasemny_dec, a.execdeptid_chr, 
                                     a.execdeptname_vchr, a.billrowno_int as sortno, b.opexecdept_chr as opexecdeptid, dept.deptname_vchr as opexecdeptname, a.desc_vchr,
                             (select distinct pkgd.discount_plan_num
                                      from t_opr_packagerecipe       pkg,
                                           t_opr_packagerecipedetail pkgd
                                     where pkg.packagedetailid_vchr =
                                           pkgd.packagedetailid_vchr
                                       and pkg.outpatrecipeid_chr =a.outpatrecipeid_chr
                                       and pkgd.itemid_vchr = b.itemid_chr) as discount_plan_num,
                              cfz.package_type_int,'0' as limitdrugstate     
                                from t_opr_outpatient_orderdic a 
                            left join t_bse_bih_orderdic b 
                            on a.orderdicid_chr=b.orderdicid_chr and a.hjalririaid_chr=b.hjalririaid_chr
                            left join t_aid_lis_sampletype d
                            on a.sampleid_vchr=d.sample_type_id_chr  and a.hjalririaid_chr=d.hjalririaid_chr
                            left join ar_apply_partlist f
                            on a.checkpartid_vchr=f.partid  and a.hjalririaid_chr=f.hjalririaid_chr
                            left join t_bse_deptdesc dept
                            on b.opexecdept_chr = dept.deptid_chr  and b.hjalririaid_chr=dept.hjalririaid_chr
                            left join t_opr_outpatientrecipe cfz
                            on a.outpatrecipeid_chr=cfz.outpatrecipeid_chr  and a.hjalririaid_chr=cfz.hjalririaid_chr
                            where a.outpatrecipeid_chr=?
                            and  a.hjalririaid_chr=?
                            order by sortno";
			}

			// One service per call, disposed in the finally block.
			clsHRPTableService s=new clsHRPTableService();

			IDataParameter[] objparms = null;
			// Two parameters, recipe first and hjalriria second, matching the ? order in both
			// texts.
			s.CreateDatabaseParameter(2,out objparms);
			// Recipe first, hjalriria second, matching the ? order.
			objparms[0].Value = ID;
			objparms[1].Value = p_strHjalririaID;
			try
			{
				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
			}
			catch (Exception objEx)
			{
				// Only logged. lngRes is not set to -1 here, so a query that throws returns the
				// initial 0, unlike the detail queries above.
				string str = objEx.Message;
				clsLogText objLogin = new clsLogText();
				objLogin.LogError (objEx) ;
			}
			finally
			{
				s.Dispose() ;
				s = null;
			}

			// Returns the service's result on success and 0 after a logged exception.
			return lngRes;
		}
		
		
		/// <summary>
		/// 查询处方的复诊标志
		/// </summary>
		/// <param name="ID">处方号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="p_strFurtherDiagFlag">复诊标志</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_mthFindRecipeFurtherDiagFlag(string ID,string p_strHjalririaID, out string p_strFurtherDiagFlag)
		{
			// "0" is what callers get when the query fails, returns a non-positive result, finds
			// no row, or throws.
			p_strFurtherDiagFlag = "0";
			long lngRes = 0;	
			// No principal is taken and no privilege is checked before this query.
			string strSql="";

			strSql = @"select t.opfurtherdiag_int from t_opr_outpatientrecipe t where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";

			// Created outside the try so the finally block can dispose it. The parameters are
			// built inside the try, so errors there are caught too.
			clsHRPTableService s=new clsHRPTableService();

			try
			{
				IDataParameter[] objparms = null;
				s.CreateDatabaseParameter(2,out objparms);
				objparms[0].Value = ID;
				objparms[1].Value = p_strHjalririaID;
				// A placeholder that the out argument of the next call replaces.
				DataTable dt = new DataTable();

				lngRes = s.lngGetDataTableWithParameters(strSql,out dt,objparms);
				// The flag is read only when the call reports a positive result and at least one
				// row came back. If several rows match, the first row's first column is used.
				if(lngRes > 0 && dt.Rows.Count > 0)
				{
					// A null opfurtherdiag_int arrives as DBNull, whose ToString gives an empty
					// string, so the flag can come back as "" rather than "0".
					p_strFurtherDiagFlag = dt.Rows[0][0].ToString();
				}
				
			}
			catch (Exception objEx)
			{
				string str = objEx.Message;
				clsLogText objLogin = new clsLogText();
				// Only logged. lngRes keeps 0 if the query itself threw, and keeps its positive
				// value if the failure came after the query returned.
				objLogin.LogError (objEx) ;
			}
			finally
			{
				s.Dispose();
				s = null;
			}

			// The service's result on success, or 0 if the query threw before returning.
			return lngRes;

		}

		#endregion
	}
}
