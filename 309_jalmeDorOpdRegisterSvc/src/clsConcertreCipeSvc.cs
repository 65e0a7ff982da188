/*
 * Keeps the agreed-prescription data of a hjalriria. Recipe headers live in T_AID_CONCERTRECIPE,
 * their item rows in T_AID_CONCERTRECIPEDETAIL and their department links in
 * T_AID_CONCERTRECIPEDEPT, and the file also serves lookup lists and payment-type charge items.
 * Most public methods follow one path: a privilege check through m_lngCheckCallPrivilege that
 * returns -1 on a negative result, a fresh clsHRPTableService, a positional parameter array filled
 * in the order of the SQL placeholders, the statements, an exception logged through clsLogText and
 * swallowed, then disposal. Results are long status codes, with rows handed back through out
 * DataTables or value-object arrays. The class is a pooled COM+ component that requires a
 * transaction, and each method is AutoComplete.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Opd.ValueObject;




namespace jalmeDor.Opd.Register.Svc
{
	[ObjectPooling(true),Transaction(TransactionOption.Required)]
	public partial class clsConcertreCipeSvc:jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		//增加协定处方
		[AutoComplete]
		public long m_lngAddNewConcertreCipe(IPrincipal p_objPrincipal,string p_strHjalririaID, out string p_strRecordID,clsConcertrectpe_VO p_objRecord)
		{	
			// Inserts one recipe header built from p_objRecord under a newly generated
			// RECIPEID_CHR. A failed privilege check gives -1, and a failed ID generation gives
			// the generator's own negative code before any insert is tried. Otherwise the result
			// is the table service's status for the insert. FLAG_INT and DISEASENAME_VCHR are not
			// in this column list; m_lngAddNewConcertre is the insert that writes them.
			long l=0;
			// p_strRecordID is an out parameter, so it is assigned before the privilege check; a
			// caller that gets -1 sees an empty string.
			p_strRecordID="";
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewConcertreCipe");
			if (l<0) { return -1; }

			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			// lngGenerateID is called with 10 and fills p_strRecordID by reference from
			// RECIPEID_CHR of T_AID_CONCERTRECIPE. The ID is created before the insert so it can
			// be bound as the first value and handed back to the caller.
			l=objHRPSvc.lngGenerateID(10,"RECIPEID_CHR","T_AID_CONCERTRECIPE",ref p_strRecordID);
			if(l<0) 
				return l;
			
			string sql=@"INSERT INTO T_AID_CONCERTRECIPE (RECIPEID_CHR,RECIPENAME_CHR,PRIVILEGE_INT,USERCODE_CHR,WBCODE_CHR,PYCODE_CHR,STATUS_INT,CREATERID_CHR,hjalririaid_chr) VALUES (?,?,?,?,?,?,?,?,?)";
			System.Data.IDataParameter[] objParams=null;

			try
			{
				// CreateDatabaseParameter allocates the array by reference with one entry per
				// placeholder. The count must equal the number of question marks in the SQL,
				// because values are matched by position, not by name.
				objHRPSvc.CreateDatabaseParameter(9, ref objParams);
				// The chained assignment stores the new ID both in the parameter and in
				// p_objRecord.m_strRECIPEID_CHR, so the caller's value object carries the key as
				// well as the out parameter.
				objParams[0].Value = p_objRecord.m_strRECIPEID_CHR = p_strRecordID;
				objParams[1].Value = p_objRecord.m_strRECIPENAME_CHR;
				objParams[2].Value = p_objRecord.m_intPRIVILEGE_INT;
				objParams[3].Value = p_objRecord.m_strUSERCODE_CHR;
				objParams[4].Value = p_objRecord.m_strWBCODE_CHR;
				objParams[5].Value = p_objRecord.m_strPYCODE_CHR;
				objParams[6].Value = p_objRecord.m_intSTATUS_INT;
				objParams[7].Value = p_objRecord.m_strCREATERID_CHR;
				objParams[8].Value = p_strHjalririaID;
				// Resetting l to -1 before the call means a thrown exception does not leave the
				// earlier positive result in l to be returned as success. Every
				// lngExecuteParameterSQL call in this class is preceded by the same reset.
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				// The exception is logged and swallowed, so the method returns normally with l at
				// -1. Under AutoComplete a normal return votes to commit the COM+ transaction; the
				// explicit ContextUtil.SetAbort in m_lngAddNewConcertre is the one place in this
				// code that votes to abort.
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				// Dispose runs in finally, so the table service is released whether the insert
				// succeeded, returned a failure code or threw.
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//增加协定处方明细
		[AutoComplete]
		public long m_lngAddNewConcertreCipeDetail(IPrincipal p_objPrincipal,string p_strHjalririaID,out string p_strRecordID, clsConcertrecipeDetail_VO p_objRecord)
		{
			// Inserts one detail row under a newly generated DETAILID_CHR for the recipe named in
			// p_objRecord.m_strRECIPEID_CHR. The header is not looked up here; the caller supplies
			// its ID. Only item, quantity, usage and frequency are written. Dose quantity, days,
			// row number, part and sort columns are filled by the inserts in m_lngAddNewConcertre
			// and m_lngConcertreCipeDetailAddNEWDe.
			long l=0;
			p_strRecordID="";
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewConcertreCipeDetail");
			if (l<0) { return -1; }
			
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			l=objHRPSvc.lngGenerateID(10,"DETAILID_CHR","T_AID_CONCERTRECIPEDETAIL",ref p_strRecordID);
			if(l<0) 
				return l;
			
			string sql=@"INSERT INTO T_AID_CONCERTRECIPEDETAIL (RECIPEID_CHR,DETAILID_CHR,ITEMID_CHR,QTY_DEC,DOSETYPE_CHR,FREQID_CHR,hjalririaid_chr) VALUES (?,?,?,?,?,?,?)";
			System.Data.IDataParameter[] objParams=null;
			
			try
			{
				objHRPSvc.CreateDatabaseParameter(7, ref objParams);
				objParams[0].Value = p_objRecord.m_strRECIPEID_CHR;
				// The new detail ID is written back into p_objRecord.m_strDETAILID_CHR as well as
				// bound, so the value object and the out parameter hold the same key.
				objParams[1].Value = p_objRecord.m_strDETAILID_CHR = p_strRecordID;
				objParams[2].Value = p_objRecord.m_strITEMID_CHR;
				objParams[3].Value = p_objRecord.m_strQTY_DEC;
				// The usage and frequency IDs of the value object fill DOSETYPE_CHR and
				// FREQID_CHR; the quantity before them is bound as the string m_strQTY_DEC.
				objParams[4].Value = p_objRecord.m_strUsageID;
				objParams[5].Value = p_objRecord.m_strFrequencyID;
				objParams[6].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//检测通用码是否存在
		[AutoComplete]
		public long m_mthCheckCodeIsUsed(IPrincipal p_objPrincipal,string strCode,string strID,string strFLAG,string p_strHjalririaID)
		{
			// Tests whether an active recipe (STATUS_INT 1) of the same flag already uses strCode
			// as its USERCODE_CHR. There is no privilege check here. It returns 3 when a clash is
			// found; otherwise it returns the query's status code unchanged, so 3 is the only
			// value that means the code is taken.
			long l=0;
			// strFLAG is compared with FLAG_INT, so a code only has to be unique among recipes
			// with the same flag; the same code may exist once per flag value.
			string sql="SELECT USERCODE_CHR FROM T_AID_CONCERTRECIPE where hjalririaid_chr = ? and USERCODE_CHR =? and STATUS_INT =1 and FLAG_INT=?";
			// strID is the recipe being edited. When it is not blank, that recipe is excluded, so
			// saving a recipe under its own code does not count as a clash. strID must not be
			// null, because Trim is called before the try block.
			bool blnHasID=strID.Trim()!="";
			if(blnHasID)
			{
				sql+=" and  RECIPEID_CHR <>?";
			}
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				DataTable dt=new DataTable();
				System.Data.IDataParameter[] objParams = null;
				// The array size follows the same test that appended the extra condition: 3 values
				// for a new recipe, 4 when strID excludes one. The fourth value is bound last
				// because the condition was appended at the end of the SQL.
				objHRPSvc.CreateDatabaseParameter(blnHasID?4:3, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = strCode;
				objParams[2].Value = strFLAG;
				if(blnHasID)
				{
					objParams[3].Value = strID;
				}
				l=objHRPSvc.lngGetDataTableWithParameters(sql,ref dt,objParams);
				if(l>0)
				{
					if(dt.Rows.Count>0)
					{
						// Only the first row is examined, and both sides are trimmed before
						// comparing. For example, strCode "A01" against a stored "A01  " compares
						// equal, and l becomes 3.
						if(dt.Rows[0]["USERCODE_CHR"].ToString().Trim()==strCode.Trim())
						{
							l=3;
						}
					}
				}

			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//增加协定处方科室
		[AutoComplete]
		public long m_lngAddNewConcertreCipeDept(IPrincipal p_objPrincipal,string p_strHjalririaID, clsConcertrecipeDept_VO p_objRecord)
		{
			// Links one department to one recipe by inserting a T_AID_CONCERTRECIPEDEPT row. Both
			// keys come from p_objRecord and no ID is generated. Whether a second identical link
			// is rejected depends on the table's constraints, not on this method.
			long l=0;
			
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewConcertreCipeDept");
			if (l<0) { return -1; }
			
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

			string sql=@"INSERT INTO T_AID_CONCERTRECIPEDEPT (RECIPEID_CHR,DEPTID_CHR,hjalririaid_chr) VALUES (?,?,?)";
			System.Data.IDataParameter[] objParams=null;
			
			try
			{
				objHRPSvc.CreateDatabaseParameter(3, ref objParams);
				objParams[0].Value = p_objRecord.m_strRECIPEID_CHR;
				objParams[1].Value = p_objRecord.m_strDEPTID_CHR;
				objParams[2].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//修改协定处方
		[AutoComplete]
		public long m_lngConcertreCipeModify(IPrincipal p_objPrincipal,string p_strHjalririaID,clsConcertrectpe_VO p_objRecord)
		{		
			// Overwrites the editable header columns of the recipe whose RECIPEID_CHR is in
			// p_objRecord, within the caller's hjalriria. Unlike m_lngConcertreModify it sets
			// STATUS_INT, but it leaves DISEASENAME_VCHR and FLAG_INT untouched.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngConcertreCipeModify");
			if (l<0) { return -1; }
			string sql=@"update  T_AID_CONCERTRECIPE
				set 
RECIPENAME_CHR=?,
PRIVILEGE_INT=?,
USERCODE_CHR=?,
WBCODE_CHR=?,
PYCODE_CHR=?,
STATUS_INT=?,
CREATERID_CHR=? where hjalririaid_chr = ? and RECIPEID_CHR=?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(9, ref objParams);
				objParams[0].Value = p_objRecord.m_strRECIPENAME_CHR;
				// The integer fields are bound as decimal text here, while the insert in
				// m_lngAddNewConcertreCipe binds them as numbers. For example, a privilege of 2
				// goes in as "2".
				objParams[1].Value = p_objRecord.m_intPRIVILEGE_INT.ToString();
				objParams[2].Value = p_objRecord.m_strUSERCODE_CHR;
				objParams[3].Value = p_objRecord.m_strWBCODE_CHR;
				objParams[4].Value = p_objRecord.m_strPYCODE_CHR;
				objParams[5].Value = p_objRecord.m_intSTATUS_INT.ToString();
				objParams[6].Value = p_objRecord.m_strCREATERID_CHR;
				objParams[7].Value = p_strHjalririaID;
				// The key values come last because the WHERE clause follows the SET list in the
				// SQL text, and positional binding needs the values in that order.
				objParams[8].Value = p_objRecord.m_strRECIPEID_CHR;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//修改协定处方明细
		[AutoComplete]
		public long m_lngConcertreCipeDetailModify(IPrincipal p_objPrincipal,string p_strHjalririaID ,clsConcertrecipeDetail_VO p_objRecord)
		{
			// Updates item, quantity, usage and frequency of one detail row. The row is identified
			// by hjalriria, recipe ID and detail ID together, so a detail ID paired with another
			// recipe's ID matches nothing and no row changes.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngConcertreCipeDetailModify");
			if (l<0) { return -1; }
		
			string sql=@"update T_AID_CONCERTRECIPEDETAIL
				set
ITEMID_CHR=?,
QTY_DEC=?, 
DOSETYPE_CHR=?, 
FREQID_CHR=? 
 where hjalririaid_chr = ? and RECIPEID_CHR =? and DETAILID_CHR=?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(7, ref objParams);
				objParams[0].Value = p_objRecord.m_strITEMID_CHR;
				objParams[1].Value = p_objRecord.m_strQTY_DEC;
				objParams[2].Value = p_objRecord.m_strUsageID;
				objParams[3].Value = p_objRecord.m_strFrequencyID;
				objParams[4].Value = p_strHjalririaID;
				objParams[5].Value = p_objRecord.m_strRECIPEID_CHR;
				objParams[6].Value = p_objRecord.m_strDETAILID_CHR;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
	
		//删除一条协定处方记录
		[AutoComplete]
		public long m_lngDeleteConcertrecipe(IPrincipal p_objPrincipal,string p_strHjalririaID, clsConcertrectpe_VO p_objRecord)
		{
			// Deletes only the header row of one recipe. Its detail rows and department links stay
			// in their tables; m_lngDeleteConcertrecipeAndDe is the path that also clears the
			// details.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngDeleteConcertrecipe");
			if (l<0) { return -1; }
			string sql="delete from T_AID_CONCERTRECIPE where hjalririaid_chr = ? and RECIPEID_CHR =?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(2, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_objRecord.m_strRECIPEID_CHR;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//删除一条协定处方记录明细
		[AutoComplete]
		public long m_lngDeleteConcertrecipeDetail(IPrincipal p_objPrincipal,string p_strHjalririaID, clsConcertrecipeDetail_VO p_objRecord)
		{
			// Deletes one detail row, matched on hjalriria, recipe ID and detail ID from
			// p_objRecord.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngDeleteConcertrecipeDetail");
			if (l<0) { return -1; }
			string sql="delete from T_AID_CONCERTRECIPEDETAIL where hjalririaid_chr = ? and RECIPEID_CHR =? and DETAILID_CHR=?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(3, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_objRecord.m_strRECIPEID_CHR;
				objParams[2].Value = p_objRecord.m_strDETAILID_CHR;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
	

		//删除一条协定处方记录科室
		[AutoComplete]
		public long m_lngDeleteConcertrecipeDept(IPrincipal p_objPrincipal,string p_strHjalririaID, clsConcertrecipeDept_VO p_objRecord)
		{
			// Removes one department link, matched on hjalriria, recipe ID and department ID; the
			// recipe's other departments stay linked.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngDeleteConcertrecipeDept");
			if (l<0) { return -1; }
			string sql="delete from T_AID_CONCERTRECIPEDEPT where hjalririaid_chr = ? and RECIPEID_CHR=? and DEPTID_CHR =?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(3, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_objRecord.m_strRECIPEID_CHR;
				objParams[2].Value = p_objRecord.m_strDEPTID_CHR;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
		
		//根据人员获取相关的协定处方明细（outTable）
		[AutoComplete]
		public long m_lngGetConcertreCipeByEmpIDOutTB(IPrincipal p_objPrincipal,string CREATERID,string strEmptID,out DataTable dtbResult,int intFLAG,bool IsPublic,string p_strHjalririaID)
		{
			// Returns, as rows of dtbResult, the active recipes the employee may pick from for
			// flag intFLAG. Without IsPublic only the employee's own private recipes
			// (PRIVILEGE_INT 1) are read. With IsPublic, UNION adds all public recipes (0),
			// department recipes (2) linked to any department strEmptID belongs to, and department
			// recipes created by CREATERID. UNION drops duplicate rows, so a department recipe
			// reached by two routes appears once.
			dtbResult=new DataTable();	
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeByEmpIDOutTB");
			if (l<0) { return -1; }
			// The CASE turns PRIVILEGE_INT 0, 1 and 2 into a text label in strPRIVILEGE, and any
			// other value gives null. Every branch selects the same nine columns in the same
			// order, as UNION requires. The creator is joined to T_BSE_EMPLOYEE for LASTNAME_VCHR,
			// so a recipe whose creator has no employee row is not returned.
			string sql=@"select A.RECIPEID_CHR,A.RECIPENAME_CHR,a.DISEASENAME_VCHR,case when A.PRIVILEGE_INT=0 then '公用' when A.PRIVILEGE_INT=1 then '私用' when A.PRIVILEGE_INT=2 then '科室' end as strPRIVILEGE,A.USERCODE_CHR,A.WBCODE_CHR,A.PYCODE_CHR,A.CREATERID_CHR,b.LASTNAME_VCHR from T_AID_CONCERTRECIPE A,T_BSE_EMPLOYEE b where A.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.CREATERID_CHR=b.EMPID_CHR  and A.PRIVILEGE_INT =1 and
 A.CREATERID_CHR =? and A.STATUS_INT =1 and a.FLAG_INT=?";
			
			if(IsPublic)
			{
                // The ORDER BY on USERCODE_CHR is at the end of the appended text, so it sorts the
                // whole union. When IsPublic is false, no ORDER BY is added and rows come in the
                // database's order.
                sql+=@" union select A.RECIPEID_CHR,A.RECIPENAME_CHR,a.DISEASENAME_VCHR,case when A.PRIVILEGE_INT=0 then '公用' when A.PRIVILEGE_INT=1 then '私用' when A.PRIVILEGE_INT=2 then '科室' end as strPRIVILEGE,A.USERCODE_CHR,A.WBCODE_CHR,A.PYCODE_CHR,A.CREATERID_CHR,b.LASTNAME_VCHR from T_AID_CONCERTRECIPE A ,T_BSE_EMPLOYEE b WHERE  A.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.CREATERID_CHR=b.EMPID_CHR and A.PRIVILEGE_INT =0 and A.STATUS_INT =1 and a.FLAG_INT=?  
 union
 select AA.RECIPEID_CHR,AA.RECIPENAME_CHR,AA.DISEASENAME_VCHR,case when AA.PRIVILEGE_INT=0 then '公用' when AA.PRIVILEGE_INT=1 then '私用' when AA.PRIVILEGE_INT=2 then '科室' end as strPRIVILEGE,AA.USERCODE_CHR,AA.WBCODE_CHR,AA.PYCODE_CHR,AA.CREATERID_CHR,CC.LASTNAME_VCHR from T_AID_CONCERTRECIPE AA,
 ( select A.recipeid_chr from T_AID_CONCERTRECIPEDEPT A where A.hjalririaid_chr =? and A.deptid_chr
 in (select DEPTID_CHR from T_BSE_DEPTEMP where hjalririaid_chr =? and EMPID_CHR =?)) BB,T_BSE_EMPLOYEE CC
  where AA.RECIPEID_CHR =BB.RECIPEID_CHR and aa.CREATERID_CHR=cc.EMPID_CHR and AA.PRIVILEGE_INT =2 
  and AA.hjalririaid_chr =?
  and CC.hjalririaid_chr =?
  and AA.STATUS_INT =1 and AA.FLAG_INT=?
  union 
select AA.RECIPEID_CHR,AA.RECIPENAME_CHR,AA.DISEASENAME_VCHR,case when AA.PRIVILEGE_INT=0 
 then '公用' when AA.PRIVILEGE_INT=1 then '私用' when AA.PRIVILEGE_INT=2 
 then '科室' end as strPRIVILEGE,AA.USERCODE_CHR,AA.WBCODE_CHR,AA.PYCODE_CHR,
 AA.CREATERID_CHR,CC.LASTNAME_VCHR from T_AID_CONCERTRECIPE AA,T_BSE_EMPLOYEE CC
 where aa.hjalririaid_chr =? and cc.hjalririaid_chr =? and AA.CREATERID_CHR=? and  aa.CREATERID_CHR=cc.EMPID_CHR and AA.PRIVILEGE_INT =2 and AA.STATUS_INT =1 and AA.FLAG_INT=? order by USERCODE_CHR";
			}
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				// 17 parameters when IsPublic, else 4, matching the placeholders in order. Indexes
				// 2 and 9 take strEmptID and index 15 takes CREATERID. Flag values go to 3, 6, 12
				// and 16, and every other index takes the hjalriria ID.
				objHRPSvc.CreateDatabaseParameter(IsPublic?17:4, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = strEmptID;
				objParams[3].Value = intFLAG;
				if(IsPublic)
				{
					objParams[4].Value = p_strHjalririaID;
					objParams[5].Value = p_strHjalririaID;
					objParams[6].Value = intFLAG;
					objParams[7].Value = p_strHjalririaID;
					objParams[8].Value = p_strHjalririaID;
					objParams[9].Value = strEmptID;
					objParams[10].Value = p_strHjalririaID;
					objParams[11].Value = p_strHjalririaID;
					objParams[12].Value = intFLAG;
					objParams[13].Value = p_strHjalririaID;
					objParams[14].Value = p_strHjalririaID;
					objParams[15].Value = CREATERID;
					objParams[16].Value = intFLAG;
				}
				// dtbResult was created before the privilege check, so a caller gets a non-null
				// table even on the -1 path or when the query throws.
				l=objHRPSvc.lngGetDataTableWithParameters(sql,ref dtbResult,objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
	

		//取得药品的每天次数和几天
		[AutoComplete]
		public long m_lngGetDayAndTime(IPrincipal p_objPrincipal,string p_strHjalririaID, out string strResult,out string strResult1,string strFREQID)
		{
			// Looks up a frequency's TIMES_INT and DAYS_INT as text. Both out strings start as
			// null and stay null when no frequency matches or the query throws, so callers must
			// test for null, not for an empty string.
			strResult1=null;
			strResult=null;
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeByEmpIDOutTB");
			if (l<0) { return -1; }
			string sql="Select TIMES_INT,DAYS_INT   From t_aid_recipefreq where hjalririaid_chr = ? and FREQID_CHR=?";
			// dt is declared outside the try block so the row check after finally can read it.
			DataTable dt=new DataTable();
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(2, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = strFREQID;
				l=objHRPSvc.lngGetDataTableWithParameters(sql,ref dt,objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			// Only the first matching row is read. For a frequency with TIMES_INT 3 and DAYS_INT
			// 1, strResult becomes "3" and strResult1 becomes "1".
			if(dt.Rows.Count>0)
			{
				strResult=dt.Rows[0]["TIMES_INT"].ToString();
				strResult1=dt.Rows[0]["DAYS_INT"].ToString();
			}
			return l;
		}

		//取得的用途的部位或标本类型
		[AutoComplete]
		public long m_lngGetPart(IPrincipal p_objPrincipal,out DataTable P_dtPark,out string ParkName,out string ParkID,string strItemId,string strType,string p_strHjalririaID)
		{
			// ParkName and ParkID start empty and only the sample-type branch changes them. l is
			// the status of the last query run, so in that branch the first query's status is
			// overwritten by the second's.
			P_dtPark=new DataTable();
			ParkName="";
			ParkID="";
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetPart");
			if (l<0) { return -1; }
			DataTable dt=new DataTable();
			string sql="";
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
			// strType "0" works on sample types: ParkName and ParkID come from the first sample
			// type linked to apply unit strItemId, and P_dtPark gets all sample types of the
			// hjalriria. Any other strType fills P_dtPark with the body part list.
			if(strType=="0")
			{
                // g is the apply-unit table and h the sample-type table. The join on
                // sample_type_id_chr yields the type linked to apply unit strItemId, with its
                // description. The result goes into the local dt, not into P_dtPark.
                sql = @"select g.sample_type_id_chr,h.sample_type_desc_vchr from 	t_aid_lis_apply_unit g,t_aid_lis_sampletype h where g.hjalririaid_chr = ? and h.hjalririaid_chr = ? and g.APPLY_UNIT_ID_CHR=? and g.sample_type_id_chr = h.sample_type_id_chr";
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(3, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = strItemId;
					l=objHRPSvc.lngGetDataTableWithParameters(sql,ref dt,objParams);
				}
				catch( Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}
				// ParkName is set here and set again below from the same row together with ParkID.
				// Both stay empty when strItemId has no linked sample type.
				if(dt.Rows.Count>0)
				{
					ParkName=dt.Rows[0]["sample_type_desc_vchr"].ToString();
				}
                // The whole sample-type list of the hjalriria, with PYCODE_CHR and WBCODE_CHR,
                // becomes P_dtPark. It does not depend on strItemId.
                sql = @"select SAMPLE_TYPE_DESC_VCHR,PYCODE_CHR,WBCODE_CHR,SAMPLE_TYPE_ID_CHR  from t_aid_lis_sampletype where hjalririaid_chr = ?";
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(1, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					l=objHRPSvc.lngGetDataTableWithParameters(sql,ref P_dtPark,objParams);
				}
				catch( Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}
				// ParkID is read from the first query's dt, not from P_dtPark, so it is the type
				// linked to strItemId. If that apply unit's type has ID "S1", ParkID is "S1" and
				// ParkName is that type's description.
				if(dt.Rows.Count>0)
				{
					ParkName=dt.Rows[0]["sample_type_desc_vchr"].ToString();
					ParkID=dt.Rows[0]["sample_type_id_chr"].ToString();
				}
			}
			else
			{
				// Only P_dtPark is filled on this branch, with the part list of the hjalriria.
				// ParkName and ParkID keep their empty initial values.
				sql="select ASSISTCODE_CHR,PARTNAME,PARTID from ar_apply_partlist where hjalririaid_chr = ?";
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(1, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					l=objHRPSvc.lngGetDataTableWithParameters(sql,ref P_dtPark,objParams);
				}
				catch( Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}
				if(dt.Rows.Count>0)
				{
					ParkName=dt.Rows[0]["sample_type_desc_vchr"].ToString();
				}
			}
			// Each query has its own try block, so an exception in one is logged and the method
			// still goes on to the next step. The single Dispose here covers both branches.
			objHRPSvc.Dispose();
			objHRPSvc=null;
			return l;
		}	 	

		//根据协定处方明细ID获取数据
		[AutoComplete]
		public long m_lngGetConcertreCipeDetailByIDOutTb(System.Security.Principal.IPrincipal p_objPrincipal,string strID,string p_strHjalririaID,out DataTable dtbResult)
		{

			// Returns every detail row of recipe strID as a DataTable, ordered by sort_int. Each
			// row carries item, usage, frequency and medicine data and a display name for its part
			// or sample type. The joins to T_BSE_CHARGEITEM and T_AID_CONCERTRECIPE have no (+),
			// so a detail whose item has no charge-item row is not returned.
			dtbResult=new DataTable();
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeDetailByID");
			if (l<0) { return -1; }
			// Price and unit depend on opchargeflg_int. At 1 the unit is itemipunit_chr and the
			// price is itemprice_mny divided by packqty_dec, rounded to 4 places. At 0 the unit is
			// itemopunit_chr and the price is itemprice_mny. Other values give nulls. For example,
			// price 12 with packqty_dec 30 gives 0.4. partortypename_vchr is empty for flag_int
			// null or 2, the sample-type description for 0, and the part name for any other flag.
			string strsql=
				@"select a.recipeid_chr, a.detailid_chr, a.itemid_chr, a.qty_dec,
                                     a.freqid_chr, a.dosetype_chr, a.dosageqty_dec, a.days_int,
                                     a.rowno_chr, a.partortype_vchr, a.flag_int, a.partortypename_vchr,
                                     a.sort_int,
                                     case
                                        when a.flag_int is null or a.flag_int = 2
                                           then ''
                                        when a.flag_int = 0
                                           then (select f.sample_type_desc_vchr
                                                   from t_aid_lis_sampletype f
                                                  where a.partortype_vchr =
                                                              f.sample_type_id_chr
                                                    and f.hjalririaid_chr = ?)
                                        else (select k.partname
                                                from ar_apply_partlist k
                                               where a.partortype_vchr = k.partid
                                                    and k.hjalririaid_chr = ?)
                                     end as partortypename_vchr,
                                     b.itemname_vchr,
                                     (select k.typename_vchr
                                        from t_bse_chargeitemextype k
                                       where k.typeid_chr = b.itemopinvtype_chr
                                         and flag_int = 2) as itemtype,
                                     b.itemspec_vchr,
                                     case
                                        when b.opchargeflg_int = 1
                                           then b.itemipunit_chr
                                        when b.opchargeflg_int = 0
                                           then b.itemopunit_chr
                                     end as itemopunit_chr,
                                     case
                                        when b.opchargeflg_int = 1
                                           then round (b.itemprice_mny / b.packqty_dec,
                                                       4
                                                      )
                                        when b.opchargeflg_int = 0
                                           then b.itemprice_mny
                                     end as itemprice_mny,
                                     b.dosageunit_chr, d.usagename_vchr, e.freqname_chr,
                                     e.days_int as daytag, f.noqtyflag_int, f.medicineid_chr,
                                     b.dosage_dec
                                from t_aid_concertrecipedetail a,
                                     t_bse_chargeitem b,
                                     t_aid_concertrecipe c,
                                     t_bse_usagetype d,
                                     t_aid_recipefreq e,
                                     t_bse_medicine f
                               where a.dosetype_chr = d.usageid_chr(+)
                                 and a.freqid_chr = e.freqid_chr(+)
                                 and a.itemid_chr = b.itemid_chr
                                 and a.recipeid_chr = c.recipeid_chr
                                 and trim (b.itemsrcid_vchr) = trim (f.medicineid_chr(+))
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?
                                 and c.recipeid_chr = ?
                            order by a.sort_int";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                // Nine parameters: the first eight are the hjalriria ID for each hjalriria filter in
                // text order, including the two inside the CASE subqueries. The last is the recipe
                // ID.
                objHRPSvc.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = strID;
                l = objHRPSvc.lngGetDataTableWithParameters(strsql, ref dtbResult, objParams);
			}
			catch( Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
		
		//取得已维护的药品集合
		[AutoComplete]
		public long m_mthFindMedicine(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable dt,string strType)
		{
			// Returns charge items with ifstop_int 0, together with medicine, usage, part and
			// category-group data, ordered by itemcode_vchr. When strType is given, it is bound as
			// the payment-type ID of a precent subquery on T_AID_INSCHARGEITEM, and the part name
			// is aliased partortypename_vchr next to ITEMCHECKTYPE_CHR. When strType is null there
			// is no precent column and the part name keeps its own name. Callers that read precent
			// must pass a non-null strType.
			dt=new DataTable();
            long l = 0;

            l = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindMedicineByID");
			if (l<0) { return -1; }
			
			string sql="";
			if(strType!=null)
			{
				// submoney and itemopunit_chr follow the same opchargeflg_int rule as the detail
				// query: at 1 the price divided by packqty_dec and rounded to 4 places, with
				// itemipunit_chr; at 0 itemprice_mny with itemopunit_chr. The raw itemopunit_chr
				// is also kept as itemopunit. Group d comes from the category map rows with
				// internalflag_int 0, matched on itemopinvtype_chr.
				sql=@"SELECT   itemid_chr, h.partname as partortypename_vchr, a.ITEMCHECKTYPE_CHR,a.itemsrcid_vchr, a.dosage_dec,
         a.dosageunit_chr,
         (SELECT k.typename_vchr
            FROM t_bse_chargeitemextype k
           WHERE k.typeid_chr = a.itemopinvtype_chr
             AND flag_int = 2 and k.hjalririaid_chr = ? ) AS itemtype,
         a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
         a.itemwbcode_chr, a.itempycode_chr,
         CASE
            WHEN a.opchargeflg_int = 1
               THEN ROUND (a.itemprice_mny / a.packqty_dec, 4)
            WHEN a.opchargeflg_int = 0
               THEN a.itemprice_mny
         END AS submoney,
         CASE
            WHEN a.opchargeflg_int = 1
               THEN a.itemipunit_chr
            WHEN a.opchargeflg_int = 0
               THEN a.itemopunit_chr
         END AS itemopunit_chr,
         a.itemopunit_chr AS itemopunit, a.itemprice_mny, a.isrich_int,
         (SELECT precent_dec
            FROM t_aid_inschargeitem g
           WHERE g.itemid_chr = a.itemid_chr
             AND g.copayid_chr = ? and g.hjalririaid_chr = ? ) AS precent,
         a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int,
         a.itemcode_vchr, a.itemopcalctype_chr, b.noqtyflag_int,
         b.medicineid_chr, a.itemipunit_chr, a.opchargeflg_int, a.usageid_chr,
         c.usagename_vchr, d.groupid_chr
    FROM t_bse_chargeitem a,
         (SELECT groupid_chr, catid_chr
            FROM t_bse_chargecatmap
           WHERE internalflag_int = 0 and hjalririaid_chr = ?) d,
         t_bse_medicine b,
         t_bse_usagetype c,
         ar_apply_partlist h
   WHERE a.ifstop_int = 0
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and h.hjalririaid_chr = ?
     AND a.itemopinvtype_chr = d.catid_chr(+)
     AND a.itemsrcid_vchr = b.medicineid_chr(+)
     AND a.usageid_chr = c.usageid_chr(+)
     AND a.itemchecktype_chr = h.partid(+)
ORDER BY itemcode_vchr";
			}
			else
			{
				sql=@"SELECT   itemid_chr, h.partname, a.itemsrcid_vchr, a.dosage_dec,
         a.dosageunit_chr,
         (SELECT k.typename_vchr
            FROM t_bse_chargeitemextype k
           WHERE k.typeid_chr = a.itemopinvtype_chr
             AND flag_int = 2 and k.hjalririaid_chr = ?) AS itemtype,
         a.itemname_vchr, a.itemspec_vchr, a.itemengname_vchr,
         a.itemwbcode_chr, a.itempycode_chr,
         CASE
            WHEN a.opchargeflg_int = 1
               THEN ROUND (a.itemprice_mny / a.packqty_dec, 4)
            WHEN a.opchargeflg_int = 0
               THEN a.itemprice_mny
         END AS submoney,
         CASE
            WHEN a.opchargeflg_int = 1
               THEN a.itemipunit_chr
            WHEN a.opchargeflg_int = 0
               THEN a.itemopunit_chr
         END AS itemopunit_chr,
         a.itemopunit_chr AS itemopunit, a.itemprice_mny, a.isrich_int,
         a.itemopinvtype_chr, a.itemcatid_chr, a.selfdefine_int,
         a.itemcode_vchr, a.itemopcalctype_chr, b.noqtyflag_int,
         b.medicineid_chr, a.itemipunit_chr, a.opchargeflg_int, a.usageid_chr,
         c.usagename_vchr, d.groupid_chr
    FROM t_bse_chargeitem a,
         (SELECT groupid_chr, catid_chr
            FROM t_bse_chargecatmap
           WHERE internalflag_int = 0 and hjalririaid_chr = ?) d,
         t_bse_medicine b,
         t_bse_usagetype c,
         ar_apply_partlist h
   WHERE a.ifstop_int = 0
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and h.hjalririaid_chr = ?
     AND a.itemopinvtype_chr = d.catid_chr(+)
     AND a.itemsrcid_vchr = b.medicineid_chr(+)
     AND a.usageid_chr = c.usageid_chr(+)
     AND a.itemchecktype_chr = h.partid(+)
ORDER BY itemcode_vchr";				

			}
				
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				if(strType!=null)
				{
					// Eight parameters in placeholder order: hjalriria, payment type, then hjalriria
					// for the remaining six filters. The null-type query has six, all hjalriria.
					objHRPSvc.CreateDatabaseParameter(8, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = strType;
					objParams[2].Value = p_strHjalririaID;
					objParams[3].Value = p_strHjalririaID;
					objParams[4].Value = p_strHjalririaID;
					objParams[5].Value = p_strHjalririaID;
					objParams[6].Value = p_strHjalririaID;
					objParams[7].Value = p_strHjalririaID;
				}
				else
				{
					objHRPSvc.CreateDatabaseParameter(6, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = p_strHjalririaID;
					objParams[3].Value = p_strHjalririaID;
					objParams[4].Value = p_strHjalririaID;
					objParams[5].Value = p_strHjalririaID;
				}
                l = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}
			return l;
		}		

		//根据协定处方获取科室
		[AutoComplete]
		public long m_lngGetDeptByConcertreCipeID(System.Security.Principal.IPrincipal p_objPrincipal,string strReciptID,string p_strHjalririaID,out DataTable dtbResult)
		{
			
			// Lists the departments linked to recipe strReciptID, with name and code from
			// T_BSE_DEPTDESC. The join to T_BSE_DEPTDESC is inner, so a link whose department has
			// no description row is not returned.
			dtbResult=new DataTable();
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeDeptByID");
			if (l<0) { return -1; }
			string strsql="select a.recipeid_chr, a.deptid_chr, c.deptname_vchr,c.code_vchr\r\n                                from t_aid_concertrecipedept a, t_aid_concertrecipe b, t_bse_deptdesc c\r\n                               where a.deptid_chr = c.deptid_chr\r\n                                 and a.recipeid_chr = b.recipeid_chr\r\n                                 and a.hjalririaid_chr = ?\r\n                                 and b.hjalririaid_chr = ?\r\n                                 and c.hjalririaid_chr = ?\r\n                                 and b.recipeid_chr = ?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = strReciptID;
                l = objHRPSvc.lngGetDataTableWithParameters(strsql, ref dtbResult, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc= null;
			}
			return l;
		}

		//根据医生取得未维护的科室
		[AutoComplete]
		public long m_lngGetNoDeptByRecipeID(string recipeid,string empid,string p_strHjalririaID,ref DataTable dtResult)
		{
			// Lists the active outpatient departments (inpatientoroutpatient_int 0, status_int 1)
			// that employee empid belongs to through T_BSE_DEPTEMP and that are not yet linked to
			// recipe recipeid. There is no principal parameter and no privilege check. Rows reach
			// the caller through the ref dtResult table.
			long l=0;
			// The NOT IN subquery is the same lookup that m_lngGetDeptByConcertreCipeID runs, so a
			// department returned there is never returned here for the same recipe.
			string strsql="select a.code_vchr, a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.wbcode_chr\r\n                              from t_bse_deptdesc a,t_bse_deptemp b,t_bse_employee c\r\n                             where a.inpatientoroutpatient_int = 0\r\n                               and a.status_int = 1\r\n                               and a.deptid_chr = b.deptid_chr\r\n                               and c.empid_chr = b.empid_chr\r\n                               and a.hjalririaid_chr = ?\r\n                               and b.hjalririaid_chr = ?\r\n                               and c.hjalririaid_chr = ?                              \r\n                               and c.empid_chr = ?\r\n                               and a.deptid_chr not in (\r\n                                      select a.deptid_chr\r\n                                        from t_aid_concertrecipedept a,\r\n                                             t_aid_concertrecipe b,\r\n                                             t_bse_deptdesc c\r\n                                       where a.deptid_chr = c.deptid_chr\r\n                                         and a.recipeid_chr = b.recipeid_chr\r\n                                         and a.hjalririaid_chr = ?\r\n                                         and b.hjalririaid_chr = ?\r\n                                         and c.hjalririaid_chr = ?\r\n                                         and b.recipeid_chr = ?)";
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                // Eight values in placeholder order: three hjalriria filters of the outer query,
                // the employee, three hjalriria filters of the subquery, then the recipe ID.
                objHRPSvc.CreateDatabaseParameter(8, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = empid;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = recipeid;
                objHRPSvc.lngGetDataTableWithParameters(strsql, ref dtResult, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//加载菜单（用途）
		[AutoComplete]
		public long m_mthFindUsage(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable dt)
		{
			// Loads the usage list of the hjalriria ordered by usercode_chr, passing scope_int,
			// putmed_int, test_int and opusagedesc through unchanged.
			dt=new DataTable();
            long l = 0;

			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS","m_mthFindWMedicineByID");
			if (l<0) { return -1; }
			string sql=@"select usageid_chr, usagename_vchr, usercode_chr, pycode_vchr, wbcode_vchr,
                                     scope_int, putmed_int, test_int, opusagedesc
                                from t_bse_usagetype where hjalririaid_chr = ?
                            order by usercode_chr";
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt,objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			return l;
		}
		
		//加载菜单（频率）
		[AutoComplete]
		public long m_mthFindFrequency(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable dt)
		{
			dt=new DataTable();
            long l = 0;

			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS","m_mthFindWMedicineByID");
			if (l<0) { return -1; }
			// Loads the frequencies with DAYS_INT, ordered by USERCODE_CHR. TIMES_INT is not
			// selected here; m_lngGetDayAndTime reads it for a single frequency.
			string sql=@"select FREQID_CHR,FREQNAME_CHR,USERCODE_CHR,DAYS_INT  from T_AID_RECIPEFREQ where hjalririaid_chr = ? order by USERCODE_CHR";
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt,objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}
			return l;
		}

		//按付款方式取得收费项目的比例
		[AutoComplete]
		public long m_longPrecent(IPrincipal p_objPrincipal,string p_strHjalririaID,System.Data.DataTable dt,out System.Data.DataTable dt1,string payType)
		{
			// Fills the precent column of every row of dt with that row's item percentage for
			// payment type payType, running one query per row. dt is changed in place, and dt1 is
			// set to the same table object. dt must already have an ITEMID_CHR column and a
			// precent column that accepts text.
			dt1=null;
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS","m_longPrecent");
			if (l<0) { return -1; }
			string sql;
			// With an empty dt the loop does not run, and the method returns the privilege-check
			// result. Otherwise l ends as the status of the last row's query, because each row
			// overwrites it.
			for(int i=0;i<dt.Rows.Count;i++)
			{
                sql = @"select PRECENT_DEC  from T_AID_INSCHARGEITEM 
where hjalririaid_chr = ? and itemid_chr=? and COPAYID_CHR=?";
				System.Data.DataTable dt2=new DataTable();
				// A table service is created and disposed per row, so n rows mean n services and n
				// round trips.
				jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(3, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					// ITEMID_CHR of the current row is bound as text, so the percentage written
					// below belongs to that same row's item.
					objParams[1].Value = dt.Rows[i]["ITEMID_CHR"].ToString();
					objParams[2].Value = payType;
					l=objHRPSvc.lngGetDataTableWithParameters(sql,ref dt2,objParams);
				}
				catch(Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}
				finally
				{
					objHRPSvc.Dispose();
					objHRPSvc=null;
				}
				// A stored PRECENT_DEC of 80 becomes "80%". When the item has no row for payType,
				// or the query threw and dt2 stayed empty, the row gets "100%".
				if(dt2.Rows.Count>0)
				{
					dt.Rows[i]["precent"]=dt2.Rows[0][0].ToString()+"%";
				}
				else
				{
					dt.Rows[i]["precent"]="100%";
				}
			}
			dt1=dt;
			return l;
		}

		//取门诊科室列表
		[AutoComplete]
		public long m_lngGetDept(IPrincipal p_objPrincipal,string p_strHjalririaID,out DataTable dtbResult)
		{
			// Returns departments with CATEGORY_INT 0, one of the two listed ATTRIBUTEID codes and
			// INPATIENTOROUTPATIENT_INT 0, excluding the entry whose name is the literal in the
			// query, ordered by SHORTNO_CHR.
			long l=0;
			// dtbResult starts as null here, unlike in m_lngGetDeptList, so a caller that gets -1
			// from the privilege check receives null, not an empty table.
			dtbResult=null;
		
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsOPDoctorPlanSvc","m_lngGetDept");
			if (l<0) { return -1; }

			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				string strSql= @"select SHORTNO_CHR,DEPTNAME_VCHR,PYCODE_CHR,WBCODE_CHR,DEPTID_CHR from T_BSE_DEPTDESC where hjalririaid_chr = ? and CATEGORY_INT=0 and (ATTRIBUTEID = '0000002' or ATTRIBUTEID ='0000001') and DEPTNAME_VCHR <> '所有' and INPATIENTOROUTPATIENT_INT = 0  order by SHORTNO_CHR";
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult,objParams);
				// Returning from inside try still runs finally, so the service is disposed on this
				// early exit as well.
				if(l<0) return l;
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//取科室列表
		[AutoComplete]
		public long m_lngGetDeptList(IPrincipal p_objPrincipal,string p_strHjalririaID,out DataTable dtbResult)
		{
			// Same list as m_lngGetDept but without the CATEGORY_INT and INPATIENTOROUTPATIENT_INT
			// filters, so departments of every category and of either setting are included. On the
			// -1 path dtbResult is an empty table, not null.
			dtbResult=new DataTable();	
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsOPDoctorPlanSvc","m_lngGetOPDeptListByDate");
			if (l<0) { return -1; }

			string strSql= @"select SHORTNO_CHR,DEPTNAME_VCHR,PYCODE_CHR,WBCODE_CHR,DEPTID_CHR from T_BSE_DEPTDESC where hjalririaid_chr = ? and (ATTRIBUTEID = '0000002' or ATTRIBUTEID ='0000001') and DEPTNAME_VCHR <> '所有' order by SHORTNO_CHR";

			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult,objParams);
			}
			catch( Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
		
		//数入协定面记录
		[AutoComplete]
		public long m_lngAddNewConcertre(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID,out string p_strRecordID, System.Data.DataTable dtSoure, System.Data.DataTable btDe, System.Data.DataTable btDetp, string isDetp,int intFLAG)
		{	
			// Saves a whole new recipe in one call: a header from the first row of dtSoure,
			// optional department links from btDetp, and one detail row per row of btDe, all under
			// the new recipe ID returned through p_strRecordID. dtSoure must have at least one
			// row, because Rows[0] is read before any try block.
			long l=0;
			p_strRecordID="";
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewConcertre");
			if (l<0) { return -1; }

			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			DataRow dr=dtSoure.Rows[0];
			// This uses m_strGetNewID, which takes the table and column in the opposite order to
			// lngGenerateID and returns the ID as its value instead of through a ref argument.
			p_strRecordID=objHRPSvc.m_strGetNewID("T_AID_CONCERTRECIPE","RECIPEID_CHR",10);
			// STATUS_INT is fixed to 1 in the SQL, so a recipe saved here is always active.
			// FLAG_INT comes from intFLAG, and the other values come from the header row.
			string sql=@"INSERT INTO T_AID_CONCERTRECIPE (RECIPEID_CHR,RECIPENAME_CHR,PRIVILEGE_INT,USERCODE_CHR,PYCODE_CHR,WBCODE_CHR,STATUS_INT,CREATERID_CHR,FLAG_INT,DISEASENAME_VCHR,hjalririaid_chr) VALUES (?,?,?,?,?,?,1,?,?,?,?)";
			
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(10, ref objParams);
				objParams[0].Value = p_strRecordID;
				objParams[1].Value = dr["RECIPENAME_CHR"].ToString();
				// The strPRIVILEGE cell is bound as PRIVILEGE_INT, the column that the queries in
				// this class compare with 0, 1 and 2.
				objParams[2].Value = dr["strPRIVILEGE"].ToString();
				objParams[3].Value = dr["USERCODE_CHR"].ToString();
				objParams[4].Value = dr["PYCODE_CHR"].ToString();
				objParams[5].Value = dr["WBCODE_CHR"].ToString();
				objParams[6].Value = dr["CREATERID_CHR"].ToString();
				objParams[7].Value = intFLAG;
				objParams[8].Value = dr["DISEASENAME_VCHR"].ToString();
				objParams[9].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			// Department links and detail rows are written only when the header insert returned 1.
			// Each insert's result then overwrites l, so the method returns the result of the last
			// statement run; a failed detail insert aborts and returns -1.
			if(l==1)
			{
				// Links are written only when isDetp is exactly "1", and rows with a blank
				// DEPTID_CHR are skipped. A failed link is logged and the loop goes on, so the
				// header stays even when some links were not stored.
				if(isDetp=="1"&&btDetp.Rows.Count>0)
				{
					for(int i=0;i<btDetp.Rows.Count;i++)
					{
						if(btDetp.Rows[i]["DEPTID_CHR"].ToString().Trim()!="")
						{
							sql="insert into T_AID_CONCERTRECIPEDEPT(RECIPEID_CHR,DEPTID_CHR,hjalririaid_chr) VALUES(?,?,?)";
							try
							{
								System.Data.IDataParameter[] objParams = null;
								objHRPSvc.CreateDatabaseParameter(3, ref objParams);
								objParams[0].Value = p_strRecordID;
								objParams[1].Value = btDetp.Rows[i]["DEPTID_CHR"].ToString();
								objParams[2].Value = p_strHjalririaID;
								l=-1;
								l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
							}
							catch(Exception objEx)
							{
								jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
								bool blnTmp = objLog.LogError(objEx);
							}
						}
					}
				}
				// The detail loop is inside the l==1 block but does not test l again, so it still
				// runs after a department link insert returned a failure code.
				for(int i=0;i<btDe.Rows.Count;i++)
				{
					string detailID="";
					// Each detail gets its own ID from lngGenerateID just before its insert, one
					// request per row.
					objHRPSvc.lngGenerateID(10,"DETAILID_CHR","T_AID_CONCERTRECIPEDETAIL",ref detailID);
					sql="INSERT INTO T_AID_CONCERTRECIPEDETAIL (RECIPEID_CHR,DETAILID_CHR,ITEMID_CHR,QTY_DEC,DOSETYPE_CHR,FREQID_CHR,DOSAGEQTY_DEC,DAYS_INT,ROWNO_CHR,PARTORTYPE_VCHR,FLAG_INT,PARTORTYPENAME_VCHR,sort_int,hjalririaid_chr) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
	
					try
					{
						System.Data.IDataParameter[] objParams = null;
						objHRPSvc.CreateDatabaseParameter(14, ref objParams);
						objParams[0].Value = p_strRecordID;
						objParams[1].Value = detailID;
						objParams[2].Value = btDe.Rows[i]["ITEMID_CHR"].ToString();
						objParams[3].Value = btDe.Rows[i]["QTY_DEC"].ToString();
						objParams[4].Value = btDe.Rows[i]["DOSETYPE_CHR"].ToString();
						objParams[5].Value = btDe.Rows[i]["FREQID_CHR"].ToString();
						objParams[6].Value = btDe.Rows[i]["DOSAGEQTY_DEC"].ToString();
						objParams[7].Value = btDe.Rows[i]["DAYS_INT"].ToString();
						objParams[8].Value = btDe.Rows[i]["ROWNO_CHR"].ToString();
						objParams[9].Value = btDe.Rows[i]["PARTORTYPE_VCHR"].ToString();
						objParams[10].Value = btDe.Rows[i]["FLAG_INT"].ToString();
						objParams[11].Value = btDe.Rows[i]["PARTORTYPENAME_VCHR"].ToString();
						// sort_int is bound as the raw cell value without ToString, so a DBNull
						// cell stays a database null instead of becoming an empty string.
						objParams[12].Value = btDe.Rows[i]["sort_int"];
						objParams[13].Value = p_strHjalririaID;
						l=-1;
						l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
					}
					catch(Exception objEx)
					{
						jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
						bool blnTmp = objLog.LogError(objEx);
						// A failing detail insert disposes the service, votes to abort the COM+
						// transaction that the header and link inserts ran in, and returns -1 at
						// once. The remaining detail rows are not tried.
						objHRPSvc.Dispose();
						ContextUtil.SetAbort();
						return -1;
					}
				}					
			}
			objHRPSvc.Dispose();
			objHRPSvc=null;
			return l;
		}

		//删除一条协定处方记录删除子表和未维护的科室
		[AutoComplete]
		public long m_lngDeleteConcertrecipeAndDe(IPrincipal p_objPrincipal, string RecID,string RecIDDe, string DetailID,string strItem,string strFlag,string p_strHjalririaID)
		{
			// Deletes up to two things in one call. A non-blank RecID removes that recipe's header
			// and then, if that delete returned 1, all of its details. A non-blank RecIDDe removes
			// detail rows independently of the first part. RecID and RecIDDe must not be null,
			// since both are trimmed outside any try block. l is the result of the last statement
			// run.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngDeleteConcertrecipe");
			if (l<0) { return -1; }
			string sql="";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			if(RecID.Trim()!="")
			{
				sql="delete from T_AID_CONCERTRECIPE where hjalririaid_chr = ? and RECIPEID_CHR =?";
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(2, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = RecID;
					l=-1;
					l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
				}
				catch (Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}

				// Details are removed only after the header delete returned 1, so they stay when
				// the header was not found or its delete threw.
				if(l==1)
				{
					sql="delete from T_AID_CONCERTRECIPEDETAIL where hjalririaid_chr = ? and RECIPEID_CHR =?";
					try
					{
						System.Data.IDataParameter[] objParams = null;
						objHRPSvc.CreateDatabaseParameter(2, ref objParams);
						objParams[0].Value = p_strHjalririaID;
						objParams[1].Value = RecID;
						l=-1;
						l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
					}
					catch (Exception objEx)
					{
						jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
						bool blnTmp = objLog.LogError(objEx);
					}
				}
				if(RecID=="2")
				{
					sql="delete from T_AID_CONCERTRECIPEDEPT where hjalririaid_chr = ? and RECIPEID_CHR =?";
						try
						{
							System.Data.IDataParameter[] objParams = null;
							objHRPSvc.CreateDatabaseParameter(2, ref objParams);
							objParams[0].Value = p_strHjalririaID;
							objParams[1].Value = RecID;
							l=-1;
							l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
						}
						catch (Exception objEx)
						{
							jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
							bool blnTmp = objLog.LogError(objEx);
						}
					}	
			}
			// This part does not depend on the RecID part, so one call can delete a header and
			// also unrelated detail rows.
			if(RecIDDe.Trim()!="")
			{
				string strValue2;
				string strValue3;
				// strValue2 and strValue3 let one three-value array serve both statements, with
				// the hjalriria first. When strItem is given, for example "I9" with strFlag "0",
				// that item is deleted from every recipe with flag_int 0, not only from recipe
				// RecIDDe.
				if(strItem==null)
				{
					sql="delete from T_AID_CONCERTRECIPEDETAIL where hjalririaid_chr = ? and RECIPEID_CHR =? and DETAILID_CHR=?";
					strValue2=RecIDDe;
					strValue3=DetailID;
				}
				else
				{
					sql="delete from T_AID_CONCERTRECIPEDETAIL where hjalririaid_chr = ? and ITEMID_CHR =? and recipeid_chr IN (SELECT recipeid_chr FROM t_aid_concertrecipe WHERE flag_int =?)";
					strValue2=strItem;
					strValue3=strFlag;
				}
				try
				{
					System.Data.IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(3, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = strValue2;
					objParams[2].Value = strValue3;
					l=-1;
					l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
				}
				catch (Exception objEx)
				{
					jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
					bool blnTmp = objLog.LogError(objEx);
				}
			}
			
			objHRPSvc.Dispose();
			objHRPSvc=null;
			return l;
		}

		//修改一条协定处方记录明细
		[AutoComplete]
		public long m_lngConcertreCipeDetailModifyDe(IPrincipal p_objPrincipal,string strID,System.Data.DataTable dtSoure,string oldITEMID,string strFLAG,bool blIsPublic,string CREATERID,int m_intSort,string p_strHjalririaID)
		{
			// Updates one detail row of recipe strID from the first row of dtSoure, which must not
			// be empty because it is read outside any try block. When oldITEMID is given, it makes
			// that same single-row update first. It then replaces oldITEMID with the new item ID
			// and sort value in all details of recipes with flag strFLAG: every such recipe when
			// blIsPublic is true, otherwise only those created by CREATERID.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngConcertreCipeDetailModify");
			if (l<0) { return -1; }
			DataRow dr=dtSoure.Rows[0];			
			string strW=" RECIPEID_CHR =? and DETAILID_CHR=?";
			string sql="";
			string sql2="";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			System.Data.IDataParameter[] objDetailParams=null;
			// The fourteen values follow the placeholders of the update below in order: ten SET
			// columns, sort_int, hjalriria, then the recipe and detail keys of strW. Change the
			// column list and this order together.
			objHRPSvc.CreateDatabaseParameter(14, ref objDetailParams);
			objDetailParams[0].Value = dr["ITEMID_CHR"].ToString();
			objDetailParams[1].Value = dr["QTY_DEC"].ToString();
			objDetailParams[2].Value = dr["DOSAGEQTY_DEC"].ToString();
			objDetailParams[3].Value = dr["DOSETYPE_CHR"].ToString();
			objDetailParams[4].Value = dr["FREQID_CHR"].ToString();
			objDetailParams[5].Value = dr["DAYS_INT"].ToString();
			objDetailParams[6].Value = dr["ROWNO_CHR"].ToString();
			objDetailParams[7].Value = dr["FLAG_INT"].ToString();
			objDetailParams[8].Value = dr["PARTORTYPE_VCHR"].ToString();
			objDetailParams[9].Value = dr["PARTORTYPENAME_VCHR"].ToString();
			objDetailParams[10].Value = m_intSort;
			objDetailParams[11].Value = p_strHjalririaID;
			objDetailParams[12].Value = strID;
			objDetailParams[13].Value = dr["DETAILID_CHR"].ToString();
			// objParams starts as the single-row array. The oldITEMID branch moves that array to
			// objParams2 and gives objParams its own array for the bulk update.
			System.Data.IDataParameter[] objParams=objDetailParams;
			System.Data.IDataParameter[] objParams2=null;
			if(oldITEMID==null)
			{
				sql=@"update T_AID_CONCERTRECIPEDETAIL
				set
ITEMID_CHR=?,
QTY_DEC=?, 
DOSAGEQTY_DEC=?, 
DOSETYPE_CHR=?, 
FREQID_CHR=?, 
DAYS_INT=?,
ROWNO_CHR=?,FLAG_INT=?,PARTORTYPE_VCHR=?,PARTORTYPENAME_VCHR=?,sort_int=?  where hjalririaid_chr = ? and " +strW;
			}
			else
			{
				// sql2 is built from strW before strW is reassigned below, so it still keys on
				// recipe and detail ID. Built after the reassignment, it would become a bulk
				// update bound to the single-row values.
				sql2=@"update T_AID_CONCERTRECIPEDETAIL
				set
ITEMID_CHR=?,
QTY_DEC=?, 
DOSAGEQTY_DEC=?, 
DOSETYPE_CHR=?, 
FREQID_CHR=?, 
DAYS_INT=?,
ROWNO_CHR=? ,FLAG_INT=?,PARTORTYPE_VCHR=?,PARTORTYPENAME_VCHR=?,sort_int=?   where hjalririaid_chr = ? and " +strW;
				objParams2=objDetailParams;
				if(blIsPublic==true)
				{
					strW="  ITEMID_CHR =? and RECIPEID_CHR in (select  RECIPEID_CHR from t_aid_concertrecipe where FLAG_INT=?)";
				}
				else
				{
					strW="  ITEMID_CHR =? and RECIPEID_CHR in (select  RECIPEID_CHR from t_aid_concertrecipe where FLAG_INT=? and CREATERID_CHR=?)";
			  }
              sql=@"update T_AID_CONCERTRECIPEDETAIL
				set ITEMID_CHR=? ,sort_int=? where hjalririaid_chr = ? and " + strW;
				objParams=null;
				// Five values in the public case and six otherwise: new item ID, sort, hjalriria,
				// old item ID, flag, and then CREATERID only for the creator filter. With
				// blIsPublic false, item "B" replacing "A" at sort 3 sets every "A" detail in that
				// creator's recipes of the flag to "B" with sort_int 3.
				objHRPSvc.CreateDatabaseParameter(blIsPublic?5:6, ref objParams);
				objParams[0].Value = dr["ITEMID_CHR"].ToString();
				objParams[1].Value = m_intSort;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = oldITEMID;
				objParams[4].Value = strFLAG;
				if(!blIsPublic)
				{
					objParams[5].Value = CREATERID;
				}
			}
			try
			{
				// sql2 is non-empty only in the oldITEMID branch, so there the single-row update
				// runs first and the bulk update second. They share one try block: an exception in
				// the first skips the second, but a returned failure code does not. l is the
				// status of the statement run last.
				if(sql2!="")
				{
					l=-1;
					l=objHRPSvc.lngExecuteParameterSQL(sql2,ref l, objParams2);
				}
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//修改一条协定处方记录的协定处方名和科室	
		[AutoComplete]
		public long m_lngConcertreModify(IPrincipal p_objPrincipal,System.Data.DataTable dtSource,System.Data.DataTable Deptbt,string p_strHjalririaID)
		{		
			// Rewrites a recipe's header and replaces its department links in three steps: update
			// the header, delete every existing link, then insert one link per non-blank
			// DEPTID_CHR in Deptbt. Each step runs even when the one before it failed, and l is
			// the status of the last statement. A null or empty Deptbt leaves the recipe with no
			// links.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngConcertreCipeModify");
			if (l<0) { return -1; }
			int intID=dtSource.Rows.Count;
			// The header values come from the last row of dtSource, not the first as in the other
			// table-driven methods. An empty dtSource gives index -1 and throws before any try
			// block.
			DataRow dr=dtSource.Rows[intID-1];
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			// STATUS_INT and FLAG_INT are not in the SET list, so this edit keeps the recipe's
			// status and flag.
			string sql=@"update  T_AID_CONCERTRECIPE
				set 
RECIPENAME_CHR=?,
PRIVILEGE_INT=?,
USERCODE_CHR=?,
WBCODE_CHR=?,
PYCODE_CHR=?,
CREATERID_CHR=?,DISEASENAME_VCHR=?  where hjalririaid_chr = ? and RECIPEID_CHR=?";
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(9, ref objParams);
				objParams[0].Value = dr["RECIPENAME_CHR"].ToString();
				objParams[1].Value = dr["strPRIVILEGE"].ToString();
				objParams[2].Value = dr["USERCODE_CHR"].ToString();
				objParams[3].Value = dr["WBCODE_CHR"].ToString();
				objParams[4].Value = dr["PYCODE_CHR"].ToString();
				objParams[5].Value = dr["CREATERID_CHR"].ToString();
				objParams[6].Value = dr["DISEASENAME_VCHR"].ToString();
				objParams[7].Value = p_strHjalririaID;
				objParams[8].Value = dr["RECIPEID_CHR"].ToString();
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			// Deleting all links before re-inserting makes Deptbt the complete new set, so a
			// department missing from it becomes unlinked.
			sql="delete T_AID_CONCERTRECIPEDEPT where hjalririaid_chr = ? and RECIPEID_CHR=?";
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(2, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = dr["RECIPEID_CHR"].ToString();
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			if(Deptbt!=null&&Deptbt.Rows.Count>0)
			{
				for(int i=0;i<Deptbt.Rows.Count;i++)
				{
					if(Deptbt.Rows[i]["DEPTID_CHR"].ToString().Trim()!="")
					{
						sql="insert into T_AID_CONCERTRECIPEDEPT(RECIPEID_CHR,DEPTID_CHR,hjalririaid_chr) VALUES(?,?,?)";
						try
						{
							System.Data.IDataParameter[] objParams = null;
							objHRPSvc.CreateDatabaseParameter(3, ref objParams);
							objParams[0].Value = dr["RECIPEID_CHR"].ToString();
							objParams[1].Value = Deptbt.Rows[i]["DEPTID_CHR"].ToString();
							objParams[2].Value = p_strHjalririaID;
							l=-1;
							l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
						}
						catch (Exception objEx)
						{
							jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
							bool blnTmp = objLog.LogError(objEx);
						}
					}
				}
			}
			objHRPSvc.Dispose();
			objHRPSvc=null;
			return l;
		}

		//添加一条费用记录
		[AutoComplete]
		public long m_lngConcertreCipeDetailAddNEWDe(IPrincipal p_objPrincipal,string strID,System.Data.DataTable dtSource,int m_intSort,string p_strHjalririaID)
		{
			// Appends one detail row to recipe strID from the first row of dtSource, under a newly
			// generated detail ID and at sort position m_intSort. The column list has ROWNO_CHR
			// before DAYS_INT, the reverse of m_lngAddNewConcertre, and the values follow this
			// method's own order.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngConcertreCipeDetailAddNEWDe");
			if (l<0) { return -1; }
			DataRow dr=dtSource.Rows[0];
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			string detailID=null;
			objHRPSvc.lngGenerateID(10,"DETAILID_CHR","T_AID_CONCERTRECIPEDETAIL",ref detailID);
			string sql="INSERT INTO T_AID_CONCERTRECIPEDETAIL (RECIPEID_CHR,DETAILID_CHR,ITEMID_CHR,QTY_DEC,DOSETYPE_CHR,FREQID_CHR,DOSAGEQTY_DEC,ROWNO_CHR,DAYS_INT,PARTORTYPE_VCHR,FLAG_INT,PARTORTYPENAME_VCHR,sort_int,hjalririaid_chr) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(14, ref objParams);
				objParams[0].Value = strID;
				objParams[1].Value = detailID;
				objParams[2].Value = dr["ITEMID_CHR"].ToString();
				objParams[3].Value = dr["QTY_DEC"].ToString();
				objParams[4].Value = dr["DOSETYPE_CHR"].ToString();
				objParams[5].Value = dr["FREQID_CHR"].ToString();
				objParams[6].Value = dr["DOSAGEQTY_DEC"].ToString();
				objParams[7].Value = dr["ROWNO_CHR"].ToString();
				objParams[8].Value = dr["DAYS_INT"].ToString();
				objParams[9].Value = dr["PARTORTYPE_VCHR"].ToString();
				objParams[10].Value = dr["FLAG_INT"].ToString();
				objParams[11].Value = dr["PARTORTYPENAME_VCHR"].ToString();
				objParams[12].Value = m_intSort;
				objParams[13].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
	

		//取所有的病人付款方式
		[AutoComplete]
		public long m_lngGetAllPatientPayType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable btPatientPayType)
		{	 
			// Returns every patient payment type of the hjalriria ordered by PAYTYPENO_VCHR.
			// ISUSING_NUM 0 and 1 become text labels in strISUSING, and any other value gives
			// null.
			long l=0;
			btPatientPayType = new DataTable();
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetAllPatientPayType");
			if (l<0) { return -1; }
			string sql ="select PAYTYPENO_VCHR,PAYTYPENAME_VCHR,case when ISUSING_NUM=0 then '停用' when ISUSING_NUM=1 then '正常' end as strISUSING,MEMO_VCHR,PAYTYPEID_CHR from t_bse_patientpaytype where hjalririaid_chr = ? order by PAYTYPENO_VCHR";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(sql, ref btPatientPayType,objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}
			return l;
		}

		//增加一个付款方式收费项目
		[AutoComplete]
		public long m_lngAddNewItem(IPrincipal p_objPrincipal,string strPayTypeID,string strItemId,int intQty,int REGISTER,int RECIPEFLAG,int EXPERT,string p_strHjalririaID)
		{
			// Adds one charge item to a payment type in t_aid_chargepaytype, with its quantity and
			// the REGISTER, RECIPEFLAG and EXPERT values bound as given. m_lngGetItemByPayID shows
			// how 0, 1 and other values of those three are labelled.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewItem");
			if (l<0) { return -1;}
			string sql=@"INSERT INTO t_aid_chargepaytype(PAYTYPEID_CHR,ITEMID_CHR,QTY_DEC,REGISTER_INT,RECIPEFLAG_INT,EXPERT_INT,hjalririaid_chr) VALUES (?,?,?,?,?,?,?)";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(7, ref objParams);
				objParams[0].Value = strPayTypeID;
				objParams[1].Value = strItemId;
				objParams[2].Value = intQty;
				objParams[3].Value = REGISTER;
				objParams[4].Value = RECIPEFLAG;
				objParams[5].Value = EXPERT;
				objParams[6].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			
			return l;
		}

		//根据付款方式删除收费项目
		[AutoComplete]
		public long m_lngDeleItem(IPrincipal p_objPrincipal,string strPayTypeID,string strItemId,string p_strHjalririaID)
		{
			// Removes the row for one payment type and item within the hjalriria. Here the
			// hjalriria placeholder comes last, and the values are bound in that order.
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewItem");
			if (l<0) { return -1;}
			string sql="Delete t_aid_chargepaytype where PAYTYPEID_CHR=? and ITEMID_CHR=? and hjalririaid_chr = ?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(3, ref objParams);
				objParams[0].Value = strPayTypeID;
				objParams[1].Value = strItemId;
				objParams[2].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//根据付款方式修改收费项目
		[AutoComplete]
		public long m_lngModifyItem(IPrincipal p_objPrincipal,string strPayTypeID,string strOldItemId,string strItemId,int intQty,int REGISTER,int RECIPEFLAG,int EXPERT,string p_strHjalririaID)
		{
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewItem");
			if (l<0) { return -1;}
			// The row is found by payment type, old item ID and hjalriria, so the item ID itself
			// can be changed along with its settings.
			string sql="update  t_aid_chargepaytype set ITEMID_CHR=?,QTY_DEC=?,REGISTER_INT=?,RECIPEFLAG_INT=?,EXPERT_INT=? where PAYTYPEID_CHR=? and ITEMID_CHR=? and hjalririaid_chr = ?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.IDataParameter[] objParams = null;
				objHRPSvc.CreateDatabaseParameter(8, ref objParams);
				// strItemId fills the SET list and strOldItemId the WHERE clause. Passing the same
				// ID for both keeps the item and changes only its quantity and settings.
				objParams[0].Value = strItemId;
				objParams[1].Value = intQty;
				objParams[2].Value = REGISTER;
				objParams[3].Value = RECIPEFLAG;
				objParams[4].Value = EXPERT;
				objParams[5].Value = strPayTypeID;
				objParams[6].Value = strOldItemId;
				objParams[7].Value = p_strHjalririaID;
				l=-1;
				l=objHRPSvc.lngExecuteParameterSQL(sql,ref l, objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			
			return l;
		}		

		//根据付款方式获得收费项目
		[AutoComplete]
		public long m_lngGetItemByPayID(IPrincipal p_objPrincipal,string strPayTypeID,string p_strHjalririaID,out DataTable bt)
		{	 
			// Lists the charge items of payment type strPayTypeID, joined to T_BSE_CHARGEITEM for
			// name, code, unit, spec and price, with text labels added for the coded columns.
			long l=0;
			bt = new DataTable();
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetItemByPayID");
			if (l<0) { return -1;}
			// register, recipeflag and expert share one rule: 0 gives one label, 1 a second, and
			// any other value the ELSE label, so register_int 2 gets the ELSE label. isrich_int
			// and the itemcatid_chr codes have no ELSE, so unlisted values give null.
			string strPut=@"select a.paytypeid_chr, a.itemid_chr, a.qty_dec, a.register_int,
                                     a.recipeflag_int, a.expert_int, b.itemname_vchr, b.itemcode_vchr,
                                     b.itemopunit_chr, b.itemspec_vchr, b.itemprice_mny,
                                     case
                                        when b.isrich_int = 1
                                           then '是'
                                        when b.isrich_int = 0
                                           then '否'
                                     end as strisrich,
                                     case
                                        when b.itemcatid_chr = '0002'
                                           then '中药'
                                        when b.itemcatid_chr = '0003'
                                           then '检验'
                                        when b.itemcatid_chr = '0004'
                                           then '治疗'
                                        when b.itemcatid_chr = '0005'
                                           then '其它'
                                        when b.itemcatid_chr = '0006'
                                           then '手术'
                                        when b.itemcatid_chr = '0001'
                                           then '西药'
                                     end as itemtype,
                                     case
                                        when register_int = 0
                                           then '全部'
                                        when register_int = 1
                                           then '已挂号'
                                        else '未挂号'
                                     end as register,
                                     case
                                        when recipeflag_int = 0
                                           then '全部'
                                        when recipeflag_int = 1
                                           then '正方'
                                        else '副方'
                                     end as recipeflag,
                                     case
                                        when expert_int = 0
                                           then '全部'
                                        when expert_int = 1
                                           then '专家'
                                        else '普通'
                                     end as expert
                                from t_aid_chargepaytype a, t_bse_chargeitem b
                               where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.paytypeid_chr = ? and a.itemid_chr = b.itemid_chr";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = strPayTypeID;
                l = objHRPSvc.lngGetDataTableWithParameters(strPut, ref bt,objParams);
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//判断是否为公用
		[AutoComplete]
		public long m_lngGetPublic(IPrincipal p_objPrincipal,string strID,string p_strHjalririaID,out bool isPublic)
		{
			// isPublic becomes true only when employee strID holds the role whose name is the
			// literal in the query. It stays false when the role is missing, the privilege check
			// fails or the query throws.
			isPublic=false;
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetPublic");
			if (l<0) { return -1;}
            string strPut = @"select b.roleid_chr, b.name_vchr, b.desc_vchr, b.deptid_chr
                                from t_sys_emprolemap a, t_sys_role b
                               where a.roleid_chr = b.roleid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.empid_chr = ?
                                 and b.name_vchr = '编辑公用协定处方'";
			System.Data.DataTable bt=new DataTable();
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = strID;
                l = objHRPSvc.lngGetDataTableWithParameters(strPut, ref bt, objParams);
                objHRPSvc.Dispose();
				
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			// The SQL already filters on that role name, so any returned row passes this test;
			// only the first row is checked.
			if(bt.Rows.Count>0&&bt.Rows[0]["NAME_VCHR"].ToString()=="编辑公用协定处方")
			{
				isPublic=true;
			}
			return l;
		}

		//根据登监ID取得相关的协定处方
		[AutoComplete]
		public long m_lngGetConcertreCipeByEmpID(IPrincipal p_objPrincipal,string strEmptID,string p_strHjalririaID,out clsConcertrectpe_VO[] p_objResultArr)
		{
			// Returns, as value objects, the active recipes the employee can use: all public ones
			// (privilege 0), the employee's own private ones (1), and department ones (2) linked
			// to any department the employee belongs to. Unlike m_lngGetConcertreCipeByEmpIDOutTB
			// there is no flag filter and no ORDER BY, so recipes of every flag come back in
			// database order.
			p_objResultArr = new clsConcertrectpe_VO[0];   
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeByEmpID");
			if (l<0) { return -1; }
			string strsql = @"select a.recipeid_chr, a.recipename_chr, a.privilege_int, a.usercode_chr,
                                     a.wbcode_chr, a.pycode_chr, a.status_int, a.createrid_chr, a.flag_int,
                                     a.diseasename_vchr, b.lastname_vchr
                                from t_aid_concertrecipe a, t_bse_employee b
                               where a.createrid_chr = b.empid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.privilege_int = 0
                                 and a.status_int = 1
                              union
                              select a.recipeid_chr, a.recipename_chr, a.privilege_int, a.usercode_chr,
                                     a.wbcode_chr, a.pycode_chr, a.status_int, a.createrid_chr, a.flag_int,
                                     a.diseasename_vchr, b.lastname_vchr
                                from t_aid_concertrecipe a, t_bse_employee b
                               where a.createrid_chr = b.empid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.privilege_int = 1
                                 and a.createrid_chr = ?
                                 and a.status_int = 1
                              union
                              select aa.recipeid_chr, aa.recipename_chr, aa.privilege_int, aa.usercode_chr,
                                     aa.wbcode_chr, aa.pycode_chr, aa.status_int, aa.createrid_chr,
                                     aa.flag_int, aa.diseasename_vchr, cc.lastname_vchr
                                from t_aid_concertrecipe aa,
                                     (select a.recipeid_chr
                                        from t_aid_concertrecipedept a
                                       where a.deptid_chr in (select deptid_chr
                                                                from t_bse_deptemp
                                                               where hjalririaid_chr = ? and empid_chr = ?) and a.hjalririaid_chr = ?) bb,
                                     t_bse_employee cc
                               where aa.recipeid_chr(+) = bb.recipeid_chr
                                 and aa.createrid_chr = cc.empid_chr
                                 and aa.hjalririaid_chr = ?
                                 and cc.hjalririaid_chr = ?
                                 and aa.privilege_int = 2
                                 and aa.status_int = 1";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.DataTable dt = new DataTable();
                System.Data.IDataParameter[] objParams = null;
                // Ten parameters: strEmptID goes to indexes 4 and 6, the creator and the
                // department-membership lookup. All other indexes take the hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = strEmptID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = strEmptID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(strsql, ref dt, objParams);
				// The array is resized only when the query succeeded and returned rows; otherwise
				// the empty array from the start is returned. Convert.ToInt32 throws on an empty
				// PRIVILEGE_INT or STATUS_INT cell. The catch logs it, and the array keeps the
				// objects built so far, with null in the later slots.
				if(l>0&&dt.Rows.Count>0)
				{
					p_objResultArr = new clsConcertrectpe_VO[dt.Rows.Count];
					for(int i=0;i<p_objResultArr.Length;i++)
					{
						p_objResultArr[i]=new clsConcertrectpe_VO();
						p_objResultArr[i].m_strRECIPEID_CHR=dt.Rows[i]["RECIPEID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strRECIPENAME_CHR=dt.Rows[i]["RECIPENAME_CHR"].ToString().Trim();
						p_objResultArr[i].m_intPRIVILEGE_INT=System.Convert.ToInt32(dt.Rows[i]["PRIVILEGE_INT"].ToString().Trim());
						p_objResultArr[i].m_strUSERCODE_CHR=dt.Rows[i]["USERCODE_CHR"].ToString().Trim();
						p_objResultArr[i].m_strWBCODE_CHR=dt.Rows[i]["WBCODE_CHR"].ToString().Trim();
						p_objResultArr[i].m_strPYCODE_CHR=dt.Rows[i]["PYCODE_CHR"].ToString().Trim();
						p_objResultArr[i].m_intSTATUS_INT=System.Convert.ToInt32(dt.Rows[i]["STATUS_INT"].ToString().Trim());
						p_objResultArr[i].m_strCREATERID_CHR=dt.Rows[i]["CREATERID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strCreaterName=dt.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
					}
				}
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//根据协定处方明细ID获取数据
		[AutoComplete]
		public long m_lngGetConcertreCipeDetailByID(System.Security.Principal.IPrincipal p_objPrincipal,string strID,string p_strHjalririaID,out clsConcertrecipeDetail_VO[] p_objResultArr)
		{
			// Fills detail value objects from a join of detail, charge item, recipe, usage and
			// frequency. strID is compared with the recipe's createrid_chr, so the array holds the
			// details of every recipe created by that ID. ITEMCATID_CHR is copied into
			// m_strINSURANCEID_CHR and ITEMOPUNIT_CHR into m_strItemCode.
			p_objResultArr = new clsConcertrecipeDetail_VO[0];   
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeDetailByID");
			if (l<0) { return -1; }
			string strsql=@"select a.recipeid_chr, a.detailid_chr, a.itemid_chr, a.qty_dec, a.freqid_chr,
                                     a.dosetype_chr, a.dosageqty_dec, a.days_int, a.rowno_chr,
                                     a.partortype_vchr, a.flag_int, a.partortypename_vchr, a.sort_int,
                                     b.itemname_vchr, b.itemcatid_chr, b.itemspec_vchr, b.itemopunit_chr,
                                     b.itemprice_mny, d.usagename_vchr, e.freqname_chr
                                from t_aid_concertrecipedetail a,
                                     t_bse_chargeitem b,
                                     t_aid_concertrecipe c,
                                     t_bse_usagetype d,
                                     t_aid_recipefreq e
                               where a.dosetype_chr = d.usageid_chr(+)
                                 and a.freqid_chr = e.freqid_chr(+)
                                 and a.itemid_chr = b.itemid_chr
                                 and a.recipeid_chr = c.recipeid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and c.createrid_chr = ?";
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.DataTable dt = new DataTable();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = strID;
                l = objHRPSvc.lngGetDataTableWithParameters(strsql, ref dt, objParams);
				if(l>0&&dt.Rows.Count>0)
				{
					p_objResultArr = new clsConcertrecipeDetail_VO[dt.Rows.Count];
					for(int i=0;i<p_objResultArr.Length;i++)
					{
						p_objResultArr[i]=new clsConcertrecipeDetail_VO();
						p_objResultArr[i].m_strRECIPEID_CHR=dt.Rows[i]["RECIPEID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strDETAILID_CHR=dt.Rows[i]["DETAILID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strITEMID_CHR=dt.Rows[i]["ITEMID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strQTY_DEC=dt.Rows[i]["QTY_DEC"].ToString().Trim();
						p_objResultArr[i].m_strUsageID=dt.Rows[i]["DOSETYPE_CHR"].ToString().Trim();
						p_objResultArr[i].m_strUsageName=dt.Rows[i]["USAGENAME_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strFrequencyID=dt.Rows[i]["FREQID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strFrequencyName=dt.Rows[i]["FREQNAME_CHR"].ToString().Trim();
						p_objResultArr[i].m_strItemName=dt.Rows[i]["ITEMNAME_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strINSURANCEID_CHR=dt.Rows[i]["ITEMCATID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strItemSpec=dt.Rows[i]["ITEMSPEC_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strItemCode=dt.Rows[i]["ITEMOPUNIT_CHR"].ToString().Trim();
						// float.Parse throws on an empty price cell. The catch logs it, and the
						// array keeps the entries built before that row, with null after it.
						p_objResultArr[i].m_fltItemPrice=float.Parse(dt.Rows[i]["ITEMPRICE_MNY"].ToString().Trim());
					}
				}
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}

		//根据协定处方获取科室
		[AutoComplete]
		public long m_lngGetConcertreCipeDeptByID(System.Security.Principal.IPrincipal p_objPrincipal,string strReciptID,string p_strHjalririaID,out clsConcertrecipeDept_VO[] p_objResultArr)
		{
			// Fills department value objects with recipe ID, department ID and department name.
			// strReciptID is compared with the recipe's createrid_chr, so the result holds the
			// department links of all recipes created by that ID.
			p_objResultArr = new clsConcertrecipeDept_VO[0];   
			long l=0;
			l=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetConcertreCipeDeptByID");
			if (l<0) { return -1; }
			string strsql=@"select a.recipeid_chr, deptid_chr, c.deptname_vchr
                                from t_aid_concertrecipedept a, t_aid_concertrecipe b, t_bse_deptdesc c
                               where a.deptid_chr = c.deptid_chr
                                 and a.recipeid_chr = b.recipeid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and c.hjalririaid_chr = ?
                                 and b.createrid_chr = ?";  
			jalmeDor.Base.HRPService.clsHRPTableService  objHRPSvc  = new jalmeDor.Base.HRPService.clsHRPTableService();
			try
			{
				System.Data.DataTable dt = new DataTable();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = strReciptID;
                l = objHRPSvc.lngGetDataTableWithParameters(strsql, ref dt, objParams);
				if(l>0&&dt.Rows.Count>0)
				{
					p_objResultArr = new clsConcertrecipeDept_VO[dt.Rows.Count];
					for(int i=0;i<p_objResultArr.Length;i++)
					{
						p_objResultArr[i]=new clsConcertrecipeDept_VO();
						p_objResultArr[i].m_strRECIPEID_CHR=dt.Rows[i]["RECIPEID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strDEPTID_CHR=dt.Rows[i]["DEPTID_CHR"].ToString().Trim();
						p_objResultArr[i].m_strDeptName=dt.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
					}
				}
			}
			catch(Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLog =new jalmeDor.Pub.Utility.clsLogText();
				bool blnTmp = objLog.LogError(objEx);
			}
			finally
			{
				objHRPSvc.Dispose();
				objHRPSvc=null;
			}
			return l;
		}
   }
}
