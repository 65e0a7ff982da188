/*
 * Maintains the module menu and its access data: rows of t_sys_module, the role-to-module map
 * t_sys_rolemodulemap, module trust rows in t_sys_moduletrust and role rights strings in
 * t_bse_arearight, each scoped by a hjalriria ID. Every method opens its own clsHRPTableService,
 * binds positional parameters in SQL order, runs its statements one after another, and disposes
 * the service in finally. The rebuild methods delete first and insert only after the delete
 * reports a positive status. Every method except m_lngSetModuleOrder calls ContextUtil.SetAbort in
 * its catch, so the required COM+ transaction rolls back earlier steps instead of letting
 * AutoComplete commit them.
 */
using System;
using System.Data ;
using System.EnterpriseServices;

using jalmeDor.Pub.Utility  ;
using jalmeDor.Base.MiddleTier ; 
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Base.BaseInfo.Svc
{
	/// <summary>
	/// clsModuleManageSvc_Modify 模块信息管理服务类
	/// </summary>
	[Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled=true)] 
	public class clsModuleManageSvc_Modify : clsMiddleTierBase
	{
		/// <summary>
		/// Sets the menu position of one module within one hjalriria. Returns the update's result,
		/// or 0 when the update throws; the exception is logged, not rethrown.
		/// </summary>
		[AutoComplete]
		public long m_lngSetModuleOrder(string strModuleID,string p_strHjalririaID,int intOrderNum)
		{
			long lngRes = 0;
			string strSql = @"update t_sys_module
                                    set ordernum_int = ?
                                  where moduleid_chr = ?
                                    and hjalririaid_chr = ? "; 
			clsHRPTableService objHRPservice = new clsHRPTableService();
			
			try
			{
				IDataParameter[] objIDataParameter =null;
				// The placeholders are positional, so values must follow the SQL order: order
				// number, module ID, hjalriria ID.
				objHRPservice.CreateDatabaseParameter(3,out objIDataParameter);
				objIDataParameter[0].Value = intOrderNum.ToString() ;				
				objIDataParameter[1].Value = strModuleID ;	
				objIDataParameter[2].Value = p_strHjalririaID ; 
				
				long ldatEffect = 0 ;	
				// The affected-row count lands in ldatEffect and is not read; only the service
				// status is returned. This catch has no SetAbort, so a failure is only logged.
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);
			}
			catch(Exception objEx)
			{
				 string strError = objEx.Message;
				 clsLogText objLog = new clsLogText();
				 objLog.LogError(objEx);
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}

		/// <summary>
		/// Replaces the single rights string that a role holds in one hjalriria: delete, then
		/// insert.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveRights(string strRoleID,string strArrRight,string p_strHjalririaID)
		{
			long lngRes = 0;
			string strSql = "delete from t_bse_arearight where roleid = ? and hjalririaid_chr = ? ";
			string strSql2 = "insert into t_bse_arearight (roleid, rightary,hjalririaid_chr) values (?,?,?)";
			clsHRPTableService objHRPservice = new clsHRPTableService();

			try
			{
				IDataParameter[] objIDataParameter =null;
				// The delete removes every rights row of the role in this hjalriria, so after a
				// successful insert the role holds a single row with strArrRight.
				objHRPservice.CreateDatabaseParameter(2,out objIDataParameter);
				objIDataParameter[0].Value = strRoleID;
				objIDataParameter[1].Value = p_strHjalririaID;
				long ldatEffect = 0 ;
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);

				// A non-positive delete status skips the insert and is returned unchanged.
				if(lngRes >0)
				{
					IDataParameter[] objIDataParameter2 =null;
					objHRPservice.CreateDatabaseParameter(3,out objIDataParameter2);
					objIDataParameter2[0].Value = strRoleID;
					objIDataParameter2[1].Value = strArrRight;
					objIDataParameter2[2].Value = p_strHjalririaID;
					ldatEffect = 0 ;
					lngRes = objHRPservice.lngExecuteParameterSQL(strSql2,out ldatEffect,objIDataParameter2);
				}
			}
			catch(Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				// AutoComplete commits when the method returns normally, and the exception is
				// swallowed here. SetAbort is therefore what rolls back a delete that ran before
				// the insert failed.
				ContextUtil.SetAbort();
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}

		/// <summary>
		/// Rebuilds the role mappings of one module in one hjalriria. Each element of arrModule is a
		/// format string whose {0} is filled with a new map ID.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveRights(string strModuleID,string[] arrModule,string p_strHjalririaID)
		{
			long lngRes = 0;
			string strSql = " delete t_sys_rolemodulemap where moduleid_chr=? and hjalririaid_chr = ? ";
			clsHRPTableService objHRPservice = new clsHRPTableService();

			try
			{
				IDataParameter[] objIDataParameter =null;
				objHRPservice.CreateDatabaseParameter(2,out objIDataParameter);
				objIDataParameter[0].Value = strModuleID;
				objIDataParameter[1].Value = p_strHjalririaID ;
				long ldatEffect = 0 ;
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);
				// A zero status ends the method at once, before any ID is read or any row is
				// inserted.
				if(lngRes ==0)
					return 0;
				// The next map ID comes from the largest mapid_chr across the whole table, not
				// just this hjalriria. IDs are 7-digit zero-padded strings, so their text order
				// matches their numeric order. For example, a max of "0000041" gives 42.
				strSql ="select max(mapid_chr) from t_sys_rolemodulemap ";
				DataTable objData =null;
				lngRes = objHRPservice.lngGetDataTableWithoutParameters(strSql,out objData);
				int intID= 0;
				// An empty result or a NULL max both start numbering at 1. A max that is not an
				// integer makes int.Parse throw, which logs the error and aborts the transaction.
				if(objData.Rows.Count >0)
				{
					if(objData.Rows[0][0]==System.DBNull.Value)
					{
						intID =1;
					}
					else
					{
						intID = int.Parse(objData.Rows[0][0].ToString())+1;
					}
				}
				else
				{
					intID =1;
				}
				// A null array returns 1 after the delete has already run, so the module is left
				// with no role mappings.
				if(arrModule ==null)
					return 1;
				for(int i=0;i<arrModule.Length;i++)
				{
					strSql = @"	insert into t_sys_rolemodulemap(mapid_chr,roleid_chr,moduleid_chr,hjalririaid_chr)
							values(?,?,?,?) ";
					// Each element is overwritten in the caller's array with its filled-in text.
					// With intID 42, the element "{0}/R1/M1" becomes "0000042/R1/M1", which splits
					// on '/' into map ID, role ID and module ID. An element with fewer than three
					// parts throws at amytr[2] and aborts all of the method's work.
					arrModule[i] = string.Format(arrModule[i],intID.ToString().PadLeft(7,'0'));
					string[] amytr =arrModule[i].Split('/');
					IDataParameter[] objIDataParameter2 =null;
					objHRPservice.CreateDatabaseParameter(4,out objIDataParameter2);
					objIDataParameter2[0].Value = amytr[0];
					objIDataParameter2[1].Value = amytr[1];
					objIDataParameter2[2].Value = amytr[2];
					objIDataParameter2[3].Value = p_strHjalririaID;
					// Only the last insert's status survives, because each pass overwrites lngRes.
					// An empty array runs no insert and returns the max-ID query's status.
					lngRes = 0;
					lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter2);
					// intID advances once per element, so one call hands out consecutive IDs, such
					// as 42, 43 and 44 for three elements.
					intID++;
				}

				
			}
			catch(Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				ContextUtil.SetAbort();
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}		
		/// <summary>
		/// 删除模块
		/// </summary>
		/// <param name="strModuleID"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngRemoveModule(string strModuleID,string p_strHjalririaID)
		{
			long lngRes = 0;
			string strSql = "delete from t_sys_module where moduleid_chr=? and hjalririaid_chr = ? ";
			clsHRPTableService objHRPservice = new clsHRPTableService();

			try
			{
				IDataParameter[] objIDataParameter =null;
				objHRPservice.CreateDatabaseParameter(2,out objIDataParameter);
				objIDataParameter[0].Value =strModuleID;
				objIDataParameter[1].Value = p_strHjalririaID;				
				long ldatEffect = 0 ;
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);
				// The module row goes first. A zero status returns before its role mappings and
				// trust rows are touched.
				if(lngRes ==0)
					return 0;

			    strSql = "delete t_sys_rolemodulemap where moduleid_chr=? and hjalririaid_chr = ? ";
				IDataParameter[] objIDataParameter2 =null;

				objHRPservice.CreateDatabaseParameter(2,out objIDataParameter2);
				objIDataParameter2[0].Value =strModuleID;
				objIDataParameter2[1].Value = p_strHjalririaID;				
				lngRes = 0;
				// The map and trust deletes are not gated on each other, and the value returned is
				// the trust delete's status.
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter2);

                strSql = "delete from t_sys_moduletrust where moduleid_chr=? and hjalririaid_chr = ? ";
                IDataParameter[] objIDataParameter3 = null;

                objHRPservice.CreateDatabaseParameter(2, out objIDataParameter3);
                objIDataParameter3[0].Value = strModuleID;
                objIDataParameter3[1].Value = p_strHjalririaID;
                lngRes = 0;
                lngRes = objHRPservice.lngExecuteParameterSQL(strSql, out ldatEffect, objIDataParameter3);
			}
			catch(Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				ContextUtil.SetAbort();
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}

		/// <summary>
		/// 创建模块
		/// </summary>
		/// <param name="objModule"></param>
		/// <param name="empid"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngCreateModule(clsModule objModule,string empid)
		{
			long lngRes = 0;
			string strSql = @"insert into t_sys_module(name_vchr,dllname_vchr,classname_vchr,oprname_vchr,oprtype_int,isshowshortcut_int,isframe_int,ordernum_int,parentid_chr,isvisual_int,moduleid_chr,imagename_vchr,hjalririaid_chr)
								values(?,?,?,?,?,?,?,?,?,?,?,?,?)";
            // The trust ID is computed inside the insert as the largest trustid_chr plus one,
            // left-padded with zeros to 7 characters. For example, '0000009' gives '0000010'.
            string strSql2 = @"insert into t_sys_moduletrust
                                                (trustid_chr, moduleid_chr, empid_chr, hjalririaid_chr)
                                                    values
                                                    ((select lpad(max(b.trustid_chr) + 1, 7, 0)
                                                    from t_sys_moduletrust b ), ?, ?, ?)";
			clsHRPTableService objHRPservice = new clsHRPTableService();
			try
			{
				string strDataID = string.Empty;
				// lngGenerateID is asked for a 7-length ID on ModuleID_Chr of T_Sys_Module. The
				// result is written into the caller's objModule, so that object carries the new ID
				// after the call.
				objHRPservice.lngGenerateID(7,"ModuleID_Chr","T_Sys_Module",out strDataID);
				objModule.m_strModuleID = strDataID;
				IDataParameter[] objIDataParameter =null;
				objHRPservice.CreateDatabaseParameter(13,out objIDataParameter);
				objIDataParameter[0].Value = objModule.m_strModuleName;				
				objIDataParameter[1].Value = objModule.m_strDllName;	
				objIDataParameter[2].Value = objModule.m_strClassName ; 
				objIDataParameter[3].Value = objModule.m_strOprName ;
				// Integer fields are bound as their decimal text.
				objIDataParameter[4].Value = objModule.m_intOprType.ToString() ;
				objIDataParameter[5].Value = objModule.m_intIsShowShortCut.ToString() ;
				objIDataParameter[6].Value = objModule.m_intIsFrame.ToString() ;
				objIDataParameter[7].Value = objModule.m_intOrderNum.ToString();
				objIDataParameter[8].Value = objModule.m_strParentID;
				objIDataParameter[9].Value = objModule.ISVISUAL_INT.ToString() ;
				objIDataParameter[10].Value = objModule.m_strModuleID;
				objIDataParameter[11].Value = objModule.m_strImgIndex ;
                // The hjalriria ID is read from the module object, since this method takes no
                // separate hjalriria parameter.
                objIDataParameter[12].Value = objModule.m_strHjalririaId_CHR;
				long ldatEffect = 0 ;
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);

                // A trust row is added only when m_intIsModuleTrust is 1. Its status then replaces
                // the module insert's status as the return value, and empid is bound to empid_chr.
                if (objModule.m_intIsModuleTrust == 1)
                {
                    IDataParameter[] objIDataParameter2 = null;
                    objHRPservice.CreateDatabaseParameter(3, out objIDataParameter2);
                    objIDataParameter2[0].Value = objModule.m_strModuleID;
                    objIDataParameter2[1].Value =empid;
                    objIDataParameter2[2].Value = objModule.m_strHjalririaId_CHR ;
                    lngRes = objHRPservice.lngExecuteParameterSQL(strSql2, out ldatEffect, objIDataParameter2);
                }
			}
			catch(Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				// Aborting here also undoes the module insert when the trust insert is the step
				// that threw.
				ContextUtil.SetAbort();
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}

		/// <summary>
		/// 模块修改实现
		/// </summary>
		/// <param name="objModule"></param>
		/// <param name="empid"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngModifyModule(clsModule objModule,string empid)
		{
			long lngRes = 0;
			// The update never changes moduleid_chr or hjalririaid_chr; they only select the row.
			string strSql = @"update  t_sys_module
                                       set name_vchr          = ?,
                                           dllname_vchr       = ?,
                                           classname_vchr     = ?,
                                           oprname_vchr       = ?,
                                           oprtype_int        = ?,
                                           isshowshortcut_int = ?,
                                           isframe_int        = ?,
                                           ordernum_int       = ?,
                                           parentid_chr       = ?,
                                           isvisual_int       = ?,
                                           imagename_vchr     = ?
                                     where hjalririaid_chr=?  and moduleid_chr = ?";
            string strSql2 = @"select a.moduleid_chr from t_sys_moduletrust a where a.moduleid_chr = ? and a.hjalririaid_chr = ?";
            string strSql3 = @"insert into t_sys_moduletrust
                                                (trustid_chr, moduleid_chr, empid_chr, hjalririaid_chr)
                                                    values
                                                    ((select lpad(max(b.trustid_chr) + 1, 7, 0)
                                                    from t_sys_moduletrust b), ?, ?, ?)";
            string strSql4 = "Delete from t_sys_moduletrust t where t.moduleid_chr = ? and t.hjalririaid_chr = ?";
			clsHRPTableService objHRPservice = new clsHRPTableService();
			try
			{
				IDataParameter[] objIDataParameter =null;
				// The WHERE clause names the hjalriria before the module, so those two values take
				// the last two slots in that order.
				objHRPservice.CreateDatabaseParameter(13,out objIDataParameter);
				objIDataParameter[0].Value = objModule.m_strModuleName;				
				objIDataParameter[1].Value = objModule.m_strDllName;	
				objIDataParameter[2].Value = objModule.m_strClassName ; 
				objIDataParameter[3].Value = objModule.m_strOprName ;
				objIDataParameter[4].Value = objModule.m_intOprType.ToString() ;
				objIDataParameter[5].Value = objModule.m_intIsShowShortCut.ToString() ;
				objIDataParameter[6].Value = objModule.m_intIsFrame.ToString() ;
				objIDataParameter[7].Value = objModule.m_intOrderNum.ToString();
				objIDataParameter[8].Value = objModule.m_strParentID;
				objIDataParameter[9].Value = objModule.ISVISUAL_INT.ToString() ;
				objIDataParameter[10].Value = objModule.m_strImgIndex ;
				objIDataParameter[11].Value = objModule.m_strHjalririaId_CHR;
				objIDataParameter[12].Value = objModule.m_strModuleID;
				
				long ldatEffect = 0 ;
				lngRes = objHRPservice.lngExecuteParameterSQL(strSql,out ldatEffect,objIDataParameter);
                // Trust flag 0 deletes every trust row of the module in this hjalriria. Any other
                // value keeps existing rows and adds one only when none exists, so repeated saves
                // do not add a second row.
                if (objModule.m_intIsModuleTrust == 0)
                {
                    IDataParameter[] p2 = null;
                    objHRPservice.CreateDatabaseParameter(2, out p2);
                    p2[0].Value = objModule.m_strModuleID;
                    p2[1].Value = objModule.m_strHjalririaId_CHR;
                    lngRes = objHRPservice.lngExecuteParameterSQL(strSql4, out ldatEffect, p2);
                    p2 = null;
                }
                else
                {
                    DataTable dtResult = new DataTable();
                    IDataParameter[] p3 = null;
                    objHRPservice.CreateDatabaseParameter(2, out p3);
                    p3[0].Value = objModule.m_strModuleID;
                    p3[1].Value = objModule.m_strHjalririaId_CHR;
                    lngRes = objHRPservice.lngGetDataTableWithParameters(strSql2, out dtResult, p3);
                    // The existence check matches any employee, so a trust row held by another
                    // employee also blocks the insert. empid is used only for the module's first
                    // trust row.
                    if (dtResult.Rows.Count == 0)
                    {
                        IDataParameter[] p1 = null;
                        objHRPservice.CreateDatabaseParameter(3, out p1);
                        p1[0].Value = objModule.m_strModuleID;
                        p1[1].Value = empid;
                        p1[2].Value = objModule.m_strHjalririaId_CHR;
                        // The return value is the status of whichever statement ran last: the
                        // delete, the lookup or this insert.
                        lngRes = objHRPservice.lngExecuteParameterSQL(strSql3, out ldatEffect, p1);
                        p1 = null;
                    }
                    p3 = null;
                    dtResult.Dispose();
                    dtResult = null;
                }
			}
			catch(Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				lngRes = 0;
				ContextUtil.SetAbort();
			}
			finally 
			{
				objHRPservice.Dispose();
				objHRPservice=null;
			}
			return lngRes;
		}
		
		/// <summary>
		/// 保存模块
		/// </summary>
		/// <param name="arrModule"></param>
		/// <param name="p_strHjalririaId"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngSaveModule(clsModule[] arrModule,string p_strHjalririaId)
		{
			// -1 is also the value set when an exception is caught.
			long lngRes = -1;
			clsHRPTableService objHRPservice= null;
			try
			{
				objHRPservice = new clsHRPTableService();
                // Every module row of the hjalriria is deleted and the whole list is then
                // reinserted, so arrModule must hold the complete module set, IDs included.
                string strSql = " delete t_sys_module where hjalririaid_chr= ? ";
                IDataParameter[] ptrIDataParameter = null;
                objHRPservice.CreateDatabaseParameter(1, out ptrIDataParameter);
                ptrIDataParameter[0].Value = p_strHjalririaId;
                long ldatEffect = -1;
                lngRes = objHRPservice.lngExecuteParameterSQL(strSql, out ldatEffect, ptrIDataParameter);
                // Inserts run only after a positive delete result. An empty arrModule leaves the
                // hjalriria with no modules.
                if (lngRes > 0)
                {
                    strSql = @"insert into t_sys_module
                                          (moduleid_chr,
                                           name_vchr,
                                           dllname_vchr,
                                           classname_vchr,
                                           oprname_vchr,
                                           oprtype_int,
                                           isshowshortcut_int,
                                           isframe_int,
                                           ordernum_int,
                                           parentid_chr,
                                           isvisual_int,
                                           isdynamic,
                                           desc_vchr,
                                           imagename_vchr,
                                           hjalririaid_chr)
                                        values
                                          (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    // There is one DbType per column, in the same order as the column list and the
                    // objArr rows below. Adding a column means changing all three together.
                    System.Data.DbType[] type = {DbType.String ,DbType.String ,DbType.String 
                                                    ,DbType.String ,DbType.String ,DbType.Int32
                                                    ,DbType.Int32 ,DbType.Int32 ,DbType.Int32
                                                ,DbType.String ,DbType.Int32 ,DbType.Int32,DbType.String ,DbType.String,DbType.String} ;

                    // objArr is column-major: objArr[column][module]. For three modules, 15 arrays
                    // of length 3 are built, and objArr[8][1] holds the second module's order
                    // number.
                    object[][] objArr = new object[15][];
                    // A null arrModule throws here; the catch logs it, aborts the transaction and
                    // returns -1. An empty array skips the insert and returns the delete's status.
                    if (arrModule.Length > 0)
                    {
                        for (int j = 0; j < objArr.Length; j++)
                        {
                            objArr[j] = new object[arrModule.Length];
                        }

                        for (int i = 0; i < arrModule.Length; i++)
                        {
                            objArr[0][i] = arrModule[i].m_strModuleID;
                            objArr[1][i] = arrModule[i].m_strModuleName;
                            objArr[2][i] = arrModule[i].m_strDllName;
                            objArr[3][i] = arrModule[i].m_strClassName;
                            objArr[4][i] = arrModule[i].m_strOprName;
                            objArr[5][i] = arrModule[i].m_intOprType;
                            objArr[6][i] = arrModule[i].m_intIsShowShortCut;
                            objArr[7][i] = arrModule[i].m_intIsFrame;
                            objArr[8][i] = arrModule[i].m_intOrderNum;
                            objArr[9][i] = arrModule[i].m_strParentID;
                            objArr[10][i] = arrModule[i].ISVISUAL_INT;
                            objArr[11][i] = arrModule[i].m_intIsDynamic;
                            // desc_vchr is always stored as an empty string, whatever the module
                            // object holds.
                            objArr[12][i] = "";
                            objArr[13][i] = arrModule[i].m_strImgIndex;
                            objArr[14][i] = p_strHjalririaId;

                        }
                        // All rows go through one m_lngSaveArrayWithParameters call, and its
                        // status becomes the return value.
                        lngRes = objHRPservice.m_lngSaveArrayWithParameters(strSql, objArr, type);
                    }
                }
                
			}
			catch(Exception objEx)
			{
                clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				lngRes = -1;
				ContextUtil.SetAbort();
			}
			finally 
			{
                // The null check is needed because the service is created inside the try. If its
                // constructor throws, there is nothing to dispose.
                if (objHRPservice != null)
                {
                    objHRPservice.Dispose();
                    objHRPservice = null;
                }
			}
			return lngRes;
		}
	}
		
}
