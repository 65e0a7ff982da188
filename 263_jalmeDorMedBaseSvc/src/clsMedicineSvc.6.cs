/*
 * Reads and writes drug records, medicine types and preparation types, scoped by p_strHjalririaID
 * on most statements. Each public method first calls m_lngCheckCallPrivilege with its own name and
 * returns -1 when that result is negative. It then builds SQL text, escaping string values through
 * m_strSqlText, and runs it on a new clsHRPTableService that is disposed and nulled before
 * returning. Query results are mapped from DataTable rows into value-object arrays, either inline
 * or through the private helpers m_getMedTypeResult and m_getMedAndUnit. Exceptions are logged
 * with clsLogText rather than rethrown, so callers learn the outcome only from the returned long.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Base.Svc
{
    /// <summary>清单管理的Service层
    /// </summary>
    public partial class clsMedicineSvc:clsMiddleTierBase
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// "Children's" becomes "Children''s". A null input returns null, and string concatenation
        /// then turns it into nothing, so the column receives ''.
        /// </summary>
        private static string m_strSqlText(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// With AutoComplete, COM+ votes to commit when the method returns normally and to abort
        /// when it throws, if the component runs in a transaction. Because this helper catches
        /// everything, failures surface only through the returned code.
        /// </summary>
        [AutoComplete]
        private long m_getMedTypeResult( string strSQL, out clsMedicineType_VO[] p_objResultArr )
        {
            long          p_lngRes = 0;
            // The out array starts empty, so a failed query, a non-positive code or zero rows all
            // give callers a zero-length array rather than null.
            p_objResultArr = new clsMedicineType_VO[0];

            clsHRPTableService	p_objHRPSvc = new clsHRPTableService();

            try
            {
                DataTable p_dtbResult = new DataTable();
                p_lngRes = p_objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                // Rows are mapped only when the data call reports a positive code and actually
                // returned rows; otherwise the code is passed back unchanged.
                if(p_lngRes > 0 && p_dtbResult.Rows.Count > 0)
				{
					p_objResultArr = new clsMedicineType_VO[p_dtbResult.Rows.Count];
					for( int i = 0;i<p_objResultArr.Length; i++)
					{
                        p_objResultArr[i] = new clsMedicineType_VO();

                        // The caller's SQL must return MEDICINETYPEID_CHR and
                        // MEDICINETYPENAME_VCHR, since rows are read by those column names; a
                        // missing column throws and is logged below.
                        p_objResultArr[i].m_strMedicineTypeID = p_dtbResult.Rows[i]["MEDICINETYPEID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strMedicineTypeName = p_dtbResult.Rows[i]["MEDICINETYPENAME_VCHR"].ToString().Trim();
					}
				}
            }
            catch(Exception objEx)
            {
                // The exception is logged and swallowed; p_lngRes keeps the last value it was
                // given, so an exception after a successful fetch still returns the positive code.
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return p_lngRes;
        }
        
        
        /// <summary>
        /// Maps each row into a medicine-with-units record: the drug, its big and small units with
        /// their quantities, the level and the used flag. The caller's SQL must supply every column
        /// read below, including the aliases BigName and SmallName.
        /// </summary>
        [AutoComplete]
        private long m_getMedAndUnit( string strSQL, out clsMedUnitAndUnit[] p_objResultArr)
        {
            long          p_lngRes = 0;
            p_objResultArr = new clsMedUnitAndUnit[0];

            clsHRPTableService	p_objHRPSvc=new clsHRPTableService();

            try
            {
                DataTable p_dtbResult = new DataTable();
                p_lngRes = p_objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                if(p_lngRes > 0 && p_dtbResult.Rows.Count > 0)
				{
					p_objResultArr = new clsMedUnitAndUnit[p_dtbResult.Rows.Count];
					for( int i = 0;i<p_objResultArr.Length; i++)
					{
                        p_objResultArr[i] = new clsMedUnitAndUnit();

                        // DBNull.ToString() yields "", which Convert.ToSingle rejects with a
                        // FormatException. The catch then logs it, and the array stays sized to
                        // the row count, with null entries from that row onward.
                        p_objResultArr[i].m_fltBigUnitQty = Convert.ToSingle(p_dtbResult.Rows[i]["BIGUNITQTY_DEC"].ToString().Trim());
						p_objResultArr[i].m_fltSmallUnit = Convert.ToSingle(p_dtbResult.Rows[i]["SMALLUNITQTY_DEC"].ToString().Trim());
						p_objResultArr[i].m_intLevel = Convert.ToInt32(p_dtbResult.Rows[i]["LEVEL_INT"].ToString().Trim());

                        p_objResultArr[i].m_objMedicine = new clsMedicine_VO();
                        p_objResultArr[i].m_objMedicine.m_strMedicineID = p_dtbResult.Rows[i]["MEDICINEID_CHR"].ToString().Trim();
						p_objResultArr[i].m_objMedicine.m_strMedicineName = p_dtbResult.Rows[i]["MEDICINENAME_VCHR"].ToString().Trim();

                        p_objResultArr[i].m_objBigUnit = new clsUnit_VO();
                        p_objResultArr[i].m_objBigUnit.m_strUnitID = p_dtbResult.Rows[i]["BIGUNIT_CHR"].ToString().Trim();
						// BigName and SmallName are not table columns but aliases that the
						// caller's query must define.
						p_objResultArr[i].m_objBigUnit.m_strUnitName = p_dtbResult.Rows[i]["BigName"].ToString().Trim();

                        p_objResultArr[i].m_objSmallUnit = new clsUnit_VO();
                        p_objResultArr[i].m_objSmallUnit.m_strUnitID = p_dtbResult.Rows[i]["SMALLUNIT_CHR"].ToString().Trim();
						p_objResultArr[i].m_objSmallUnit.m_strUnitName = p_dtbResult.Rows[i]["SmallName"].ToString().Trim();
						// USEDFLAG_INT is kept as text, not parsed, so a null value becomes an
						// empty string instead of throwing.
						p_objResultArr[i].m_strUsedFlag= p_dtbResult.Rows[i]["USEDFLAG_INT"].ToString().Trim();
					}
				}
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return p_lngRes;
        }
        /// <summary>添加一条药卡记录,删除一条指定药卡,更新指定药卡
        /// </summary>
        /// <param name="p_objMed"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed,string p_strHjalririaID)
        {
            // Inserts one drug row stamped with p_strHjalririaID. It returns -1 when the privilege
            // check fails, otherwise the result of DoExcute, or 0 if execution throws.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngDoAddNewMedicine");
            if(lngRes < 0) return (-1);

            // The statement is built before the try, so p_objMed.m_objMedicineType,
            // m_objMedicinePrepType and m_objProduct must be non-null; a NullReferenceException
            // here reaches the caller instead of being logged. Numeric fields are appended
            // unquoted through their default ToString formatting.
            string strSQL="Insert into T_BSE_MEDICINE(MEDICINEID_CHR,MEDICINENAME_VCHR,MEDICINETYPEID_CHR,MEDSPEC_VCHR,MEDICINESTDID_CHR,PYCODE_CHR,WBCODE_CHR,MEDICINEPREPTYPE_CHR,"+
                "PRODUCTORID_CHR,ISANAESTHESIA_CHR,ISCHLORPROMAZINE_CHR,ISCOSTLY_CHR,ISSELF_CHR,ISIMPORT_CHR,ISSELFPAY_CHR,"+
                "MEDICINEENGNAME_VCHR,ASSISTCODE_CHR,DOSAGE_DEC,DOSAGEUNIT_CHR,OPUNIT_CHR,IPUNIT_CHR,PACKQTY_DEC,NOQTYFLAG_INT,TRADEPRICE_MNY,UNITPRICE_MNY, hjalririaid_chr) "+
                "Values ('"+m_strSqlText(p_objMed.m_strMedicineID)+"','"+m_strSqlText(p_objMed.m_strMedicineName) + "', '"+m_strSqlText(p_objMed.m_objMedicineType.m_strMedicineTypeID) + "','"+m_strSqlText(p_objMed.m_strMedSpec) +
                "','"+m_strSqlText(Convert.ToString(p_objMed.m_objMedicineStd))+"','"+m_strSqlText(p_objMed.m_strPYCode)+"','"+
                m_strSqlText(p_objMed.m_strWBCode)+"','"+m_strSqlText(p_objMed.m_objMedicinePrepType.m_strMedicinePrepTypeID)+"','"+m_strSqlText(p_objMed.m_objProduct.m_strVendorID)+"',"+
                "'"+m_strSqlText(p_objMed.m_strIsAnaesthesia)+"','" + m_strSqlText(p_objMed.m_strIsChlorpromzine)+"'," +
                "'"+m_strSqlText(p_objMed.m_strIsCostly) + "','"+m_strSqlText(p_objMed.m_strIsSelf)+"','"+m_strSqlText(p_objMed.m_strIsImport)+"','"+m_strSqlText(p_objMed.m_strIsSelfPay)+"'," +
                "'"+ m_strSqlText(p_objMed.m_strMedicineEngName)+"','" +m_strSqlText(p_objMed.m_strASSISTCODE_CHR)+"'," + p_objMed.m_dblDOSAGE_DEC +"," +
                "'"+m_strSqlText(p_objMed.m_strDOSAGEUNIT_CHR)+"','"+m_strSqlText(p_objMed.m_strOPUNIT_CHR)+"','"+m_strSqlText(p_objMed.m_strIPUNIT_CHR)+"'," + p_objMed.m_dblPACKQTY_DEC +"," +
                p_objMed.m_intNOQTYFLAG_INT+ "," + p_objMed.m_dblTRADEPRICE_MNY +"," +p_objMed.m_dblUNITPRICE_MNY + ", '" + m_strSqlText(p_strHjalririaID) + "')";
            clsHRPTableService p_objHRPSvc=new clsHRPTableService();
            try
            {
                // The DoExcute result becomes the return value; an exception leaves lngRes at the
                // non-negative privilege-check value.
                lngRes = p_objHRPSvc.DoExcute(strSQL);
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return lngRes;            
        }

        [AutoComplete]
        public long m_lngDoUpdMedicineByID(IPrincipal obj_Principal,clsMedicine_VO objMed,string OldID,string p_strHjalririaID)
        {
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(obj_Principal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngDoUpdMedicineByID");
            if(lngRes < 0 ) return -1;
			

            // As in the insert, the nested type, preparation type and product objects must be
            // non-null, since the string is built outside the try.
            String strSQL="UPdate T_BSE_MEDICINE Set MEDICINENAME_VCHR='"+m_strSqlText(objMed.m_strMedicineName)+"',"+
                "MEDICINETYPEID_CHR='"+m_strSqlText(objMed.m_objMedicineType.m_strMedicineTypeID)+"',"+
                "MEDSPEC_VCHR='"+m_strSqlText(objMed.m_strMedSpec)+"',"+
                "MEDICINESTDID_CHR='"+m_strSqlText(Convert.ToString(objMed.m_objMedicineStd))+"',"+
                "PYCODE_CHR='"+m_strSqlText(objMed.m_strPYCode)+"',"+ 
                "WBCODE_CHR='"+m_strSqlText(objMed.m_strWBCode)+"',"+ 
                "MEDICINEPREPTYPE_CHR='"+m_strSqlText(objMed.m_objMedicinePrepType.m_strMedicinePrepTypeID)+"', "+
                "PRODUCTORID_CHR='"+m_strSqlText(objMed.m_objProduct.m_strVendorID)+"',"+ 
                "ISANAESTHESIA_CHR='"+m_strSqlText(objMed.m_strIsAnaesthesia)+"',"+ 
                "ISCHLORPROMAZINE_CHR='"+m_strSqlText(objMed.m_strIsChlorpromzine)+"'," +
                "ISCOSTLY_CHR='"+m_strSqlText(objMed.m_strIsCostly)+"'," +
                "ISSELF_CHR='"+m_strSqlText(objMed.m_strIsSelf)+"',"+
                "ISIMPORT_CHR='"+m_strSqlText(objMed.m_strIsImport)+"'," +
                "ISSELFPAY_CHR='"+m_strSqlText(objMed.m_strIsSelfPay)+"',"+
                "MEDICINEENGNAME_VCHR='"+m_strSqlText(objMed.m_strMedicineEngName)+"'," +
                "ASSISTCODE_CHR='"+m_strSqlText(objMed.m_strASSISTCODE_CHR)+"'," +
                "DOSAGE_DEC='"+objMed.m_dblDOSAGE_DEC+"'," +
                "DOSAGEUNIT_CHR='"+m_strSqlText(objMed.m_strDOSAGEUNIT_CHR)+"'," +
                "OPUNIT_CHR='"+m_strSqlText(objMed.m_strOPUNIT_CHR)+"'," +
                "IPUNIT_CHR='"+m_strSqlText(objMed.m_strIPUNIT_CHR)+"'," +
                "PACKQTY_DEC="+objMed.m_dblPACKQTY_DEC+"," +
                "NOQTYFLAG_INT="+objMed.m_intNOQTYFLAG_INT+"," +
                "TRADEPRICE_MNY="+objMed.m_dblTRADEPRICE_MNY+"," +
                "UNITPRICE_MNY="+objMed.m_dblUNITPRICE_MNY+
                " Where MEDICINEID_CHR='"+m_strSqlText(OldID)+"' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";

            clsHRPTableService p_objHRPSvc=new clsHRPTableService();
            try
            {
                lngRes = p_objHRPSvc.DoExcute(strSQL);
                // On a positive result the service is disposed here as well as in finally.
                if(lngRes > 0) p_objHRPSvc.Dispose();	
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteMedicineByID(IPrincipal obj_Principal,string strID, bool isDeleItem, string strEmpID, string p_strHjalririaID)
        {
            long lngRes=0;
            clsRecordMark_VO objRecordMark_VO = new clsRecordMark_VO();
            clsRecordMarkWriter objOperateInfoWriter = new clsRecordMarkWriter();
            lngRes = m_lngCheckCallPrivilege(obj_Principal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc",
                "m_lngDeleteMedicineByID");
            if(lngRes < 0 ) return -1;
			
            // Deletion is matched on both the drug ID and p_strHjalririaID, so the same ID under
            // another p_strHjalririaID is untouched.
            String strSQL="Delete T_BSE_MEDICINE Where MEDICINEID_CHR='"+m_strSqlText(strID) + "' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
            clsHRPTableService p_objHRPSvc=new clsHRPTableService();
            try
            {
                    lngRes = p_objHRPSvc.DoExcute(strSQL);
                    // The audit record stores the operator and the exact SQL text; it is written
                    // only after DoExcute returns without throwing, and a failure in either call
                    // lands in the catch below.
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSQL;
                    objOperateInfoWriter.m_mthAddNewRecord(objRecordMark_VO);

			
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
                // Unlike the later steps, a failure here disposes the service and returns -1 at
                // once, so the charge-item deletes are skipped.
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
                return -1;
            }

            // The insurance charge-item rows are deleted before T_BSE_CHARGEITEM, because the
            // first statement looks up ITEMID_CHR through T_BSE_CHARGEITEM; reversing the order
            // would leave the subquery nothing to find.
            if (isDeleItem) 
            {
                //删除收费项目表对应项
                strSQL= "Delete t_aid_inschargeitem Where ITEMID_CHR = (SELECT ITEMID_CHR FROM T_BSE_CHARGEITEM WHERE ITEMSRCID_VCHR='" + m_strSqlText(strID) + "' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "') and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
                // The = comparison needs the subquery to return at most one row, and the database
                // raises an error otherwise; that error is logged here and the charge-item delete
                // still runs.
                try
                {
                    lngRes = p_objHRPSvc.DoExcute(strSQL);
                }
                catch(Exception objEx)
                {
                    string strMsg = objEx.Message;
                    clsLogText objLog = new clsLogText();
                    bool ret = objLog.LogError(objEx);
                }
                // Only charge items with ITEMSRCTYPE_INT=1 whose ITEMSRCID_VCHR equals the drug ID
                // are removed.
                strSQL = "Delete T_BSE_CHARGEITEM Where ITEMSRCID_VCHR='"+m_strSqlText(strID)+"' and ITEMSRCTYPE_INT=1 and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";

                try
                {
                    lngRes = p_objHRPSvc.DoExcute(strSQL);
                    // The audit record object is reused, so only its detail text changes, to the
                    // charge-item delete statement.
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSQL;
                    objOperateInfoWriter.m_mthAddNewRecord(objRecordMark_VO);
                }
                catch(Exception objEx)
                {
                    string strMsg = objEx.Message;
                    clsLogText objLog = new clsLogText();
                    bool ret = objLog.LogError(objEx);
                }
                finally
                {
                    // Disposing in this finally nulls p_objHRPSvc, so the check after the if block
                    // finds nothing left to dispose on this path.
                    if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
                }
            }
            if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            // When isDeleItem is true, lngRes reflects the T_BSE_CHARGEITEM delete, or the
            // inscharge delete if that later one threw, not the drug delete.
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteMedByID(IPrincipal obj_Principal,string strID,string p_strHjalririaID)
        {
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(obj_Principal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc",
                "m_lngDeleteMedByID");
            if(lngRes < 0 ) return -1;
			
            String strSQL="update T_BSE_MEDICINE set MEDICINESTDID_CHR='',MEDICINESTDESC_VCHR=''  Where MEDICINEID_CHR='"+m_strSqlText(strID) + "' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
            clsHRPTableService p_objHRPSvc=new clsHRPTableService();
            try
            {
                lngRes = p_objHRPSvc.DoExcute(strSQL);
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return lngRes;
        }

        /// <summary>根据药拼音码/自定码查询药卡
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strMedID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindMedicineByID( IPrincipal p_objPrincipal,string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // The out array is set before the privilege check, so it is an empty array even when
            // the method returns -1.
            p_objResultArr = new clsMedicine_VO[0];
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngFindMedicineByID");
            if(lngRes < 0 ) return (-1);

            // The type, preparation type and vendor names come from left joins filtered by
            // p_strHjalririaID; the WHERE clause also requires b.hjalririaid_chr to match, so a
            // drug without a matching type row is not returned.
            string strSQL ="SELECT a.*,b.MEDICINETYPENAME_VCHR,c.MEDICINEPREPTYPENAME_VCHR,d.VENDORNAME_VCHR FROM T_BSE_MEDICINE a " +
                " Left Outer Join T_AID_MEDICINETYPE b On b.MEDICINETYPEID_CHR=a.MEDICINETYPEID_CHR and b.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) +
                "' Left Outer Join T_AID_MEDICINEPREPTYPE c On c.MEDICINEPREPTYPE_CHR=a.MEDICINEPREPTYPE_CHR and c.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) +
                "' Left Outer Join T_BSE_VENDOR d On d.VENDORID_CHR=a.PRODUCTORID_CHR and d.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) +
                "' Where MEDICINEID_CHR='"+m_strSqlText(strMedID) + "' and b.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
    
            // Both the mapping from rows into clsMedicine_VO and the return code come from
            // m_getResult.
            lngRes = this.m_getResult(strSQL,out p_objResultArr);
            return lngRes;
        }		
        /// <summary>通过SQL语句部分查询药品清单内容
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strSubSQL"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindMedicineByAny(IPrincipal p_objPrincipal,string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaID)
        {
                // Runs the standard drug query with joins, then appends strSubSQL as given, so the
                // caller controls filtering and ordering.
                long lngRes=0;
                p_objResultArr = new clsMedicine_VO[0];
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngFindMedicineByAny");
                if(lngRes < 0 ) return (-1);

                string strSQL ="SELECT a.*,b.MEDICINETYPENAME_VCHR,c.MEDICINEPREPTYPENAME_VCHR,d.VENDORNAME_VCHR FROM T_BSE_MEDICINE a " +
                    " Left Outer Join T_AID_MEDICINETYPE b On b.MEDICINETYPEID_CHR=a.MEDICINETYPEID_CHR and b.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) +
                    "' Left Outer Join T_AID_MEDICINEPREPTYPE c On c.MEDICINEPREPTYPE_CHR=a.MEDICINEPREPTYPE_CHR and c.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) +
                    "'Left Outer Join T_BSE_VENDOR d On d.VENDORID_CHR=a.PRODUCTORID_CHR and d.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";

                // strSubSQL is appended verbatim after the last join condition's closing quote, so
                // it must start with a space and its own keyword, for example " where
                // a.MEDICINEID_CHR like '01%'"; an empty fragment returns drugs of every
                // p_strHjalririaID.
                strSQL += strSubSQL;
    
                lngRes = this.m_getResult(strSQL,out p_objResultArr);
                return lngRes;
        }

        /// <summary>添加一条药品种类记录,删除一条指定药品种类,更新指定药品种类
        /// </summary>
        /// <param name="p_objMed"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDoAddNewMedicineType(IPrincipal obj_Principal,clsMedicineType_VO objMedType, string p_strHjalririaID)
        {
            // Inserts one medicine type stamped with p_strHjalririaID and returns the DoExcute
            // result, or 0 if it throws.
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(obj_Principal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngDoAddNewMedicineType");
            if(lngRes < 0 ) return (-1);
            clsHRPTableService p_objHRPSvc = new clsHRPTableService();
            try
            {
                // Building the SQL inside the try means a null objMedType is logged and reported
                // as 0 rather than thrown.
                string strSQL="Insert Into T_AID_MEDICINETYPE (MEDICINETYPEID_CHR,MEDICINETYPENAME_VCHR, hjalririaid_chr)"+
                   "Values('"+m_strSqlText(objMedType.m_strMedicineTypeID)+"','"+m_strSqlText(objMedType.m_strMedicineTypeName)+"', '"+m_strSqlText(p_strHjalririaID)+"')";
            
                lngRes = p_objHRPSvc.DoExcute(strSQL);
                if(lngRes > 0) p_objHRPSvc.Dispose();
            }
            catch(Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return lngRes;            
        }

        [AutoComplete]
        public long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal,clsMedicineType_VO objMed,string OldID,string p_strHjalririaID)
        {
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(obj_Principal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc",
                "m_lngDoUpdMedicineTypeByID");
            if(lngRes < 0 ) return -1;
			
            // Within one p_strHjalririaID, if OldID matches no row the update affects nothing, and
            // the return value is whatever DoExcute reports for that.
            String strSQL="UPdate T_Aid_MedicineType Set MEDICINETYPEID_CHR='"+m_strSqlText(objMed.m_strMedicineTypeID)+"',MEDICINETYPENAME_VCHR='"+m_strSqlText(objMed.m_strMedicineTypeName)+"' "+
                " Where MEDICINETYPEID_CHR='"+m_strSqlText(OldID)+"' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";

            clsHRPTableService p_objHRPSvc=new clsHRPTableService();
            try
            {
                lngRes = p_objHRPSvc.DoExcute(strSQL);
                if(lngRes > 0) p_objHRPSvc.Dispose();	
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }

            return lngRes;
        }

        //查询单个类型
        [AutoComplete]
        public long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal ,string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // The result is an array even for a single ID; it holds one element per matching row,
            // or is empty when nothing matches.
            p_objResultArr = new clsMedicineType_VO[0];
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngFindMedicineTypeByID");
            if(lngRes < 0 ) return -1;

            string strSQL="SELECT * FROM T_Aid_MedicineType Where MEDICINETYPEID_CHR='"+m_strSqlText(strMedTypeID) + "' and hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
    
            // Row mapping and error logging are delegated to m_getMedTypeResult, which also
            // supplies the return code.
            lngRes = this.m_getMedTypeResult(strSQL,out p_objResultArr);
            return lngRes;
        }				

        //查询所有类型
        [AutoComplete]
        public long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // Lists every medicine type for p_strHjalririaID through the same helper, in the order
            // the database returns them.
            p_objResultArr = new clsMedicineType_VO[0];
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc",
                "m_lngFindAllMedicineType");
            if(lngRes < 0 ) return -1;

            string strSQL = "SELECT * FROM T_Aid_MedicineType where hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
    
            lngRes = this.m_getMedTypeResult(strSQL,out p_objResultArr);
            return lngRes;
        }				

        [AutoComplete]
        public long m_lngFindAllMeicinePrep( IPrincipal p_objPrincipal,out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsMedicinePrepType_VO[0];
            System.Data.DataTable dtbResult = new DataTable();
            long lngRes=0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc","m_lngFindAllMeicinePrep");
            if(lngRes < 0 ) return (-1);

            // The column list names exactly the four fields read below; adding a mapped field
            // requires adding its column here too.
            string p_strSQL = "select a.medicinepreptype_chr,\r\n       a.medicinepreptypename_vchr,\r\n       a.flaga_int,\r\n       a.pieceflag_int\r\n  from t_aid_medicinepreptype a where a.hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
    
            clsHRPTableService	p_objHRPSvc=new clsHRPTableService();

            try
            {
                lngRes = p_objHRPSvc.lngGetDataTableWithoutParameters(p_strSQL, ref dtbResult);
                // An empty array is returned when the code is non-positive or there are no rows.
                if(lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsMedicinePrepType_VO[dtbResult.Rows.Count];
                    for(int i=0; i<p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicinePrepType_VO();

                        p_objResultArr[i].m_strMedicinePrepTypeID = dtbResult.Rows[i]["MEDICINEPREPTYPE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedicinePrepTypeName = dtbResult.Rows[i]["MEDICINEPREPTYPENAME_VCHR"].ToString().Trim();
                        // FLAGA_INT is stored as m_intDoseType. int.Parse throws on the empty
                        // string produced by a NULL in either flag column; the catch logs it and
                        // leaves the array sized with null entries from that row on.
                        p_objResultArr[i].m_intDoseType = int.Parse(dtbResult.Rows[i]["FLAGA_INT"].ToString().Trim());
                        p_objResultArr[i].m_intPIECEFLAG_INT = int.Parse(dtbResult.Rows[i]["PIECEFLAG_INT"].ToString().Trim());
                    }
                }
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return lngRes; 
        }

        #region 提供UI层初始化显示
        [AutoComplete]
        public long m_lngGetMedicine(IPrincipal p_objPrincipal,out DataTable dtbResult, string p_strHjalririaID)
        {
            long lngRes=0;
            // dtbResult stays null when the privilege check fails; callers must check the return
            // code before using it.
            dtbResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsMedStoreBseInfoSvc","m_lngGetMedicine");
            if(lngRes < 0 ) return (-1);

            // Only rows with deleted_int=0 are returned, unlike the other drug queries, which do
            // not filter on that column.
            String strSQL = "SELECT MEDICINEID_CHR,MEDICINENAME_VCHR,MEDSPEC_VCHR,OPUNIT_CHR,UNITPRICE_MNY FROM T_BSE_MEDICINE where deleted_int=0 and   hjalririaid_chr = '" + m_strSqlText(p_strHjalririaID) + "'";
    
            clsHRPTableService	p_objHRPSvc=new clsHRPTableService();
            try
            {
                // The table is filled through the ref parameter, and the call's code is returned;
                // an exception is logged and the method returns the privilege-check value.
                lngRes = p_objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
            }
            catch(Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool ret = objLog.LogError(objEx);
            }
            finally
            {
                if(p_objHRPSvc != null)	{p_objHRPSvc.Dispose();	p_objHRPSvc = null;}
            }
            return lngRes;
        }
        #endregion

    }
}
