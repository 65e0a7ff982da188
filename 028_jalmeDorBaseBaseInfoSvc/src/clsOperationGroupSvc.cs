/*
 * Reads operation groups and group membership counts, each limited to one hjalriria id. Both
 * m_lngGetOperationGroup overloads run one query and, only when the data service returns a
 * positive code and the table has rows, copy each row into a clsT_BSE_GROUPDESC with trimmed
 * strings and a sort_int parsed to int, falling back to 0. m_lngGetCountInGroupEmpByID reads one
 * count from t_bse_groupemp. Each method owns a clsHRPTableService for a single call, logs and
 * swallows exceptions, and returns the service's code, or 0 when the query throws.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Pooled, and with TransactionOption.Supported it joins the caller's transaction when there is
    /// one and runs without one otherwise.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsOperationGroupSvc:clsMiddleTierBase
    {
       /// <summary>
       /// Lists every group of one hjalriria in no set order. The array is empty, never null, when
       /// nothing is found or the query fails.
       /// </summary>
       [AutoComplete]
        /// <summary>
        /// 取得所有分组的数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr)
        {
            p_objResultArr = new clsT_BSE_GROUPDESC[0];
            long l_lngRes = 0;

            string p_strSQL = @" select groupid_chr, groupname_vchr, usercode_chr, sort_int, memo_vchr
                                from t_bse_groupdesc
                               where hjalririaid_chr = ? ";

            // Created outside the try, so a constructor exception is not logged here but reaches
            // the caller.
            clsHRPTableService l_objHRPService = new clsHRPTableService();
            try
            {
                DataTable l_dtbResult = new DataTable();

                IDataParameter[] l_objIDbParameters = null;
                l_objHRPService.CreateDatabaseParameter(1, out l_objIDbParameters);
                l_objIDbParameters[0].Value = p_strHjalririaID; 

                l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out l_dtbResult, l_objIDbParameters);

                // A zero or negative code leaves the empty array in place even if the table holds
                // rows.
                if (l_lngRes > 0)
                {
                    if (l_dtbResult.Rows.Count > 0)
                    {
                        // The array is sized to the row count, and index i is filled from row i.
                        p_objResultArr = new clsT_BSE_GROUPDESC[l_dtbResult.Rows.Count];

                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsT_BSE_GROUPDESC();
                            // The DataRow indexer falls back to a case-insensitive column match,
                            // so these upper-case names find the columns named in the select.
                            p_objResultArr[i].m_strGROUPID_CHR = l_dtbResult.Rows[i]["GROUPID_CHR"].ToString().Trim();
                            p_objResultArr[i].m_strGROUPNAME_VCHR = l_dtbResult.Rows[i]["GROUPNAME_VCHR"].ToString().Trim();
                            p_objResultArr[i].m_strUSERCODE_CHR = l_dtbResult.Rows[i]["USERCODE_CHR"].ToString().Trim();
                            try
                            {
                                // A sort_int that does not parse, such as a non-numeric text,
                                // makes int.Parse throw and the catch below stores 0; "12" gives
                                // 12.
                                p_objResultArr[i].m_intSORT_INT = int.Parse(l_dtbResult.Rows[i]["SORT_INT"].ToString().Trim());
                            }
                            catch 
                            {
                                p_objResultArr[i].m_intSORT_INT = 0;
                            }
                            p_objResultArr[i].m_strMEMO_VCHR = l_dtbResult.Rows[i]["MEMO_VCHR"].ToString().Trim();
                        }
                    }

                }
            }
            catch (Exception l_err)
            {
                string l_strErr = l_err.Message;

                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogError(l_err);
               
            }
            finally
            {
                // Runs on success and after a logged exception alike.
                l_objHRPService.Dispose();
                l_objHRPService = null;
            }

            return l_lngRes;

        }

       /// <summary>
       /// Searches one hjalriria's groups on the column chosen by i: 0 is name, 1 is user code, 2 is
       /// sort order, 3 is memo. Returns an empty array when nothing matches.
       /// </summary>
       [AutoComplete]
       /// <summary>
       /// 取所有分组信息
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_objResultArr"></param>
       /// <returns></returns>
       public long m_lngGetOperationGroup(IPrincipal p_objPrincipal,int i,string ConditionText,string p_strHjalririaID, out clsT_BSE_GROUPDESC[] p_objResultArr)
       {
           // Starts empty so the caller gets an array, not null, when nothing matches or the query
           // fails.
           p_objResultArr = new clsT_BSE_GROUPDESC[0];
           long l_lngRes = 0;

           string p_strSQL = @" select groupid_chr, groupname_vchr, usercode_chr, sort_int, memo_vchr
                               from t_bse_groupdesc ";

           // Only the where clause differs; every case puts the search marker first and the
           // hjalriria marker second, matching the parameter order set below.
           switch( i )
           {
               case 0:
                   p_strSQL += " where groupname_vchr like ? and hjalririaid_chr = ? ";
                   break;
               case 1:
                   p_strSQL += " where usercode_chr like ? and hjalririaid_chr = ? ";
                   break;
               case 2:
                   // sort_int is tested with like, so the number is matched as text: with
                   // ConditionText "1", sort orders 1, 10 and 21 all match.
                   p_strSQL += " where sort_int like ? and hjalririaid_chr = ? ";
                   break;
               case 3:
                   p_strSQL += " where  memo_vchr like ? and hjalririaid_chr = ? ";
                   break;
           }


           clsHRPTableService l_objHRPService = new clsHRPTableService();
           try
           {

               IDataParameter[] l_objIDbParameters = null;
               l_objHRPService.CreateDatabaseParameter(2, out l_objIDbParameters);
               // Wrapped in % on both sides for a substring match: "ab" becomes "%ab%", which
               // matches "xaby".
               l_objIDbParameters[0].Value = "%" + ConditionText + "%"; 
               l_objIDbParameters[1].Value = p_strHjalririaID; 

               DataTable l_dtbResult = new DataTable();
               l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out l_dtbResult, l_objIDbParameters);

               // Rows are copied only for a positive code and a non-empty table; any other outcome
               // returns the empty array.
               if (l_lngRes > 0)
               {
                   if (l_dtbResult.Rows.Count > 0)
                   {
                       p_objResultArr = new clsT_BSE_GROUPDESC[l_dtbResult.Rows.Count];

                       for (int j = 0; j < p_objResultArr.Length; j++)
                       {
                           p_objResultArr[j] = new clsT_BSE_GROUPDESC();
                           p_objResultArr[j].m_strGROUPID_CHR = l_dtbResult.Rows[j]["GROUPID_CHR"].ToString().Trim();
                           p_objResultArr[j].m_strGROUPNAME_VCHR = l_dtbResult.Rows[j]["GROUPNAME_VCHR"].ToString().Trim();
                           p_objResultArr[j].m_strUSERCODE_CHR = l_dtbResult.Rows[j]["USERCODE_CHR"].ToString().Trim();
                           try
                           {
                               // A sort_int that does not parse is stored as 0, as in the other
                               // overload.
                               p_objResultArr[j].m_intSORT_INT = int.Parse(l_dtbResult.Rows[j]["SORT_INT"].ToString().Trim());
                           }
                           catch
                           {
                               p_objResultArr[j].m_intSORT_INT = 0;
                           }
                           p_objResultArr[j].m_strMEMO_VCHR = l_dtbResult.Rows[j]["MEMO_VCHR"].ToString().Trim();
                       }
                   }
               }
           }
           catch (Exception l_err)
           {
               string l_strErr = l_err.Message;

               clsLogText l_objLogText = new clsLogText();
               l_objLogText.LogError(l_err);

           }
           finally
           {
               l_objHRPService.Dispose();
               l_objHRPService = null;
           }

           return l_lngRes;

       }

       /// <summary>
       /// Counts the members of one group in one hjalriria.
       /// </summary>
       [AutoComplete]
       /// <summary>
       /// 取得一张分组中组员的人数
       /// </summary>
       /// <param name="GroupID"></param>
       /// <param name="Count"></param>
       /// <returns></returns>
       public long m_lngGetCountInGroupEmpByID(string GroupID, string p_strHjalririaID, out int Count)
       {
           long l_lngRes = 0;
           // Starts at -1 so a failed query or parse can be told apart from a real count of 0.
           Count = -1;
           // count(*) with no group by returns exactly one row, read below through its alias c.
           string p_strSQL = "select count(*) c from t_bse_groupemp where groupid_chr = ? and hjalririaid_chr = ? ";


           clsHRPTableService l_objHRPService = new clsHRPTableService();
           try
           {
               IDataParameter[] l_objIDbParameters = null;
               l_objHRPService.CreateDatabaseParameter(2, out l_objIDbParameters);
               l_objIDbParameters[0].Value = GroupID; 
               l_objIDbParameters[1].Value = p_strHjalririaID; 

               DataTable l_dtbResult = new DataTable();
               l_lngRes = l_objHRPService.lngGetDataTableWithParameters(p_strSQL, out l_dtbResult, l_objIDbParameters);
               // If this parse throws, Count stays -1 while the return value already holds the
               // query's code, so callers should check Count as well.
               Count = int.Parse(l_dtbResult.Rows[0]["c"].ToString().Trim());
           }
           catch (Exception l_err)
           {
               string l_strErr = l_err.Message;

               clsLogText l_objLogText = new clsLogText();
               l_objLogText.LogError(l_err);

           }
           finally
           {
               // Releases the service on every path, including after a logged exception.
               l_objHRPService.Dispose();
               l_objHRPService = null;
           }

           return l_lngRes;
       }
        
    }
}
