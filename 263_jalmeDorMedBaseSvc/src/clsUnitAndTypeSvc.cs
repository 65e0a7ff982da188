/*
 * Lists, adds, renames and deletes rows in four lookup tables kept per hjalriria: units, medicine
 * types, preparation types and medicine sorts. It can also work out the next numeric code for a
 * table, or look up a name by its code. Each public method first passes the principal and a method
 * name to m_lngCheckCallPrivilege and returns -1 when the result is negative. It then builds SQL
 * text by concatenation, with string values escaped through m_strQuote, and runs it on a new
 * clsHRPTableService that its finally block disposes. Reads copy the DataTable rows into
 * value-object arrays, and writes pass their statement to DoExcute. This class declares no fields,
 * so nothing it defines carries over from one call to the next.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Base.Svc
{
	/// <summary>
	/// Pooling lets COM+ reuse instances between callers, and this class adds no fields of its own
	/// that a reused instance could carry over. Supported makes a call join the caller's COM+
	/// transaction when one exists and run without one otherwise.
	/// </summary>
	[ObjectPooling(true),Transaction(TransactionOption.Supported)]      
	public class clsUnitAndTypeSvc : clsMiddleTierBase
	{
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null comes back as null, and concatenating a null adds nothing to the SQL text, so
        /// the literal ends up empty.
        /// </summary>
        private static string m_strQuote(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

		/// <summary>
		/// Returns one hjalriria's units as clsUnit_VO objects that carry an ID and a name. The
		/// query also selects usercode_chr, but that column is never copied into the objects.
		/// </summary>
		[AutoComplete]
		public long m_lngFindAllUnit(IPrincipal p_objPrincipal,out clsUnit_VO[] p_objResultArr, string p_strHjalririaID)
		{
            // Set before the privilege check, so a refused call, a failed query or an empty result
            // each hands back a zero-length array rather than null.
            p_objResultArr = new clsUnit_VO[0];
            long lngRes = 0;
            // A zero or positive result is kept in lngRes until the query overwrites it. If the
            // query call throws, that earlier value is what the method returns.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, 
                    "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllUnit");
			if(lngRes < 0)   
				return -1; 
			
			DataTable dtbResult= new DataTable();
			
			string strSQL =
				"select a.unitid_chr, a.unitname_chr, a.usercode_chr from t_aid_unit a where a.hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
			
			clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{
				lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
                // The empty array is replaced only when the status is positive and at least one
                // row came back. Trim removes surrounding blanks, so a stored value of "kg  " is
                // returned as "kg".
                if ((lngRes > 0) && (dtbResult.Rows.Count > 0))
                {
                    p_objResultArr = new clsUnit_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsUnit_VO();
                        p_objResultArr[i].m_strUnitID = dtbResult.Rows[i]["UNITID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strUnitName = dtbResult.Rows[i]["UNITNAME_CHR"].ToString().Trim();
                    }
                }
			}
			catch(Exception objEX)
			{
				// The exception is logged and not rethrown, so the method still returns normally
				// and AutoComplete treats the call as finished.
				string strErrMsg = objEX.Message;
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
			
			return lngRes;			
		}
        /// <summary>
        /// 用于显示.
        /// </summary>
        /// <param name="p_strHjalririaID">医院编号</param>
        [AutoComplete]
        public long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // Returns medicine types for one hjalriria. The privilege check runs here, and the
            // query and row mapping are done by m_getMedTypeResult.
            p_objResultArr = new clsMedicineType_VO[0];
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllMedicineType");

            if (lngRes < 0)
                return -1;

            string strSQL =
            "select medicinetypeid_chr, " +
                   "medicinetypename_vchr " +
              "from t_aid_medicinetype where hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";

            // The hjalriria filter is already inside strSQL. The helper only runs the query and
            // maps the two columns.
            lngRes = this.m_getMedTypeResult(strSQL, out p_objResultArr, p_strHjalririaID);

            // The helper's status goes straight back to the caller. It is 0 when the query call
            // itself threw, because the helper starts lngRes at 0.
            return lngRes;
        }


        /// <summary>
        /// Runs a SELECT that is already filtered and maps MEDICINETYPEID_CHR and
        /// MEDICINETYPENAME_VCHR into clsMedicineType_VO. Any SQL passed in must return those two
        /// column names; otherwise the row lookup throws, and the catch logs the error after the
        /// array has already been allocated.
        /// </summary>
        [AutoComplete]
        private long m_getMedTypeResult(string strSQL, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objResultArr = new clsMedicineType_VO[0];

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();

                // The DataTable lookup resolves column names case-insensitively when there is no
                // exact match, so the upper-case names used below also match columns returned in
                // another case.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);

                if ((lngRes > 0) && (dtbResult.Rows.Count > 0))
                {
                    p_objResultArr = new clsMedicineType_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicineType_VO();
                        p_objResultArr[i].m_strMedicineTypeID = dtbResult.Rows[i]["MEDICINETYPEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedicineTypeName = dtbResult.Rows[i]["MEDICINETYPENAME_VCHR"].ToString().Trim();
                    }
                }

            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }
		/// <summary>
		/// Lists preparation types together with two integer flags: FLAGA_INT is stored in
		/// m_intDoseType and PIECEFLAG_INT in m_intPIECEFLAG_INT.
		/// </summary>
		[AutoComplete]
		public long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal,out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaID)
		{
            p_objResultArr = new clsMedicinePrepType_VO[0];

            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllMeicinePrep");
			if(lngRes < 0)   
				return -1; 

			DataTable dtbResult= new DataTable();
			
			string strSQL = 
				"select medicinepreptype_chr," +
			       "       medicinepreptypename_vchr," +
				   "       flaga_int," +
				   "       pieceflag_int" +
                  "     from t_aid_medicinepreptype where hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";

			clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{
				lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
                if ((lngRes > 0) && (dtbResult.Rows.Count > 0))
                {
                    p_objResultArr = new clsMedicinePrepType_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicinePrepType_VO();
                        p_objResultArr[i].m_strMedicinePrepTypeID = dtbResult.Rows[i]["MEDICINEPREPTYPE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strMedicinePrepTypeName = dtbResult.Rows[i]["MEDICINEPREPTYPENAME_VCHR"].ToString().Trim();
                        // int.Parse accepts only a plain integer string. An empty value from a
                        // NULL flag, or text such as "1.0", throws a FormatException. The catch
                        // logs it, and the caller is left with the array already allocated, with
                        // only the rows before the failing one filled in.
                        p_objResultArr[i].m_intDoseType = int.Parse(dtbResult.Rows[i]["FLAGA_INT"].ToString().Trim());
                        p_objResultArr[i].m_intPIECEFLAG_INT = int.Parse(dtbResult.Rows[i]["PIECEFLAG_INT"].ToString().Trim());
                    }
                }
			}
			catch(Exception objEX)
			{
				string strErrMsg = objEX.Message;
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
			
			return lngRes;
		}
		/// <summary>
		/// Inserts one unit row for the hjalriria, taking only m_strUnitID and m_strUnitName from
		/// objUnit. DoExcute's status is returned; if DoExcute throws, lngRes keeps the
		/// privilege-check value.
		/// </summary>
		[AutoComplete]
        public long m_lngDoAddNewUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoAddNewUnit");
            if (lngRes < 0)
                return -1; 
            clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{  
                // No existence check runs before the insert, so whether a repeated unit ID is
                // accepted depends on the table's own constraints. A rejection reaches only the
                // log.
                string strSQL = "Insert Into T_AID_UNIT (UNITID_CHR,UNITNAME_CHR, hjalririaid_chr)Values('"
                    + m_strQuote(objUnit.m_strUnitID) + "','" + m_strQuote(objUnit.m_strUnitName) + "', '" + m_strQuote(p_strHjalririaID) + "')";
                lngRes = objHRPSvc.DoExcute(strSQL);
				if (lngRes > 0) 
					objHRPSvc.Dispose();
			}
			catch(Exception objEX)
			{
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
			return lngRes;

		}
		/// <summary>
		/// To rename code 3 to 30, call with objUnit.m_strUnitID set to "30" and OldID set to "3".
		/// Passing the same code in both changes only the name.
		/// </summary>
		[AutoComplete]
        public long m_lngDoUpdUnit(IPrincipal obj_Principal, clsUnit_VO objUnit, string OldID, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoUpdUnit");
            if (lngRes < 0)
                return -1; 
            // The ID column itself is rewritten, so OldID locates the row and objUnit may carry a
            // new code. Filtering on the hjalriria keeps the same code in other hjalririas
            // untouched.
            string strSQL = "UPdate T_AID_UNIT Set UNITID_CHR='" + m_strQuote(objUnit.m_strUnitID) +
                "',UNITNAME_CHR='" + m_strQuote(objUnit.m_strUnitName) + "'" +
                "  Where UNITID_CHR='" + m_strQuote(OldID) + "'" +
                " and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;		
		}
		/// <summary>
		/// Adds a medicine type with an ID and a name. These are the rows that
		/// m_lngFindAllMedicineType reads and that m_lngMaxID numbers when sType is 2.
		/// </summary>
		[AutoComplete]
        public long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoAddNewMedicineType");
            if (lngRes < 0)
                return -1; 
            clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{       
				// A null ID or name leaves an empty literal in the statement, because m_strQuote
				// passes null through and concatenation adds nothing.
				string strSQL = "Insert Into T_AID_MEDICINETYPE (MEDICINETYPEID_CHR,MEDICINETYPENAME_VCHR, hjalririaid_chr)Values('"
                    + m_strQuote(objMedType.m_strMedicineTypeID) + "','" + m_strQuote(objMedType.m_strMedicineTypeName) + "', '" + m_strQuote(p_strHjalririaID) + "')";
				
				lngRes = objHRPSvc.DoExcute(strSQL);
				if (lngRes > 0) 
					objHRPSvc.Dispose();
			}
			catch(Exception objEX)
			{
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
            return lngRes;

		}
		/// <summary>
		/// The table name is written as T_Aid_MedicineType here. Unquoted SQL identifiers are not
		/// case-sensitive, so this names the same table that the insert and the delete use.
		/// </summary>
		[AutoComplete]
        public long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoUpdMedicineTypeByID");
            if (lngRes < 0)
                return -1; 
            // OldID locates the row and objMed may carry a new code. Only rows of this hjalriria
            // are changed.
            string strSQL = "UPdate T_Aid_MedicineType Set MEDICINETYPEID_CHR='" + m_strQuote(objMed.m_strMedicineTypeID) +
                "',MEDICINETYPENAME_VCHR='" + m_strQuote(objMed.m_strMedicineTypeName) + "'" +
                "  Where MEDICINETYPEID_CHR='" + m_strQuote(OldID) + "'" +
                " and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;		

		}
		/// <summary>
		/// Takes the unit code as a plain string, whereas m_lngDeleteMedicineTypeByID reads its
		/// code from a value object.
		/// </summary>
		[AutoComplete]
        public long m_lngDeleteUnit(IPrincipal obj_Principal, string strUnitID, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDeleteUnit");
            if (lngRes < 0)
                return -1; 
            // The hjalriria filter limits the delete to this hjalriria's row; the same unit code in
            // another hjalriria is kept.
            string strSQL = "Delete T_AID_UNIT Where UNITID_CHR='" + m_strQuote(strUnitID) + "' and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // When no row in this hjalriria has the code, the DELETE removes nothing. What
                // lngRes then holds is whatever DoExcute reports.
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            } 
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;		
		}

		//取最大编码
		//BEGIN CHK HISVERSION-药品1期
        public long m_lngMaxID(IPrincipal p_objPrincipal, byte sType, out string p_strItemID, string p_strHjalririaID)
		{
            // Left null when the privilege check fails. Once GetMaxID runs, it is never null,
            // because GetMaxID presets it to "1".
            p_strItemID = null;

            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngMaxID");
			if(lngRes < 0)   
				return -1;

            string strTable = null;
            string strField = null;

            // sType chooses the table and code column: 1 for units, 2 for medicine types, 3 for
            // preparation types and 4 for medicine sorts. m_lngGetItemByID uses the same
            // numbering.
            switch (sType)
            {
                //药品剂型
                case 2:
                    strTable = "T_AID_MEDICINETYPE";
                    strField = "MEDICINETYPEID_CHR";
                    break;
                //药品计量单位
                case 1:
                    strTable = "T_AID_UNIT";
                    strField = "UNITID_CHR";
                    break;
                //药品包装单位
                case 3:
                    strTable = "T_AID_MEDICINEPREPTYPE";
                    strField = "MEDICINEPREPTYPE_CHR";
                    break;
                //药品分类
                case 4:
                    strTable = "t_bse_medicinesort";
                    strField = "msortcode_vchr";
                    break;
                    
                default:
                    break;
            }

            try
            {
                // GetMaxID's own return value is discarded. The caller gets lngRes from the
                // privilege check, so the computed code in p_strItemID is the result to read.
                GetMaxID(strTable, strField, out p_strItemID, p_strHjalririaID);
            } 
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
		    return lngRes;
		}

		/// <summary>
		/// Reads the largest code as a number and returns one more. For codes "7", "10" and "9",
		/// TO_NUMBER makes MAX return 10, whereas a MAX over text would return "9", so strID
		/// becomes "11".
		/// </summary>
		[AutoComplete]
        private long GetMaxID(string strTable, string strField, out string strID, string p_strHjalririaID)
		{
			// Stays "1" when the query status is not positive and the method returns -1 early; the
			// finally still disposes the service.
			strID = "1";
            // Every code in the column for this hjalriria must convert through TO_NUMBER.
            // Otherwise the database raises an error, and the catch logs it.
            string strSQL = "SELECT MAX (TO_NUMBER((" + strField + "))) AS MaxID FROM " + strTable + " where hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
			long lngRes = 0;
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			try
			{
				//执行查询
				DataTable dtbResult = new DataTable();
				lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
				if (lngRes <= 0) return -1;

				if (dtbResult.Rows.Count > 0) 
					strID = dtbResult.Rows[0][0].ToString().Trim();
				// MAX over no rows still returns one row, holding NULL, and a DBNull becomes ""
				// through ToString(). So an empty table for this hjalriria lands here rather than
				// in the Rows.Count check.
				if (strID == "")
                {
                    if (strTable == "t_bse_medicinesort") //如果无药品分类，那么在默认分类0的基础上新建一个
                    {
                        strID = "0";
                    }
                    else
                    {
                        strID = "1";
                    }
                }
				else
					strID = System.Convert.ToString(int.Parse(strID.ToString()) + 1);
			}
			catch(Exception objEX)
			{			
				string strErrMsg = objEX.Message;
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	

			return lngRes;
		}

		//取名称
		[AutoComplete]
        public long m_lngGetItemByID(IPrincipal p_objPrincipal, byte sType, string strID, out string p_strItemName, string p_strHjalririaID)
		{		
            // Starts empty so that a refused call, a failed query or a missing code all return an
            // empty name.
            p_strItemName = "";
            long lngRes = 0;
            // The check is made under the method name m_lngFindAllUnit, so this lookup follows
            // whatever rights are set for that name, whichever table sType selects.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllUnit");
            if (lngRes < 0)
                return -1;

			//--获取表名和字段名
			string strTable = null;
			string strField = null;
			// strField2 names the column that is returned, while strField is the code column used
			// for matching.
			string strField2 = null;

			switch (sType)
			{
				//药品剂型
				case 2:
					strTable = "T_AID_MEDICINETYPE";
					strField = "MEDICINETYPEID_CHR";
					strField2 = "MEDICINETYPENAME_VCHR";
					break;
					//药品计量单位
				case 1:
					strTable = "T_AID_UNIT";
					strField = "UNITID_CHR";
					strField2 = "UNITNAME_CHR";
					break;
					//药品包装单位
				case 3:
					strTable = "T_AID_MEDICINEPREPTYPE";
					strField = "MEDICINEPREPTYPE_CHR";
					strField2 = "MEDICINEPREPTYPENAME_VCHR";
					break;
                //药品分类
                case 4:
                    strTable = "t_bse_medicinesort";
                    strField = "msortcode_vchr";
                    strField2 = "msortname_vchr";
                    break;
				default:
					break;
			}
			// The code is compared through TO_NUMBER, so the stored code is converted to a number
			// for the comparison. An ID of "05" therefore finds a row stored as "5".
			string strSQL = "SELECT " + strField2 + " AS ItemName FROM " + strTable + " Where " + strField 
                + "=TO_NUMBER('" + m_strQuote(strID) + "')" +
                " and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
			clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{
				//执行查询
				DataTable dtbResult= new DataTable();
				lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);
				// A non-positive status returns -1 with p_strItemName still empty; the finally
				// block disposes the service before the method exits.
				if(lngRes <= 0)  return -1;

				// Only the first row is read. When nothing matches, the name stays empty while the
				// status is still the positive query result, so callers must test the name, not
				// the status, to detect a missing code.
				if (dtbResult.Rows.Count>0) 
                    p_strItemName = dtbResult.Rows[0][0].ToString().Trim();
				
			}
			catch(Exception objEX)
			{			
				string strErrMsg = objEX.Message;
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
			
			return lngRes;
		}
		//END CHK HISVERSION
		[AutoComplete]
        public long m_lngDoAddNewPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO p_objMed, string p_strHjalririaID)
		{
            // Inserts a preparation type with its name and both flags for the hjalriria, and
            // returns DoExcute's status.
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoAddNewPrepType");
            if (lngRes < 0)
                return -1; 
            clsHRPTableService objHRPSvc=new clsHRPTableService();
			try
			{
				// The string fields are escaped and the two flags are appended as unquoted
				// integers. FLAGA_INT receives m_intDoseType and PIECEFLAG_INT receives
				// m_intPIECEFLAG_INT, the same pairing m_lngFindAllMeicinePrep reads back, so a
				// row read and then written keeps its flags.
				string strSQL = "Insert Into T_AID_MEDICINEPREPTYPE (MEDICINEPREPTYPE_CHR,MEDICINEPREPTYPENAME_VCHR,FLAGA_INT,PIECEFLAG_INT, hjalririaid_chr)Values('"
                    + m_strQuote(p_objMed.m_strMedicinePrepTypeID) + "','" + m_strQuote(p_objMed.m_strMedicinePrepTypeName) + "'," + p_objMed.m_intDoseType + ","
                    + p_objMed.m_intPIECEFLAG_INT + " , '" + m_strQuote(p_strHjalririaID) + "')";
				
                lngRes = objHRPSvc.DoExcute(strSQL);
				if (lngRes > 0) 
					objHRPSvc.Dispose();
			}
			catch(Exception objEX)
			{
				clsLogText objLogText = new clsLogText();
				bool blnLogSucceed = objLogText.LogError(objEX);
			}
			finally
			{
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}	
			return lngRes;

		}
		/// <summary>
		/// Works like the unit rename: objType carries the new code, name and flags, and OldID
		/// picks the row to change.
		/// </summary>
		[AutoComplete]
        public long m_lngDoUpdPrepType(IPrincipal obj_Principal, clsMedicinePrepType_VO objType, string OldID, string p_strHjalririaID)
		{
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoUpdPrepType");
            if (lngRes < 0)
                return -1;   
            // The two flag values are written as unquoted integers alongside the renamed code;
            // OldID locates the row within this hjalriria.
            string strSQL = "UPdate T_AID_MEDICINEPREPTYPE Set MEDICINEPREPTYPE_CHR='"
                + m_strQuote(objType.m_strMedicinePrepTypeID) + "',MEDICINEPREPTYPENAME_VCHR='" + m_strQuote(objType.m_strMedicinePrepTypeName) + "' "
                + " ,FLAGA_INT=" + objType.m_intDoseType + ",PIECEFLAG_INT = " + objType.m_intPIECEFLAG_INT
                + " Where MEDICINEPREPTYPE_CHR='" + m_strQuote(OldID) + "'" +
                " and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;

		}

		/// <summary>
		/// Only objMed.m_strMedicineTypeID is used; the name in the object plays no part in
		/// choosing the row.
		/// </summary>
		[AutoComplete]
        public long m_lngDeleteMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string p_strHjalririaID)
		{	
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDeleteMedicineTypeByID");
            if (lngRes < 0)
                return -1;
            // Limited to this hjalriria like the other deletes, so the same type code in another
            // hjalriria stays.
            string strSQL = "Delete T_AID_MEDICINETYPE Where MEDICINETYPEID_CHR='" + m_strQuote(objMed.m_strMedicineTypeID) + "' and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.DoExcute(strSQL);
                objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
		}

		//BEGIN CHK HISVERSION
		[AutoComplete]
        public long m_lngDeletePrepType(IPrincipal obj_Principal, string strPrepTypeID, string p_strHjalririaID)
		{
            // Removes a preparation type by code within the hjalriria. The code is the one
            // m_lngMaxID and m_lngGetItemByID handle under sType 3.
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDeletePrepType");
            if (lngRes < 0)
                return -1;
            string strSQL = "Delete T_AID_MEDICINEPREPTYPE Where MEDICINEPREPTYPE_CHR='" + m_strQuote(strPrepTypeID) + "' and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;		
		}
		//END CHK HISVERSION

		#region 药品分类:在t_bse_medicinesort表里
		[AutoComplete]
        public long m_lngFindAllMedicineSort(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // Lists medicine sorts through clsMedicineType_VO. The sort code goes into
            // m_strMedicineTypeID and the sort name into m_strMedicineTypeName, so one value
            // object serves both the type and sort tables.
            p_objResultArr = new clsMedicineType_VO[0];
            long lngRes = 0;
            // Checked under the name m_lngFindAllMedicineType, so access to sorts follows the
            // rights set for that name.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngFindAllMedicineType");
            if (lngRes < 0)
                return -1;

            string strSQL = "select t.msortcode_vchr,t.msortname_vchr from t_bse_medicinesort t where t.hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();

                // Unlike m_lngFindAllMedicineType, this query is run here rather than through
                // m_getMedTypeResult, because the column names differ.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtbResult);

                if ((lngRes > 0) && (dtbResult.Rows.Count > 0))
                {
                    p_objResultArr = new clsMedicineType_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsMedicineType_VO();
                        // Column names are given in lower case here; the DataTable lookup still
                        // matches the returned columns because it is case-insensitive when there
                        // is no exact match.
                        p_objResultArr[i].m_strMedicineTypeID = dtbResult.Rows[i]["msortcode_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strMedicineTypeName = dtbResult.Rows[i]["msortname_vchr"].ToString().Trim();
                    }
                }

            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Inserts a sort row from a clsMedicineType_VO. m_lngMaxID with sType 4 supplies the next
        /// code, starting at "0" for a hjalriria that has no sorts yet.
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewMedicineSort(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Checked under the name m_lngDoAddNewMedicineType, so adding a sort needs the same
            // rights as adding a medicine type.
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoAddNewMedicineType");
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string strSQL = "insert into t_bse_medicinesort (msortcode_vchr,msortname_vchr, hjalririaid_chr) values('"
                   + m_strQuote(objMedType.m_strMedicineTypeID) + "','" + m_strQuote(objMedType.m_strMedicineTypeName) + "', '" + m_strQuote(p_strHjalririaID) + "')";

                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Renames or relabels one sort. objMed supplies the new code and name, and the check below
        /// uses the name m_lngDoUpdMedicineTypeByID.
        /// </summary>
        [AutoComplete]
        public long m_lngDoUpdMedicineSortByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(obj_Principal,
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngDoUpdMedicineTypeByID");
            if (lngRes < 0)
                return -1;
            // The sort code itself can be changed; OldID locates the row within this hjalriria.
            string strSQL = "update t_bse_medicinesort set msortcode_vchr='" + m_strQuote(objMed.m_strMedicineTypeID) +
                "',msortname_vchr='" + m_strQuote(objMed.m_strMedicineTypeName) + "'" +
                "  Where msortcode_vchr='" + m_strQuote(OldID) + "'" +
                " and hjalririaid_chr = '" + m_strQuote(p_strHjalririaID) + "'";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // DoExcute's status is returned. If it throws, lngRes keeps the privilege-check
                // value and the error goes only to the log.
                lngRes = objHRPSvc.DoExcute(strSQL);
                if (lngRes > 0)
                    objHRPSvc.Dispose();
            }
            catch (Exception objEX)
            {
                string strErrMsg = objEX.Message;
                clsLogText objLogText = new clsLogText();
                bool blnLogSucceed = objLogText.LogError(objEX);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;

        }
		#endregion
	}
}
