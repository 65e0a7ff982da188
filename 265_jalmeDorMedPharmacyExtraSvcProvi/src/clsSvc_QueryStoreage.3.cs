/*
 * Works out, for each store in a caller's dictionary of store ID to order-item IDs, how much stock
 * is still free per order item. A SQL query sums one stock column per order item, and system
 * setting "0078" picks that column on every pass. The three occupied amounts from
 * m_lngGetOccupyInventory are then subtracted from each sum. Two overloads return this net total,
 * either as a dictionary keyed by store ID plus order ID or as one merged DataTable. The two
 * _ForMulitProduce overloads also list other order items whose medicine shares a medicine code,
 * using details from m_lngGetNewMedInfo. All four query methods escape quoted text with
 * m_strEscapeSqlValue, log exceptions instead of throwing, and return the last status code, which
 * is negative on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using System.EnterpriseServices;
using System.Data.SqlClient;

using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    public partial class clsSvc_QueryStoreage
    { 
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, for example A'B
        /// becomes A''B. DataTable.Select filters use the same escape rule, so the helper serves
        /// both the SQL text and the in-memory filters below. A null value comes back as null,
        /// which string concatenation then writes as nothing.
        /// </summary>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Store IDs here are matched against t_bse_medstore.medstoreid_chr. The method fills
        /// m_gDicStoreMedResult with one entry per returned row, keyed by medstoreid_chr +
        /// orderdicid_chr, holding that row's department and its net stock. It returns -1 when the
        /// dictionary has no keys or every list is skipped. It returns the negative status of a
        /// failed query, keeping the entries added so far, or otherwise the last query status.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList,
            out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            DataTable dttemp = null;
            m_gDicStoreMedResult = null;
            try
            {
                // The escaped copy goes into every SQL literal. The raw p_strHjalririaID goes to
                // the setting lookup and to m_lngGetOccupyInventory.
                string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
                clsHRPTableService objHRPServ = null;
                System.Data.IDataParameter[] objParams = null;
                string strSQL = "";
                StringBuilder strBufWhere = null;
                m_gDicStoreMedResult = new Dictionary<string, clsBIHOrderStore>();
                foreach (string m_strDrugStoreID in m_gDicStoreMedList.Keys)
                {
                    List<clsBIHOrderStore> glstOrderDicID = m_gDicStoreMedList[m_strDrugStoreID];
                    // A store with a null or empty list is skipped, because the IN list built
                    // below needs at least one ID.
                    if (glstOrderDicID == null || !(glstOrderDicID.Count > 0))
                    {
                        continue;
                    }
                    strBufWhere = new StringBuilder(21 * glstOrderDicID.Count);
                    int i = 0;
                    // Appends every ID except the last, each followed by a comma. After the loop i
                    // equals Count - 1, so the next line closes the list with the last ID and no
                    // comma. For IDs "A1 " and "B'2" the list becomes 'A1','B''2'.
                    for (i = 0; i < glstOrderDicID.Count - 1; i++)
                    {
                        strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].m_strOrderDicID.Trim()) + "',");
                    }
                    strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].m_strOrderDicID.Trim()) + "'");
                    // {0} stays in the text until string.Format fills it with a column name. The
                    // query sums that t_ds_storage_detail column per order item, department,
                    // medicine store and charge item. It keeps only rows that are not stopped, not
                    // flagged with noqtyflag_int, and marked canprovide_int = 1.
                    strSQL = @"select sum(b.{0}) as sumgross,
                                       c.deptid_chr, e.orderdicid_chr,c.medstoreid_chr,d.itemid_chr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_medstore c,
                                       t_bse_chargeitem d, t_bse_bih_orderdic e
                                 where a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr
                                   and c.deptid_chr = a.drugstoreid_chr
                                   and c.deptid_chr = b.drugstoreid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and c.medstoreid_chr = ?
                                   and e.orderdicid_chr in (" + strBufWhere.ToString().Trim() + @")
                                   and a.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and b.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and c.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and d.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and e.hjalririaid_chr =  '" + strHjalririaID + @"'
                                 group by e.orderdicid_chr, c.deptid_chr,c.medstoreid_chr,d.itemid_chr";
                    objHRPServ = new clsHRPTableService();
                    // The setting is read again for every store. The value "1" sums
                    // ipavailablegross_num, while "0" or any other value sums iprealgross_int.
                    string strParam = objHRPServ.m_strGetSysSettingValue("0078", p_strHjalririaID);
                    string strParam1 = string.Empty;
                    switch (strParam)
                    {
                        case "0":
                            strParam1 = "iprealgross_int";
                            break;
                        case "1":
                            strParam1 = "ipavailablegross_num";
                            break;
                        default:
                            strParam1 = "iprealgross_int";
                            break;
                    }
                    strSQL = string.Format(strSQL, strParam1);
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    // The store ID is bound as the single positional parameter ?, while order item
                    // and hjalriria IDs go into the text as escaped literals.
                    objParams[0].Value = m_strDrugStoreID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dttemp, objParams);
                    // The service object is disposed right after its query, so each store's pass
                    // builds a fresh one.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    // A failed query ends the whole method at once, and stores later in the
                    // dictionary are not queried.
                    if (lngRes < 0)
                    {
                        return lngRes;
                    }
                    foreach (DataRow dr in dttemp.Rows)
                    {
                        clsBIHOrderStore medDTO = new clsBIHOrderStore();
                        medDTO.m_strExecDeptID = dr["deptid_chr"].ToString();
                        decimal dclOccupyStoreUnit;
                        decimal dclOccupyStoreLittleUnit;
                        decimal dclOccupyStoreMinUnit;
                        // Occupied amounts are looked up per charge item and department. The
                        // returned status is not checked, so the three out values go into the
                        // subtraction just as the callee leaves them.
                        m_lngGetOccupyInventory(dr["itemid_chr"].ToString().Trim(), medDTO.m_strExecDeptID, p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                        // Net stock is the summed gross minus the three occupied amounts. For
                        // example, sumgross 100 with 10, 5 and 2 occupied gives 83.
                        medDTO.m_dclGROSS_NUM = Convert.ToDecimal(dr["sumgross"]) - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                        // The key joins store ID and order ID with no separator. Dictionary.Add
                        // throws if the key is already present, for example when one order item
                        // returns rows for two departments of the same store. The catch then logs
                        // the exception and the method returns the last status.
                        m_gDicStoreMedResult.Add(dr["medstoreid_chr"].ToString() + dr["orderdicid_chr"].ToString(), medDTO);
                    }
                    dttemp = null;
                }
                // This only clears the local parameter; the caller's dictionary is not changed.
                m_gDicStoreMedList = null;
            }
            catch (Exception ex)
            {
                // The exception is written to the log through clsLogText and not rethrown. The
                // caller sees only lngRes: -1 if no query finished, otherwise whatever value was
                // last assigned to it.
                string strDebug = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Store IDs here match t_bse_medstore.medstoreid_chr. Every requested order item gets an
        /// entry keyed by store ID + trimmed order ID, even if it has no stock. The entry holds net
        /// stock when a stock row exists. In m_glstMedChangeVO it also lists other order items
        /// whose medicine code equals the requested item's code. There is no null check on a
        /// store's list, so a null list throws into the catch.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList,
             out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            DataTable dttemp = null;
            m_gDicStoreMedResult = null;
            try
            {
                string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
                clsHRPTableService objHRPServ = null;
                System.Data.IDataParameter[] objParams = null;
                string strSQL = "";
                StringBuilder strBufWhere = null;
                m_gDicStoreMedResult = new Dictionary<string, clsBIHOrderStore>();
                foreach (string m_strDrugStoreID in m_gDicStoreMedList.Keys)
                {
                    List<clsBIHOrderStore> glstOrderDicID = m_gDicStoreMedList[m_strDrugStoreID];
                    strBufWhere = new StringBuilder(21 * glstOrderDicID.Count);
                    int i = 0;
                    for (i = 0; i < glstOrderDicID.Count; i++)
                    {
                        strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].m_strOrderDicID.Trim()) + "',");
                    }
                    // Every ID was given a trailing comma, which TrimEnd removes. An empty list
                    // leaves an empty string, which is replaced by '' so that the IN clause still
                    // has one literal.
                    string drOrder = strBufWhere.ToString().Trim().TrimEnd(',');
                    if (drOrder == string.Empty)
                    {
                        drOrder = "''";
                    }

                    //先查出主要医嘱信息
                    Dictionary<string, string> dicmedicine = new Dictionary<string, string>();
                    // Maps each requested order item to its medicine code through the charge-item
                    // and medicine tables. If an order item yields several rows, only the first
                    // code read is kept.
                    strSQL = @"select  f.medicinecode_vchr, e.orderdicid_chr
                                  from t_bse_bih_orderdic e, t_bse_chargeitem d, t_bse_medicine f
                                 where e.itemid_chr = d.itemid_chr
                                   and d.itemsrcid_vchr = f.medicineid_chr 
                                   and e.orderdicid_chr in (" + drOrder + ") and e.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and d.hjalririaid_chr =  '" + strHjalririaID + @"' and f.hjalririaid_chr =  '" + strHjalririaID + @"'";
                    objHRPServ = new clsHRPTableService();
                    // This status is not tested before dttemp is read, and the stock query below
                    // overwrites lngRes.
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out dttemp);
                    if (dttemp.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dttemp.Rows)
                        {
                            if (!dicmedicine.ContainsKey(dr["orderdicid_chr"].ToString()))
                                dicmedicine.Add(dr["orderdicid_chr"].ToString(), dr["medicinecode_vchr"].ToString());
                        }
                    }

                    // The exists clause keeps stock rows of any medicine whose medicine code
                    // belongs to one of the requested order items. Rows therefore come back both
                    // for the requested items and for other order items with the same code. All
                    // rows are limited to the bound medicine store and to active, providable
                    // stock. GROUP BY gives one summed row per medicine, department, order item,
                    // name, charge item and code.
                    strSQL = @"select distinct  b.medicineid_chr, sum(b.{0}) as sumgross,
                                                c.deptid_chr, e.orderdicid_chr, e.name_chr,d.itemid_chr,
                                                g.medicinecode_vchr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_medstore c,
                                       t_bse_chargeitem d, t_bse_bih_orderdic e, t_bse_medicine g
                                 where a.medicineid_chr = g.medicineid_chr
                                   and a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr
                                   and a.drugstoreid_chr = b.drugstoreid_chr
                                   and b.drugstoreid_chr = c.deptid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and c.medstoreid_chr = ?
                                   and exists
                                 (select 1
                                          from t_bse_bih_orderdic e, t_bse_chargeitem d, t_bse_medicine f
                                         where e.itemid_chr = d.itemid_chr
                                           and d.itemsrcid_vchr = f.medicineid_chr
                                           and f.medicinecode_vchr = g.medicinecode_vchr
                                           and e.orderdicid_chr in (" + drOrder + ") and e.hjalririaid_chr =  '" + strHjalririaID + @"'
                                           and d.hjalririaid_chr =  '" + strHjalririaID + @"' and f.hjalririaid_chr =  '" + strHjalririaID + @"')
                                     and a.hjalririaid_chr =  '" + strHjalririaID + @"' and b.hjalririaid_chr =  '" + strHjalririaID + @"'
                                     and c.hjalririaid_chr =  '" + strHjalririaID + @"' and d.hjalririaid_chr =  '" + strHjalririaID + @"'
                                     and e.hjalririaid_chr =  '" + strHjalririaID + @"' and g.hjalririaid_chr =  '" + strHjalririaID + @"'
                                 group by b.medicineid_chr, c.deptid_chr, e.orderdicid_chr, e.name_chr,d.itemid_chr,
                                          g.medicinecode_vchr";
                    // The service object created for the code query is reused for the setting
                    // lookup and this stock query, then disposed once both are done.
                    string strParam = objHRPServ.m_strGetSysSettingValue("0078", p_strHjalririaID);
                    string strParam1 = string.Empty;
                    switch (strParam)
                    {
                        case "0":
                            strParam1 = "iprealgross_int";
                            break;
                        case "1":
                            strParam1 = "ipavailablegross_num";
                            break;
                        default:
                            strParam1 = "iprealgross_int";
                            break;
                    }
                    strSQL = string.Format(strSQL, strParam1);
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = m_strDrugStoreID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dttemp, objParams);
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    if (lngRes < 0)
                    {
                        return lngRes;
                    }

                    // Every entry for this store gets the department of the first stock row, or
                    // an empty department when the store has no stock rows.
                    string strdeptid = string.Empty;
                    if (dttemp.Rows.Count > 0)
                    {
                        strdeptid = dttemp.Rows[0]["deptid_chr"].ToString();
                    }

                    DataRow[] drTemp = null;
                    DataRow drCurrent = null;
                    clsBIHOrderStore bihOrderStroe = null;
                    // Walks the requested list rather than the result rows, so every requested
                    // order item gets an entry even when it has no stock row. In that case
                    // m_dclGROSS_NUM keeps whatever clsBIHOrderStore starts it with.
                    for (int j = 0; j < glstOrderDicID.Count; j++)
                    {
                        drTemp = dttemp.Select("orderdicid_chr = '" + m_strEscapeSqlValue(glstOrderDicID[j].m_strOrderDicID.Trim()) + "'");
                        bihOrderStroe = new clsBIHOrderStore();
                        bihOrderStroe.m_strExecDeptID = strdeptid;

                        // Only the first row Select returns is used. Other rows for the same order
                        // item, such as another medicine or department, do not count toward
                        // m_dclGROSS_NUM. Occupied stock is always read with strdeptid.
                        if (drTemp.Length != 0)
                        {
                            decimal dclOccupyStoreUnit;
                            decimal dclOccupyStoreLittleUnit;
                            decimal dclOccupyStoreMinUnit;
                            m_lngGetOccupyInventory(drTemp[0]["itemid_chr"].ToString().Trim(), strdeptid, p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                            bihOrderStroe.m_dclGROSS_NUM = Convert.ToDecimal(drTemp[0]["sumgross"])
                                                        - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                        }
                        // Collects alternatives: rows of other order items that share the
                        // requested item's medicine code, sorted by order ID. For a requested item
                        // X with code M, rows of items Y and Z with code M become two
                        // clsMedChange_VO entries, each with its own net stock.
                        if (dicmedicine.ContainsKey(glstOrderDicID[j].m_strOrderDicID.Trim()))
                        {
                            drTemp = dttemp.Select("orderdicid_chr <> '" + m_strEscapeSqlValue(glstOrderDicID[j].m_strOrderDicID.Trim()) + "'" +
                                                   " and medicinecode_vchr = '" + m_strEscapeSqlValue(dicmedicine[glstOrderDicID[j].m_strOrderDicID.Trim()]) + "'", "orderdicid_chr");
                            if (drTemp.Length != 0)
                            {
                                bihOrderStroe.m_glstMedChangeVO = new List<clsMedChange_VO>(drTemp.Length);
                                for (int k = 0; k < drTemp.Length; k++)
                                {
                                    drCurrent = drTemp[k];
                                    clsMedChange_VO medChangeInfoVO = null;
                                    // lngRes takes this call's status. A failed or null lookup
                                    // skips that alternative, and a negative value remains the
                                    // method's return unless a later query or lookup replaces it.
                                    lngRes = m_lngGetNewMedInfo(drCurrent["medicineid_chr"].ToString().Trim(), out medChangeInfoVO, p_strHjalririaID);
                                    if (lngRes < 0 || medChangeInfoVO == null)
                                    {
                                        continue;
                                    }
                                    medChangeInfoVO.m_strOrderDicID = drTemp[k]["orderdicid_chr"].ToString();
                                    medChangeInfoVO.m_strOrderDicName = drTemp[k]["name_chr"].ToString();
                                    decimal dclOccupyStoreUnit;
                                    decimal dclOccupyStoreLittleUnit;
                                    decimal dclOccupyStoreMinUnit;
                                    m_lngGetOccupyInventory(drCurrent["itemid_chr"].ToString().Trim(), strdeptid, p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                                    medChangeInfoVO.m_dclSumGross = Convert.ToDecimal(drCurrent["sumgross"])
                                                                    - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                                    bihOrderStroe.m_glstMedChangeVO.Add(medChangeInfoVO);
                                }
                            }
                        }
                        // If an order ID appears twice in the list, its first entry is kept and
                        // the later one is dropped.
                        if (!m_gDicStoreMedResult.ContainsKey(m_strDrugStoreID + glstOrderDicID[j].m_strOrderDicID.Trim()))
                            m_gDicStoreMedResult.Add(m_strDrugStoreID + glstOrderDicID[j].m_strOrderDicID.Trim(), bihOrderStroe);
                    }
                    dttemp = null;
                    drTemp = null;
                }

                m_gDicStoreMedList = null;
            }
            catch (Exception ex)
            {
                string strDebug = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Store IDs here match t_ds_storage.drugstoreid_chr directly, without the medicine store
        /// table. The method returns one DataTable holding the rows of all stores, with sumgross
        /// replaced by net stock. The table stays null when the dictionary has no keys or the first
        /// store's query fails. Each list must hold at least one ID, because with an empty list the
        /// loop never runs and glstOrderDicID[0] throws into the catch.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(Dictionary<string, List<string>> m_gDicStoreMedList,
            out DataTable m_dtStoreMedResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            DataTable dttemp = null;
            m_dtStoreMedResult = null;

            try
            {
                string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
                clsHRPTableService objHRPServ = null;
                System.Data.IDataParameter[] objParams = null;
                string strSQL = "";
                StringBuilder strBufWhere = null;
                foreach (string m_strDrugStoreID in m_gDicStoreMedList.Keys)
                {
                    List<string> glstOrderDicID = m_gDicStoreMedList[m_strDrugStoreID];
                    strBufWhere = new StringBuilder(21 * glstOrderDicID.Count);
                    int i = 0;
                    // Builds the list as the first overload does: the last ID is appended without
                    // a comma after the loop.
                    for (i = 0; i < glstOrderDicID.Count - 1; i++)
                    {
                        strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].Trim()) + "',");
                    }
                    strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].Trim()) + "'");
                    // Selects and groups by both drugstoreid_chr columns. The charge-item and
                    // order joins tie each summed row to one order item and one charge item.
                    strSQL = @"select  sum(b.{0}) as sumgross, e.orderdicid_chr,a.drugstoreid_chr,b.drugstoreid_chr,d.itemid_chr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_chargeitem d,
                                       t_bse_bih_orderdic e
                                 where a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr 
                                   and a.drugstoreid_chr = b.drugstoreid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and a.drugstoreid_chr = ?
                                   and e.orderdicid_chr in (" + strBufWhere.ToString().Trim() + @")
                                   and a.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and b.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and d.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and e.hjalririaid_chr =  '" + strHjalririaID + @"'
                                 group by e.orderdicid_chr,a.drugstoreid_chr,b.drugstoreid_chr,d.itemid_chr";
                    objHRPServ = new clsHRPTableService();
                    string strParam = objHRPServ.m_strGetSysSettingValue("0078", p_strHjalririaID);
                    string strParam1 = string.Empty;
                    switch (strParam)
                    {
                        case "0":
                            strParam1 = "iprealgross_int";
                            break;
                        case "1":
                            strParam1 = "ipavailablegross_num";
                            break;
                        default:
                            strParam1 = "iprealgross_int";
                            break;
                    }
                    strSQL = string.Format(strSQL, strParam1);
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = m_strDrugStoreID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dttemp, objParams);
                    objHRPServ.Dispose();
                    objHRPServ = null;

                    if (lngRes < 0)
                    {
                        // An early return hands back the table merged from earlier stores, or null
                        // if this is the first store.
                        return lngRes;
                    }

                    foreach (DataRow dr in dttemp.Rows)
                    {
                        decimal dclOccupyStoreUnit;
                        decimal dclOccupyStoreLittleUnit;
                        decimal dclOccupyStoreMinUnit;
                        // The row's drugstoreid_chr serves as the department for the
                        // occupied-stock lookup.
                        m_lngGetOccupyInventory(dr["itemid_chr"].ToString().Trim(), dr["drugstoreid_chr"].ToString().Trim(), p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                        // Writes the net value back into the fetched row, so the returned table
                        // holds net amounts. For example, 100 - 10 - 5 - 2 stores 83.
                        dr["sumgross"] = Convert.ToDecimal(dr["sumgross"]) - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                    }
                    // The first store's table is copied, and later tables are merged into it.
                    // Unless the fetched table carries a primary key, Merge appends the rows
                    // rather than matching them.
                    if (m_dtStoreMedResult == null)
                    {
                        m_dtStoreMedResult = dttemp.Copy();
                    }
                    else
                    {
                        m_dtStoreMedResult.Merge(dttemp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged like the others. A partly merged table may already be in the out
                // parameter.
                string strDebug = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Same flow as the other _ForMulitProduce overload, with these differences: the IDs are
        /// plain strings, stores match t_ds_storage.drugstoreid_chr, and m_strExecDeptID is never
        /// set. Occupied stock uses each row's own deptid_chr. The result dictionary is created
        /// only after a store's stock query succeeds, so it stays null for an empty dictionary or a
        /// failure on the first store.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            DataTable dttemp = null;
            m_gDicStoreMedResult = null;
            try
            {
                string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
                clsHRPTableService objHRPServ = null;
                System.Data.IDataParameter[] objParams = null;
                string strSQL = "";
                StringBuilder strBufWhere = null;
                foreach (string m_strDrugStoreID in m_gDicStoreMedList.Keys)
                {
                    List<string> glstOrderDicID = m_gDicStoreMedList[m_strDrugStoreID];
                    strBufWhere = new StringBuilder(21 * glstOrderDicID.Count);
                    int i = 0;
                    for (i = 0; i < glstOrderDicID.Count; i++)
                    {
                        strBufWhere.Append("'" + m_strEscapeSqlValue(glstOrderDicID[i].Trim()) + "',");
                    }
                    // Strips the trailing comma. An empty list becomes '' so the IN clause keeps
                    // one literal.
                    string drOrder = strBufWhere.ToString().Trim().TrimEnd(',');
                    if (drOrder == string.Empty)
                    {
                        drOrder = "''";
                    }

                    //先查出主要医嘱信息
                    Dictionary<string, string> dicmedicine = new Dictionary<string, string>();
                    // Same medicine-code map as the overload above: the first code read for an
                    // order item wins.
                    strSQL = @"select  f.medicinecode_vchr, e.orderdicid_chr
                                  from t_bse_bih_orderdic e, t_bse_chargeitem d, t_bse_medicine f
                                 where e.itemid_chr = d.itemid_chr
                                   and d.itemsrcid_vchr = f.medicineid_chr 
                                   and e.orderdicid_chr in (" + drOrder + @")
                                   and e.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and d.hjalririaid_chr =  '" + strHjalririaID + @"'
                                   and f.hjalririaid_chr =  '" + strHjalririaID + @"'";
                    objHRPServ = new clsHRPTableService();
                    // Not tested before the rows are read. The stock query below replaces lngRes.
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out dttemp);
                    if (dttemp.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dttemp.Rows)
                        {
                            if (!dicmedicine.ContainsKey(dr["orderdicid_chr"].ToString()))
                                dicmedicine.Add(dr["orderdicid_chr"].ToString(), dr["medicinecode_vchr"].ToString());
                        }
                    }

                    // Same shared-medicine-code rule as the overload above, but limited by the
                    // bound drug store ID on t_ds_storage instead of the medicine store.
                    strSQL = @"select distinct  b.medicineid_chr, sum(b.{0}) as sumgross,
                                                c.deptid_chr, e.orderdicid_chr, e.name_chr,d.itemid_chr,
                                                g.medicinecode_vchr
                                  from t_ds_storage a, t_ds_storage_detail b, t_bse_medstore c,
                                       t_bse_chargeitem d, t_bse_bih_orderdic e, t_bse_medicine g
                                 where a.medicineid_chr = g.medicineid_chr
                                   and a.medicineid_chr = b.medicineid_chr
                                   and d.itemsrcid_vchr = a.medicineid_chr
                                   and a.drugstoreid_chr = b.drugstoreid_chr
                                   and b.drugstoreid_chr = c.deptid_chr
                                   and e.itemid_chr = d.itemid_chr
                                   and a.ifstop_int = 0
                                   and a.noqtyflag_int = 0
                                   and b.canprovide_int = 1
                                   and a.drugstoreid_chr = ?
                                   and exists
                                 (select 1
                                          from t_bse_bih_orderdic e, t_bse_chargeitem d, t_bse_medicine f
                                         where e.itemid_chr = d.itemid_chr
                                           and d.itemsrcid_vchr = f.medicineid_chr
                                           and f.medicinecode_vchr = g.medicinecode_vchr
                                           and e.orderdicid_chr in (" + drOrder + ") and e.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                           and d.hjalririaid_chr =  '" + strHjalririaID + @"'  and f.hjalririaid_chr =  '" + strHjalririaID + @"' )
                                    and a.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                    and b.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                    and c.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                    and d.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                    and e.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                    and g.hjalririaid_chr =  '" + strHjalririaID + @"' 
                                 group by b.medicineid_chr, c.deptid_chr, e.orderdicid_chr, e.name_chr,d.itemid_chr,
                                          g.medicinecode_vchr ";
                    objHRPServ = new clsHRPTableService();
                    string strParam = objHRPServ.m_strGetSysSettingValue("0078", p_strHjalririaID);
                    string strParam1 = string.Empty;
                    switch (strParam)
                    {
                        case "0":
                            strParam1 = "iprealgross_int";
                            break;
                        case "1":
                            strParam1 = "ipavailablegross_num";
                            break;
                        default:
                            strParam1 = "iprealgross_int";
                            break;
                    }
                    strSQL = string.Format(strSQL, strParam1);
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = m_strDrugStoreID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dttemp, objParams);
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    if (lngRes < 0)
                    {
                        return lngRes;
                    }

                    // Created lazily, so every store's entries after the first go into the same
                    // dictionary.
                    if (m_gDicStoreMedResult == null)
                        m_gDicStoreMedResult = new Dictionary<string, clsBIHOrderStore>();
                    DataRow[] drTemp = null;
                    DataRow drCurrent = null;
                    clsBIHOrderStore bihOrderStroe = null;
                    for (int j = 0; j < glstOrderDicID.Count; j++)
                    {
                        // Uses the same escape helper, since Select filters also double single
                        // quotes.
                        drTemp = dttemp.Select("orderdicid_chr = '" + m_strEscapeSqlValue(glstOrderDicID[j].Trim()) + "'");
                        bihOrderStroe = new clsBIHOrderStore();
                        if (drTemp.Length != 0)
                        {
                            decimal dclOccupyStoreUnit;
                            decimal dclOccupyStoreLittleUnit;
                            decimal dclOccupyStoreMinUnit;
                            // The department comes from the matched row itself. Only the first row
                            // Select returns sets m_dclGROSS_NUM.
                            m_lngGetOccupyInventory(drTemp[0]["itemid_chr"].ToString().Trim(), drTemp[0]["deptid_chr"].ToString().Trim(), p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                            bihOrderStroe.m_dclGROSS_NUM = Convert.ToDecimal(drTemp[0]["sumgross"]) - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                        }
                        if (dicmedicine.ContainsKey(glstOrderDicID[j].Trim()))
                        {
                            // Rows of other order items sharing this item's medicine code, ordered
                            // by order ID, become the alternatives.
                            drTemp = dttemp.Select("orderdicid_chr <> '" + m_strEscapeSqlValue(glstOrderDicID[j].Trim()) + "'" +
                                                   " and medicinecode_vchr = '" + m_strEscapeSqlValue(dicmedicine[glstOrderDicID[j].Trim()]) + "'", "orderdicid_chr");
                            if (drTemp.Length != 0)
                            {
                                bihOrderStroe.m_glstMedChangeVO = new List<clsMedChange_VO>(drTemp.Length);
                                for (int k = 0; k < drTemp.Length; k++)
                                {
                                    drCurrent = drTemp[k];
                                    clsMedChange_VO medChangeInfoVO = null;
                                    // A failed or null lookup skips that alternative. Its status
                                    // can remain the method's return value.
                                    lngRes = m_lngGetNewMedInfo(drCurrent["medicineid_chr"].ToString().Trim(), out medChangeInfoVO, p_strHjalririaID);
                                    if (lngRes < 0 || medChangeInfoVO == null)
                                    {
                                        continue;
                                    }
                                    medChangeInfoVO.m_strOrderDicID = drTemp[k]["orderdicid_chr"].ToString();
                                    medChangeInfoVO.m_strOrderDicName = drTemp[k]["name_chr"].ToString();
                                    decimal dclOccupyStoreUnit;
                                    decimal dclOccupyStoreLittleUnit;
                                    decimal dclOccupyStoreMinUnit;
                                    // Each alternative's occupied stock is read with its own row's
                                    // department.
                                    m_lngGetOccupyInventory(drCurrent["itemid_chr"].ToString().Trim(), drCurrent["deptid_chr"].ToString().Trim(), p_strHjalririaID, out  dclOccupyStoreUnit, out dclOccupyStoreLittleUnit, out dclOccupyStoreMinUnit);
                                    medChangeInfoVO.m_dclSumGross = Convert.ToDecimal(drCurrent["sumgross"])
                                                                    - dclOccupyStoreUnit - dclOccupyStoreLittleUnit - dclOccupyStoreMinUnit;
                                    bihOrderStroe.m_glstMedChangeVO.Add(medChangeInfoVO);
                                }
                            }
                        }
                        // The key is store ID + trimmed order ID. A repeated order ID keeps its
                        // first entry.
                        if (!m_gDicStoreMedResult.ContainsKey(m_strDrugStoreID + glstOrderDicID[j].Trim()))
                            m_gDicStoreMedResult.Add(m_strDrugStoreID + glstOrderDicID[j].Trim(), bihOrderStroe);
                    }
                    dttemp = null;
                    drTemp = null;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The out dictionary keeps whatever entries were added
                // before the exception.
                string strDebug = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            return lngRes;
        }

    }
}
