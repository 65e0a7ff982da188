#region 
/**  程序名 :    别名字典提供服务组件
 *   创建日 :    2004-10-20
 *   版本   :    1.0.0
 */ 
#endregion
#region using 区域
using System;
using System.Data;
using jalmeDor;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;
#endregion

namespace jalmeDor.Med.Base.Svc
{
	/// <summary>
	/// Serves read-only lookups of drug aliases, order aliases and the medicine and order
	/// dictionaries, each limited to the one hjalriria ID the caller passes. Every method builds a
	/// SQL string with ? placeholders, creates a clsHRPTableService, fills the parameters in
	/// placeholder order, runs lngGetDataTableWithParameters and disposes the service. Exceptions
	/// are logged through clsLogText and not rethrown, so callers only see the returned value: the
	/// long methods keep -1 when the query never returns, and the bool methods keep false. The
	/// search methods share p_intBy rules, with 1 and 2 LIKE-matching a code or name and other
	/// values comparing an ID exactly. The VO variants copy the rows into clsAlias_VO arrays, and
	/// the m_blnQuery methods only test whether a row exists. No state is kept between calls, so
	/// the calls can be made in any order.
	/// </summary>
	[Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAlias_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Lists charge items of one hjalriria that come from the medicine table, skipping deleted
        /// rows and stopped items. Both placeholders take the same hjalriria ID, so the charge item
        /// and the medicine must both belong to that hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableMedicineList(ref DataTable p_dtMedicineList, string p_strHjalririaID)
        {
            // The result stays -1 if anything throws before the query returns, such as the service
            // constructor or parameter creation.
            long lngRes = -1;
            // The join on itemsrcid_vchr keeps only charge items whose source is a medicine row,
            // and both sides must be live (deleted_int = 0).
            string Sql = "select a.itemid_chr,\r\n" +
                                     "a.itemcode_vchr,\r\n" +
                                     "a.itempycode_chr,\r\n" +
                                     "a.itemwbcode_chr,\r\n" +
                                     "a.itemname_vchr,\r\n" +
                                     "a.itemcommname_vchr,\r\n" +
                                     "a.itemengname_vchr\r\n" +
                                "from t_bse_chargeitem a, t_bse_medicine b\r\n" +
                               "where a.deleted_int=0 and  b.deleted_int=0 and  a.itemsrcid_vchr = b.medicineid_chr\r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and a.ifstop_int = 0";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(2, out objPara);
                objPara[0].Value = p_strHjalririaID;
                objPara[1].Value = p_strHjalririaID;
                // Because the table argument is out, the caller's ref variable is replaced by the
                // service's table, whatever table was passed in.
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql, out p_dtMedicineList, objPara);
                int gg= p_dtMedicineList.Rows.Count;
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                // The exception is logged and swallowed here, so callers must judge failure from
                // the returned value alone.
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }


        /// <summary>
        /// Returns the same seven column names as m_lngGetTableMedicineList, but takes codes and
        /// names from drug alias rows (t_bse_itemalias_drug) joined on item ID, limited to the
        /// medicine types listed by system parameter 5010. Each alias row of a live charge item
        /// gives one result row, so an item with two aliases appears twice. Unlike
        /// m_lngGetTableMedicineList there is no ifstop_int filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableMedicineListForAlias(ref DataTable p_dtMedicineList, string p_strHjalririaID)
        {

     
            long lngRes = -1;
            // Medicine type IDs used when system parameter "5010" is empty or missing for this
            // hjalriria.
            string strTypeids = "1,2,3";
            try
            {

                clsHRPTableService objHRPTable = new clsHRPTableService();

                // The parameter is read through the same service instance that later runs the
                // query, for this hjalriria only.
                string strIds = objHRPTable.m_strGetSysParaValue("5010", p_strHjalririaID);
                if (!string.IsNullOrEmpty(strIds))
                {
                    strTypeids = strIds;
                }

                // The type list is spliced into the text rather than bound. With the default
                // "1,2,3" the last clause reads "in(1,2,3)", so the parameter must be a
                // comma-separated list written as it should appear in SQL. Alias pycode, wbcode
                // and name are renamed to the column names of m_lngGetTableMedicineList, and the
                // name also fills the common and English name columns.
                string Sql = "select c.itemid_chr,\r\n" +
			 "c.itemcode_vchr,\r\n" +
			 "c.pycode_vchr as itempycode_chr,\r\n" +
			 "c.wbcode_vchr as itemwbcode_chr,\r\n" +
			 "c.itemname_vchr,\r\n" +
			 "c.itemname_vchr as itemcommname_vchr,\r\n" +
			 "c.itemname_vchr as itemengname_vchr\r\n" +
			"from t_bse_chargeitem a, t_bse_medicine b, t_bse_itemalias_drug c\r\n" +
		   "where  a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 and a.itemsrcid_vchr = b.medicineid_chr\r\n" +
			 "and a.hjalririaid_chr = ?\r\n" +
			 "and b.hjalririaid_chr = ?\r\n" +
			 "and c.hjalririaid_chr = ?\r\n" +
			 "and a.itemid_chr = c.itemid_chr\r\n" +
			 "and b.medicinetypeid_chr in(" +
			strTypeids + ")";

                IDataParameter[] objPara = null;
                // There are three placeholders, one for each joined table's hjalriria column, all
                // bound to the same ID.
                objHRPTable.CreateDatabaseParameter(3, out objPara);
                objPara[0].Value = p_strHjalririaID;
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql, out p_dtMedicineList, objPara);
                int gg = p_dtMedicineList.Rows.Count;
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// Searches drug aliases of one hjalriria. p_intBy 1 matches the alias code with LIKE and 2
        /// matches the alias name with LIKE. Any other value compares the item ID with "=". Rows
        /// with a higher aliasflag_int come first.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableAliasList(string p_strKey,int p_intBy,ref DataTable p_dtAliasList,string p_strHjalririaID)
        {
            long lngRes = -1;
            string Sql = @"select a.itemid_chr,
       a.itemcode_vchr,
       a.itemname_vchr,
       a.pycode_vchr,
       a.wbcode_vchr,
       a.usercode_vchr,
       a.opcode_vchr,
       a.flag_int,
       a.status_int,
       a.aliasflag_int,
       b.productorid_chr,
       b.medspec_vchr,
       c.ifstop_int,
       a.printname_vchr,
       a.printflag_int
  from t_bse_itemalias_drug a, t_bse_medicine b, t_bse_chargeitem c";
            // WHERE is written inside each branch, so the shared filter appended below must start
            // with "and" and the key stays the first placeholder.
            if (p_intBy == 1)
            {
                Sql += " where a.itemcode_vchr like ? ";
            }
            else
            {
                if(p_intBy == 2)
                {
                    Sql += " where a.itemname_vchr like ? ";
                }
                else
                {
                    Sql += " where a.itemid_chr = ? ";
                }
            }
            // Placeholder order is the key first, then the three hjalriria IDs, matching objPara[0]
            // to objPara[3].
            Sql += " and a.itemid_chr = c.itemid_chr and b.medicineid_chr = c.itemsrcid_vchr and a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 \r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ? ";
            // The ORDER BY is appended after the last placeholder, so it does not shift parameter
            // positions. The VO variant of this search has no ORDER BY.
            Sql += "order by a.aliasflag_int desc";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(4,out objPara);
                // Only 0 binds the key as given for the exact item ID match. For 1 and 2 the key
                // is wrapped, so "AB" becomes "%AB%" and matches any code or name containing AB.
                if (p_intBy == 0)
                {
                    objPara[0].Value = p_strKey;
                }
                else
                {
                    objPara[0].Value = "%"+p_strKey+"%";
                }
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_strHjalririaID;
                // The table arrives already sorted by aliasflag_int, and the service's result is
                // returned unchanged.
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out p_dtAliasList,objPara);
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// Runs the same search as m_lngGetTableAliasList, without the spec and stop columns and
        /// without sorting, and copies each row into a clsAlias_VO with the alias item ID in
        /// m_strMedicineId. p_objAliasVO stays null if the query throws; otherwise it holds one
        /// entry per row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVOAliasList(string p_strKey, int p_intBy, out clsAlias_VO[] p_objAliasVO, string p_strHjalririaID)
        {
            long lngRes = -1;
            // An out parameter must be assigned before any exit, and null tells the caller that no
            // array was built.
            p_objAliasVO = null;
            string Sql = "select a.itemid_chr,\r\n" +
                                     "a.itemcode_vchr,\r\n" +
                                     "a.itemname_vchr,\r\n" +
                                     "a.pycode_vchr,\r\n" +
                                     "a.wbcode_vchr,\r\n" +
                                     "a.usercode_vchr,\r\n" +
                                     "a.opcode_vchr,\r\n" +
                                     "a.flag_int,\r\n" +
                                     "a.status_int,a.aliasflag_int,b.productorid_chr,\r\n" +
                                       "a.printname_vchr,\r\n" +
                                       "a.printflag_int\r\n" +
                                "from t_bse_itemalias_drug a , t_bse_medicine b, t_bse_chargeitem c";
            if (p_intBy == 1)
            {
                Sql += " where a.itemcode_vchr like ? ";
            }
            else
            {
                if(p_intBy == 2)
                {
                    Sql += " where a.itemname_vchr like ? ";
                }
                else
                {
                    Sql += " where a.itemid_chr = ? ";
                }
            }
            Sql += " and a.itemid_chr = c.itemid_chr and b.medicineid_chr = c.itemsrcid_vchr and  a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 \r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ?";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(4,out objPara);
                if(p_intBy == 0)
                {
                    objPara[0].Value = p_strKey;
                }
                else
                {
                    objPara[0].Value = "%"+p_strKey+"%";
                }
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_strHjalririaID;
                // This new table is only an initial value, because the out argument replaces it
                // with the service's table.
                DataTable dtTemp = new DataTable();
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out dtTemp,objPara);
                // The array is sized from the row count before the loop, so 0 rows give an empty
                // array rather than null.
                p_objAliasVO = new clsAlias_VO[dtTemp.Rows.Count];
                DataRow dr = null;
                int i=0;
                while(dtTemp != null  && i<dtTemp.Rows.Count)
                {
                    dr = dtTemp.Rows[i];
                    p_objAliasVO[i] = new clsAlias_VO();
                    // Columns are read by name, so renaming one in the SELECT above means changing
                    // it here too. ToString turns a null text column into an empty string.
                    p_objAliasVO[i].m_strMedicineId = dr["itemid_chr"].ToString();
                    p_objAliasVO[i].m_strAliasCode = dr["itemcode_vchr"].ToString();
                    p_objAliasVO[i].m_strAliasName = dr["itemname_vchr"].ToString();
                    p_objAliasVO[i].m_strPyCode = dr["pycode_vchr"].ToString();
                    p_objAliasVO[i].m_strWbCode = dr["wbcode_vchr"].ToString();
                    p_objAliasVO[i].m_strUserCode = dr["usercode_vchr"].ToString();
                    p_objAliasVO[i].m_strOpCode = dr["opcode_vchr"].ToString();
                    // A null column leaves the VO field at its default. Convert.ToInt16 throws on
                    // values outside -32768..32767. The
                    // loop then stops and the exception is logged. The caller gets the array with
                    // the remaining entries null, while the return value is already set from the
                    // query.
                    if (dr["flag_int"] != DBNull.Value) p_objAliasVO[i].m_intFlag = Convert.ToInt16(dr["flag_int"]);
                    if (dr["status_int"] != DBNull.Value) p_objAliasVO[i].m_intStatus = Convert.ToInt16(dr["status_int"]);
                    if (dr["aliasflag_int"] != DBNull.Value) p_objAliasVO[i].m_intAliasFlag = Convert.ToInt16(dr["aliasflag_int"]);
                    p_objAliasVO[i].m_strPrintName=dr["printname_vchr"].ToString();
                    if (dr["printflag_int"] != DBNull.Value) p_objAliasVO[i].m_intPrintFlag=Convert.ToInt16(dr["printflag_int"]);
                    i+=1;
                }
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// Existence check: true when at least one live alias of the hjalriria has this item ID,
        /// exactly this name and this flag. False is returned both when nothing matches and when
        /// the query throws, so the two cannot be told apart.
        /// </summary>
        [AutoComplete]
        public bool m_blnQueryByIndex(string p_strAId, string p_strAName,int p_intAFlag,string p_strHjalririaID)
        {
            bool blnRes = false;
            string Sql = "select a.itemid_chr,\r\n" +
                                     "a.itemcode_vchr,\r\n" +
                                     "a.itemname_vchr,\r\n" +
                                     "a.pycode_vchr,\r\n" +
                                     "a.wbcode_vchr,\r\n" +
                                     "a.usercode_vchr,\r\n" +
                                     "a.opcode_vchr,\r\n" +
                                     "a.flag_int,\r\n" +
                                     "a.status_int,a.aliasflag_int,b.productorid_chr,b.medspec_vchr,a.printname_vchr,\r\n" +
                                       "a.printflag_int \r\n" +
                                "from t_bse_itemalias_drug a , t_bse_medicine b, t_bse_chargeitem c\r\n" +
                               "where a.itemid_chr = ? and  a.deleted_int=0 and  b.deleted_int=0 and  c.deleted_int=0 \r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ?\r\n" +
                                 "and a.itemname_vchr = ?\r\n" +
                                 "and a.flag_int = ?  and a.itemid_chr = c.itemid_chr and b.medicineid_chr = c.itemsrcid_vchr ";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                // The six parameters follow placeholder order: item ID, the three hjalriria IDs,
                // the exact name, then the flag.
                objHRPTable.CreateDatabaseParameter(6,out objPara);
                objPara[0].Value = p_strAId;
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_strHjalririaID;
                objPara[4].Value = p_strAName;
                // The DbType is set before the value, so the flag is sent as a 16-bit integer, the
                // same width the VO methods use when reading flag_int.
                objPara[5].DbType = DbType.Int16;
                objPara[5].Value = p_intAFlag;
                DataTable dt = new DataTable();
                long lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out dt,objPara);
                // Any row count above zero counts as a match. The returned columns are never read.
                if(dt!= null && dt.Rows.Count > 0)
                {
                    blnRes = true;
                }
                objHRPTable.Dispose();
            }
            catch(Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return blnRes;
        }

        /// <summary>
        /// Searches order aliases of one hjalriria using the same p_intBy rules as
        /// m_lngGetTableAliasList: 1 is code LIKE, 2 is name LIKE, and any other value is an exact
        /// order dictionary ID. The deleted filter sits inside each branch, so a new branch must
        /// repeat it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableOrderAliasList(string p_strKey,int p_intBy,ref DataTable p_dtAliasList,string p_strHjalririaID)
        {
            long lngRes = -1;
            string Sql = "select  t.orderdicid_chr, t.name_chr, t.usercode_chr, t.pycode_chr,\r\n" +
                                       "t.wbcode_chr, t.status_int,t.sourceflag_int\r\n" +
                                  "from t_bse_itemalias_order t";
            if (p_intBy == 1)
            {
                Sql += " where t.deleted_int=0 and  t.usercode_chr like ? and t.hjalririaid_chr = ?";
            }
            else
            {
                if (p_intBy == 2)
                {
                    Sql += " where t.deleted_int=0 and  t.name_chr like ? and t.hjalririaid_chr = ?";
                }
                else
                {
                    Sql += " where t.deleted_int=0 and t.orderdicid_chr = ? and t.hjalririaid_chr = ?";
                }
            }

            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();  
                IDataParameter[] objPara = null;              
                objHRPTable.CreateDatabaseParameter(2, out objPara);
                // As in the drug alias search, only 0 binds the bare key; the hjalriria ID is
                // always the second placeholder.
                if (p_intBy == 0)
                {
                    objPara[0].Value = p_strKey;
                }
                else
                {
                    objPara[0].Value = "%" + p_strKey + "%";
                }
                objPara[1].Value = p_strHjalririaID;
                // As in the drug search, the caller's ref table is replaced by the service's
                // table.
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out p_dtAliasList,objPara);
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// The order-alias counterpart of m_lngGetVOAliasList runs the search of
        /// m_lngGetTableOrderAliasList and maps each row into a clsAlias_VO. The order dictionary
        /// ID goes into m_strMedicineId, and usercode_chr fills both m_strAliasCode and
        /// m_strUserCode. m_strOpCode and the flag fields are not set here.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVOOrderAliasList(string p_strKey,int p_intBy,out clsAlias_VO[] p_objAliasVO,string p_strHjalririaID)
        {
            long lngRes = -1;
            p_objAliasVO = null;
            string Sql = "select   t.orderdicid_chr, t.name_chr, t.usercode_chr, t.pycode_chr,\r\n" +
                                       "t.wbcode_chr, t.status_int,t.sourceflag_int\r\n" +
                                  "from t_bse_itemalias_order t ";
            if (p_intBy == 1)
            {
                Sql+=" where  t.deleted_int=0 and  t.usercode_chr like ? and t.hjalririaid_chr = ?";
            }
            else
            {
                if (p_intBy == 2)
                {
                    Sql += " where  t.deleted_int=0 and  t.name_chr like ? and t.hjalririaid_chr = ?";
                }
                else
                {
                    Sql += " where t.deleted_int=0 and   t.orderdicid_chr = ? and t.hjalririaid_chr = ?";
                }
            }
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(2,out objPara);
                if(p_intBy == 0)
                {
                    objPara[0].Value = p_strKey;
                }
                else
                {
                    objPara[0].Value = "%"+p_strKey+"%";
                }
                objPara[1].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out dt,objPara);
                // The array is sized before the loop, so 0 rows give an empty array. It stays null
                // only if the query threw.
                p_objAliasVO = new clsAlias_VO[dt.Rows.Count];
                DataRow dr;
                int i=0;
                while(dt!= null && i<dt.Rows.Count)
                {
                    dr = dt.Rows[i];
                    p_objAliasVO[i] = new clsAlias_VO();
                    // Text columns go through ToString, so a null column becomes an empty string
                    // rather than null.
                    p_objAliasVO[i].m_strMedicineId = dr["orderdicid_chr"].ToString();
                    p_objAliasVO[i].m_strAliasCode = dr["usercode_chr"].ToString();
                    p_objAliasVO[i].m_strAliasName = dr["name_chr"].ToString();
                    p_objAliasVO[i].m_strPyCode = dr["pycode_chr"].ToString();
                    p_objAliasVO[i].m_strWbCode = dr["wbcode_chr"].ToString();
                    p_objAliasVO[i].m_strUserCode = dr["usercode_chr"].ToString();
                    // A null status_int or sourceflag_int leaves the VO field at its default.
                    if (dr["status_int"] != DBNull.Value) p_objAliasVO[i].m_intStatus = Convert.ToInt16(dr["status_int"]);
                    if (dr["sourceflag_int"] != DBNull.Value) p_objAliasVO[i].m_intSourceFlag = Convert.ToInt16(dr["sourceflag_int"]);
                    i+=1;
                }
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }

        /// <summary>
        /// True when a live order alias of the hjalriria has this dictionary ID and exactly this
        /// name; unlike m_blnQueryByIndex there is no flag test. Errors also give false.
        /// </summary>
        [AutoComplete]
        public bool m_blnQueryOrderByIndex(string p_strAId, string p_strAName,string p_strHjalririaID)
        {
            bool blnRes = false;
            string Sql = "select t.orderdicid_chr,\r\n" +
                                      "t.name_chr,\r\n" +
                                      "t.usercode_chr,\r\n" +
                                      "t.pycode_chr,\r\n" +
                                      "t.wbcode_chr,\r\n" +
                                      "t.status_int ,t.sourceflag_int\r\n" +
                                 "from t_bse_itemalias_order t \r\n" +
                                "where  t.deleted_int=0 and  t.orderdicid_chr = ? \r\n" +
                                 "and t.hjalririaid_chr = ?\r\n" +
                                  "and t.name_chr = ? ";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                // The three parameters follow placeholder order: dictionary ID, hjalriria ID, then
                // the exact name.
                objHRPTable.CreateDatabaseParameter(3,out objPara);
                objPara[0].Value = p_strAId;
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strAName;
                DataTable dt = new DataTable();
                long lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out dt,objPara);
                // Any returned row makes the answer true, even if several rows match.
                if(dt != null && dt.Rows.Count > 0 )
                {
                    blnRes = true;
                }   
                objHRPTable.Dispose();
            }
            catch(Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return blnRes;
        }

        /// <summary>
        /// Returns the whole live order dictionary of one hjalriria, with no status filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableOrderList(ref DataTable p_dtOrderList, string p_strHjalririaID)
        {
            long lngRes = -1;
            // Reads the order dictionary table t_bse_bih_orderdic itself, not the alias table, and
            // adds commname_vchr.
            string Sql = "select t.orderdicid_chr,\r\n" +
                                        "t.name_chr,\r\n" +
                                        "t.usercode_chr,\r\n" +
                                        "t.pycode_chr,\r\n" +
                                        "t.wbcode_chr,\r\n" +
                                        "t.commname_vchr\r\n" +
                                   "from t_bse_bih_orderdic t\r\n" +
                                   "where  t.deleted_int=0 and  t.hjalririaid_chr = ?";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(1, out objPara);
                objPara[0].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(Sql,out p_dtOrderList,objPara);
                objHRPTable.Dispose();
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            return lngRes;
        }
    }
}
