/*
 * Runs two outpatient charge queries in a COM+ middle-tier class: a lookup of charge items whose
 * code, pinyin, wubi or name starts with (or contains) what the user typed, and a check of whether
 * an order dictionary entry carries more charge items than a given count. Both build Oracle SQL
 * text with (+) outer joins, embed the quote-doubled hjalriria ID as literals, and pass the
 * remaining values as positional ? parameters through clsHRPTableService. In the lookup, the
 * parameter array must be filled in exactly the order the ? marks appear in the chosen SQL. Both
 * methods log exceptions instead of rethrowing them and dispose the service in finally.
 */
using System;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
	#region ************			类clsSvc_OPCharge_Query声明			 ************

	/// <summary>
	///   Description: 门诊收费查询Middletier类
	/// </summary>	
	///*********************类请求开始********************///
	public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
	{
		/// <summary>
		/// Returns -1 when the privilege check fails or the resolved column name is not a plain
		/// identifier. Otherwise it returns the result of lngGetDataTableWithParameters, with the
		/// matching rows in dt. If the query throws, lngRes keeps the value left by the privilege
		/// check.
		/// </summary>
		[AutoComplete]
		public long m_mthFindOtherChargeByID(IPrincipal p_objPrincipal,string strType, 
            string ID, string strPatientTypeID, string p_strHjalririaID, out System.Data.DataTable dt, string strEmployID, int internalflag, int ItemCat)
		{
            // dt is created before any early return, so a caller that gets -1 still receives an
            // empty table rather than null.
            dt = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindOtherChargeByID");
			if(lngRes < 0)
            {
                return -1;
            }
            #region define
            string blurSearch = string.Empty;//模糊查询的条件
            string ItemCatsql = "";//药品－就诊类型加入限制类别条件
            // ItemCat 1 keeps categories H and N, 3 keeps only R, and 2 excludes H, N and R. Any
            // other value adds no category condition.
            if (ItemCat == 1)
            {
                ItemCatsql = " and (a.itemcatid_chr='H' or a.itemcatid_chr='N') ";
            }
            else if (ItemCat == 3)
            {
                ItemCatsql = " and a.itemcatid_chr='R' ";
            }
            else if (ItemCat == 2)
            {
                ItemCatsql = " and a.itemcatid_chr<>'H' and a.itemcatid_chr<>'N'  and a.itemcatid_chr<>'R'";
            }
            bool IsSearchAll = false;
            // pycode and wbcode both search itempycode_chr, but wbcode also ORs in itemwbcode_chr.
            // "%" searches item code, pinyin, wubi and name, and prefixes ID with %. For example,
            // ID "ab" becomes "%ab" and is bound as "%ab%", a contains-match instead of a prefix
            // match.
            if (strType == "pycode_vchr")
            {
                strType = "itempycode_chr";
            }
            else if (strType == "wbcode_vchr")
            {
                strType = "itempycode_chr";
                blurSearch = " or a.itemwbcode_chr like ? ";
            }
            else if (strType == "%")
            {
                IsSearchAll = true;//查询全部方式
                strType = "itemcode_vchr";
                blurSearch = " or a.itempycode_chr like ? or a.itemwbcode_chr like ? or a.itemname_vchr like ?";
                ID = "%" + ID;
            }
            // For anything other than an item-id lookup, m_mthGetType receives ID and may rewrite
            // strType by reference.
            if (strType != "itemid_chr")
            {
                this.m_mthGetType(ID, ref strType);
            }
            // strType is concatenated into the select list, the LIKE condition and the ORDER BY.
            // Only a name of letters, digits and underscores that does not start with a digit may
            // pass.
            if (strType == null || !Regex.IsMatch(strType, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return -1;
            }
            #endregion
            // The hjalriria ID is embedded as a quoted literal in every subquery, so single quotes
            // are doubled first.
            p_strHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            clsHRPTableService objService = new clsHRPTableService();
            IDataParameter[] objParam = null;
            
            // The ? marks here, in order, are the copay id, the strType LIKE, the item code LIKE,
            // then the one or three LIKEs from blurSearch. internalflag is an int, so it is
            // concatenated directly.
            String pstrSQL = @"select distinct  a.itemid_chr,
                                       a.itemname_vchr,
                                       a.itemspec_vchr,
                                       a.itemopinvtype_chr,
                                       a.itemcode_vchr,
                                       f.precent_dec,
                                       a.itemcommname_vchr,
                                       b.deptprep_int,
                                       y.typename_vchr as ybtypename,
                                       a.opchargeflg_int,
                                       a.itemipunit_chr,
                                       a.itemprice_mny,
                                       a.itemunit_chr as itemopunit_chr,
                                       round(a.itemprice_mny / a.packqty_dec, 4) as submoney,
                                       a.selfdefine_int,
                                       a." + strType + @" type,
                                       a.itemengname_vchr,
                                       a.insuranceid_chr,
                                       a.itemopcalctype_chr,
                                       a.ordercateid_chr,
                                       a.ybself_scale,
                                       y.isyb_vchr,
                                       y.isshenpi_vchr,
                                       a.itemopcode_chr
                                  from  (select * from t_bse_chargeitem where deleted_int=0 and  hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                        (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                        (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                       (select * from t_aid_inschargeitem where  deleted_int=0 and copayid_chr = ? and hjalririaid_chr = '" + p_strHjalririaID + @"') f,
                                        (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                                 where a.itemsrcid_vchr = b.medicineid_chr(+) " + ItemCatsql + @"
                                   and (a." + strType + " like ? or a.itemcode_vchr like ?"+blurSearch+")" + @"
                                   and a.ifstop_int = 0
                                   and a.itemopinvtype_chr = d.catid_chr(+)
                                   and d.groupid_chr = '0005'
                                   and (a.isdedicated is null or a.isdedicated <> 2) 　and
                                 d.internalflag_int = "+internalflag+@"
                                   and a.itemid_chr = f.itemid_chr(+)
                                   and a.insurancetype_vchr = y.typeid_chr(+)
                                 order by a." + strType;
            // A "/" in ID restricts results to type-0 common-use items. These are items created by
            // strEmployID or belonging to a department the employee is still in (end_dat null).
            // The slashes are removed before the value is bound.
            if (ID.IndexOf("/")>-1)
            {
                pstrSQL = @"select distinct a.itemid_chr,
                                   a.itemname_vchr,
                                   a.itemspec_vchr,
                                   a.itemopinvtype_chr,
                                   a.itemcode_vchr,
                                   f.precent_dec,
                                   a.itemcommname_vchr,
                                   b.deptprep_int,
                                   y.typename_vchr as ybtypename,
                                   a.opchargeflg_int,
                                   a.itemipunit_chr,
                                   a.itemprice_mny,
                                   a.itemunit_chr as itemopunit_chr,
                                   round(a.itemprice_mny / a.packqty_dec, 4) as submoney,
                                   a.selfdefine_int,
                                   a." + strType + @" type,
                                   a.itemengname_vchr,
                                   a.insuranceid_chr,
                                   a.itemopcalctype_chr,
                                   a.ordercateid_chr,
                                   a.ybself_scale,
                                   y.isyb_vchr,
                                   y.isshenpi_vchr,
                                   a.itemopcode_chr
                              from  (select * from t_bse_chargeitem where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                    (select * from t_bse_medicine where  deleted_int=0 and hjalririaid_chr = '" + p_strHjalririaID + @"') b,
                                    (select * from t_bse_chargecatmap where hjalririaid_chr = '" + p_strHjalririaID + @"') d,
                                   (select * from t_aid_inschargeitem where  deleted_int=0 and copayid_chr = ? and hjalririaid_chr = '" + p_strHjalririaID + @"') f,
                                   (select *
                                      from  (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') ss
                                     where ss.createrid_chr = ?
                                       and ss.type_int = 0
                                    union
                                    select a.*
                                      from  (select * from t_aid_comusechargeitem where hjalririaid_chr = '" + p_strHjalririaID + @"') a,
                                           (select a.deptid_chr
                                              from  (select * from t_bse_deptemp where hjalririaid_chr = '" + p_strHjalririaID + @"') a
                                             where a.end_dat is null
                                               and a.empid_chr = ?) b
                                     where a.deptid_chr = b.deptid_chr
                                       and type_int = 0) g,
                                    (select * from t_aid_zalranextype where hjalririaid_chr = '" + p_strHjalririaID + @"') y
                             where a.itemsrcid_vchr = b.medicineid_chr(+) " + ItemCatsql + @"
                               and (a." + strType + " like ? or a.itemcode_vchr like ?" + blurSearch + @")
                               and a.ifstop_int = 0
                               and a.itemid_chr = g.itemid_chr
                               and a.itemopinvtype_chr = d.catid_chr(+)
                               and d.groupid_chr = '0005'
  　                            and(a.isdedicated is null
                                     or a.isdedicated <> 2)
                               and d.internalflag_int = "+internalflag+@"
                               and a.itemid_chr = f.itemid_chr(+)
                               and a.insurancetype_vchr = y.typeid_chr(+)
                             order by a." + strType;
                // This SQL adds the creator and employee ? marks after the copay id. The fixed
                // part is therefore three parameters, followed by the LIKE values. Example: ID
                // "/asp" binds "asp%" to each LIKE slot.
                if (blurSearch == string.Empty)
                {
                    // Five slots: the copay id, two employee ids, the strType LIKE and the item
                    // code LIKE.
                    objService.CreateDatabaseParameter(5, ref objParam);

                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = strEmployID;
                    objParam[2].Value = strEmployID;
                    objParam[3].Value = (ID.Replace("/", "")) + "%";
                    objParam[4].Value = (ID.Replace("/", "")) + "%";
                }
                else if (IsSearchAll)
                {
                    // Eight slots: the three fixed ones plus five LIKEs, covering strType, item
                    // code, pinyin, wubi and name.
                    objService.CreateDatabaseParameter(8, ref objParam);

                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = strEmployID;
                    objParam[2].Value = strEmployID;
                    objParam[3].Value = (ID.Replace("/", "")) + "%";
                    objParam[4].Value = (ID.Replace("/", "")) + "%";
                    objParam[5].Value = (ID.Replace("/", "")) + "%";
                    objParam[6].Value = (ID.Replace("/", "")) + "%"; ;
                    objParam[7].Value = (ID.Replace("/", "")) + "%"; ;
                }
                else
                {
                    // Six slots: the three fixed ones plus three LIKEs; the third LIKE is the wubi
                    // condition added for wbcode.
                    objService.CreateDatabaseParameter(6, ref objParam);

                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = strEmployID;
                    objParam[2].Value = strEmployID;
                    objParam[3].Value = (ID.Replace("/", "")) + "%";
                    objParam[4].Value = (ID.Replace("/", "")) + "%";
                    objParam[5].Value = (ID.Replace("/", "")) + "%";
                }
            }
            else
            {
                // Without "/" only the copay id precedes the LIKEs, so the counts are 3, 6 and 4
                // instead of 5, 8 and 6.
                if (blurSearch == string.Empty)
                {
                    objService.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = ID + "%";
                    objParam[2].Value = ID + "%";
                }
                else if (IsSearchAll)
                {
                    // For search-all, ID already starts with "%", so each bound value is "%" +
                    // text + "%".
                    objService.CreateDatabaseParameter(6, ref objParam);

                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = ID + "%";
                    objParam[2].Value = ID + "%";
                    objParam[3].Value = ID + "%";
                    objParam[4].Value = ID + "%";
                    objParam[5].Value = ID + "%";
                }
                else
                {
                    objService.CreateDatabaseParameter(4, ref objParam);
                    

                    objParam[0].Value = strPatientTypeID;
                    objParam[1].Value = ID + "%";
                    objParam[2].Value = ID + "%";
                    objParam[3].Value = ID+"%";
                }
            }

            try
            {
                // The call fills dt by reference and returns the service's status, which becomes
                // the method result.
                lngRes = objService.lngGetDataTableWithParameters(pstrSQL, ref dt,objParam);				
            }
            //捕捉异常把异常写入到日志中
            catch(Exception objEx)
            {
                string str = objEx.Message;
                // The exception is written to the log and not rethrown, so the caller sees only
                // lngRes and whatever dt holds.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // dispose objects
                objService.Dispose();
                // The service is disposed on both the success path and the failure path.
                objService = null;
            }

            return lngRes;
		}

        #region 判断项目是否已经折扣

        /// <summary>
        /// Counts the charge items of order dictionary OrderID that have status 1, plusflag 0 and
        /// no deletion flag, optionally limited to the given invoice categories. It returns true if
        /// any category group counts more than ItemNums. SysType 1 uses outpatient invoice
        /// categories and 2 uses inpatient. Query errors are logged and yield false.
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckOrderDiscount(string OrderID, ArrayList InvoCatArr, int SysType, int ItemNums, string p_strHjalririaID)
        {
            //SysType:1表示门诊，2表示住院
            //返回值:false 表示项目没有折扣，true表示项目已经被折扣
            long lngRes = 0;
            bool blnFlag = false;
            DataTable dt = new DataTable();
            string strWhere = "";
            // Builds an OR list of category literals with quotes doubled. Trim removes the
            // trailing space, and cutting the last two characters drops the final "or". Example:
            // ["A","B"] with SysType 1 gives " and ( c.itemopinvtype_chr = 'A' or
            // c.itemopinvtype_chr = 'B')". With a non-empty list and any other SysType, strWhere2
            // stays empty and Substring gets a negative length, which throws before the try block.
            if (InvoCatArr != null && InvoCatArr.Count > 0)
            {
                string strWhere2 = "";
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    if (SysType == 1)
                    {
                        strWhere2 += " c.itemopinvtype_chr = '" + InvoCatArr[i].ToString().Replace("'", "''") + "' or ";
                    }
                    else if (SysType == 2)
                    {
                        strWhere2 += " c.itemipinvtype_chr = '" + InvoCatArr[i].ToString().Replace("'", "''") + "' or ";
                    }
                }
                strWhere2 = strWhere2.Trim();
                strWhere = " and (" + strWhere2.Substring(0, strWhere2.Length - 2) + ")";
            }
            // Grouping by invoice category makes the query return one count per category. For
            // other SysType values there is no GROUP BY, so at most one overall count comes back.
            if (SysType == 1)
            {
                strWhere += " group by c.itemopinvtype_chr ";
            }
            else if (SysType == 2)
            {
                strWhere += " group by c.itemipinvtype_chr ";
            }
            // Quotes are doubled because the hjalriria ID is embedded as a literal in three
            // conditions.
            p_strHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                // HAVING compares each count with the bound ItemNums, so a group is returned only
                // when its count is strictly greater.
                string strCheckSql = @"select count(b.itemid_chr)
                                    from t_bse_bih_orderdic a,
                                         t_aid_bih_orderdic_charge b,
                                         t_bse_chargeitem c
                                    where  a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 and a.orderdicid_chr = b.orderdicid_chr 
                                      and b.itemid_chr = c.itemid_chr 
                                      and a.status_int = 1    
                                      and b.plusflag_int = 0  
                                      and a.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                      and b.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                      and c.hjalririaid_chr = '" + p_strHjalririaID + @"'
                                      and a.orderdicid_chr = ? " + strWhere + @"                                     
                                    having count(b.itemid_chr) > ?";
                // Two ? marks: the order dictionary id and the threshold ItemNums.
                objService.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = OrderID;
                objParam[1].Value = ItemNums;
                lngRes = objService.lngGetDataTableWithParameters(strCheckSql, ref dt, objParam);
                // Rows exist only for groups whose count exceeds ItemNums. Summing their non-zero
                // counts and testing for more than 0 sets the flag. Example: group counts 3 and 2
                // with ItemNums 1 both return, Tempcount is 5, and the result is true.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    int Tempcount = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i][0].ToString() != "0")
                        {
                            Tempcount += int.Parse(dt.Rows[i][0].ToString());
                        }
                    }
                    if (Tempcount > 0)
                    {
                        blnFlag = true;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Failures inside the try, including the query itself, are logged and leave
                // blnFlag false.
                string str = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // dispose objects
                objService.Dispose();
                objService = null;
            }
            // false covers three cases: no group exceeded the threshold, the query returned no
            // rows, or an error was logged.
            return blnFlag;
        }

        #endregion 
	}
	///*********************类请求结束***********************///
	
	#endregion
}
