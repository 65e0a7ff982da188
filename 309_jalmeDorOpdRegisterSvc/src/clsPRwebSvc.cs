/*
 * Web-facing COM+ component, pooled and run inside a required transaction, that writes news posts,
 * phone-to-card bindings and their default flag, patient and doctor evaluations, registration
 * status and account passwords. Every method follows the same path: create its own
 * clsHRPTableService, build SQL with positional '?' placeholders, fill the parameter array in
 * placeholder order, execute, and dispose the service in finally. Exceptions are logged through
 * clsLogText and swallowed, so callers learn of failure only from the returned long, which starts
 * at -1. Because [AutoComplete] methods here return normally even after a logged error, COM+
 * treats each call as complete.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using Microsoft.VisualBasic;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
	/// <summary>
	/// clsPRWebSvc 的摘要说明。
	/// </summary>
	/// 
	[Transaction(TransactionOption.Required), ObjectPooling(Enabled=true)]
	public class clsPRWebSvc:jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		/// <summary>
		/// 增加信息
		/// </summary>
		/// <returns>成功返回 >0,不成功返回-1或0</returns>
		[AutoComplete]	
	   public long m_lngAddNewsInfo(string p_strTitle, string p_strImg,
			string p_strSummary,string p_strContent,string p_strHjalririaid) 
		{

			// Stays -1 if an exception occurs before the insert runs; otherwise it ends as the
			// insert's result, because the sequence query's result below is overwritten.
			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;

			// Draws the next SEQ_PRNEWSID value from Oracle's dual table, so the new row's newsid
			// is known before the insert.
			string strSql = "select SEQ_PRNEWSID.nextval from dual";

			objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
			DataTable objData = new DataTable();
			lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql,ref objData);
			// The single cell of the one-row result is taken as a string and bound as newsid.
			string strNewsId = objData.Rows[0][0].ToString();

			// The eight placeholders bind by position, so objParam[0] to objParam[7] must follow
			// the column list order exactly.
			strSql = "insert into T_PR_NEWS\r\n"+
				"  (newsid,\r\n"+
				"   newstitle,\r\n"+
				"   newscreatetime,\r\n"+
				"   newsimg,\r\n"+
				"   newssummary,\r\n"+
				"   newscontent,\r\n"+
				"   status,\r\n"+
				"   hjalririaid_chr\r\n"+
				")\r\n"+
				"values\r\n"+
				"  (?,?,?,?,?,?,?,?)";

			try 
			{
				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(8, out objParam);
				objParam[0].Value = strNewsId;
				objParam[1].Value = p_strTitle;
				// The DbType is set before the value so the creation time binds as a date rather
				// than a type inferred from the value.
				objParam[2].DbType=System.Data.DbType.DateTime;
				objParam[2].Value = DateTime.Now;
				objParam[3].Value = p_strImg;
				objParam[4].Value = p_strSummary;
				objParam[5].Value = p_strContent;
				// Every new post starts with status 1; m_lngDelNews later changes this column
				// instead of removing the row.
				objParam[6].Value = 1;
				objParam[7].Value = p_strHjalririaid;

				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				// The error is logged and not rethrown, so the method still returns lngRes, which
				// is -1 if the insert never ran.
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				// Disposing in finally releases the service on both the success and the exception
				// path.
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;
		}

		/// <summary>
		/// 删除信息
		/// </summary>
		[AutoComplete]	
		public long m_lngDelNews(string p_strNewsId,string p_strStatus,string p_strHjalririaid)
		{

			long lngRes =-1;
			long lngRowCount=-1;

			// A null id returns -1 at once, without creating a service or touching the database.
			if (p_strNewsId==null)
				return lngRes;

			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;

			// A status update matched on both newsid and hjalririaid_chr, so a post under another
			// hjalririaid with the same id is left alone. Status is parameter 0 because SET comes
			// before WHERE.
			string strSql = "update t_pr_news t set t.status=? where t.newsid=? and t.hjalririaid_chr=? ";

			try 
			{
				objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				

				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(3, out objParam);
				objParam[0].Value = p_strStatus;
				objParam[1].Value = p_strNewsId;
				objParam[2].Value = p_strHjalririaid;
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;			
		}


		/// <summary>
		/// 增加绑定信息
		/// </summary>
		/// <returns>成功返回 >0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngAddBindInfo(string p_strCardID,string p_strPhone,
			string p_strName,string p_strPwd,string p_strHjalririaid) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			// One service object serves both inserts below and is disposed once in finally.
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();

			try
			{
				// Each insert has its own try, so a failed account insert is logged and the card
				// insert still runs.
				try 
				{
					// The account row keeps phone and password; createtime is text formatted from
					// the database clock by to_char.
					string strSql = "insert into t_web_userbindinfo (phone_vchr,password_vchr,createtime)\r\n"+
						"values\r\n"+
						"  (?,?,to_char(sysdate,'yyyy-MM-dd HH24:mi:ss'))";

					IDataParameter[] objParam = null;
					objHRPSvc.CreateDatabaseParameter(2, out objParam);
					objParam[0].Value = p_strPhone;
					objParam[1].Value = p_strPwd;
						

					lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
				}
				catch(Exception objEx)
				{
					string strMsg = objEx.Message;
				
					clsLogText objLog = new clsLogText();	
					bool blnLog = objLog.LogError(objEx);

				}
			

				try 
				{
					// The card bound together with the account is inserted with isdefault 1, so it
					// starts as the default card.
					string strSql = "insert into t_web_userbindcard(phone_vchr,patientcardid_vchr,name_vchr,hjalririaid_chr,isdefault,createtime)\r\n"+
						"values\r\n"+
						"  (?,?,?,?,1,to_char(sysdate,'yyyy-MM-dd HH24:mi:ss'))";
				

					IDataParameter[] objParam = null;
					objHRPSvc.CreateDatabaseParameter(4, out objParam);
					objParam[0].Value = p_strPhone;
					objParam[1].Value = p_strCardID;
					objParam[2].Value = p_strName;
					objParam[3].Value = p_strHjalririaid;

					// lngRes is overwritten here, so the method's result reflects only the card
					// insert, not the account insert.
					lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
				}
				catch(Exception objEx)
				{
					string strMsg = objEx.Message;
				
					clsLogText objLog = new clsLogText();	
					bool blnLog = objLog.LogError(objEx);

				}
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{

				if (objHRPSvc!=null)
				{
				objHRPSvc.Dispose();
				objHRPSvc = null;
				}
			}

			return lngRes;
		}


		/// <summary>
		/// 增加绑定信息
		/// </summary>
		/// <returns>成功返回 >0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngAddBindCard(string p_strCardID,string p_strPhone,
			string p_strName,string p_strHjalririaid) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();
			

			try 
			{
				// Cards added later get isdefault 0; m_lngUpdateBindCardDefault is the method that
				// moves the default.
				string strSql = "insert into t_web_userbindcard(phone_vchr,patientcardid_vchr,name_vchr,hjalririaid_chr,isdefault,createtime)\r\n"+
					"values\r\n"+
					"  (?,?,?,?,0,to_char(sysdate,'yyyy-MM-dd HH24:mi:ss'))";
				

				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(4, out objParam);
				objParam[0].Value = p_strPhone;
				objParam[1].Value = p_strCardID;
				objParam[2].Value = p_strName;
				objParam[3].Value = p_strHjalririaid;

				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;
		}
		/// <summary>
		/// 设置默认信息
		/// </summary>
		/// <returns>成功返回 >0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngUpdateBindCardDefault(string p_strPhone,string p_strCard,string p_strHjalririaid) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;
			

			try
			{
				try 
				{
					// Clears the default on every card of this phone within hjalririaid_chr. This
					// must run before the next update, or it would clear the card just chosen.
					// Example: cards A(1) and B(0), choosing B: this step gives A0 B0, the next
					// gives B1.
					string strSql = "update t_web_userbindcard\r\n   set isdefault = 0\r\n where phone_vchr = ?\r\n   and hjalririaid_chr = ? ";

					objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				
						IDataParameter[] objParam = null;
					objHRPSvc.CreateDatabaseParameter(2, out objParam);
					objParam[0].Value = p_strPhone;
					objParam[1].Value = p_strHjalririaid;
					lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
				}
				catch(Exception objEx)
				{
					string strMsg = objEx.Message;
				
					clsLogText objLog = new clsLogText();	
					bool blnLog = objLog.LogError(objEx);

				}
			
				try 
				{
					// Marks only the chosen card. If that card is not bound to the phone, no row
					// matches and every card stays at 0.
					string strSql = "update t_web_userbindcard\r\n   set isdefault = 1\r\n where phone_vchr = ?\r\n   and hjalririaid_chr = ? \r\n   and patientcardid_vchr = ? ";

					objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				
					IDataParameter[] objParam = null;
					objHRPSvc.CreateDatabaseParameter(3, out objParam);
					objParam[0].Value = p_strPhone;
					objParam[1].Value = p_strHjalririaid;
					objParam[2].Value = p_strCard;
					// The returned value comes from this second update alone.
					lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
				}
				catch(Exception objEx)
				{
					string strMsg = objEx.Message;
				
					clsLogText objLog = new clsLogText();	
					bool blnLog = objLog.LogError(objEx);

				}
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				if (objHRPSvc!=null)
				{
				objHRPSvc.Dispose();
				objHRPSvc = null;
				}
			}

			return lngRes;
		}

		/// <summary>
		/// 删除绑定卡信息
		/// </summary>
		/// <returns>成功返回 >0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngDeleteBindCard(string p_strPhone,string p_strCard,string p_strHjalririaid) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;
			

			try 
			{
				// Removes one binding matched by phone, card and hjalririaid_chr. No other card is
				// promoted here, so deleting the default card leaves the phone without one.
				string strSql = "delete t_web_userbindcard\r\n where phone_vchr = ?\r\n   and patientcardid_vchr = ?\r\n   and hjalririaid_chr = ? ";

				objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				
				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(3, out objParam);
				objParam[0].Value = p_strPhone;
				objParam[1].Value = p_strCard;
				objParam[2].Value = p_strHjalririaid;
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;
		}


		/// <summary>
		/// 增加评价信息
		/// </summary>
		/// <returns>成功返回 &gt;0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngAddEvaluation(string p_strCardID,string p_strHosipitalenrscore,
			string p_strDoctorprescore,string p_strDoctoraudscore,string p_strEvaluation,string p_strDoctorid,string p_strHjalririaid) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();

			// The hjalririaid argument is stored in the hosipitalid_vchr column.
			string strSql = "insert into t_web_evaluation\r\n"+
				"  (patientcardid_vchr,\r\n"+
				"   hosipitalenrscore_num,\r\n"+
				"   doctorprescore_num,\r\n"+
				"   doctoraudscore_num,\r\n"+
				"   evaluation_vchr,\r\n"+
				"   doctorid_vchr,\r\n"+
				"   hosipitalid_vchr,\r\n"+
				"   evaluationtime_dtm)\r\n"+
				"values\r\n"+
				"  (?,?,?,?,?,?,?,?)";
			
			try
			{
				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(8, out objParam);
				objParam[0].Value = p_strCardID;
				objParam[1].Value = p_strHosipitalenrscore;
				objParam[2].Value = p_strDoctorprescore;
				objParam[3].Value = p_strDoctoraudscore;
				objParam[4].Value = p_strEvaluation;
				objParam[5].Value = p_strDoctorid;
				objParam[6].Value = p_strHjalririaid;
				// Evaluation time is bound as text from the service host's clock in 24-hour
				// "yyyy-MM-dd HH:mm:ss" form, whereas the doctor evaluation below takes the
				// database's sysdate.
				objParam[7].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							

				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;
		}

		/// <summary>
		/// 增加医生评价信息
		/// </summary>
		/// <returns>成功返回 &gt;0,不成功返回-1或0</returns>
		[AutoComplete]	
		public long m_lngAddDoctorEvaluation(string p_strPatientid,string p_strOutpatrecipeid,
			string p_strDoctorid,string p_strHjalririaid,string p_strServiceattitude,string p_strMedicallevel
			,string p_strMedicalenvironment,string p_strWaitingtime,string p_strEvaluation) 
		{

			long lngRes =-1;
			long lngRowCount=-1;
			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=new jalmeDor.Base.HRPService.clsHRPTableService();

			// Ten columns but nine placeholders: evaluationtime_dat is filled by sysdate in the
			// SQL, which is why only nine parameters are created.
			string strSql = "insert into \r\n"+
				"                t_web_doctor_evaluation \r\n"+
				"                (patientid_chr,\r\n"+
				"                outpatrecipeid_chr,\r\n"+
				"                doctorid_vchr,\r\n"+
				"                hjalririaid_chr,\r\n"+
				"                serviceattitude_num,\r\n"+
				"                medicallevel_num,\r\n"+
				"                medicalenvironment_num,\r\n"+
				"                waitingtime_num,\r\n"+
				"                evaluation_vchr,\r\n"+
				"                evaluationtime_dat)                 \r\n"+
				"values\r\n"+
				"  (?,?,?,?,?,?,?,?,?,sysdate)";
			
			try
			{
				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(9, out objParam);
				objParam[0].Value = p_strPatientid;
				objParam[1].Value = p_strOutpatrecipeid;
				objParam[2].Value = p_strDoctorid;
				objParam[3].Value = p_strHjalririaid;
				objParam[4].Value = p_strServiceattitude;
				objParam[5].Value = p_strMedicallevel;
				objParam[6].Value = p_strMedicalenvironment;
				objParam[7].Value = p_strWaitingtime;
				objParam[8].Value = p_strEvaluation;
							


				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;
		}
		/// <summary>
		/// 更新挂号状态
		/// </summary>
		[AutoComplete]	
		public long m_lngUpdateRegStatus(string p_strRegId,string p_strStatus,string p_strHjalririaid)
		{

			long lngRes =-1;
			long lngRowCount=-1;

			// A null registration id returns -1 without a database call.
			if (p_strRegId==null)
				return lngRes;

			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;

			// Sets flag_int from the caller's status string for the registration matched by both
			// registerid_chr and hjalririaid_chr.
			string strSql = "update t_opr_patientregister t set t.flag_int = ? where t.registerid_chr=? and t.hjalririaid_chr=? ";

			try 
			{
				objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				

				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(3, out objParam);
				objParam[0].Value = p_strStatus;
				objParam[1].Value = p_strRegId;
				objParam[2].Value = p_strHjalririaid;
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;			
		}
		/// <summary>
		/// 更新密码
		/// </summary>
		[AutoComplete]	
		public long m_lngUpdateBindPwd(string p_strPhone,string p_strPwd)
		{

			long lngRes =-1;
			long lngRowCount=-1;

			// A null phone returns -1 without a database call.
			if (p_strPhone==null)
				return lngRes;

			jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc=null;

			// Matched by phone alone, so every t_web_userbindinfo row with that phone gets the new
			// password, whatever its hjalririaid.
			string strSql = "update t_web_userbindinfo t set t.password_vchr=? where t.phone_vchr=? ";

			try 
			{
				objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
				

				IDataParameter[] objParam = null;
				objHRPSvc.CreateDatabaseParameter(2, out objParam);
				// The new password is parameter 0 because SET precedes WHERE.
				objParam[0].Value = p_strPwd;
				objParam[1].Value = p_strPhone;
				lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowCount, objParam);
			}
			catch(Exception objEx)
			{
				string strMsg = objEx.Message;
				
				clsLogText objLog = new clsLogText();	
				bool blnLog = objLog.LogError(objEx);

			}
			finally 
			{
				objHRPSvc.Dispose();
				objHRPSvc = null;
			}

			return lngRes;			
		}


	}
}
