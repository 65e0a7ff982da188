/*
 * Reads outpatient charging reference data and status flags for one hjalriria from the database
 * through clsHRPTableService. Every method follows the same path: it builds SQL with ?
 * placeholders, creates exactly as many parameters, and fills them in placeholder order. It then
 * runs lngGetDataTableWithParameters and disposes the service in finally. Exceptions raised inside
 * the try blocks are logged through clsLogText and not rethrown, so callers see a 0 return code or
 * a default bool, int or string instead of an exception. No state is shared: each call creates and
 * disposes its own service object, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.Charge.Svc;
using Mkt.Tool.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Opd.Charge.Svc
{   
	public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
		#region 获取西药信息
		/// <summary>
		/// 获取西药信息
		/// </summary>
		/// <param name="dt">西药信息</param>
        [AutoComplete]	  
		public long m_lngLoadWMInfo(string p_strHjalririaID, out DataTable dt)
		{								
			// lngRes stays 0 when the query throws, so callers read 0 as failure. Otherwise it
			// carries the table service's return code, which the other methods here test with > 0.
			long lngRes = 0;
			// Starting with an empty table keeps the out parameter non-null if an exception fires
			// before the service assigns dt.
			dt = new DataTable();			
			// Every placeholder is bound to the hjalriria ID, so their order does not matter, but
			// their number must match the count passed to CreateDatabaseParameter.
			string strSql =				
				@"select  rownum, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                   a.itemopunit_chr, a.itemipunit_chr, b.deptprep_int, a.dosageunit_chr,
                                   a.packqty_dec, round (a.itemprice_mny / a.packqty_dec, 4) submoney,
                                   a.itemprice_mny, b.noqtyflag_int, b.mindosage_dec, b.maxdosage_dec,
                                   b.adultdosage_dec, b.childdosage_dec, b.nmldosage_dec, b.hype_int,
                                   a.opchargeflg_int, a.usageid_chr, a.itemcommname_vchr, b.ispoison_chr,
                                   b.isanaesthesia_chr, b.medicinestdid_chr, b.ischlorpromazine_chr,
                                   b.ischlorpromazine2_chr, a.itemopinvtype_chr, c.usagename_vchr,
                                   a.dosage_dec, a.itemcode_vchr, f.copayid_chr, f.precent_dec,
                                   g.partname, h.freqid_chr as freqid, h.freqname_chr as freqname,
                                   h.times_int as freqtimes, h.days_int as freqdays,
                                   y.typename_vchr as ybtypename, a.insuranceid_chr, a.itemopcalctype_chr,
                                   a.ordercateid_chr, drug.itemname_vchr as drugname,
                                   drug.itemcode_vchr as drugcode, drug.pycode_vchr as drugpycode,
                                   drug.wbcode_vchr as drugwbcode, drug.usercode_vchr as drugusercode,
                                   drug.opcode_vchr as drugopcode
                              from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = ?) a,
                                    (select * from t_bse_medicine where deleted_int=0 and hjalririaid_chr = ?) b,
                                    (select * from t_bse_usagetype where hjalririaid_chr = ?) c,
                                    (select * from t_bse_chargecatmap where hjalririaid_chr = ?) d,
                                     (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = ?)f,
                                    (select * from ar_apply_partlist where hjalririaid_chr = ?) g,
                                    (select * from t_aid_recipefreq where hjalririaid_chr = ?) h,
                                    (select * from t_aid_zalranextype where hjalririaid_chr = ?)  y,
                                    (select * from t_bse_itemalias_drug where deleted_int=0 and hjalririaid_chr = ?) drug
                             where a.itemsrcid_vchr = b.medicineid_chr(+)
                               and a.ifstop_int = 0
                               and a.insurancetype_vchr = y.typeid_chr(+)
                               and a.usageid_chr = c.usageid_chr(+)
                               and a.itemopinvtype_chr = d.catid_chr(+)
                               and d.groupid_chr = '0001'
                               and d.internalflag_int = 0
                               and a.itemid_chr = f.itemid_chr(+)
                               and a.itemchecktype_chr = g.partid(+)
                               and a.freqid_chr = h.freqid_chr(+)
                               and a.itemid_chr = drug.itemid_chr(+)";
						

			// The query returns active charge items (ifstop_int = 0, deleted_int = 0). Their
			// medicine, usage, insurance, body part, frequency, insurance type and drug alias
			// details are outer-joined, so a missing detail gives nulls instead of dropping the
			// item. The category map d is different: its groupid_chr and internalflag_int filters
			// carry no (+), so only items whose invoice category maps to group '0001' with
			// internalflag_int = 0 survive. submoney is the price per pack unit, e.g.
			// itemprice_mny 12 and packqty_dec 10 give 1.2.
			clsHRPTableService objHRPSvc = new clsHRPTableService();

			try
			{
				IDataParameter[] paraIn = null;
				// Nine parameters, one for each filtered subquery from a through drug.
				objHRPSvc.CreateDatabaseParameter(9, out paraIn);
				for (int intIdx = 0; intIdx < paraIn.Length; intIdx++)
				{
					// Every slot gets the same hjalriria ID, which is why a single loop fills the
					// whole array.
					paraIn[intIdx].Value = p_strHjalririaID;
				}
				// dt is replaced by whatever table the service produces for the query.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,paraIn);
			}
			catch(Exception objEx)
			{
				// The error is logged and swallowed. The method still returns normally, so the
				// AutoComplete context sees a completed call, and the caller learns of the failure
				// only through a 0 return value.
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}			
			finally
			{
			  // The service is disposed whether or not the query succeeded. The table in dt stays
			  // with the caller.
			  objHRPSvc.Dispose() ;
              objHRPSvc = null;
			}
			return lngRes;
		}
		#endregion

		#region 获取中药信息
		/// <summary>
		/// 获取中药信息
		/// </summary>
		/// <param name="dt">中药信息</param>
        [AutoComplete]
		public long m_lngLoadCMInfo(string p_strHjalririaID, out DataTable dt)
		{
			long lngRes = 0;
			// Same empty-table default as the western-medicine loader, so callers never receive
			// null here.
			dt = new DataTable();	
			string strSql =
				@"select  rownum, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
                                   b.deptprep_int, a.usageid_chr, c.usagename_vchr, a.dosageunit_chr,
                                   a.itemprice_mny, a.itemopunit_chr,
                                   round (a.itemprice_mny / a.packqty_dec, 4) submoney, b.noqtyflag_int,
                                   b.mindosage_dec, a.itemopinvtype_chr, b.maxdosage_dec,
                                   b.adultdosage_dec, b.childdosage_dec, a.itemcommname_vchr,
                                   b.ispoison_chr, b.isanaesthesia_chr, b.ischlorpromazine_chr,
                                   b.ischlorpromazine2_chr, b.nmldosage_dec, a.itemipunit_chr,
                                   a.opchargeflg_int, a.packqty_dec, a.dosage_dec, a.itemcode_vchr,
                                   f.copayid_chr, f.precent_dec, y.typename_vchr as ybtypename,
                                   a.insuranceid_chr, a.itemopcalctype_chr, a.ordercateid_chr,
                                   drug.itemname_vchr as drugname, drug.itemcode_vchr as drugcode,
                                   drug.pycode_vchr as drugpycode, drug.wbcode_vchr as drugwbcode,
                                   drug.usercode_vchr as drugusercode, drug.opcode_vchr as drugopcode
                              from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = ?) a,
                                    (select * from t_bse_medicine where deleted_int=0 and hjalririaid_chr = ?) b,
                                    (select * from t_bse_usagetype where hjalririaid_chr = ?) c,
                                    (select * from t_bse_chargecatmap where hjalririaid_chr = ?) d,
                                    (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = ?) f,
                                    (select * from t_aid_zalranextype where hjalririaid_chr = ?) y,
                                    (select * from t_bse_itemalias_drug where deleted_int=0 and hjalririaid_chr = ?) drug
                             where a.itemsrcid_vchr = b.medicineid_chr(+)
                               and a.usageid_chr = c.usageid_chr(+)
                               and a.ifstop_int = 0
                               and a.itemopinvtype_chr = d.catid_chr(+)
                               and a.insurancetype_vchr = y.typeid_chr(+)
                               and d.groupid_chr = '0002'
                               and d.internalflag_int = 0
                               and a.itemid_chr = f.itemid_chr(+)
                               and a.itemid_chr = drug.itemid_chr(+)";

			// Same join shape as m_lngLoadWMInfo, but without body part and frequency, and
			// restricted to category group '0002'. As there, the filters on d without (+) drop
			// items whose invoice category is not mapped to that group with internalflag_int = 0.
			clsHRPTableService objHRPSvc = new clsHRPTableService();

			try
			{
				IDataParameter[] paraIn = null;
				// Seven parameters match the seven filtered subqueries a, b, c, d, f, y and drug.
				// Adding or removing a subquery means changing this count.
				objHRPSvc.CreateDatabaseParameter(7, out paraIn);
				for (int intIdx = 0; intIdx < paraIn.Length; intIdx++)
				{
					// All seven placeholders take the hjalriria ID.
					paraIn[intIdx].Value = p_strHjalririaID;
				}
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,paraIn);
			}
			catch ( Exception objEx)
			{
				// The failure is logged and swallowed, and lngRes stays 0.
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);

			}	
			finally
			{
			  objHRPSvc.Dispose() ;
              objHRPSvc = null;
			}
			return lngRes;
		}
		#endregion

		#region 医嘱数据初始化
		/// <summary>
		/// 医嘱数据初始化
		/// </summary>
		/// <param name="dt">医嘱数据</param>
        [AutoComplete]
		public long m_lngLoadOrderInfo(string p_strHjalririaID, out DataTable dt)
		{
			long lngRes = 0;
			dt = new DataTable();	
			// Only order dictionary entries with status_int = 1 are returned, sorted by name. The
			// joins to b, e and h have no (+), so an entry also needs a known order category and
			// at least one charge link in t_aid_bih_orderdic_charge. e.totalmny sums each linked
			// item's quantity times price, rounded to 2 places: 2 × 3.455 gives 6.91, plus 1 × 5
			// gives 11.91. Links to stopped or missing items contribute null, which sum skips.
			// h.itemunit uses the inpatient unit when ipchargeflg_int is 1 and the general unit
			// otherwise.
			string strSql = @"select rownum, a.orderdicid_chr, a.name_chr, a.des_vchr, a.usercode_chr,
                                 a.wbcode_chr, a.pycode_chr, a.execdept_chr, a.ordercateid_chr,
                                 a.itemid_chr, a.nullitemdosageunit_chr, a.nullitemuseunit_chr,
                                 a.nullitemdosetypeid_chr, a.status_int, a.sampleid_vchr,
                                 a.partid_vchr, a.engname_vchr, a.commname_vchr,
                                 a.nullitemfreqid_vchr, a.nullitemuse_dec, a.lisapplyunitid_chr,
                                 a.applytypeid_chr, a.newchargetype_int,
                                 a.sampleid_vchr as sample_type_id_chr, d.sample_type_desc_vchr,
                                 e.totalmny, f.partname, g.usageid_chr, h.itemspec_vchr,
                                 h.itemopinvtype_chr, h.ybtypename, h.itemunit
                            from  (select * from t_bse_bih_orderdic where deleted_int=0 and hjalririaid_chr = ?) a,
                                  (select * from t_aid_bih_ordercate where hjalririaid_chr = ?) b,
                                  (select * from t_aid_lis_apply_unit where hjalririaid_chr = ?) c,
                                  (select * from t_aid_lis_sampletype where hjalririaid_chr = ?) d,
                                 (select   a.orderdicid_chr,
                                           sum (round (b.qty_int * c.itemprice_mny, 2)) as totalmny
                                      from  (select * from t_bse_bih_orderdic where deleted_int=0 and hjalririaid_chr = ?) a,
                                            (select * from t_aid_bih_orderdic_charge where deleted_int=0 and hjalririaid_chr = ?) b,
                                           (select itemid_chr, itemprice_mny
                                              from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = ?) ss
                                             where ss.ifstop_int = 0) c
                                     where a.orderdicid_chr = b.orderdicid_chr and b.itemid_chr = c.itemid_chr(+)
                                  group by a.orderdicid_chr) e,
                                 (select * from ar_apply_partlist where hjalririaid_chr = ?) f,
                                 (select * from t_bse_chargeitem where hjalririaid_chr = ?) g,
                                 (select a.orderdicid_chr, c.itemspec_vchr, c.itemopinvtype_chr,
                                         c.typename_vchr as ybtypename,
                                         (case c.ipchargeflg_int
                                             when 1
                                                then c.itemipunit_chr
                                             else c.itemunit_chr
                                          end
                                         ) as itemunit
                                    from  (select * from t_bse_bih_orderdic where deleted_int=0 and hjalririaid_chr = ?) a,
                                         (select a.itemid_chr, a.itemspec_vchr, a.itemopinvtype_chr,
                                                 b.typename_vchr, a.ipchargeflg_int, a.itemipunit_chr,
                                                 a.itemunit_chr
                                            from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = ?) a,
                                              (select * from t_aid_zalranextype where hjalririaid_chr = ?) b
                                           where a.inpinsurancetype_vchr = b.typeid_chr(+)
                                                 and a.ifstop_int = 0) c
                                   where a.itemid_chr = c.itemid_chr(+)) h
                           where a.ordercateid_chr = b.ordercateid_chr
                             and a.applytypeid_chr = c.apply_unit_id_chr(+)
                             and a.sampleid_vchr = d.sample_type_id_chr(+)
                             and a.orderdicid_chr = e.orderdicid_chr
                             and a.orderdicid_chr = h.orderdicid_chr
                             and a.partid_vchr = f.partid(+)
                             and a.itemid_chr = g.itemid_chr(+)
                             and a.status_int = 1
                        order by a.name_chr";

			clsHRPTableService objHRPSvc = new clsHRPTableService();

			try
			{
				IDataParameter[] paraIn = null;
				// Twelve parameters, counted through the nested subqueries: a, b, c and d at the
				// top, three inside e, then f and g, and three inside h.
				objHRPSvc.CreateDatabaseParameter(12, out paraIn);
				for (int intIdx = 0; intIdx < paraIn.Length; intIdx++)
				{
					// Every placeholder, including those in the nested subqueries, is the
					// hjalriria ID.
					paraIn[intIdx].Value = p_strHjalririaID;
				}
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,paraIn);
			}
			catch ( Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}	
			finally
			{
			   objHRPSvc.Dispose() ;
               objHRPSvc = null;
			}
			// As with the other loaders, 0 here means the query threw and the error was logged.
			return lngRes;
		}
		#endregion

		#region 获取其他收费项目数据
		/// <summary>
		/// 获取其他收费项目数据
		/// </summary>
		/// <param name="dt">其他收费项目数据</param>
        [AutoComplete]		
		public long m_lngLoadOthInfo(string p_strHjalririaID, out DataTable dt)
		{
			long lngRes = 0;
			dt = new DataTable();					
			// Returns active charge items whose invoice category maps to group '0005' with
			// internalflag_int = 0, with the d filters again acting as an inner join. The column
			// named itemprice_mny is already divided by packqty_dec and rounded to 4 places, and
			// itemopunit_chr is taken from itemunit_chr. Callers reading these names therefore get
			// per-unit values, not the raw columns.
			string strSql =
				@"select  rownum, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.itemopinvtype_chr,
                                   a.itemcode_vchr, f.copayid_chr, f.precent_dec, a.itemcommname_vchr,
                                   b.deptprep_int, y.typename_vchr as ybtypename,
                                   a.itemunit_chr as itemopunit_chr,
                                   round (a.itemprice_mny / a.packqty_dec, 4) as itemprice_mny,
                                   a.selfdefine_int, a.itemengname_vchr, a.insuranceid_chr,
                                   a.itemopcalctype_chr, a.ordercateid_chr, a.itempycode_chr,
                                   a.itemwbcode_chr, a.itemopcode_chr, a.insuranceid_chr
                              from  (select * from t_bse_chargeitem where deleted_int=0 and hjalririaid_chr = ?) a,
                                    (select * from t_bse_medicine where deleted_int=0 and hjalririaid_chr = ?) b,
                                     (select * from t_bse_chargecatmap where hjalririaid_chr = ?)d,
                                    (select * from t_aid_inschargeitem where deleted_int=0 and hjalririaid_chr = ?) f,
                                    (select * from t_aid_zalranextype where hjalririaid_chr = ?) y
                             where a.itemsrcid_vchr = b.medicineid_chr(+)
                               and a.ifstop_int = 0
                               and a.itemopinvtype_chr = d.catid_chr(+)
                               and d.groupid_chr = '0005'
                               and d.internalflag_int = 0
                               and a.itemid_chr = f.itemid_chr(+)
                               and a.insurancetype_vchr = y.typeid_chr(+)";
			

			clsHRPTableService objHRPSvc = new clsHRPTableService();

			try
			{
				IDataParameter[] paraIn = null;
				// Five parameters for the five filtered subqueries a, b, d, f and y.
				objHRPSvc.CreateDatabaseParameter(5, out paraIn);
				for (int intIdx = 0; intIdx < paraIn.Length; intIdx++)
				{
					// Each placeholder gets the hjalriria ID.
					paraIn[intIdx].Value = p_strHjalririaID;
				}
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,paraIn);
			}
			catch ( Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();
				objLogTxt.LogError(objEx);
			}	
			finally
			{
			  objHRPSvc.Dispose() ;
              objHRPSvc = null;
			}
			return lngRes;
		}

		#endregion

		#region 检查是否可以允许收费
		/// <summary>
		/// 检查是否可以允许收费
		/// </summary>
        [AutoComplete]		
		public bool m_blnCheckRecipeChrg(string strRecID,string p_strHjalririaID)
		{
			long lngRes = 0;			
			// Stays false unless the query succeeds and counts the recipe, so any error ends as a
			// false result.
			bool blnFlag = false;
			string strSql = "select count(outpatrecipeid_chr) nums from t_opr_outpatientrecipe" +
				" where pstauts_int = 2 and outpatrecipeid_chr = ?"+" and hjalririaid_chr = ?";
			DataTable dt = new DataTable();	
			clsHRPTableService objHRPServ = new clsHRPTableService() ;
			try
			{
				IDataParameter[] paraIn = null;
				objHRPServ.CreateDatabaseParameter(2, out paraIn);
				// The recipe ID and the hjalriria ID go in the order of the two placeholders in
				// strSql.
				paraIn[0].Value = strRecID;
				paraIn[1].Value = p_strHjalririaID;
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSql,out dt,paraIn);			
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}		
			finally
			{
				objHRPServ.Dispose() ;
				objHRPServ =null;
			}
			// The count query always returns one row, so Rows[0] is safe whenever the query
			// succeeded. True only when the recipe exists with pstauts_int = 2 for this hjalriria.
			// A failed query gives false.
			if(lngRes > 0 && dt.Rows[0][0].ToString() != "0")
			{
				blnFlag = true;
			}
			return blnFlag;
		}
		#endregion

		#region 查询频率
		/// <summary>
		/// 查询频率
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="ID"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <param name="dt"></param>
        [AutoComplete]
		public long m_mthFindFrequency(IPrincipal p_objPrincipal,string ID,string p_strHjalririaID, out DataTable dt)
		{
			dt = new DataTable() ;

			long lngRes = 0;

			// Reads one frequency by ID for this hjalriria. An unknown ID gives an empty table, not
			// an error.
			string strSelectSQL = @"select   freqid_chr, freqname_chr, usercode_chr, times_int, days_int,
                             lexectime_vchr, texectime_vchr, execweekday_chr, printdesc_vchr,
                             opfredesc_vchr
                            from t_aid_recipefreq where freqid_chr = ?
                            and hjalririaid_chr = ?";

			clsHRPTableService objHRPServ = new clsHRPTableService() ;

			IDataParameter[] objPars = null;

			// Parameters are built before the try, so an exception here reaches the caller instead
			// of being logged.
			objHRPServ.CreateDatabaseParameter(2, out objPars);
			objPars[0].Value = ID;
			objPars[1].Value = p_strHjalririaID;
			try
			{
				// If this throws, lngRes stays 0 and dt keeps the empty table.
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSelectSQL, out dt, objPars);
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}			
			finally
			{
			  objHRPServ.Dispose() ;
              objHRPServ = null;
			}		
			return lngRes;
		}
		#endregion

		#region 获取特殊病人身份证号
		/// <summary>
		/// 获取特殊病人身份证号
		/// </summary>
        [AutoComplete]		
		public string m_strGetpatientidentityno(string pid,string paytypeid,string p_strHjalririaID)
		{
			long lngRes = 0;
			// The empty string is the result for no match, more than one match, or a logged error.
			string strRetinfo = "";
			// Filtered by patient, pay type and hjalriria, in that placeholder order.
			string strSql = "select idno_vchr from t_bse_patientidentityno" +
				" where patientid_chr = ? and paytypeid_chr = ?"+" and hjalririaid_chr = ?";
			DataTable dt = new DataTable();	
			clsHRPTableService objHRPServ = new clsHRPTableService() ;
			try
			{
				IDataParameter[] paraIn = null;
				objHRPServ.CreateDatabaseParameter(3, out paraIn);
				paraIn[0].Value = pid;
				paraIn[1].Value = paytypeid;
				paraIn[2].Value = p_strHjalririaID;
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSql,out dt,paraIn);			
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}		
			finally
			{
			  objHRPServ.Dispose() ;
              objHRPServ = null;
			}
			// Exactly one row is required. Zero rows, or several rows for the same patient and pay
			// type, both leave the empty string.
			if(lngRes > 0 && dt.Rows.Count == 1)
			{
				// The first column is idno_vchr, and surrounding whitespace is trimmed before it
				// is returned.
				strRetinfo = dt.Rows[0][0].ToString().Trim() ;
			}
			return strRetinfo;
		}
		#endregion

        #region 判断LIS申请状态
		/// <summary>
		/// 判断LIS申请状态,是否是生成新申请单状态
		/// </summary>
        [AutoComplete]		
		public int m_intGetLISApplyStatus(string p_strRecipeID,string p_strItemCode,string p_strHjalririaID)
		{
			// 0 is returned when no row is found, when the query fails, or when the flag value
			// cannot be parsed.
			int intRes = 0;

			clsHRPTableService objHRPServ = new clsHRPTableService() ;

			try
			{
				IDataParameter[] paraIn = null;

				// pat_zyh is matched against the recipe ID passed in, together with the item code
				// and the hjalriria ID.
				string strSql = "select t.pat_print_flag from lis_getyz t where t.pat_zyh = ? and pat_itemcode = ?"+" and hjalririaid_chr = ?";

				objHRPServ.CreateDatabaseParameter(3, out paraIn);

				paraIn[0].Value = p_strRecipeID;

				paraIn[1].Value = p_strItemCode;

				paraIn[2].Value = p_strHjalririaID;


				DataTable dt = new DataTable();	

				long lngRes = objHRPServ.lngGetDataTableWithParameters(strSql,out dt,paraIn);

				// If several rows match, only the first row's pat_print_flag is used.
				if(lngRes > 0 && dt.Rows.Count > 0)
				{
					// int.Parse throws on empty or non-numeric text. The catch below logs it
					// before any assignment, so intRes stays 0.
					intRes = int.Parse(dt.Rows[0][0].ToString());
				}
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}		
			finally
			{
			  objHRPServ.Dispose() ;
              objHRPServ = null;
			}
			return intRes;
		}
		#endregion

        #region 获取指定ApplyID的申请单是否是单据已传图像状态
		/// <summary>
		/// 获取指定ApplyID的申请单的病人的申请信息，判断状态是否为可以取消
		/// </summary>
		/// <param name="p_strApplyID">申请ID</param>
        [AutoComplete]	
		public bool m_blnGetPacsApplyBillStatus(string p_strApplyID,string p_strHjalririaID)
		{
			// Defaults to true, so no matching row, an empty status or a logged error all give
			// true.
			bool blnRes = true;
			long lngRes = 0;

			// Only attachment links with status_int = 1 are considered, and both tables are
			// filtered to the same hjalriria.
			string strSQL = @"select a.attarelaid_chr, b.status_int
                              from t_opr_attachrelation a, ar_common_apply b
                             where a.attachid_vchr = b.applyid
                               and a.status_int = 1 
                               and a.attachid_vchr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";
	
			clsHRPTableService objHRPServ = new clsHRPTableService();

			try
			{

				DataTable dt = new DataTable();
				IDataParameter[] paraIn = null;
		
				objHRPServ.CreateDatabaseParameter(3, out paraIn);

				paraIn[0].Value = p_strApplyID;
				// The same hjalriria ID filters both the attachment table and the apply table.
				paraIn[1].Value = p_strHjalririaID;
				paraIn[2].Value = p_strHjalririaID;

				lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dt,paraIn);

				// The empty-string test skips int.Parse for a null status_int, since a DBNull
				// value converts to an empty string.
				if(lngRes > 0 && dt.Rows.Count > 0 && dt.Rows[0]["status_int"].ToString() != string.Empty)
				{
					// Only the first row is examined. Status 0 or 4 keeps true, and any other
					// number, e.g. 2, gives false. Non-numeric text throws and ends in the catch
					// with true.
					switch(int.Parse(dt.Rows[0]["status_int"].ToString()))
					{
						case 0:
							break;
						case 4:
							break;
						default:
							blnRes = false;
							break;
					}
				}
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}			
			finally
			{
				objHRPServ.Dispose();
				objHRPServ = null;
			}

			return blnRes;
		}
		#endregion

        #region 判断是否可以取消绿卡支付单号
		/// <summary>
		/// 判断是否可以取消绿卡支付单号
		/// </summary>
        [AutoComplete]		
		public bool m_blnCanCancelGreenAccount(string strGreenChargeNO,string p_strHjalririaID)
		{
			// True unless the query finds a row, so an error or an empty result both give true.
			bool blnResult = true;

			DataTable dt = new DataTable();
			// The innermost subquery finds the recipes linked to the given green charge number.
			// The middle one collects every green charge number linked to any of those recipes,
			// which can include the given number itself. The outer query then looks for any of
			// those numbers in t_opr_charge_green with type_int = 2.
			string strSQL = @"select 1
                              from t_opr_charge_green t
                             where t.chargeno_chr in
                                   (select gchargeno_chr
                                      from t_opr_reciperelation c
                                     where c.outpatrecipeid_chr in
                                           (select a.outpatrecipeid_chr
                                              from t_opr_reciperelation a, t_opr_outpatientrecipe b
                                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                               and a.gchargeno_chr = ?
                                               and a.hjalririaid_chr = ?
                                               and b.hjalririaid_chr = ?)
                                               and c.hjalririaid_chr = ?)
                               and t.type_int = 2
                               and t.hjalririaid_chr = ?";
			clsHRPTableService objHRPServ = new clsHRPTableService();

			IDataParameter[] paraIn = null;

			// Parameters are created and filled before the try, so errors here are not logged by
			// this method.
			objHRPServ.CreateDatabaseParameter(5, out paraIn);

			// The first placeholder is the green charge number. The remaining four are all the
			// hjalriria ID, one per table filter.
			paraIn[0].Value = strGreenChargeNO;
			paraIn[1].Value = p_strHjalririaID;
			paraIn[2].Value = p_strHjalririaID;
			paraIn[3].Value = p_strHjalririaID;
			paraIn[4].Value = p_strHjalririaID;

			try
			{
				long lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dt,paraIn);

				// Any row at all decides the result. The selected value is the constant 1 and is
				// never read.
				if(lngRes > 0 && dt.Rows.Count > 0)
				{
					blnResult = false;
				}
			}
			catch(Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}
			finally
			{
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			return blnResult;
		}
		#endregion

        #region 获取处方所有科室，如果是科室医生则是执行科室，药剂师则是药房
		/// <summary>
		/// 获取处方所有科室，如果是科室医生则是执行科室，药剂师则是药房
		/// </summary>
        [AutoComplete]
		public long m_lngGetUnionRecipeMedStore(List<string> p_lstRecipeID, int p_intDoctor, string p_strHjalririaID, out List<string> p_lstMedStoreID)
		{
			string strRecipeID = string.Empty;

			// One placeholder per recipe ID, e.g. three IDs give "?,?,?,".
			foreach (string strRecipe in p_lstRecipeID)
			{
				strRecipeID = strRecipeID + "?,";
			}

			// Cuts the trailing comma. The list must hold at least one recipe ID: with an empty
			// list the string is empty, and Substring(0, -1) throws outside the try.
			strRecipeID = strRecipeID.Substring(0, strRecipeID.Length - 1);

			// Values follow the placeholder order of the query: all recipe IDs, the hjalriria ID,
			// then all recipe IDs and the hjalriria ID again for the second half of the union.
			// Three IDs give eight parameters.
			List<string> lstParaValue = new List<string>();
			lstParaValue.AddRange(p_lstRecipeID);
			lstParaValue.Add(p_strHjalririaID);
			lstParaValue.AddRange(p_lstRecipeID);
			lstParaValue.Add(p_strHjalririaID);

			long lngRes = 0;

			// Stays null unless the query succeeds with at least one row, so callers must check
			// for null, not only for an empty list.
			p_lstMedStoreID = null;

			DataTable dt = new DataTable();

			string strSQL = string.Empty;

			// 1 reads the t_tmp detail tables and 0 reads the t_opr ones, each unioning the cm and
			// pwm recipe detail tables. Any other value leaves strSQL empty.
			if (p_intDoctor == 1)
			{
				strSQL = @"select a.execdeptid_chr
                          from t_tmp_outpatientcmrecipede a
                         where a.outpatrecipeid_chr in (" + strRecipeID + @")" +
					@"and a.hjalririaid_chr = ?
                        union all 
                        select a.execdeptid_chr
                          from t_tmp_outpatientpwmrecipede a
                         where a.outpatrecipeid_chr in (" + strRecipeID + @")" +
					@"and a.hjalririaid_chr = ?";
			}
			else if (p_intDoctor == 0)
			{
				strSQL = @"select a.execdeptid_chr
                          from t_opr_outpatientcmrecipede a
                         where a.outpatrecipeid_chr in (" + strRecipeID + @")" +
					@"and a.hjalririaid_chr = ?
                        union all 
                        select a.execdeptid_chr
                          from t_opr_outpatientpwmrecipede a
                         where a.outpatrecipeid_chr in (" + strRecipeID + @")" +
					@"and a.hjalririaid_chr = ?";
			}

			clsHRPTableService p_objGetSvc = new clsHRPTableService();

			try
			{
				IDataParameter[] paraIn = null;

				// The count follows the value list built above, so it matches the 2 × n + 2
				// placeholders in either query.
				p_objGetSvc.CreateDatabaseParameter(lstParaValue.Count, out paraIn);

				for (int intIdx = 0; intIdx < lstParaValue.Count; intIdx++)
				{
					paraIn[intIdx].Value = lstParaValue[intIdx];
				}

				lngRes = p_objGetSvc.lngGetDataTableWithParameters(strSQL, out dt, paraIn);

				if (lngRes > 0 && dt.Rows.Count > 0)
				{
					p_lstMedStoreID = new List<string>();

					DataRow objRow = null;

					for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
					{
						objRow = dt.Rows[intRow];

						// execdeptid_chr values are kept once each, in first-seen order, so a
						// department on several recipes or in both tables appears only once.
						if (!p_lstMedStoreID.Contains(objRow["execdeptid_chr"].ToString()))
						{
							p_lstMedStoreID.Add(objRow["execdeptid_chr"].ToString());
						}
					}
				}

				// The table is released once its values have been copied into the list.
				dt.Dispose();
				dt = null;

			}
			catch (Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();

				objLogTxt.LogError(objEx);
			}
			finally
			{
				p_objGetSvc.Dispose();

				p_objGetSvc = null;
			}

			// Returns the service code even when p_lstMedStoreID stays null because no rows came
			// back.
			return lngRes;
		}
		#endregion
	}
}
