/*
 * Registers, edits, looks up and removes outpatient records as a pooled, transactional COM+
 * middle-tier component. The records live in the patient index table, the detailed patient table,
 * the card table and the identity-number and signature tables, each filtered by p_strHjalririaID.
 * Most methods create their own clsHRPTableService, bind positional '?' parameters from
 * CreateDatabaseParameter, run one or more statements, log caught exceptions through clsLogText
 * and dispose the service. Composite methods such as m_lngPatientAffair and
 * m_lngModifyPatientAffair call the single-table methods in a fixed order, copy the patient ID
 * from one value object to the next, post synchronisation messages, and call ContextUtil.SetAbort
 * when a step returns a negative code. Results come back as long codes, where negative means
 * failure, plus out parameters holding DataTables or value-object arrays built by the Construct*
 * helpers and m_SetPatientVo.
 */
using System; 
using System.Data; 
using System.Drawing; 
using System.Security.Principal; 
using System.EnterpriseServices; 
using jalmeDor; 
using Microsoft.VisualBasic; 
using jalmeDor.Opd.ValueObject;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace jalmeDor.Opd.Register.Svc{ 
	using Base = jalmeDor.Base;
		
	// 如果分布式部署不需要Transaction请将TransactionOption.Required修改为TransactionOption.NotSupported 
	[Transaction(TransactionOption.Required)] 
	[ObjectPooling(Enabled=true)] 
	public class clsHealthCardSvc : Base.MiddleTier.clsMiddleTierBase{ 
		
		#region 新技术重构

        /// <summary>
        ///  病人特殊属性信息写入数据库
        /// </summary>
        /// <param name="pid">病人id</param>
        /// <param name="paytypeid">特殊属性类型id</param>
        /// <param name="idno">特殊属性类型</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngInsertPatientidentityno(string pid,string paytypeid,string idno,string p_strHjalririaID)
        {
            // Replaces a patient's identity number for one pay type in two steps. It deletes
            // whatever row exists for the (p_strHjalririaID, pid, paytypeid) key and then inserts
            // a fresh row. When both statements run, one row remains for that key no matter how
            // many existed before.
            string strSql = "";
            long res = 0;
            long ins = 0;
            // A null or blank patient ID returns 0 before any service is created, so nothing is
            // written and nothing is disposed on this path.
            if (pid == null || pid.Trim() == string.Empty) return 0;
           
            Base.HRPService.clsHRPTableService objService = new Base.HRPService.clsHRPTableService();

            try
            {
                IDataParameter[] objParams;
                // The delete runs before the insert so that calling this method twice for the same
                // patient and pay type replaces the number instead of adding a second one.
                strSql = "delete from t_bse_patientidentityno where hjalririaid_chr = ? and patientid_chr = ? and paytypeid_chr = ?";
                objService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = pid;
                objParams[2].Value = paytypeid;
                // The delete's return code is kept only until the insert below overwrites it. The
                // affected-row count written to ins is not inspected, so deleting zero rows counts
                // the same as deleting one.
                res = objService.lngExecuteParameterSQL(strSql, out ins, objParams);

                strSql = @"insert into t_bse_patientidentityno(patientid_chr, paytypeid_chr, idno_vchr, hjalririaid_chr)
                                                    values (?, ?, ?, ?)";
                // A fresh four-slot array is requested for the insert. Its order is patient, pay
                // type, number, then p_strHjalririaID, which follows the insert's column list and
                // differs from the delete's parameter order above.
                objService.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = pid;
                objParams[1].Value = paytypeid;
                objParams[2].Value = idno;
                objParams[3].Value = p_strHjalririaID;
                res = objService.lngExecuteParameterSQL(strSql, out ins, objParams);
            }
            catch (Exception exc)
            {
                // Exceptions are logged and not rethrown, so the caller gets whatever res held at
                // that moment. If the delete throws, that is the initial 0. If only the insert
                // throws, it is the delete's result.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc); 
            }
            finally
            {
                // Disposal sits in finally so the service is released on both the normal and the
                // logged-failure path. The null check guards a second pass through this block.
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return res;
        }
		
		/// <summary>
		/// 身份（登记）
		/// </summary> 
		[AutoComplete(true)]
		public long m_lngPatientAffair(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, out string m_strID1, out string m_strID2, Opd.ValueObject.clsclsPatientIdxVO objPatienIdxVO, 
			Opd.ValueObject.clsPatientVO objPatienVO, Opd.ValueObject.clsPatientCardInfoVO objPatienCardVO, out string cardId, out string patientID) 
		{ 
			// Registers a brand-new patient in a fixed order. The index insert generates the
			// patient ID, that ID is copied into the detail VO, and the detail method's out ID is
			// copied into the card VO. This way the index, detail and card rows all carry the same
			// patient ID.
			long lngRes = 0; 
			// m_lngAddNewPatientIdx reads the next value of seq_patientidxid and zero-pads it to
			// ten characters before returning it in m_strID1. For example, a sequence value 4711
			// becomes "0000004711".
			lngRes = m_lngAddNewPatientIdx(p_objPrincipal, p_strHjalririaID, out m_strID1, objPatienIdxVO); 
			objPatienIdxVO.m_strPATIENTID_CHR = m_strID1; 
			// The detail VO receives the index ID here because m_lngAddNewPatient does not
			// generate an ID of its own; it inserts whatever ID the VO already holds.
			objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR; 
			// m_lngAddNewPatient copies the VO's patient ID into its out parameter as its first
			// statement, so m_strID2 ends up equal to m_strID1 set just above.
			lngRes = m_lngAddNewPatient(p_objPrincipal, p_strHjalririaID, out m_strID2, objPatienVO); 
			objPatienVO.m_strPATIENTID_CHR = m_strID2; 
			patientID = objPatienVO.m_strPATIENTID_CHR; 
			// The card VO gets the same patient ID so the t_bse_patientcard row links back to the
			// index and detail rows written above.
			objPatienCardVO.m_strPATIENTID_CHR = objPatienVO.m_strPATIENTID_CHR; 
			// m_lngAddNewPatientCard returns -2 when the requested card number is already held by
			// a card whose status_int is not 0. That code becomes an exception here, and because
			// the method carries AutoComplete, a thrown exception makes COM+ vote to abort the
			// surrounding transaction.
			lngRes = m_lngAddNewPatientCard(p_objPrincipal, p_strHjalririaID, out cardId, objPatienCardVO);
            if (lngRes == -2)
            {
                throw new Exception("卡号已经被占用！");
            }
			// The database message sender is created only after all three inserts have run, so no
			// synchronisation message exists for a registration that threw on a duplicate card
			// number.
			Opd.Base.Svc.clsSvc_DataBaseMessageSender objMsgSender = new Opd.Base.Svc.clsSvc_DataBaseMessageSender();
			try
			{
                // The message uses the AddPatient operator code, the p_strHjalririaID value and
                // the index ID m_strID1. The first argument is the fixed station code that the
                // inline note labels as the operating-station name.
                lngRes = objMsgSender.AddMsg_SynchroTransmitter("10001",//操作站点名称
                    (int)Opd.Base.Svc.clsSvc_DataBaseMessageSender.m_enmPatientInfoOperatorCode.AddPatient,
                    p_strHjalririaID,
					m_strID1);
			
			} 
			catch(Exception excError) 
			{ 
                // A thrown exception from the sender is logged and turned into -1. That lets the
                // finally block below treat a throw and a negative return code the same way.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
				lngRes = -1 ;			
			}
			finally
			{				
				// The sender is disposed before the abort check, so it is released whether or not
				// the message was queued.
				objMsgSender.Dispose();
				objMsgSender = null; 
				
				// Both a negative return from AddMsg_SynchroTransmitter and an exception converted
				// to -1 reach this check, and either one dooms the COM+ transaction through
				// SetAbort.
				if(lngRes < 0)
				{
					ContextUtil.SetAbort();
				}
			}

            //加入掌控消息的方法
            Base.MessageSender.Utility.clsAppointmentMessageSender objMessageSender = new Base.MessageSender.Utility.clsAppointmentMessageSender();
            try
            {
                // A second message of type SelfRegister is posted with the patient ID and
                // p_strHjalririaID. Its result replaces lngRes, so it is the value this method
                // finally returns.
                lngRes = objMessageSender.m_lngAddMessage("10001", //操作节点
                                                         (int)Base.MessageSender.Utility.clsAppointmentMessageSender.jalmeDorMessageType.SelfRegister,//登记
                                                                                                                                                           //发送时间：系统默认
                        m_strID1, //病人识别号
                        p_strHjalririaID
                        );
            }
            catch (Exception excError)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
                lngRes = -1;
            }
            finally
            {
                objMessageSender = null;

                // As with the first sender, a negative result or a caught exception from this
                // message dooms the transaction through SetAbort.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            return lngRes; 
		} 

        /// <summary>
        /// 身份登记更改
        /// 原因:更改病人资料
        /// </summary>
        [AutoComplete(true)]
        public long m_lngModifyPatientAffair(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO objPatienIdxVO,
            clsPatientVO objPatienVO)
        {
            // The index row is updated first, and its patient ID is copied into the detail VO.
            // This makes m_lngModifyPatientRe update the T_BSE_PATIENT row of the same patient
            // even when the caller left the detail VO's ID unset.
            long lngRes = m_lngModifyPatientIdx(p_objPrincipal, p_strHjalririaID, objPatienIdxVO);
            objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR;
            // m_lngModifyPatientRe also rewrites recent LIS and exam request rows, the card type
            // of the patient's cards and the signature row. So this call fans out well beyond the
            // detail table.
            lngRes = m_lngModifyPatientRe(p_objPrincipal, p_strHjalririaID, objPatienVO);
            Opd.Base.Svc.clsSvc_DataBaseMessageSender objMsgSender = new Opd.Base.Svc.clsSvc_DataBaseMessageSender();
            try
            {
                // The SetPatient operator code, as opposed to AddPatient in m_lngPatientAffair,
                // posts this synchronisation message as an edit of an existing patient keyed by
                // the detail VO's ID.
                lngRes = objMsgSender.AddMsg_SynchroTransmitter("10001",//操作站点名称
                    (int)Opd.Base.Svc.clsSvc_DataBaseMessageSender.m_enmPatientInfoOperatorCode.SetPatient,
                    p_strHjalririaID,
                    objPatienVO.m_strPATIENTID_CHR);

            }
            catch (Exception excError)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
                // Exceptions from the sender become -1 so that the finally block below aborts the
                // transaction in the same way as a negative return code.
                lngRes = -1;
            }
            finally
            {
                // The sender is disposed before SetAbort is considered, so it is released on every
                // path through this try block.
                objMsgSender.Dispose();
                objMsgSender = null;

                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }

            //加入掌控消息的方法
            Base.MessageSender.Utility.clsAppointmentMessageSender objMessageSender = new Base.MessageSender.Utility.clsAppointmentMessageSender();
            try
            {
                // PersonModify is the message type sent for an edit. The patient ID sent is the
                // one copied from the index VO at the start of the method.
                lngRes = objMessageSender.m_lngAddMessage("10001", //操作节点
                                                         (int)Base.MessageSender.Utility.clsAppointmentMessageSender.jalmeDorMessageType.PersonModify,
                                                                                                                                                           //发送时间：系统默认
                        objPatienVO.m_strPATIENTID_CHR, //病人识别号
                        p_strHjalririaID
                        );
            }
            catch (Exception excError)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
                lngRes = -1;
            }
            finally
            {
                objMessageSender = null;

                // A negative result from the second sender also dooms the transaction. The value
                // returned to the caller is this second sender's result.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            return lngRes;
        } 

		/// <summary>
		/// 表示身份类型的编号
		/// </summary>
		/// <param name="p_strPATIENTID_CHR">病人编码</param>
		/// <param name="p_strPAYTYPEID_CHR">身份类型编码</param>
		/// <param name="p_strNo">编号</param>
		/// <returns></returns>
		[AutoComplete(true)]
		public long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR,string p_strPAYTYPEID_CHR,string p_strNo,string p_strHjalririaID) 
		{
            // A null or blank patient ID returns 0 immediately, before the service is created, so
            // the finally block below never sees an unset service.
            if (p_strPATIENTID_CHR == null || p_strPATIENTID_CHR.Trim() == string.Empty) return 0;
			long lngRes = 0;
			// Patient IDs are stored as ten characters left-padded with zeros, so input "123"
			// becomes "0000000123". The padded value is used for the existence check and for both
			// write branches, which keeps lookups and writes on the same key.
			string strPatientID = p_strPATIENTID_CHR.Trim().PadLeft(10,'0');
			string strNo = p_strNo.Trim();
			// This insert text is the default. The existence check below replaces strSQL with an
			// update when a row is already present.
			string strSQL = "insert into t_bse_patientidentityno( PATIENTID_CHR,PAYTYPEID_CHR,IDNO_VCHR,hjalririaid_chr) values (?,?,?,?) "; 
			bool blnIsExist=false;

			Base.HRPService.clsHRPTableService objService=new Base.HRPService.clsHRPTableService(); 
			//判断是否设置过病人的医保信息
			try
			{ 
				// The existence check joins t_bse_patientpaytype on the pay type. A row counts as
				// existing only when its pay type is also defined there for the same
				// p_strHjalririaID; otherwise the insert branch runs.
				string strSQLEXIST="SELECT   A.PATIENTID_CHR,A.PAYTYPEID_CHR,A.IDNO_VCHR,B.PAYTYPENAME_VCHR ,B.INTERNALFLAG_INT  from t_bse_patientidentityno A ,t_bse_patientpaytype B where A.hjalririaid_chr = ? and B.hjalririaid_chr = ? and A.PAYTYPEID_CHR = B.PAYTYPEID_CHR   and A.PATIENTID_CHR=?  and  a.PAYTYPEID_CHR=? "; 

				IDataParameter[] objParams;
				objService.CreateDatabaseParameter(4, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = strPatientID;
				objParams[3].Value = p_strPAYTYPEID_CHR;

				DataTable dt = null; 
				lngRes = objService.lngGetDataTableWithParameters(strSQLEXIST,out dt,objParams); 
				// A negative lookup result returns -1 at once. The finally block still disposes
				// the service on this early return.
				if(lngRes < 0) 
				{ 
					return -1; 
				} 
                // One or more matching rows select the update path. The update's WHERE clause then
                // covers every matching row, so duplicates, if present, all receive the new
                // number.
                if (dt.Rows.Count > 0)
                {
                    blnIsExist = true;  
                } 

				// lngAffectedCount receives the row count from whichever write runs, but only the
				// service's return code is passed back to the caller.
				long lngAffectedCount = -1;
                if (blnIsExist)
                {
                    // The update changes the number in place. Its parameters are bound as number,
                    // p_strHjalririaID, padded patient ID, then pay type, matching the
                    // placeholders from left to right.
                    strSQL="update t_bse_patientidentityno set IDNO_VCHR=?     where hjalririaid_chr = ? and PATIENTID_CHR = ? and PAYTYPEID_CHR=?";
                    objService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = strPatientID;
                    objParams[3].Value = p_strPAYTYPEID_CHR;
                    lngRes =objService.lngExecuteParameterSQL(strSQL, out lngAffectedCount, objParams); 

                }
                else
                {
                    // The insert parameters follow its column list: padded patient ID, pay type,
                    // trimmed number, then p_strHjalririaID last.
                    objService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strPatientID;
                    objParams[1].Value = p_strPAYTYPEID_CHR;
                    objParams[2].Value = strNo;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffectedCount, objParams); 
                }				
				
			} 
			catch(Exception excError) 
			{ 
                // Exceptions are logged and swallowed. The return value is whatever lngRes held at
                // that moment; for example, it is the positive lookup result when the lookup
                // succeeded and the write itself threw.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
			} 
			finally
			{
				objService.Dispose();
				objService = null;
			} 			
			return lngRes;			
		} 

		/// <summary>
		/// 身份（登记）
		/// </summary>
		/// <param name="p_objPatientVO"></param>
		/// <returns></returns> 
		[AutoComplete(true)]
		public long m_lngAddNewPatient(IPrincipal p_objPrincipal, Opd.ValueObject.clsPatientVO p_objPatientVO,string status, string p_strHjalririaID) 
		{ 
			// Writes one new patient through a single clsHRPTableService. It inserts the index row
			// here, then the detail row in p_lngAddNewPatientDetailInfo, then a card in
			// p_lngIssueNewPatientCard when the VO asks for one.
			long lngRes = 0; 
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			IDataParameter[] objParams = null;
			try
			{

				// Twelve parameters, one for each '?' in the insert below and in the same column
				// order; changing a column means changing the count, the indexes and the SQL
				// together.
				objHRPTableService.CreateDatabaseParameter(12, out objParams); 
			 
				objParams[0].Value = p_objPatientVO.m_strPATIENTID_CHR; 
				objParams[1].Value = p_objPatientVO.m_strINPATIENTID_CHR; 
				objParams[2].Value = p_objPatientVO.m_strIDCARD_CHR; 
				objParams[3].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR; 
				objParams[4].Value = p_objPatientVO.m_strSEX_CHR; 
				 
				// The birth date is bound only when Information.IsDate accepts the string.
				// Otherwise slot 5 keeps no value and the loop below turns it into DBNull, so an
				// unparseable date is stored as NULL instead of throwing.
				if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT)) 
				{ 
					objParams[5].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT); 
				} 
				 
				objParams[6].Value = p_objPatientVO.m_strNAME_VCHR; 
				objParams[7].Value = p_objPatientVO.m_strHOMEPHONE_VCHR; 
				objParams[8].Value = p_objPatientVO .m_strINSURANCEID_VCHR; 
				objParams[9].Value = p_objPatientVO.m_strDIFFICULTY_VCHR; 
				objParams[10].Value = p_objPatientVO.m_strGOVCARD_CHR;
				objParams[11].Value = p_strHjalririaID;
                               
				
				long lngAffectedCount = -1; 
				// ADO.NET represents SQL NULL with DBNull.Value rather than a C# null. This loop
				// converts every slot left unset, such as optional strings or skipped dates,
				// before the statement runs.
				for(int i = 0; i <= objParams.Length-1; i++) 
				{ 
					if(objParams[i].Value == null) 
					{ 
						objParams[i].Value = DBNull.Value; 
					} 
				} 
				 
				string strSqlAdd = "INSERT INTO t_bse_PATIENTIDX(PATIENTID_CHR, INPATIENTID_CHR, idcard_chr, \r\n" + 
					"\t\t\thomeaddress_vchr, sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,DIFFICULTY_VCHR,GOVCARD_CHR,hjalririaid_chr) \r\n" + 
					"\t\t\tVALUES(?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?)"; 
				// The returned value is the result of the last step that runs, which is the card
				// step below, so the index insert's code is not what the caller sees.
				lngRes = objHRPTableService.lngExecuteParameterSQL(strSqlAdd,out lngAffectedCount, objParams); 

				//插入新病人的详细信息
				lngRes = p_lngAddNewPatientDetailInfo(p_strHjalririaID,p_objPatientVO,objHRPTableService);

				//插入新病人卡片信息
				lngRes = p_lngIssueNewPatientCard(p_objPatientVO,objHRPTableService,p_strHjalririaID);
			} 
			catch(Exception excError) 
			{ 
                // Errors from any of the three steps are logged and swallowed, and the method
                // returns lngRes from the last step that completed.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
			} 
			finally
			{
				objHRPTableService.Dispose();
				objHRPTableService = null;
			}
			return lngRes; 

		} 

		/// <summary>
		/// 更新病人详细信息
		/// </summary>
		/// <param name="p_objPatientVO"></param>
		/// <returns></returns>
		[AutoComplete(true)]
		public long m_lngUpdatePatient(IPrincipal p_objPrincipal,Opd.ValueObject.clsPatientVO p_objPatientVO, string p_strHjalririaID) 
		{ 

			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			 
			//更新病人的详细信息
			long lngRes = m_lngModifyPatient(p_objPrincipal, p_strHjalririaID, p_objPatientVO);

			// Returns m_lngModifyPatient's result unchanged. That is -1 when its privilege check
			// fails, otherwise the result of its last statement, the exam-request update.
			return lngRes; 
		} 

		/// <summary>
		/// Inserts the 39-column t_bse_patient row using the caller's service. It does not dispose
		/// that service, leaving ownership with m_lngAddNewPatient. Exceptions are logged and the
		/// method returns 0 in that case.
		/// </summary>
		private long p_lngAddNewPatientDetailInfo(string p_strHjalririaID,Opd.ValueObject.clsPatientVO p_objPatientVO, Base.HRPService.clsHRPTableService p_objHRPSvc)
		{
			long lngRes = 0;
			
			try
			{
			
				IDataParameter[] objParams;

				// Thirty-nine parameters, one for each column and '?' in the insert below. Adding
				// a column means changing this count, the column list, the placeholder list and
				// the index assignments together.
				p_objHRPSvc.CreateDatabaseParameter(39, out objParams); 
			 
				objParams[0].Value = p_objPatientVO.m_strPATIENTID_CHR ;
				// Date strings are bound only when IsDate accepts them. Otherwise the slot stays
				// unset and the DBNull loop below makes it NULL, so a bad date never stops the
				// insert.
				if (Information.IsDate(p_objPatientVO.m_strMODIFY_DAT)) 
				{ 
					objParams[1].Value = DateTime.Parse(p_objPatientVO.m_strMODIFY_DAT); 
				} 
				 
				objParams[2].Value = p_objPatientVO .m_strINPATIENTID_CHR ;
				objParams[3].Value = p_objPatientVO .m_strIDCARD_CHR ;
				objParams[4].Value = p_objPatientVO .m_strMARRIED_CHR ;
				objParams[5].Value = p_objPatientVO .m_strBIRTHPLACE_VCHR ;
				objParams[6].Value = p_objPatientVO .m_strHOMEADDRESS_VCHR ;
				objParams[7].Value = p_objPatientVO .m_strSEX_CHR ;
				objParams[8].Value = p_objPatientVO .m_strNATIONALITY_VCHR ;
				 
				if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT)) 
				{ 
					objParams[9].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT); 
				} 
				 
				objParams[10].Value = p_objPatientVO.m_strRACE_VCHR ;
				objParams[11].Value = p_objPatientVO .m_strNATIVEPLACE_VCHR;
				objParams[12].Value = p_objPatientVO .m_strOCCUPATION_VCHR ;
				objParams[13].Value = p_objPatientVO .m_strNAME_VCHR ;
				objParams[14].Value = p_objPatientVO .m_strHOMEPHONE_VCHR ;
				objParams[15].Value = p_objPatientVO .m_strOFFICEPHONE_VCHR ;
				objParams[16].Value = p_objPatientVO .m_strINSURANCEID_VCHR ;
				objParams[17].Value = p_objPatientVO .m_strMOBILE_CHR ;
				objParams[18].Value = p_objPatientVO .m_strOFFICEADDRESS_VCHR ;
				objParams[19].Value = p_objPatientVO .m_strEMPLOYER_VCHR ;
				// strOfficeZip and strHomeZip are bound by position to the officepc_vchr and
				// homepc_chr columns of the insert.
				objParams[20].Value = p_objPatientVO.strOfficeZip; 
				objParams[21].Value = p_objPatientVO.strHomeZip;
				objParams[22].Value = p_objPatientVO .m_strEMAIL_VCHR ;
				objParams[23].Value = p_objPatientVO .m_strCONTACTPERSONLASTNAME_VCHR ;
				objParams[24].Value = p_objPatientVO .m_strCONTACTPERSONADDRESS_VCHR ;
				objParams[25].Value = p_objPatientVO .m_strCONTACTPERSONPHONE_VCHR ;
				objParams[26].Value = p_objPatientVO .m_strCONTACTPERSONPC_CHR ;
				// strContactRelation is bound by position to the patientrelation_vchr column.
				objParams[27].Value = p_objPatientVO .strContactRelation ;
				// The first-visit and deactivation dates follow the same IsDate guard, so empty
				// strings end up as NULL.
				if (Information.IsDate(p_objPatientVO.m_strFIRSTDATE_DAT)) 
				{ 
					objParams[28].Value = DateTime.Parse(p_objPatientVO.m_strFIRSTDATE_DAT); 
				} 
				 
				if (Information.IsNumeric(p_objPatientVO.m_intISEMPLOYEE_INT)) 
				{ 
					objParams[29].Value = p_objPatientVO.m_intISEMPLOYEE_INT; 
				} 
				 
				if (Information.IsNumeric(p_objPatientVO.m_intISEMPLOYEE_INT)) 
				{ 
					objParams[30].Value = p_objPatientVO.m_intSTATUS_INT; 
				} 
				 
				if (Information.IsDate(p_objPatientVO.m_strDEACTIVATE_DAT)) 
				{ 
					objParams[31].Value = DateTime.Parse(p_objPatientVO.m_strDEACTIVATE_DAT); 
				} 
				 
				objParams[32].Value = p_objPatientVO .m_strOPERATORID_CHR ;
				objParams[33].Value = p_objPatientVO .m_strGOVCARD_CHR ;
				objParams[34].Value = p_objPatientVO .m_strBLOODTYPE_CHR ;
				objParams[35].Value = p_objPatientVO.m_intIFALLERGIC_INT;
				objParams[36].Value = p_objPatientVO .m_strALLERGICDESC_VCHR ;
				objParams[37].Value = p_objPatientVO.m_strDIFFICULTY_VCHR;
				// p_strHjalririaID is the last value, matching hjalririaid_chr at the end of the
				// column list.
				objParams[38].Value = p_strHjalririaID;
				long lngAffectedCount = -1; 
				
				// Every slot still unset at this point, such as a null string or a skipped date,
				// becomes DBNull so that the provider sends SQL NULL for it.
				for(int i = 0; i <= objParams.Length-1; i++) 
				{ 
					if(objParams[i].Value == null) 
					{ 
						objParams[i].Value = DBNull.Value; 
					} 
				} 
				 
				string strSqlAdd = @"insert into t_bse_patient(patientid_chr, 
                          modify_dat, 
                          inpatientid_chr, 
                          idcard_chr, 
                          married_chr, 
                          birthplace_vchr, 
                          homeaddress_vchr, 
                          sex_chr, 
                          nationality_vchr, 
                          birth_dat, 
                          race_vchr, 
                          nativeplace_vchr, 
                          occupation_vchr, 
                          name_vchr, 
                          homephone_vchr, 
                          officephone_vchr, 
                          insuranceid_vchr, 
                          mobile_chr, 
                          officeaddress_vchr, 
                          employer_vchr, 
                          officepc_vchr, 
                          homepc_chr, 
                          email_vchr, 
                          contactpersonlastname_vchr, 
                          contactpersonaddress_vchr, 
                          contactpersonphone_vchr, 
                          contactpersonpc_chr, 
                          patientrelation_vchr, 
                          firstdate_dat, 
                          isemployee_int, 
                          status_int, 
                          deactivate_dat, 
                          operatorid_chr,
                          govcard_chr,
                          bloodtype_chr,
                          ifallergic_int,
                          allergicdesc_vchr,
                          difficulty_vchr,hjalririaid_chr
                          )
						  values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"; 
				 
				// The detail insert's return code is what the caller receives; no affected-row
				// check is made here.
				lngRes = p_objHRPSvc.lngExecuteParameterSQL(strSqlAdd,out lngAffectedCount,objParams);
			}
			catch(Exception excError) 
			{ 
                // A failure is logged and swallowed, and the initial 0 is returned, so the caller
                // sees neither a positive code nor a negative one.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
			}
			return lngRes;
		}

		/// <summary>
		/// 发新病人卡
		/// </summary>
		/// <returns></returns>
		[AutoComplete(true)] 
		public long m_lngIssueNewPatientCard(IPrincipal p_objPrincipal, Opd.ValueObject.clsPatientVO p_objPatientVO,string status, string p_strHjalririaID) 
		{ 
			// Creates a service only for p_lngIssueNewPatientCard and returns that helper's
			// result. The helper disposes the service itself when it inserts a card.
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			long lngRes = p_lngIssueNewPatientCard(p_objPatientVO,objHRPTableService,p_strHjalririaID);
			objHRPTableService.Dispose();
			objHRPTableService = null; 
			return lngRes;
			
		} 
		/// <summary>
		/// 为各个重载方法加入此方法
		/// </summary>
		/// <param name="p_objPatientVO"></param>
		/// <param name="p_objHRPSvc"></param>
		/// <returns></returns>
		[AutoComplete(true)] 
		private long p_lngIssueNewPatientCard(Opd.ValueObject.clsPatientVO p_objPatientVO,Base.HRPService.clsHRPTableService p_objHRPSvc, string p_strHjalririaID) 
		{ 
			// Issues a card only when blnNewPatientCard is set. Otherwise it returns 1 without
			// touching the database, so a caller that chains this step still receives a positive
			// result.
			long lngRes = 0; 

			if(p_objPatientVO.blnNewPatientCard)
			{

				try
				{

					IDataParameter[] objParams; 
					p_objHRPSvc.CreateDatabaseParameter(4, out objParams); 
			 
					// The card ID is trimmed before binding. A null m_strPatientCardID throws
					// here, and the catch below logs it, leaving lngRes at 0.
					objParams[0].Value = p_objPatientVO.m_strPatientCardID.Trim(); 
					objParams[1].Value = p_objPatientVO.m_strPATIENTID_CHR; 
					// The issue date is bound only if IsDate accepts it. Otherwise the DBNull loop
					// below stores it as NULL.
					if (Information.IsDate(p_objPatientVO.strPatientCard_IssueDate)) 
					{ 
						objParams[2].Value = DateTime.Parse(p_objPatientVO.strPatientCard_IssueDate); 
					} 

					// p_strHjalririaID fills the fourth column. The loop after it converts any
					// unset slot to DBNull.
					objParams[3].Value = p_strHjalririaID;				 
					long lngAffectedCount = -1; 
					for(int i = 0; i <= objParams.Length-1; i++) 
					{ 
						if(objParams[i].Value == null) 
						{ 
							objParams[i].Value = DBNull.Value; 
						} 
					} 
				 
					// Four columns match the four parameters; status_int is not set by this
					// insert.
					string strSqlAdd = "insert into t_bse_patientcard(patientcardid_chr, patientid_chr, issue_date,hjalririaid_chr) values(?, ?, ?,?)"; 
					lngRes = p_objHRPSvc.lngExecuteParameterSQL(strSqlAdd,out lngAffectedCount,objParams); 

				} 
				catch(Exception excError) 
				{ 
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(excError);
				} 
				finally
				{
					// The helper disposes the service that the caller passed in, so the caller
					// must not run further statements on it after this call returns.
					p_objHRPSvc.Dispose();
					p_objHRPSvc=null; 
				}

			}
			else
			{
				// Returning 1 lets callers treat a skipped card step as success.
				lngRes = 1;
			}
			
			return lngRes; 
		} 
		/// <summary>
		/// Fetches a new card ID from lngGenerateID for PATIENTCARDID_CHR in t_bse_patientcard,
		/// passing 10 as the first argument, and returns it through newCard. The service is created
		/// and disposed within the call.
		/// </summary>
		public  void m_mthGetCardNO(out string newCard)
		{
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			objHRPTableService.lngGenerateID(10, "PATIENTCARDID_CHR",
				"t_bse_patientcard", out newCard);
			objHRPTableService.Dispose();
			objHRPTableService=null;
		}
		/// <summary>
		/// 根据模糊查询病人
		/// </summary>
		/// <param name="intQueryType"></param>
		/// <param name="p_strFuzzyField"></param>
		/// <param name="p_strFuzzyValue"></param>
		/// <param name="p_strOrderByField"></param>
		/// <param name="p_blnDesc"></param>
		/// <param name="objPatientList"></param>
		/// <returns></returns>
		[AutoComplete(true)] 
		public long m_lngGetPatientListByFuzzyCriteria(IPrincipal p_objPrincipal,int intQueryType,string p_strFuzzyField,string p_strFuzzyValue,string p_strOrderByField,bool p_blnDesc,string p_strHjalririaID,out Opd.ValueObject.clsPatientVO[] objPatientList) 
		{ 
			// Runs a prefix search over patients with an active card. The shared SELECT joins
			// t_bse_patientidx to t_bse_patientcard on patient ID and keeps cards with status_int
			// = 1. The switch then appends the filter and ORDER BY for the chosen query type.
			bool blnIsSimplePatientVO = false; 
			string strSQLStatement = null; 
			string strSqlCommon = "SELECT a.patientid_chr, a.inpatientid_chr, a.idcard_chr, " + "\r\n" + 
				"\t\t\ta.homeaddress_vchr, a.sex_chr, a.birth_dat, a.name_vchr, a.homephone_vchr, a.insuranceid_vchr, " + "\r\n" + 
				"\t\t\tb.PATIENTCARDID_CHR FROM t_bse_patientidx a, t_bse_patientcard b " + "\r\n" + 
				"\t\t\tWHERE a.patientid_chr = b.patientid_chr AND b.status_int=1 " ; 
			// Type 0 searches a caller-named index column and sorts by another caller-named
			// column. Type 1 searches and sorts by card ID. Other values leave strSQLStatement
			// null.
			switch(intQueryType) 
			{ 
				case 0 : // 根据病人身份证、名称、地址、家庭电话、身份证查询 
					// Column names cannot be bound as parameters, so they are spliced into the SQL
					// text. m_blnIsColumnName first limits both to letters, digits and
					// underscores, and if either fails the method returns -1 with a null list.
					if (!m_blnIsColumnName(p_strFuzzyField) || !m_blnIsColumnName(p_strOrderByField))
					{
						objPatientList = null;
						return -1;
					}
					// With field name_vchr, order homephone_vchr and value "Li", this yields "...
					// AND a.name_vchr LIKE ? ORDER BY a.homephone_vchr", with "Li%" bound to the
					// LIKE placeholder.
					strSQLStatement = strSqlCommon + "and a.hjalririaid_chr = ? and b.hjalririaid_chr = ? AND a." + p_strFuzzyField + " LIKE ? ORDER BY a." + p_strOrderByField; 
					if (p_blnDesc) 
					{ 
						strSQLStatement = strSQLStatement + " DESC"; 
					} 
					 blnIsSimplePatientVO = true; 
					break; 
				case 1 : // 根据病历号查找 
					// The card-number search does not read p_strFuzzyField or p_strOrderByField,
					// so those are not validated on this path.
					strSQLStatement = strSqlCommon + "and a.hjalririaid_chr = ? and b.hjalririaid_chr = ? AND b.PATIENTCARDID_CHR LIKE ? ORDER BY b.PATIENTCARDID_CHR"; 
					if (p_blnDesc) 
					{ 
						strSQLStatement = strSQLStatement + " DESC"; 
					} 
					blnIsSimplePatientVO = true; 
					break;  
			} 
			objPatientList = null; 
			 
			long lngRes = 0; 
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			try
			{
				DataTable objDataTable = null; 
				IDataParameter[] objParams;
				objHRPTableService.CreateDatabaseParameter(3, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				// Appending % turns the LIKE into a prefix match, so "00012" matches values
				// starting with 00012. A % or _ typed by the caller also acts as a wildcard.
				objParams[2].Value = p_strFuzzyValue + "%";
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQLStatement,out objDataTable,objParams); 
				// Rows are converted only when the service returns a positive result. With no
				// rows, objPatientList stays null instead of becoming an empty array.
				if (lngRes > 0) 
				{ 
					int intRows = objDataTable.Rows.Count; 
					if (intRows > 0) 
					{ 
						objPatientList = new Opd.ValueObject.clsPatientVO[intRows]; 
						for(int i = 0; i <= intRows-1; i++) 
						{ 
                            // Each element is created before ConstructPatientVO fills it through
                            // the ref parameter, because the array starts with null slots.
                            objPatientList[i] = new Opd.ValueObject.clsPatientVO();
						
							DataRow objDataRow = objDataTable.Rows[i]; 
							ConstructPatientVO(objDataRow,blnIsSimplePatientVO,ref objPatientList[i]); 
						} 
					} 
				}
			}
			catch(Exception excError) 
			{ 
                // Errors are logged and swallowed. objPatientList may then be null or partly
                // filled, with slots after the failing row left null, and lngRes keeps its last
                // value.
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);
			}
			finally
			{
				objHRPTableService.Dispose();
				objHRPTableService=null;
			}

			return lngRes; 
		} 


		/// <summary>
		/// 判断字段名是否只由字母、数字和下划线组成
		/// </summary>
		private static bool m_blnIsColumnName(string p_strName)
		{
			// Null or empty names are rejected, which keeps an empty identifier out of the LIKE
			// target and the ORDER BY clause.
			if (string.IsNullOrEmpty(p_strName)) return false;
			foreach (char c in p_strName)
			{
				// char.IsLetterOrDigit accepts Unicode letters and digits as well as ASCII.
				// Spaces, dots, commas, quotes, parentheses and operators all fail the test, so
				// the accepted name is a single identifier token.
				if (!char.IsLetterOrDigit(c) && c != '_') return false;
			}
			return true;
		}

		/// <summary>
		/// 检索出最后发的卡的状态
		/// </summary>
		/// <param name="arr">状态</param>
		/// <returns></returns>
		[AutoComplete(true)] 
		public long m_lngGetMaxCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string arr) 
		{ 
			string strSql= null;
            // Finds the card row whose patientcardid_chr is the maximum for this p_strHjalririaID.
            // MAX on a character column compares text, so "9" ranks above "10" unless the IDs
            // share a fixed width.
            strSql = @"select patientcardid_chr, status_int
  from t_bse_patientcard
 where  hjalririaid_chr = ? and  patientcardid_chr = (select max (patientcardid_chr)
                              from t_bse_patientcard where hjalririaid_chr = ?)";
			long lngRes = 0; 
			
			
			// arr starts empty and is set to that card's status only when the query returns a row.
			arr = ""; 
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService(); 
			try
			{
				DataTable objDataTable = null;
				IDataParameter[] objDataParameter = null;
				objHRPTableService.CreateDatabaseParameter(2, out objDataParameter);
				objDataParameter[0].Value = p_strHjalririaID;
                objDataParameter[1].Value = p_strHjalririaID;
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out objDataTable,objDataParameter); 
				// The service is disposed and nulled right after the query, so the finally block
				// skips a second dispose on the normal path.
				objHRPTableService.Dispose();
				objHRPTableService=null;
                // An empty result returns 0 with arr empty. A non-empty result returns the service
                // code and sets arr to status_int as text, for example "1".
                if (objDataTable.Rows.Count == 0) return 0;
				if (lngRes > 0) 
				{ 
					// Column 1 is status_int in the SELECT list. The card ID in column 0 is read
					// by the query but not returned.
					arr = objDataTable.Rows[0][1].ToString(); 
				} 
			}
			catch(Exception e)
			{
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);

			}
			finally
			{
				if (objHRPTableService!= null)
				{
					objHRPTableService.Dispose();
					objHRPTableService=null;
				}
			}
			
				return lngRes;
		} 

		/// <summary>
		/// 构造clsPatientVO
		/// </summary>
		/// <param name="objRow">数据记录</param>
		/// <param name="blnIsSimplePatientVO">是否为返回的病人列表中的简单病人VO</param>
		/// <param name="objPatientVO">病人VO</param>
		private void ConstructPatientVO(DataRow objRow, bool blnIsSimplePatientVO, ref Opd.ValueObject.clsPatientVO objPatientVO)
		{
			// Copies the ten columns of the fuzzy query into the VO, trimming text. A column that
			// is DBNull is skipped, so the matching field keeps whatever value the new VO already
			// held.
			if(objRow["patientid_chr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strPATIENTID_CHR = objRow["patientid_chr"].ToString().Trim(); 
			} 
			 
			if(objRow["inpatientid_chr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strINPATIENTID_CHR = objRow["inpatientid_chr"].ToString().Trim(); 
			} 
			 
			if(objRow["idcard_chr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strIDCARD_CHR = objRow["idcard_chr"].ToString().Trim(); 
			} 
			 
			if(objRow["homeaddress_vchr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strHOMEADDRESS_VCHR = objRow["homeaddress_vchr"].ToString().Trim(); 
			} 
			 
			if(objRow["sex_chr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strSEX_CHR = objRow["sex_chr"].ToString().Trim(); 
			} 
			 
			if(objRow["birth_dat"] != DBNull.Value) 
			{ 
				// birth_dat is stored through ToString, so when the column arrives as a DateTime
				// its text follows the current culture, not the yyyy-MM-dd HH:mm:ss form used by
				// m_SetPatientVo.
				objPatientVO.m_strBIRTH_DAT = objRow["birth_dat"].ToString().Trim(); 
			} 			
			 
			if(objRow["name_vchr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strNAME_VCHR = objRow["name_vchr"].ToString().Trim(); 
			} 
			 
			if(objRow["homephone_vchr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strHOMEPHONE_VCHR = objRow["homephone_vchr"].ToString().Trim(); 
			} 
			 
			if(objRow["insuranceid_vchr"] != DBNull.Value) 
			{ 
				objPatientVO.m_strINSURANCEID_VCHR = objRow["insuranceid_vchr"].ToString().Trim(); 
			} 

			// DataRow name lookup falls back to a case-insensitive match, so the upper-case
			// PATIENTCARDID_CHR finds the b.PATIENTCARDID_CHR column of the SELECT.
			if(objRow["PATIENTCARDID_CHR"] != DBNull.Value) 
			{ 
				objPatientVO.m_strPatientCardID = objRow["PATIENTCARDID_CHR"].ToString().Trim(); 
			} 

			if (!blnIsSimplePatientVO) 
			{ 
				return; 
			} 
		}

		/// <summary>
		/// 增加病人和卡号，仅用于LIS
		/// </summary>
		/// <param name="p_objPatientVO"></param>
		/// <returns></returns>
		[AutoComplete(true)]
		public long m_lngAddNewPatientForLis(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, ref Opd.ValueObject.clsPatientVO p_objPatientVO) 
		{ 
			// Creates an index row and a card in one call for a caller that supplies no IDs. Both
			// IDs come from m_strGetNewID and are written back into the ref VO, and the card is
			// flagged so that p_lngIssueNewPatientCard inserts it.
			long lngRes = 0; 
			Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
			try
			{
				string strPatientID = objHRPTableService.m_strGetNewID("t_bse_patientidx", "PATIENTID_CHR", 10);
				//主键串不可以有左右空格
				strPatientID = strPatientID.Trim();
				p_objPatientVO.m_strPATIENTID_CHR = strPatientID;
				// The card ID is not trimmed at this point. p_lngIssueNewPatientCard trims it when
				// binding, while the VO returned to the caller keeps the value as generated.
				string strPatientCardID = objHRPTableService.m_strGetNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR", 10);
				p_objPatientVO.m_strPatientCardID = strPatientCardID;
				// Setting blnNewPatientCard is what makes p_lngIssueNewPatientCard insert a card
				// instead of returning 1 straight away.
				p_objPatientVO.blnNewPatientCard = true;
				// The issue date is stored as culture-formatted text and later checked with IsDate
				// and parsed with DateTime.Parse; both steps use the current culture of this
				// process.
				p_objPatientVO.strPatientCard_IssueDate = DateTime.Now.ToString().Trim();

				IDataParameter[] objParams; 
				// Same twelve-column layout and parameter order as the index insert in
				// m_lngAddNewPatient.
				objHRPTableService.CreateDatabaseParameter(12, out objParams); 
			 
				objParams[0].Value = p_objPatientVO.m_strPATIENTID_CHR; 
				objParams[1].Value = p_objPatientVO.m_strINPATIENTID_CHR; 
				objParams[2].Value = p_objPatientVO.m_strIDCARD_CHR; 
				objParams[3].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR; 
				objParams[4].Value = p_objPatientVO.m_strSEX_CHR; 
				 
				// An unparseable birth date is skipped here and turned into DBNull by the loop
				// below.
				if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT)) 
				{ 
					objParams[5].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT); 
				} 
				 
				objParams[6].Value = p_objPatientVO.m_strNAME_VCHR; 
				objParams[7].Value = p_objPatientVO.m_strHOMEPHONE_VCHR; 
				objParams[8].Value = p_objPatientVO .m_strINSURANCEID_VCHR; 
				objParams[9].Value = p_objPatientVO.m_strDIFFICULTY_VCHR; 
				objParams[10].Value = p_objPatientVO.m_strGOVCARD_CHR;
				objParams[11].Value = p_strHjalririaID;
 
				
				long lngAffectedCount = -1; 
				for(int i = 0; i <= objParams.Length-1; i++) 
				{ 
					if(objParams[i].Value == null) 
					{ 
						objParams[i].Value = DBNull.Value; 
					} 
				} 
				 
				string strSqlAdd = "insert into t_bse_patientidx(patientid_chr, inpatientid_chr, idcard_chr, \r\n" + 
					"\t\t\thomeaddress_vchr, sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,difficulty_vchr,govcard_chr,hjalririaid_chr) \r\n" + 
					"\t\t\tvalues(?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?)"; 
				// The returned value comes from the card step that follows, the last statement
				// this method runs. That helper disposes the service, and the finally block checks
				// the reference before disposing.
				lngRes = objHRPTableService.lngExecuteParameterSQL(strSqlAdd,out lngAffectedCount,objParams); 
				//插入新病人卡片信息

				lngRes = p_lngIssueNewPatientCard(p_objPatientVO,objHRPTableService,p_strHjalririaID);
			} 
			catch(Exception excError) 
			{ 
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(excError);

			} 
			finally
			{
				if (objHRPTableService!= null)
				{
					objHRPTableService.Dispose();
					objHRPTableService=null;
				}
			}
			return lngRes; 

		} 
		#endregion

        /// <summary>
        /// 查询当前有效登记
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbTodayPatient"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetTodayPatient(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID, ref DataTable dtbTodayPatient)
        {
            long lngRes = 0;
            // The window runs from 00:00:01 to 23:59:59 of today, so a card issued at exactly
            // 00:00:00 falls outside it. ToShortDateString follows the server culture while
            // TO_DATE expects year-month-day order, so the culture must produce that order for the
            // bounds to parse.
            string strWhere = DateTime.Now.ToShortDateString() + " 00:00:01";
            string endWhere = DateTime.Now.ToShortDateString() + " 23:59:59";
            // Returns the index columns (t1.*) of patients whose card was issued in the window. A
            // patient with two cards issued today appears twice, because the query has no
            // DISTINCT.
            string strSql = "SELECT t1.* FROM t_bse_patientidx t1, t_bse_patientcard t2 WHERE t1.patientid_chr = t2.patientid_chr" +
                                @"
								AND t2.issue_date BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')";
            strSql += @"AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ?";

            dtbTodayPatient = null;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(4, out objParams);
                // The bounds are bound as strings for TO_DATE to parse. The order is start, end,
                // then p_strHjalririaID for t1 and for t2, matching the placeholders.
                objParams[0].Value = strWhere;
                objParams[1].Value = endWhere;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbTodayPatient, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                // Unlike most methods in this class, errors are rethrown after logging, and with
                // AutoComplete the exception makes COM+ vote to abort the transaction.
                throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 修改病人信息(掌灵通)
        /// </summary>
        /// <param name="p_objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngSetPatient(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, ref clsPatientVO p_objPatientVO)
        {
            long lngRes = 0;
            // Only t_bse_patientidx is updated. The VO is passed by ref, but nothing is written
            // back into it.
            string medicalId = p_objPatientVO.m_strPATIENTID_CHR;
            string Id = p_objPatientVO.m_strINPATIENTID_CHR;
            string IdCard = p_objPatientVO.m_strIDCARD_CHR;
            string Addr = p_objPatientVO.m_strHOMEADDRESS_VCHR;
            string sex = p_objPatientVO.m_strSEX_CHR;
            string Birth_date = p_objPatientVO.m_strBIRTH_DAT;
            string name = p_objPatientVO.m_strNAME_VCHR;
            string homephone = p_objPatientVO.m_strHOMEPHONE_VCHR;
            string insuranceid = p_objPatientVO.m_strINSURANCEID_VCHR;
            string strSql = "UPDATE t_bse_patientidx SET IDCARD_CHR = ?,";
            // BIRTH_DAT is parsed with TO_DATE(?, 'yyyy-mm-dd'), so m_strBIRTH_DAT must hold a
            // year-month-day string without a time part to fit that pattern.
            strSql += "HOMEADDRESS_VCHR = ?,SEX_CHR = ?,BIRTH_DAT = TO_DATE(?,'yyyy-mm-dd'),";
            strSql += "NAME_VCHR = ?,HOMEPHONE_VCHR = ?,INSURANCEID_VCHR = ? ";
            strSql += "WHERE hjalririaid_chr = ? and PATIENTID_CHR = ?";

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                long lngAffectedCount = -1;
                // Nine parameters: the seven SET values in column order, then p_strHjalririaID and
                // the patient ID for the WHERE clause.
                objHRPTableService.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = IdCard;
                objParams[1].Value = Addr;
                objParams[2].Value = sex;
                objParams[3].Value = Birth_date;
                objParams[4].Value = name;
                objParams[5].Value = homephone;
                objParams[6].Value = insuranceid;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = medicalId;
                // Null VO fields become DBNull, so a null field clears the column instead of
                // failing the bind.
                for (int i = 0; i < objParams.Length; i++)
                {
                    if (objParams[i].Value == null)
                    {
                        objParams[i].Value = DBNull.Value;
                    }
                }
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc); 
                 // The exception is rethrown after logging, so the caller and the COM+ transaction
                 // both see the failure.
                 throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人编号删除病人卡号信息
        /// </summary>
        [AutoComplete(true)]
        public long m_lngDelPatientCardIDByPatientID(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = null;
            // Removes every card row of the patient under this p_strHjalririaID, whatever its
            // status. The patient's index, detail and signature rows stay in place.
            strSql = "DELETE FROM T_BSE_PATIENTCARD WHERE hjalririaid_chr = ? and PATIENTID_CHR = ?";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                long lngAffectedCount = -1;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                // Rethrowing after logging lets AutoComplete abort the transaction and lets the
                // caller see the error.
                throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据患者编号删除病人基本信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngDelPatientidxByPatientID(System.Security.Principal.IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = null;
            // Deletes only the index row. Cards, the detail row and the signature row remain;
            // m_lngDeletePatient is the method that covers all four tables.
            strSql = "DELETE FROM T_BSE_PATIENTIDX WHERE hjalririaid_chr = ? and PATIENTID_CHR = ?";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                long lngAffectedCount = -1;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据时间获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strFromDat"></param>
        /// <param name="strToDat"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbPatientInfo"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetPatientInfoByDate(System.Security.Principal.IPrincipal p_objPrincipal, string strFromDat, string strToDat, string p_strHjalririaID, out DataTable dtbPatientInfo)
        {
            long lngRes = 0;
            // Same query as m_lngGetTodayPatient with a caller-supplied range. strFromDat and
            // strToDat must be text in yyyy-mm-dd hh24:mi:ss form because TO_DATE parses them with
            // that pattern. A patient with several cards issued in the range appears once per
            // card.
            string strSql = @"SELECT t1.* FROM t_bse_patientidx t1, t_bse_patientcard t2 WHERE t1.patientid_chr = t2.patientid_chr
								AND t2.issue_date BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')";
            strSql += @"AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ?";

            dtbPatientInfo = null;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(4, out objParams);
                // Order is start, end, then p_strHjalririaID for t1 and t2, following the
                // placeholders left to right.
                objParams[0].Value = strFromDat;
                objParams[1].Value = strToDat;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbPatientInfo, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                // Errors are rethrown after logging, so an unparseable date string surfaces to the
                // caller.
                throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 获取病人类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objDictVOList"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsDict_VO[] objDictVOList)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.PatientSvc", "m_lngGetPatientType");

            // Reads one dictionary kind from t_aid_dict, the kind code written in the WHERE
            // clause, and keeps rows with dictid_chr above 0. This query has no p_strHjalririaID
            // filter, so the list does not vary with that argument.
            string strSQL = @"select a.jxcode_chr, a.wbcode_chr, a.pycode_chr, a.dictname_vchr,
       a.dictid_chr, a.dictkind_chr, a.dictseqid_chr, a.dictdefinecode_vchr
  from t_aid_dict a
 where  a.dictkind_chr = '61' and a.dictid_chr > 0";

            DataTable objDataTable = null;
            objDictVOList = null;

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out objDataTable);

                // The service is disposed and nulled as soon as the rows are loaded, so the
                // finally block does not dispose it a second time.
                objHRPTableService.Dispose();
                objHRPTableService = null;

                // An empty table still yields a zero-length array, while a null table leaves
                // objDictVOList null.
                if (objDataTable != null)
                {
                    int intRows = objDataTable.Rows.Count;
                    objDictVOList = new clsDict_VO[intRows];
                    for (int i = 0; i <= intRows - 1; i++)
                    {
                        // Each array slot is created before ConstructDictVO fills it through the
                        // ref parameter.
                        objDictVOList[i] = new clsDict_VO();

                        ConstructDictVO(objDataTable.Rows[i], true, ref objDictVOList[i]);
                    }
                }
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                throw exc;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Copies the dictionary ID, kind, name and the three code columns into the VO, trimming
        /// text. DBNull columns are skipped, so those fields keep the values the new VO already
        /// held.
        /// </summary>
        private void ConstructDictVO(DataRow objRow, bool blnIsSimplePatientVO, ref clsDict_VO objDictVO)
        {
            if (objRow["DICTID_CHR"] != DBNull.Value)
            {
                objDictVO.m_strDictID = objRow["DICTID_CHR"].ToString().Trim();
            }

            if (objRow["DICTKIND_CHR"] != DBNull.Value)
            {
                objDictVO.m_strDictKind = objRow["DICTKIND_CHR"].ToString().Trim();
            }

            if (objRow["DICTNAME_VCHR"] != DBNull.Value)
            {
                objDictVO.m_strDictName = objRow["DICTNAME_VCHR"].ToString().Trim();
            }

            if (objRow["PYCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strPyCode = objRow["PYCODE_CHR"].ToString().Trim();
            }

            if (objRow["JXCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strJxCode = objRow["JXCODE_CHR"].ToString().Trim();
            }

            if (objRow["WBCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strWbCode = objRow["WBCODE_CHR"].ToString().Trim();
            }
        }
        /// <summary>
        /// 增加新病人资料
        /// </summary>
        /// <param name="p_objRecord">病人VO</param>
        /// <returns>long 大于或等于0，表示成功　小于0表示失败</returns>
        [AutoComplete(true)]
        public long m_lngAddNewPatient(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, out string  p_strRecordID,clsPatientVO p_objRecord)
        {
            long lngRes = 0;
            // The out ID is simply the VO's own patient ID, assigned before the privilege check so
            // that it is set even when the method returns -1. This method does not generate IDs.
            p_strRecordID = p_objRecord.m_strPATIENTID_CHR;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewPatient");
            // A negative privilege result returns -1 before any statement is built or any service
            // is created.
            if(lngRes < 0)
                return -1;
			
            // lngAffectedCount is shared by the patient insert and the signature insert further
            // down.
            long lngAffectedCount = -1;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            // Forty-nine columns and forty-nine placeholders. The positional parameters below must
            // stay in exactly this column order, from patientid_chr at index 0 to hjalririaid_chr
            // at index 48.
            string strSqlAdd = @"insert into t_bse_patient
            (patientid_chr, inpatientid_chr, lastname_vchr, idcard_chr,
             married_chr, birthplace_vchr, homeaddress_vchr, sex_chr,
             nationality_vchr, firstname_vchr, birth_dat, race_vchr,
             nativeplace_vchr, occupation_vchr, name_vchr, homephone_vchr,
             officephone_vchr, insuranceid_vchr, mobile_chr,
             officeaddress_vchr, employer_vchr, officepc_vchr, homepc_chr,
             email_vchr, contactpersonfirstname_vchr,
             contactpersonlastname_vchr, contactpersonaddress_vchr,
             contactpersonphone_vchr, contactpersonpc_chr,
             patientrelation_vchr, firstdate_dat, isemployee_int, status_int,
             deactivate_dat, operatorid_chr, modify_dat, paytypeid_chr,
             govcard_chr, bloodtype_chr, ifallergic_int, allergicdesc_vchr,
             difficulty_vchr, district_vchr,registertime_dat,
             registerman_vchr,modifytime_dat,modifyman_vchr,cardtype_chr,hjalririaid_chr)
     values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
             ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
             ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
             ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
             ?, ?, ?, ?, ?, ?, ?, ?, ?
            )";

            //写数据
            try
            {
                IDataParameter[] objParams; 
                // Forty-nine slots, indexed 0 to 48 in the same order as the column list above.
                objHRPTableService.CreateDatabaseParameter(49, out objParams); 
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[3].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[4].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[5].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[6].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[7].Value = p_objRecord.m_strSEX_CHR;
                objParams[8].Value = p_objRecord.m_strNATIONALITY_VCHR;
                // Index 9 feeds firstname_vchr and index 14 feeds name_vchr, and both take
                // m_strNAME_VCHR.
                objParams[9].Value = p_objRecord.m_strNAME_VCHR;
                // An empty or unparseable birth date becomes DBNull directly. The cast to object
                // lets the conditional expression combine a DateTime and DBNull.
                objParams[10].Value = Information.IsDate(p_objRecord.m_strBIRTH_DAT) ? (object)DateTime.Parse(p_objRecord.m_strBIRTH_DAT) : DBNull.Value;
                objParams[11].Value = p_objRecord.m_strRACE_VCHR;
                objParams[12].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[13].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[14].Value = p_objRecord.m_strNAME_VCHR;
                objParams[15].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[16].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[17].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[18].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[19].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[20].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[21].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[22].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[23].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[28].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[29].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                // The first-visit date uses the same IsDate guard, so an empty string is stored as
                // NULL.
                objParams[30].Value = Information.IsDate(p_objRecord.m_strFIRSTDATE_DAT) ? (object)DateTime.Parse(p_objRecord.m_strFIRSTDATE_DAT) : DBNull.Value;
                objParams[31].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[32].Value = p_objRecord.m_intSTATUS_INT;
                // DEACTIVATE_DAT is guarded by try/catch instead of IsDate. A null string or a
                // string DateTime.Parse rejects falls into the catch, which sets the slot to null.
                try
                {
                    objParams[33].Value = DateTime.Parse(p_objRecord.m_strDEACTIVATE_DAT);
                }
                catch
                {
                    objParams[33].Value = null;
                }
                objParams[34].Value = p_objRecord.m_strOPERATORID_CHR;
                // m_strMODIFY_DAT must be a parseable date. Otherwise DateTime.Parse throws, the
                // outer catch logs it, and no t_bse_patient row is written.
                objParams[35].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                objParams[36].Value = p_objRecord.m_strPAYTYPEID_CHR;
                objParams[37].Value = p_objRecord.m_strGOVCARD_CHR;
                objParams[38].Value = p_objRecord.m_strBLOODTYPE_CHR;
                objParams[39].Value = p_objRecord.m_intIFALLERGIC_INT;
                objParams[40].Value = p_objRecord.m_strALLERGICDESC_VCHR;
                objParams[41].Value = p_objRecord.m_strDIFFICULTY_VCHR;
                objParams[42].Value = p_objRecord.m_strDistrict;
                // The register time follows the same try/catch pattern as the deactivation date
                // above.
                try
                {
                    objParams[43].Value = DateTime.Parse(p_objRecord.m_strRegistertime_dat);
                }
                catch
                {
                    objParams[43].Value = null;
                }
                objParams[44].Value = p_objRecord.m_strRegisterman_vchr;
                // modifytime_dat and modifyman_vchr are written as empty strings for a new
                // patient.
                objParams[45].Value = "";
                objParams[46].Value = "";
                objParams[47].Value = p_objRecord.m_strCARDTYPE_CHR;
                objParams[48].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSqlAdd,out lngAffectedCount,objParams); 
            }
            catch (Exception erc)
            {
                // Insert errors are logged but do not stop the method, so the signature insert
                // below still runs.
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }

            //增加病人指纹和图片
            if (p_objRecord.m_imgFingerprint != null || p_objRecord.m_byteImg != null)
            {
                strSqlAdd = "insert into t_bse_patientsign\r\n            (patientid_chr, fingerprint_grp, fingerprint_dta, patientpic_grp,hjalririaid_chr\r\n            )\r\n     values (?, ?, ?, ?,?\r\n            )";
                IDataParameter[] objParams1;
                objHRPTableService.CreateDatabaseParameter(5, out objParams1);
                objParams1[0].Value = p_objRecord.m_strPATIENTID_CHR;
                // The fingerprint image is converted to bytes by clsCommon.m_mthConvertImage2Byte,
                // while fingerprint_dta receives the raw m_byteFinger array as it is.
                objParams1[1].Value = Pub.Utility.clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                objParams1[2].Value = p_objRecord.m_byteFinger;
                objParams1[3].Value = p_objRecord.m_byteImg;
                objParams1[4].Value = p_strHjalririaID;
                try
                {
                    // When this insert runs, its result replaces the patient insert's code, so the
                    // return value reflects the last statement executed.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSqlAdd, out lngAffectedCount, objParams1);
                }
                catch (Exception erc)
                {
                    string strErrmsg = erc.Message;
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(erc);
                }
            }

            // Disposal happens here, after both catches have absorbed their errors, so it runs on
            // every path that reaches this line.
            objHRPTableService.Dispose();
            objHRPTableService = null;
            return lngRes;
        }

        /// <summary>
        /// 增加病人索引信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngAddNewPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsclsPatientIdxVO p_objRecord)
        {
            long lngRes = 0;
            // The out ID starts empty, so both early returns hand back an empty string.
            p_strRecordID = "";
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewPatient");
            if (lngRes < 0)
                return -1;

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            // The new patient ID comes from Oracle sequence seq_patientidxid read through dual, so
            // concurrent callers each receive a distinct value.
            string strSql = "select seq_patientidxid.nextval seq_id from dual";
            DataTable objDt = null;
            lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, out objDt);
            // The service may return without a table, so objDt is checked before reading the
            // sequence column.
            if (objDt != null && objDt.Rows.Count > 0)
            {
                // The sequence value is trimmed and padded to ten characters with leading zeros;
                // for example, 95 becomes "0000000095". PadLeft does not shorten values that
                // already have ten or more digits.
                p_strRecordID = objDt.Rows[0]["seq_id"].ToString().Trim().PadLeft(10, '0');
            }
            // A failed sequence read returns its negative code with p_strRecordID still empty.
            if (lngRes < 0)
                return lngRes;

            // Thirteen columns, including CELLPHONE_CHR. The index row holds the search fields,
            // and the full record goes to t_bse_patient through m_lngAddNewPatient.
            string strSqlAdd = "insert into t_bse_patientidx\r\n            (patientid_chr, inpatientid_chr, idcard_chr, homeaddress_vchr,\r\n             sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,\r\n             difficulty_vchr, govcard_chr,hjalririaid_chr,CELLPHONE_CHR\r\n            )\r\n     values (?, ?, ?, ?,\r\n             ?, ?, ?, ?, ?,\r\n             ?, ?,?,?\r\n            )";
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[4].Value = p_objRecord.m_strSEX_CHR;
                // BIRTH_DAT is parsed without a guard. A missing or invalid birth date throws, is
                // logged, and leaves no index row, while p_strRecordID still holds the new
                // sequence ID.
                objParams[5].Value = DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[6].Value = p_objRecord.m_strNAME_VCHR;
                objParams[7].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[8].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[9].Value = p_objRecord.m_strDIFFICULTY_VCHR;
                objParams[10].Value = p_objRecord.m_strGOVCARD_CHR;
                // p_strHjalririaID and the cell phone fill the last two columns, in the order of
                // the column list.
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_objRecord.m_strCellPhoneNum;
                long lngAffectedCount = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSqlAdd, out lngAffectedCount, objParams);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改病人索引信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngModifyPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO p_objRecord)
        {
            long lngRes = 0;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatientIdx");
            // A negative privilege result returns -1 before any database work.
            if (lngRes < 0)
                return -1;

            // Only eight search fields are updated. CELLPHONE_CHR, govcard_chr and
            // difficulty_vchr, written at insert time, keep their values.
            string strSql = @"update t_bse_patientidx
   set inpatientid_chr = ?,
       idcard_chr = ?,
       homeaddress_vchr = ?,
       sex_chr = ?,
       birth_dat = to_date (?, 'YYYY-MM-DD hh24:mi:ss'),
       name_vchr = ?,
       homephone_vchr = ?,
       insuranceid_vchr = ?
 where  hjalririaid_chr = ? and patientid_chr = ?";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[3].Value = p_objRecord.m_strSEX_CHR;
                // The birth date goes in as text for TO_DATE with 'YYYY-MM-DD hh24:mi:ss', the
                // same layout m_SetPatientVo produces when reading, so a value read from there can
                // be written back unchanged.
                objParams[4].Value = p_objRecord.m_strBIRTH_DAT;
                objParams[5].Value = p_objRecord.m_strNAME_VCHR;
                objParams[6].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[7].Value = p_objRecord.m_strINSURANCEID_VCHR;
                // The two WHERE values come last: p_strHjalririaID, then the patient ID.
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_objRecord.m_strPATIENTID_CHR;
                long lngAffectedCount = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改病人卡信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngModifyPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardInfoVO p_objRecord)
        {
            long lngRes = 0;
            // Updates every card row of the patient under this p_strHjalririaID, not a single card
            // ID. A patient with two cards has both set to the same new card number, type and
            // issue date.
            string strSql = "update t_bse_patientcard\r\n   set patientcardid_chr = ?,cardtype_int = ?,\r\n       issue_date = to_date (?, 'YYYY-MM-DD hh24:mi:ss')\r\n where  hjalririaid_chr = ? and patientid_chr = ?\r\n";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTCARDID_CHR;
                objParams[1].Value = p_objRecord.m_strPatientCardType;
                // m_strISSUE_DATE must be text in 'YYYY-MM-DD hh24:mi:ss' form for TO_DATE to
                // parse it.
                objParams[2].Value = p_objRecord.m_strISSUE_DATE;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                long lngAffectedCount = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 增加新卡
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngAddNewPatientCard(System.Security.Principal.IPrincipal p_objPrincipal,string p_strHjalririaID, out string  CardId,clsPatientCardInfoVO p_objRecord)
        {
            long lngRes = 0;
            // A status of 3 selects the branch that generates the card number, so CardId starts
            // null and is filled in below. For any other status, the caller's card number is used
            // as given.
            if (p_objRecord.m_intSTATUS_INT == 3)
                CardId = null;
            else
                CardId = p_objRecord.m_strPATIENTCARDID_CHR;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewPatientCard");
            // A negative privilege result returns -1 before any service is created.
            if(lngRes < 0)
                return -1;
            //如果病例号为空，取累计值
            Base.HRPService.clsHRPTableService objHRPTableService=new Base.HRPService.clsHRPTableService();
            if(p_objRecord.m_intSTATUS_INT == 3)
            { 
                // m_lngGenerateNewID produces the next PATIENTCARDID_CHR value, and a negative
                // result returns at once. The value is then passed through m_strConvertAutoCardNo
                // with a flag that is true when the system setting read for the literal key and
                // this p_strHjalririaID equals "1".
                lngRes = objHRPTableService.m_lngGenerateNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR",out CardId);
                if(lngRes < 0)
                    return lngRes;
                //后处理
                CardId=Pub.Utility.clsAotoPatientCard.m_strConvertAutoCardNo(objHRPTableService.m_strGetSysSettingValue("0000",p_strHjalririaID)=="1", CardId);
            }
            else
            {
                //主键检测：检查病例号是否被占用
                string strSql="select patientcardid_chr\r\n                           from t_bse_patientcard\r\n                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";
                // The table starts non-null, so the Rows check below still works if the query
                // throws before assigning it.
                DataTable objTable=new DataTable();
                try
                {
                    IDataParameter[] objParams ;
                    // Parameters are p_strHjalririaID and then the caller's card number. A card
                    // counts as taken when a row with that number has status_int other than 0, so
                    // cards with status 0 do not block reuse.
                    objHRPTableService.CreateDatabaseParameter(2 ,out objParams );
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value=CardId;
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out objTable,objParams);
                }
                catch(Exception erc)
                {
                    string strErrmsg = erc.Message;
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(erc);
                }
                // An existing row returns -2, which m_lngPatientAffair turns into an exception.
                if(objTable.Rows.Count>0)
                {
                    return -2;
                }
            }
    		
            // This second occupancy check runs on both branches, including a generated number. If
            // the number turns out to be held, the block below replaces it.
            string strSql1="select patientcardid_chr\r\n                           from t_bse_patientcard\r\n                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";
            // Initialised for the same reason as objTable: a thrown query leaves this empty table
            // in place for the checks below.
            DataTable objTable1=new DataTable();
            try
            {
                IDataParameter[] objParams1 ;
                objHRPTableService.CreateDatabaseParameter(2 ,out objParams1 );
                objParams1[0].Value = p_strHjalririaID;
                objParams1[1].Value=CardId;
                lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql1,out objTable1,objParams1);
            }
            catch(Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }

            // The replacement runs only when the check query returned a positive code and found an
            // occupying row.
            if(lngRes>0)
            {
                if(objTable1.Rows.Count>0)
                {
                    // Adding 1 to max(patientcardid_chr) makes Oracle convert the IDs to numbers.
                    // For example, "0000001234" yields 1235, and the result carries no leading
                    // zeros.
                    string strSql2="select max(patientcardid_chr)+1 as patientcardid_chr from t_bse_patientcard where hjalririaid_chr = ?";
                    try
                    {
                        // objTable1 is nulled first. The condition below tests lngRes before Rows,
                        // and && short-circuits, so a failed query never reaches the Rows read.
                        objTable1 = null;
                        IDataParameter[] objParams2 ;
                        objHRPTableService.CreateDatabaseParameter(1 ,out objParams2 );
                        objParams2[0].Value = p_strHjalririaID;
                        lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql2,out objTable1,objParams2);
                    }
                    catch(Exception erc)
                    {
                        string strErrmsg = erc.Message;
                        Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                        bool blnResult = clsLogText.LogError(erc);
                    }

                    if(lngRes>0&&objTable1.Rows.Count>0)
                    {
                        // The bumped number becomes the card ID, and it is stored in
                        // t_aid_table_sequence_id for t_bse_patientcard.patientcardid_chr so that
                        // the stored maximum for that table and column matches the number just
                        // used.
                        CardId = objTable1.Rows[0][0].ToString();
                        string strSql3="update t_aid_table_sequence_id\r\n                                   set max_sequence_id_chr = ?\r\n                                   where lower (table_name_vchr) = 't_bse_patientcard'\r\n                                   and lower (col_name_vchr) = 'patientcardid_chr'\r\n                                   and hjalririaid_chr = ?";
                        IDataParameter[] objParams3;
                        objHRPTableService.CreateDatabaseParameter(2, out objParams3);
                        objParams3[0].Value = CardId;
                        objParams3[1].Value = p_strHjalririaID;
                        long lngAffectedCount3 = -1;
                        lngRes=objHRPTableService.lngExecuteParameterSQL(strSql3, out lngAffectedCount3, objParams3);
                    }
                }
            }
            string strSql4="insert into T_BSE_PATIENTCARD\r\n            (patientcardid_chr, patientid_chr, issue_date, status_int,cardtype_int,hjalririaid_chr\r\n            )\r\n     values (?, ?, ?, ?,?,?\r\n            )";

            // Formatting to whole seconds and parsing back drops fractions of a second before the
            // issue date is bound.
            string strIssue_Date = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                IDataParameter[] objParams4 ;
                objHRPTableService.CreateDatabaseParameter(6 ,out objParams4 );
                objParams4[0].Value=CardId;
                objParams4[1].Value=p_objRecord.m_strPATIENTID_CHR;
                objParams4[2].Value=System.DateTime.Parse(strIssue_Date);
                // The VO's status is stored on the new card, so a card created on the
                // generated-number path is stored with status 3.
                objParams4[3].Value=p_objRecord.m_intSTATUS_INT;
                objParams4[4].Value=p_objRecord.m_strPatientCardType;
                objParams4[5].Value=p_strHjalririaID;
                long lngRESID=-1;
                lngRes=objHRPTableService.lngExecuteParameterSQL(strSql4,out lngRESID,objParams4);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch(Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }

            // Returns the insert result. CardId holds the number actually written, which may be
            // the bumped one.
            return lngRes;
        }

        /// <summary>
        /// 病人资料完全删除处理
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngDeletePatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngDeletePatient");
            // A negative privilege result returns -1 before the service is created.
            if(lngRes < 0)
                return -1;
			
            Base.HRPService.clsHRPTableService objHRPTable = new Base.HRPService.clsHRPTableService();
            // Deletes card rows first, then the detail, index and signature rows, running one
            // statement per table with the same two parameters.
            string strSql1 = "delete from  T_BSE_PATIENTCARD where hjalririaid_chr = ? and PATIENTID_CHR=?";
            string strSql2 = "delete from  T_BSE_PATIENT where hjalririaid_chr = ? and PATIENTID_CHR=?";
            string strSql3 = "delete from  T_BSE_PATIENTIDX where hjalririaid_chr = ? and PATIENTID_CHR=?";
            string strSql4 = "delete from  T_BSE_PATIENTSIGN  where hjalririaid_chr = ? and PATIENTID_CHR=?";

            try
            {
                IDataParameter[] objParams;
                long lngAffectedCount = -1;
                // The parameter array is rebuilt for each statement. A thrown error stops the
                // loop, so later tables are left untouched and the method returns the last result
                // it reached.
                foreach (string strSql in new string[] { strSql1, strSql2, strSql3, strSql4 })
                {
                    objHRPTable.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = strPatientID;
                    lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
                }
            }
            catch (Exception exc)
            {
                string strErrmsg = exc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;


        }


        /// <summary>
        /// 根据病人的编码检查病人是否已有挂号、接诊或住院记录
        /// </summary>
		/// <param name="strPatientID"></param>
		/// <returns></returns>
        [AutoComplete(true)]
        public long m_lngcommPatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID)
        {
            long lngRes = 0;
            
            // Returns -2 when the patient has a registration row, a reception row, or a
            // T_BSE_PATIENT row with a non-empty inpatient ID, checked in that order. Otherwise it
            // returns the last query's result.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetPatientVO");
            if(lngRes < 0)
                return -1;
			
            // objdt starts as an empty table. Because the out argument keeps its previous value
            // when the service throws, the first Rows check reads this empty table instead of a
            // null.
            DataTable objdt = new DataTable();
            IDataParameter[] objParams = null;
            string sql = "select REGISTERID_CHR from t_opr_patientregister where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out objdt, objParams);
            }
            catch (Exception e)
            {
                string strErrmsg = e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
            }
			
            // A registration row for this patient under p_strHjalririaID returns -2 before the
            // other two checks run.
            if (objdt.Rows.Count > 0) return -2;
            // objdt is reused, so if this second query throws, the empty table left by the first
            // check is what gets tested next.
            sql = "select TAKEDIAGDR_CHR from t_opr_takediagrec where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            try
            {
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out objdt, objParams);
            }
            catch (Exception e)
            {
                string strErrmsg = e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
            }
            if (objdt.Rows.Count > 0) return -2;
            // The third check reads INPATIENTID_CHR from the detail table instead of a separate
            // inpatient table.
            sql = "select INPATIENTID_CHR from T_BSE_PATIENT where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            try
            {
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out objdt, objParams);
            }
            catch (Exception e)
            {
                string strErrmsg = e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
            }
            objHRPTableService.Dispose();
            objHRPTableService=null;

            // A T_BSE_PATIENT row counts only when INPATIENTID_CHR is non-empty. A NULL value's
            // ToString() is an empty string, so a row with no inpatient ID does not return -2.
            if (objdt.Rows.Count > 0 && objdt.Rows[0][0].ToString() != "") return -2;

            return lngRes;
			
        }


        /// <summary>
        /// 取病人信息
        /// 包括病人性别，年龄字段及指纹和头像字段
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatientVO[] p_objResultArr)
        {
            // The result starts as an empty array, so callers get a non-null array even after -1
            // or a logged failure.
            p_objResultArr = new clsPatientVO[0];
            long lngRes = 0;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientVO");
            if (lngRes < 0)
                return -1;

            // Outer-joins the detail row to its cards, pay type and signature row using Oracle (+)
            // syntax, so a patient with several cards produces one row per card.
            string strSqlCommon = "select   a.patientid_chr,\r\n                                  a.inpatientid_chr,\r\n                                  a.lastname_vchr,\r\n                                  a.idcard_chr,\r\n                                  a.cardtype_chr,\r\n                                  a.married_chr,\r\n                                  a.birthplace_vchr,\r\n                                  a.homeaddress_vchr,\r\n                                  a.sex_chr,\r\n                                  a.nationality_vchr,\r\n                                  a.firstname_vchr,\r\n                                  a.birth_dat,\r\n                                  a.race_vchr,\r\n                                  a.nativeplace_vchr,\r\n                                  a.occupation_vchr,\r\n                                  a.name_vchr,\r\n                                  a.homephone_vchr,\r\n                                  a.officephone_vchr,\r\n                                  a.insuranceid_vchr,\r\n                                  a.mobile_chr,\r\n                                  a.officeaddress_vchr,\r\n                                  a.employer_vchr,\r\n                                  a.officepc_vchr,\r\n                                  a.homepc_chr,\r\n                                  a.email_vchr,\r\n                                  a.contactpersonfirstname_vchr,\r\n                                  a.contactpersonlastname_vchr,\r\n                                  a.contactpersonaddress_vchr,\r\n                                  a.contactpersonphone_vchr,\r\n                                  a.contactpersonpc_chr,\r\n                                  a.patientrelation_vchr,\r\n                                  a.firstdate_dat,\r\n                                  a.isemployee_int,\r\n                                  a.status_int,\r\n                                  a.deactivate_dat,\r\n                                  a.operatorid_chr,\r\n                                  a.modify_dat,\r\n                                  a.paytypeid_chr,\r\n                                  a.optimes_int,\r\n                                  a.govcard_chr,\r\n                                  a.bloodtype_chr,\r\n                                  a.ifallergic_int,\r\n                                  a.allergicdesc_vchr,\r\n                                  a.difficulty_vchr,\r\n                                  a.extendid_vchr,\r\n                                  a.inpatienttempid_vchr,\r\n                                  a.district_vchr,\r\n                                  a.registertime_dat,\r\n                                  a.registerman_vchr,\r\n                                  a.modifytime_dat,\r\n                                  a.modifyman_vchr,\r\n                                  a.opfurtherdiag_int,\r\n                                  a.opfurtherdiagdoct_chr,\r\n                                  a.opfurtherdiagdate_dat,\r\n                                  a.patientsources_vchr,\r\n                                  a.villageaddress_vchr,\r\n                                  a.hjalririaid_chr,\r\n                                  b.patientcardid_chr, \r\n                                  b.cardtype_int,\r\n                                  t4.paytypename_vchr, \r\n                                  t5.fingerprint_grp,\r\n                                       t5.fingerprint_dta,t5.patientpic_grp\r\n                                  from t_bse_patient a,\r\n                                       t_bse_patientcard b,\r\n                                       t_bse_patientpaytype t4,\r\n                                       t_bse_patientsign t5\r\n                                 where a.patientid_chr = ?\r\n                                   and a.hjalririaid_chr = ?\r\n                                   and b.hjalririaid_chr = ?\r\n                                   and t4.hjalririaid_chr = ?\r\n                                   and t5.hjalririaid_chr = ?\r\n                                   and a.patientid_chr = b.patientid_chr(+)\r\n                                   and a.paytypeid_chr = t4.paytypeid_chr(+)\r\n                                   and a.patientid_chr = t5.patientid_chr(+)";



            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                DataTable objDataTable = new DataTable();
                IDataParameter[] objParams;
                // Five parameters: the patient ID, then p_strHjalririaID once each for a, b, t4
                // and t5, matching the placeholder order.
                objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = strPatientID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSqlCommon, out objDataTable, objParams);
                // Conversion happens only on a positive service result. m_SetPatientVo replaces
                // the empty array only when the table has rows.
                if (lngRes > 0)
                {
                    //变换数据并返回
                    m_SetPatientVo(objDataTable, ref p_objResultArr);
                }
            }
            catch (Exception e)
            {
                string strErrmsg=e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);

            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 数据库image类型转Image类型
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            System.Drawing.Image objImage = null;
            // A null byte array gives a null image instead of an exception.
            if (p_bytImage != null)
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream(p_bytImage);
                // The stream is left open, which GDI+ needs for the lifetime of a Bitmap created
                // from a stream. Bytes that are not a valid image throw, and the callers' try
                // blocks log that.
                objImage = new System.Drawing.Bitmap(stream);
            }
            return objImage;
        }

        /// <summary>
        /// 删除指纹或图片
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="statue"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID, int statue, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngGetPatientVO");
            if(lngRes < 0)
                return -1;
			
            // statue 1 clears both fingerprint columns and statue 2 clears the picture column;
            // other values select neither statement.
            string sql = "";
            //删除指纹
            if (statue == 1)
            {
                // The signature row itself stays, so the later update in m_lngModifyPatientRe
                // finds it instead of inserting a new one.
                sql = "update  T_BSE_PATIENTSIGN set FINGERPRINT_DTA=null,FINGERPRINT_GRP=null where hjalririaid_chr = ? and  PATIENTID_CHR=?";
            }
            //删除图片
            if (statue == 2)
            {
                sql = "update  T_BSE_PATIENTSIGN set PATIENTPIC_GRP=null where  hjalririaid_chr = ? and PATIENTID_CHR=?";
            }
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                long lngAffectedCount = -1;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                // Parameters are p_strHjalririaID and then the patient ID, matching the WHERE
                // clauses of both statements.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(sql, out lngAffectedCount, objParams);
            }
            catch (Exception exc)
            {
                string strErrmsg=exc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
       }


        //设置病人信息
        [AutoComplete(true)]
        public void m_SetPatientVo(DataTable dtbResult, ref clsPatientVO[] p_objResultArr)
        {
            // Builds one VO per row only when rows exist, so an empty table leaves the caller's
            // array as it was.
            if (dtbResult.Rows.Count > 0)
            {
                p_objResultArr = new clsPatientVO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    p_objResultArr[i] = new clsPatientVO();
                    // The card columns are read in their own try block, so a table without them,
                    // or a bad value, is logged without stopping the rest of the row.
                    try
                    {
                        if (dtbResult.Rows[i]["PATIENTCARDID_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strPatientCardID = dtbResult.Rows[i]["PATIENTCARDID_CHR"].ToString().Trim();
                        if (dtbResult.Rows[i]["CARDTYPE_INT"] != System.Convert.DBNull) p_objResultArr[i].m_strPatientCardType = dtbResult.Rows[i]["CARDTYPE_INT"].ToString().Trim();
                    }
                    catch (Exception exc)
                    {
                        string strErrmsg=exc.Message;
                        Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                        bool blnResult = clsLogText.LogError(exc);
                    }
                    //指纹和图片显示
                    try
                    {
                        // FINGERPRINT_GRP is decoded into an image, while FINGERPRINT_DTA stays
                        // raw bytes. A failed cast or decode is logged and the row continues.
                        if (dtbResult.Rows[i]["FINGERPRINT_GRP"] != DBNull.Value)
                        {
                            p_objResultArr[i].m_imgFingerprint = m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["FINGERPRINT_GRP"]);
                        }
                        if (dtbResult.Rows[i]["FINGERPRINT_DTA"] != DBNull.Value)
                        {
                            p_objResultArr[i].m_byteFinger = (byte[])dtbResult.Rows[i]["FINGERPRINT_DTA"];
                        }
                    }
                    catch (Exception exc)
                    {
                        string strErrmsg=exc.Message;
                        Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                        bool blnResult = clsLogText.LogError(exc);
                    }
                    try
                    {
                        // The picture is kept both as an Image and as raw bytes, so
                        // m_lngModifyPatientRe can write the bytes back to the signature row
                        // unchanged.
                        if (dtbResult.Rows[i]["PATIENTPIC_GRP"] != DBNull.Value)
                        {
                            p_objResultArr[i].m_imgPatient = m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"]);
                            p_objResultArr[i].m_byteImg = (byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"];
                        }
                        else
                        {
                            // A NULL picture column explicitly clears both fields, so a VO reused
                            // from elsewhere does not keep an old picture.
                            p_objResultArr[i].m_imgPatient = null;
                            p_objResultArr[i].m_byteImg = null;
                        }
                    }
                    catch (Exception exc)
                    {
                        string strErrmsg=exc.Message;
                        Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                        bool blnResult = clsLogText.LogError(exc);
                    }

                    // The remaining columns are copied outside any try block, so a missing column
                    // throws out of m_SetPatientVo to the catch in m_lngGetPatientVO.
                    if (dtbResult.Rows[i]["PATIENTID_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strPATIENTID_CHR = dtbResult.Rows[i]["PATIENTID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INPATIENTID_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strINPATIENTID_CHR = dtbResult.Rows[i]["INPATIENTID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["LASTNAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strLASTNAME_VCHR = dtbResult.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["IDCARD_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strIDCARD_CHR = dtbResult.Rows[i]["IDCARD_CHR"].ToString().Trim();
                    // The check uses CARDTYPE_CHR and the read uses cardtype_chr. DataRow's
                    // case-insensitive lookup resolves both to the same column.
                    if (dtbResult.Rows[i]["CARDTYPE_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCARDTYPE_CHR = dtbResult.Rows[i]["cardtype_chr"].ToString().Trim();
                    if (dtbResult.Rows[i]["MARRIED_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strMARRIED_CHR = dtbResult.Rows[i]["MARRIED_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["BIRTHPLACE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strBIRTHPLACE_VCHR = dtbResult.Rows[i]["BIRTHPLACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEADDRESS_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strHOMEADDRESS_VCHR = dtbResult.Rows[i]["HOMEADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["SEX_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strSEX_CHR = dtbResult.Rows[i]["SEX_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NATIONALITY_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strNATIONALITY_VCHR = dtbResult.Rows[i]["NATIONALITY_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["FIRSTNAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strFIRSTNAME_VCHR = dtbResult.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim();
                    // Dates are formatted as yyyy-MM-dd HH:mm:ss, the layout expected by the
                    // TO_DATE patterns in the update methods.
                    if (dtbResult.Rows[i]["BIRTH_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strBIRTH_DAT = System.Convert.ToDateTime(dtbResult.Rows[i]["BIRTH_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    if (dtbResult.Rows[i]["RACE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strRACE_VCHR = dtbResult.Rows[i]["RACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NATIVEPLACE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strNATIVEPLACE_VCHR = dtbResult.Rows[i]["NATIVEPLACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OCCUPATION_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strOCCUPATION_VCHR = dtbResult.Rows[i]["OCCUPATION_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["NAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEPHONE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strHOMEPHONE_VCHR = dtbResult.Rows[i]["HOMEPHONE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OFFICEPHONE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strOFFICEPHONE_VCHR = dtbResult.Rows[i]["OFFICEPHONE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MOBILE_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strMOBILE_CHR = dtbResult.Rows[i]["MOBILE_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OFFICEADDRESS_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strOFFICEADDRESS_VCHR = dtbResult.Rows[i]["OFFICEADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["EMPLOYER_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strEMPLOYER_VCHR = dtbResult.Rows[i]["EMPLOYER_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OFFICEPC_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strOFFICEPC_VCHR = dtbResult.Rows[i]["OFFICEPC_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEPC_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strHOMEPC_CHR = dtbResult.Rows[i]["HOMEPC_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["EMAIL_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strEMAIL_VCHR = dtbResult.Rows[i]["EMAIL_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCONTACTPERSONFIRSTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONLASTNAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCONTACTPERSONLASTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCONTACTPERSONADDRESS_VCHR = dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCONTACTPERSONPHONE_VCHR = dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONPC_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strCONTACTPERSONPC_CHR = dtbResult.Rows[i]["CONTACTPERSONPC_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["PATIENTRELATION_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strPATIENTRELATION_VCHR = dtbResult.Rows[i]["PATIENTRELATION_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["FIRSTDATE_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strFIRSTDATE_DAT = System.Convert.ToDateTime(dtbResult.Rows[i]["FIRSTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    // Integer columns go through ToString and Convert.ToInt32 after the DBNull
                    // check, so a non-numeric value throws to the caller's catch.
                    if (dtbResult.Rows[i]["ISEMPLOYEE_INT"] != System.Convert.DBNull) p_objResultArr[i].m_intISEMPLOYEE_INT = System.Convert.ToInt32(dtbResult.Rows[i]["ISEMPLOYEE_INT"].ToString().Trim());
                    if (dtbResult.Rows[i]["STATUS_INT"] != System.Convert.DBNull) p_objResultArr[i].m_intSTATUS_INT = System.Convert.ToInt32(dtbResult.Rows[i]["STATUS_INT"].ToString().Trim());
                    if (dtbResult.Rows[i]["DEACTIVATE_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strDEACTIVATE_DAT = System.Convert.ToDateTime(dtbResult.Rows[i]["DEACTIVATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    if (dtbResult.Rows[i]["OPERATORID_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strOPERATORID_CHR = dtbResult.Rows[i]["OPERATORID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MODIFY_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strMODIFY_DAT = System.Convert.ToDateTime(dtbResult.Rows[i]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    // These three fields have no DBNull check. DBNull.ToString() returns an empty
                    // string, so a NULL column sets the field to "" instead of leaving it
                    // unchanged.
                    p_objResultArr[i].m_strGOVCARD_CHR = dtbResult.Rows[i]["GOVCARD_CHR"].ToString();
                    p_objResultArr[i].m_strBLOODTYPE_CHR = dtbResult.Rows[i]["BLOODTYPE_CHR"].ToString();
                    // IFALLERGIC_INT is converted with ToInt16, so values outside the Int16 range
                    // throw.
                    if (dtbResult.Rows[i]["IFALLERGIC_INT"] != System.Convert.DBNull) p_objResultArr[i].m_intIFALLERGIC_INT = System.Convert.ToInt16(dtbResult.Rows[i]["IFALLERGIC_INT"].ToString());
                    p_objResultArr[i].m_strALLERGICDESC_VCHR = dtbResult.Rows[i]["ALLERGICDESC_VCHR"].ToString();
                    if (dtbResult.Rows[i]["PAYTYPEID_CHR"] != System.Convert.DBNull) p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["DIFFICULTY_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strDIFFICULTY_VCHR = dtbResult.Rows[i]["DIFFICULTY_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["DISTRICT_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strDistrict = dtbResult.Rows[i]["DISTRICT_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MODIFYMAN_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strModifyman_vchr = dtbResult.Rows[i]["MODIFYMAN_VCHR"].ToString().Trim();
                    // The modify and register times are copied through ToString, so their text
                    // follows the current culture instead of the fixed layout used for the dates
                    // above.
                    if (dtbResult.Rows[i]["MODIFYTIME_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strModifytime_dat = dtbResult.Rows[i]["MODIFYTIME_DAT"].ToString().Trim();
                    if (dtbResult.Rows[i]["REGISTERMAN_VCHR"] != System.Convert.DBNull) p_objResultArr[i].m_strRegisterman_vchr = dtbResult.Rows[i]["REGISTERMAN_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["REGISTERTIME_DAT"] != System.Convert.DBNull) p_objResultArr[i].m_strRegistertime_dat = dtbResult.Rows[i]["REGISTERTIME_DAT"].ToString().Trim();

                    try
                    {
                        // PAYTYPENAME_VCHR is read in its own try block, so a table without that
                        // column still yields the rest of the VO.
                        if (dtbResult.Rows[i]["PAYTYPENAME_VCHR"] != System.Convert.DBNull) p_objResultArr[i].strPatType = dtbResult.Rows[i]["PAYTYPENAME_VCHR"].ToString().Trim();
                    }
                    catch (Exception exc)
                    {
                        string strErrmsg=exc.Message;
                        Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                        bool blnResult = clsLogText.LogError(exc);
                    }
                }
            }
        }
        /// <summary>
        /// 将病人类型的数据进行转换
        /// </summary>
        /// <param name="objRow"></param>
        /// <param name="objPatientTypeVO"></param>
        private void ConstructPatientPayTypeVO(DataRow objRow, out clsPatientPayTypeVO objPatientTypeVO)
        {
            // Builds a fresh VO and assigns the out parameter only at the end. An exception from
            // double.Parse therefore leaves the caller's array slot unassigned.
            clsPatientPayTypeVO objPatientPayType = new clsPatientPayTypeVO();
			
            if(objRow["PAYTYPEID_CHR"] != DBNull.Value)
            {
                objPatientPayType.m_strPAYTYPEID_CHR=objRow["PAYTYPEID_CHR"].ToString().Trim();
            }
            if(objRow["PAYTYPENAME_VCHR"] != DBNull.Value)
            {
                objPatientPayType.m_strPAYTYPENAME_VCHR=objRow["PAYTYPENAME_VCHR"].ToString().Trim();
            }
            // PAYFLAG_DEC is stored in m_dblMEDLIMIT_DEC and BIHLIMITRATE_DEC in
            // m_dblRECIPELIMIT_DEC. double.Parse uses the current culture's decimal separator.
            if(objRow["PAYFLAG_DEC"] != DBNull.Value)
                objPatientPayType.m_dblMEDLIMIT_DEC=double.Parse(objRow["PAYFLAG_DEC"].ToString());

            if(objRow["BIHLIMITRATE_DEC"] != DBNull.Value)
                objPatientPayType.m_dblRECIPELIMIT_DEC=double.Parse(objRow["BIHLIMITRATE_DEC"].ToString());

            objPatientTypeVO=objPatientPayType;
			
        }
        /// <summary>
        /// 得到病人卡信息
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
		[AutoComplete(true)]
		public long m_lngGetPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientCardInfoVO[] p_objResultArr)
		{
            p_objResultArr = new clsPatientCardInfoVO[0];

            long lngRes = 0;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientCard");
            if(lngRes < 0)
                return -1;
			
            // Lists every card with status_int = 1 under this p_strHjalririaID, across all
            // patients.
            string strSqlCommon = "select t.patientcardid_chr, t.patientid_chr, t.issue_date, t.status_int from t_bse_patientcard t where hjalririaid_chr = ? and t.status_int = 1";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                DataTable objDataTable = new DataTable();
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSqlCommon, out objDataTable, objParams);
                if (lngRes > 0)
                {
                    if (objDataTable.Rows.Count > 0)
                    {
                        // The empty array from the start of the method is replaced only when rows
                        // come back.
                        p_objResultArr = new clsPatientCardInfoVO[objDataTable.Rows.Count];
                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsPatientCardInfoVO();
                            p_objResultArr[i].m_strPATIENTCARDID_CHR = objDataTable.Rows[i]["patientcardid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strPATIENTID_CHR = objDataTable.Rows[i]["patientid_chr"].ToString().Trim();
                            // Convert.ToDateTime throws on a NULL issue_date. The exception is
                            // logged, and the array is returned with the slots after the failing
                            // row left null.
                            p_objResultArr[i].m_strISSUE_DATE = Convert.ToDateTime(objDataTable.Rows[i]["issue_date"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            // status_int is converted through its text, so a non-numeric value
                            // also throws into the catch below.
                            p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(objDataTable.Rows[i]["status_int"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strErrmsg=e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
		}

        /// <summary>
        /// 得到病人列表
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsclsPatientIdxVO[] p_objResultArr)
        {
            p_objResultArr = new clsclsPatientIdxVO[0];

            long lngRes = 0;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientIdx");
            if(lngRes < 0)
                return -1;
			
            // The rows come from t_bse_patient with status_int = 1 and are mapped into
            // clsclsPatientIdxVO objects.
            string strSqlCommon = @"select t.patientid_chr,
       t.inpatientid_chr,
       t.idcard_chr,
       t.homeaddress_vchr,
       t.sex_chr,
       t.birth_dat,
       t.name_vchr,
       t.homephone_vchr,
       t.insuranceid_vchr
  from t_bse_patient t
 where hjalririaid_chr = ? and t.status_int = 1";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                DataTable objDataTable = new DataTable();
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSqlCommon, out objDataTable, objParams);
                if (lngRes > 0)
                {
                    if (objDataTable.Rows.Count > 0)
                    {
                        p_objResultArr = new clsclsPatientIdxVO[objDataTable.Rows.Count];
                        for (int i = 0; i < p_objResultArr.Length; i++)
                        {
                            p_objResultArr[i] = new clsclsPatientIdxVO();
                            p_objResultArr[i].m_strPATIENTID_CHR = objDataTable.Rows[i]["patientid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strINPATIENTID_CHR = objDataTable.Rows[i]["inpatientid_chr"].ToString().Trim();
                            p_objResultArr[i].m_strIDCARD_CHR = objDataTable.Rows[i]["idcard_chr"].ToString().Trim();
                            p_objResultArr[i].m_strHOMEADDRESS_VCHR = objDataTable.Rows[i]["homeaddress_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strSEX_CHR = objDataTable.Rows[i]["sex_chr"].ToString().Trim();
                            // A NULL birth_dat makes Convert.ToDateTime throw. That ends the loop
                            // through the catch and leaves the remaining elements null.
                            p_objResultArr[i].m_strBIRTH_DAT = Convert.ToDateTime(objDataTable.Rows[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            p_objResultArr[i].m_strNAME_VCHR = objDataTable.Rows[i]["name_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strHOMEPHONE_VCHR = objDataTable.Rows[i]["homephone_vchr"].ToString().Trim();
                            p_objResultArr[i].m_strINSURANCEID_VCHR = objDataTable.Rows[i]["insuranceid_vchr"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strErrmsg=e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 用途:得到病人类型
        /// </summary>
        [AutoComplete(true)]
        public long m_GetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt, out clsPatientPayTypeVO[] objPatientTypeVO)
        {
            dt = null;
            // rownum is applied outside the ordered subquery, so its numbering follows
            // paytypeno_vchr and then paytypeid_chr. Pay types with payflag_dec 2 or isusing_num 0
            // are excluded.
            string strSql = @"select   rownum,
                                       tb.paytypeid_chr,
                                       tb.paytypename_vchr,
                                       tb.memo_vchr,
                                       tb.paylimit_mny,
                                       tb.payflag_dec,
                                       tb.paypercent_dec,
                                       tb.paytypeno_vchr,
                                       tb.isusing_num,
                                       tb.copayid_chr,
                                       tb.chargepercent_dec,
                                       tb.internalflag_int,
                                       tb.coalitionrecipeflag_int,
                                       tb.bihlimitrate_dec
                                  from (select a.paytypeid_chr,
                                               a.paytypename_vchr,
                                               a.memo_vchr,
                                               a.paylimit_mny,
                                               a.payflag_dec,
                                               a.paypercent_dec,
                                               a.paytypeno_vchr,
                                               a.isusing_num,
                                               a.copayid_chr,
                                               a.chargepercent_dec,
                                               a.internalflag_int,
                                               a.coalitionrecipeflag_int,
                                               a.bihlimitrate_dec
                                          from t_bse_patientpaytype a
                                         where a.hjalririaid_chr = ?
                                           and a.payflag_dec != 2
                                           and a.isusing_num != 0
                                         order by a.paytypeno_vchr, a.paytypeid_chr) tb";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            // No try block surrounds the query, so an exception propagates, and with AutoComplete
            // it makes COM+ vote to abort the transaction.
            objHRPTableService.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_strHjalririaID;
            long lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt, objParams);
            objHRPTableService.Dispose();
            objHRPTableService = null;
            // An empty table returns 0 with a null VO array, while dt still holds the empty table
            // for the caller.
            int iCount = dt.Rows.Count;
            if (iCount == 0)
            {
                objPatientTypeVO = null;
                return 0;
            }
            else
            {
                clsPatientPayTypeVO[] objPatientPayType = new clsPatientPayTypeVO[iCount];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ConstructPatientPayTypeVO reads PAYTYPEID_CHR, PAYTYPENAME_VCHR, PAYFLAG_DEC
                    // and BIHLIMITRATE_DEC, and all four are in this SELECT list.
                    ConstructPatientPayTypeVO(dt.Rows[i], out objPatientPayType[i]);
                }
                objPatientTypeVO = objPatientPayType;
                return lngRes;
            }

        }

        /// <summary>
        /// 根据区县代码得到病人的区县标记
        /// </summary>
        /// <param name="p_dtDistrict">病人区县代码入口参数 (返回表可能10项)</param>
        /// <returns>< 0 失败 返回 > 0 成功为表记录数</returns>
        [AutoComplete(true)]
        public long m_lngGetDistrict(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtDistrict)
        {
            long lngRes = -1;
            p_dtDistrict = new DataTable();
            // A negative privilege result returns -1 with an empty table.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthCardSvc", "m_lngGetDistrict");
            if (lngRes < 0)
                return -1;
            // lngRes is reset to 0 after the check, so a logged exception returns 0 together with
            // the empty table created above.
            lngRes = 0;

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                // Returns rows of t_aid_prochargesquota for p_strHjalririaID where both flag_int
                // and status_int equal 1.
                string strSqlCommon = @"select a.pcqcode_vchr, a.pcqname_vchr, a.quotamoney_dec, a.flag_int,
                                             a.status_int
                                        from t_aid_prochargesquota a
                                       where a.hjalririaid_chr = ? and a.flag_int = 1 and a.status_int = 1";

                IDataParameter[] objParams = null;

                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSqlCommon, out p_dtDistrict, objParams);
            }
            catch (Exception e)
            {
                string strErrmsg = e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);

            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 用途:得到医保病人类型
        /// </summary>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_GetBIHPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientPayTypeVO[] objPatientTypeVO)
        {
            // Like m_GetPatientType but filters payflag_dec != 1 instead of != 2 and orders by
            // paytypeid_chr. Here rownum is assigned before ORDER BY, so its numbers need not
            // follow the sorted order.
            string strSql = @"select  rownum, paytypeid_chr, paytypename_vchr, payflag_dec, bihlimitrate_dec
    from t_bse_patientpaytype
   where hjalririaid_chr = ? and payflag_dec != 1 and isusing_num != 0
order by paytypeid_chr";
            DataTable dt = null;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            objHRPTableService.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_strHjalririaID;
            long lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt, objParams);
            objHRPTableService.Dispose();
            objHRPTableService = null;
            // An empty table returns 0 and a null VO array, as in m_GetPatientType.
            int iCount = dt.Rows.Count;
            if (iCount == 0)
            {
                objPatientTypeVO = null;
                return 0;
            }
            else
            {
                clsPatientPayTypeVO[] objPatientPayType = new clsPatientPayTypeVO[iCount];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ConstructPatientPayTypeVO(dt.Rows[i], out objPatientPayType[i]);
                }
                objPatientTypeVO = objPatientPayType;
                return lngRes;
            }
        }

        /// <summary>
        /// 修改病人基本资料
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngModifyPatientRe(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientVO p_objRecord)
        {
            long lngRes = 0;

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatient");
            // A negative privilege result returns -1 before any table is touched.
            if (lngRes < 0)
                return -1;

            // The SET list has 44 columns plus two WHERE keys, 46 placeholders in all. objValues
            // below lists the values in exactly that order, and its Length sets the parameter
            // count, so the two must be edited together.
            string strSql = "update T_BSE_PATIENT set " +
                "LASTNAME_VCHR=?," +
                "IDCARD_CHR=?," +
                "CARDTYPE_CHR=?," +
                "MARRIED_CHR=?," +
                "BIRTHPLACE_VCHR=?," +
                "HOMEADDRESS_VCHR=?," +
                "SEX_CHR=?," +
                "NATIONALITY_VCHR=?," +
                "FIRSTNAME_VCHR=?," +
                "BIRTH_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "RACE_VCHR=?," +
                "NATIVEPLACE_VCHR=?," +
                "OCCUPATION_VCHR=?," +
                "NAME_VCHR=?," +
                "HOMEPHONE_VCHR=?," +
                "OFFICEPHONE_VCHR=?," +
                "INSURANCEID_VCHR=?," +
                "MOBILE_CHR=?," +
                "OFFICEADDRESS_VCHR=?," +
                "EMPLOYER_VCHR=?," +
                "OFFICEPC_VCHR=?," +
                "HOMEPC_CHR=?," +
                "EMAIL_VCHR=?," +
                "CONTACTPERSONFIRSTNAME_VCHR=?," +
                "CONTACTPERSONLASTNAME_VCHR=?," +
                "CONTACTPERSONADDRESS_VCHR=?," +
                "CONTACTPERSONPHONE_VCHR=?," +
                "CONTACTPERSONPC_CHR=?," +
                "PATIENTRELATION_VCHR=?," +
                "FIRSTDATE_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "ISEMPLOYEE_INT=?," +
                "STATUS_INT=?," +
                "DEACTIVATE_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "OPERATORID_CHR=?," +
                "MODIFY_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "PAYTYPEID_CHR=?," +
                "GOVCARD_CHR=?," +
                "BLOODTYPE_CHR=?," +
                "IFALLERGIC_INT=?," +
                "ALLERGICDESC_VCHR=?," +
                "DIFFICULTY_VCHR=?," +
                "DISTRICT_VCHR=?," +
                "modifytime_dat=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "modifyman_vchr=?" +
                " where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            // ISEMPLOYEE_INT and STATUS_INT are sent as strings, while m_intIFALLERGIC_INT is
            // boxed as its numeric value.
            object[] objValues = new object[] {
                p_objRecord.m_strLASTNAME_VCHR, p_objRecord.m_strIDCARD_CHR, p_objRecord.m_strCARDTYPE_CHR, p_objRecord.m_strMARRIED_CHR,
                p_objRecord.m_strBIRTHPLACE_VCHR, p_objRecord.m_strHOMEADDRESS_VCHR, p_objRecord.m_strSEX_CHR, p_objRecord.m_strNATIONALITY_VCHR,
                p_objRecord.m_strFIRSTNAME_VCHR, p_objRecord.m_strBIRTH_DAT, p_objRecord.m_strRACE_VCHR, p_objRecord.m_strNATIVEPLACE_VCHR,
                p_objRecord.m_strOCCUPATION_VCHR, p_objRecord.m_strNAME_VCHR, p_objRecord.m_strHOMEPHONE_VCHR, p_objRecord.m_strOFFICEPHONE_VCHR,
                p_objRecord.m_strINSURANCEID_VCHR, p_objRecord.m_strMOBILE_CHR, p_objRecord.m_strOFFICEADDRESS_VCHR, p_objRecord.m_strEMPLOYER_VCHR,
                p_objRecord.m_strOFFICEPC_VCHR, p_objRecord.m_strHOMEPC_CHR, p_objRecord.m_strEMAIL_VCHR, p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR,
                p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR, p_objRecord.m_strCONTACTPERSONADDRESS_VCHR, p_objRecord.m_strCONTACTPERSONPHONE_VCHR, p_objRecord.m_strCONTACTPERSONPC_CHR,
                p_objRecord.m_strPATIENTRELATION_VCHR, p_objRecord.m_strFIRSTDATE_DAT, p_objRecord.m_intISEMPLOYEE_INT.ToString(), p_objRecord.m_intSTATUS_INT.ToString(),
                p_objRecord.m_strDEACTIVATE_DAT, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_strMODIFY_DAT, p_objRecord.m_strPAYTYPEID_CHR,
                p_objRecord.m_strGOVCARD_CHR, p_objRecord.m_strBLOODTYPE_CHR, p_objRecord.m_intIFALLERGIC_INT, p_objRecord.m_strALLERGICDESC_VCHR,
                p_objRecord.m_strDIFFICULTY_VCHR, p_objRecord.m_strDistrict, p_objRecord.m_strModifytime_dat, p_objRecord.m_strModifyman_vchr,
                p_strHjalririaID, p_objRecord.m_strPATIENTID_CHR };

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                long lngAffectedCount = 0;
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(objValues.Length, out objParams);
                for (int i = 0; i < objValues.Length; i++)
                {
                    // The ?? operator swaps null values for DBNull. An empty date string reaches
                    // TO_DATE as '', which Oracle treats as NULL, so it clears the date.
                    objParams[i].Value = objValues[i] ?? DBNull.Value;
                }
                // After the detail update, name, sex and age are pushed into lis_getyz rows
                // executed in the last 30 days whose card number belongs to this patient, and then
                // into t_patientandstudyinfo rows applied for in the last 30 days.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
                //修改病人基本信息后,同时更改检验及检查申请中的病人信息
                strSql = @"update lis_getyz t
                              set t.pat_name = ?, t.pat_sex = ?, t.pat_age = ?
                            where t.pat_exec_datetime > sysdate - 30
                              and t.hjalririaid_chr = ?
                              and t.pat_cardno in (select t1.patientcardid_chr
                                                     from t_bse_patientcard t1
                                                    where t1.hjalririaid_chr = ? and t1.patientid_chr = ?)";
                objHRPTableService.CreateDatabaseParameter(6, out objParams);
                // pat_name and patientnamechinese receive m_strLASTNAME_VCHR, not m_strNAME_VCHR.
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strSEX_CHR;
                // The 岁 character is removed for lis_getyz, so "35岁" becomes "35", while
                // t_patientandstudyinfo below receives the age unchanged. A null m_strAge throws
                // here and skips the remaining statements of this try block.
                objParams[2].Value = p_objRecord.m_strAge.Replace("岁", "");
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
                strSql = @"update t_patientandstudyinfo t
                              set t.patientnamechinese = ?, t.patientsex = ?, patientage = ?
                            where t.applydate_dat > sysdate - 30
                              and t.hjalririaid_chr = ?
                              and t.applydate_dat is not null
                              and t.patientid = ?";
                objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strSEX_CHR;
                objParams[2].Value = p_objRecord.m_strAge;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);

                //病人类型的修改要在PATIENTCARD中修改
                strSql = @"update t_bse_patientcard t set t.cardtype_int = ?
                           where t.hjalririaid_chr = ? and t.patientid_chr=?";
                // The VO's card type is written to every card row of the patient under this
                // p_strHjalririaID.
                objHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_objRecord.m_strPatientCardType;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }

            // The signature update runs even if the block above failed. It overwrites the
            // fingerprint image, fingerprint data and picture, so null fields in the VO clear
            // those columns.
            strSql = "update t_bse_patientsign set FINGERPRINT_GRP=?,FINGERPRINT_DTA=?,PATIENTPIC_GRP=? where hjalririaid_chr = ? and PATIENTID_CHR=?";
            IDataParameter[] objParams1;
            objHRPTableService.CreateDatabaseParameter(5, out objParams1);
            objParams1[0].Value = Pub.Utility.clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
            objParams1[1].Value = p_objRecord.m_byteFinger;
            objParams1[2].Value = p_objRecord.m_byteImg;
            objParams1[3].Value = p_strHjalririaID;
            objParams1[4].Value = p_objRecord.m_strPATIENTID_CHR;
            long lngAffectedCount1 = -1;
            try
            {
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount1, objParams1);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }
            // lngAffectedCount1 starts at -1 and keeps that value if the update throws, so both a
            // zero-row update and a thrown update lead to this insert, which creates the signature
            // row.
            if (lngAffectedCount1 < 1)
            {
                strSql = "insert into t_bse_patientsign\r\n            (patientid_chr, fingerprint_grp, fingerprint_dta, patientpic_grp,hjalririaid_chr\r\n            )\r\n     values (?, ?, ?, ?,?\r\n            )";
                objHRPTableService.CreateDatabaseParameter(5, out objParams1);
                objParams1[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams1[1].Value = Pub.Utility.clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                objParams1[2].Value = p_objRecord.m_byteFinger;
                objParams1[3].Value = p_objRecord.m_byteImg;
                objParams1[4].Value = p_strHjalririaID;
                try
                {
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount1, objParams1);
                }
                catch (Exception erc)
                {
                    string strErrmsg = erc.Message;
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(erc);
                }
            }
            // Disposal and return sit outside any finally. The returned value is the result of the
            // last statement that ran.
            objHRPTableService.Dispose();
            objHRPTableService = null;
            return lngRes;
        }

        //在修改病人基本信息后,需要更改修饰病人信息的lisgetyz表中的数据
        [AutoComplete(true)]
        public long m_lngModifyPatient(IPrincipal p_objPrincipal,string p_strHjalririaID, clsPatientVO p_objRecord)
        {
            long lngRes = 0;

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatient");
            // A negative privilege result returns -1 before any table is touched.
            if (lngRes < 0)
                return -1;

            // Same shape as m_lngModifyPatientRe but with 40 SET columns. It adds INPATIENTID_CHR
            // but leaves out CARDTYPE_CHR, DIFFICULTY_VCHR, DISTRICT_VCHR and the modify time and
            // operator columns, and it does not touch the card or signature tables.
            string strSql = "update T_BSE_PATIENT set " +

                "LASTNAME_VCHR=?," +
                "IDCARD_CHR=?," +
                "MARRIED_CHR=?," +
                "BIRTHPLACE_VCHR=?," +
                "HOMEADDRESS_VCHR=?," +
                "SEX_CHR=?," +
                "NATIONALITY_VCHR=?," +
                "FIRSTNAME_VCHR=?," +
                "BIRTH_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "RACE_VCHR=?," +
                "NATIVEPLACE_VCHR=?," +
                "OCCUPATION_VCHR=?," +
                "NAME_VCHR=?," +
                "HOMEPHONE_VCHR=?," +
                "OFFICEPHONE_VCHR=?," +
                "INSURANCEID_VCHR=?," +
                "MOBILE_CHR=?," +
                "INPATIENTID_CHR=?," +
                "OFFICEADDRESS_VCHR=?," +
                "EMPLOYER_VCHR=?," +
                "OFFICEPC_VCHR=?," +
                "HOMEPC_CHR=?," +
                "EMAIL_VCHR=?," +
                "CONTACTPERSONFIRSTNAME_VCHR=?," +
                "CONTACTPERSONLASTNAME_VCHR=?," +
                "CONTACTPERSONADDRESS_VCHR=?," +
                "CONTACTPERSONPHONE_VCHR=?," +
                "CONTACTPERSONPC_CHR=?," +
                "PATIENTRELATION_VCHR=?," +
                "FIRSTDATE_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "ISEMPLOYEE_INT=?," +
                "STATUS_INT=?," +
                "DEACTIVATE_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "OPERATORID_CHR=?," +
                "MODIFY_DAT=TO_DATE(?,'YYYY-MM-DD hh24:mi:ss')," +
                "PAYTYPEID_CHR=?," +
                "GOVCARD_CHR=?," +
                "BLOODTYPE_CHR=?," +
                "IFALLERGIC_INT=?," +
                "ALLERGICDESC_VCHR=?" +
                " where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            // The values follow the SET list, then p_strHjalririaID and the patient ID, 42 in all.
            // Their Length sets the parameter count.
            object[] objValues = new object[] {
                p_objRecord.m_strLASTNAME_VCHR, p_objRecord.m_strIDCARD_CHR, p_objRecord.m_strMARRIED_CHR, p_objRecord.m_strBIRTHPLACE_VCHR,
                p_objRecord.m_strHOMEADDRESS_VCHR, p_objRecord.m_strSEX_CHR, p_objRecord.m_strNATIONALITY_VCHR, p_objRecord.m_strFIRSTNAME_VCHR,
                p_objRecord.m_strBIRTH_DAT, p_objRecord.m_strRACE_VCHR, p_objRecord.m_strNATIVEPLACE_VCHR, p_objRecord.m_strOCCUPATION_VCHR,
                p_objRecord.m_strNAME_VCHR, p_objRecord.m_strHOMEPHONE_VCHR, p_objRecord.m_strOFFICEPHONE_VCHR, p_objRecord.m_strINSURANCEID_VCHR,
                p_objRecord.m_strMOBILE_CHR, p_objRecord.m_strINPATIENTID_CHR, p_objRecord.m_strOFFICEADDRESS_VCHR, p_objRecord.m_strEMPLOYER_VCHR,
                p_objRecord.m_strOFFICEPC_VCHR, p_objRecord.m_strHOMEPC_CHR, p_objRecord.m_strEMAIL_VCHR, p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR,
                p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR, p_objRecord.m_strCONTACTPERSONADDRESS_VCHR, p_objRecord.m_strCONTACTPERSONPHONE_VCHR, p_objRecord.m_strCONTACTPERSONPC_CHR,
                p_objRecord.m_strPATIENTRELATION_VCHR, p_objRecord.m_strFIRSTDATE_DAT, p_objRecord.m_intISEMPLOYEE_INT.ToString(), p_objRecord.m_intSTATUS_INT.ToString(),
                p_objRecord.m_strDEACTIVATE_DAT, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_strMODIFY_DAT, p_objRecord.m_strPAYTYPEID_CHR,
                p_objRecord.m_strGOVCARD_CHR, p_objRecord.m_strBLOODTYPE_CHR, p_objRecord.m_intIFALLERGIC_INT, p_objRecord.m_strALLERGICDESC_VCHR,
                p_strHjalririaID, p_objRecord.m_strPATIENTID_CHR };

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                long lngAffectedCount = 0;
                IDataParameter[] objParams;
                objHRPTableService.CreateDatabaseParameter(objValues.Length, out objParams);
                for (int i = 0; i < objValues.Length; i++)
                {
                    // Null fields become DBNull, and empty date strings reach TO_DATE as '', which
                    // Oracle stores as NULL.
                    objParams[i].Value = objValues[i] ?? DBNull.Value;
                }
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
                // The same 30-day propagation of name, sex and age to lis_getyz and
                // t_patientandstudyinfo as in m_lngModifyPatientRe.
                strSql = @" update lis_getyz t
                               set t.pat_name = ?, t.pat_sex = ?, t.pat_age = ?
                             where t.pat_exec_datetime > sysdate - 30
                               and t.hjalririaid_chr = ?
                               and t.pat_cardno in (select t1.patientcardid_chr
                                                      from t_bse_patientcard t1
                                                     where t1.hjalririaid_chr = ? and t1.patientid_chr = ?)";
                objHRPTableService.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strSEX_CHR;
                // The 岁 character is removed here too. A null m_strAge throws and skips the
                // exam-request update that follows.
                objParams[2].Value = p_objRecord.m_strAge.Replace("岁", "");
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
                strSql = @"update t_patientandstudyinfo t
                              set t.patientnamechinese = ?, t.patientsex = ?, patientage = ?
                            where t.applydate_dat > sysdate - 30 
                              and t.hjalririaid_chr = ?
                              and t.applydate_dat is not null
                              and t.patientid = ?";
                objHRPTableService.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strSEX_CHR;
                objParams[2].Value = p_objRecord.m_strAge;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffectedCount, objParams);
            }
            catch (Exception erc)
            {
                string strErrmsg = erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 读取单条病人信息
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngShowOneRecord(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatientVO[] objPatientVO)
        {
            // The one-element array is replaced by m_lngGetPatientVO's out array, which holds one
            // element per card row and may be empty.
            clsPatientVO[] p_objResultArr = new clsPatientVO[1];
            long lngRes = m_lngGetPatientVO(p_objPrincipal, strPatientID, p_strHjalririaID, out p_objResultArr);
            objPatientVO = p_objResultArr;
            return lngRes;
        }

		/// <summary>
		/// 根据条件查找记录,在 IDCard 界面刷卡后使用
		/// </summary>
		/// <param name="strFormat">条件及其绑定值</param>
		/// <param name="dtbPatientInfo">返回信息值</param>
		/// <returns>< 0 失败 返回 0 成功末找到记录 返回 大于0 成功(记录条数)</returns>
		[AutoComplete(true)] 
        public long m_lngFindRow(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string[]> strFormat, string Arg, string p_strHjalririaID, out System.Data.DataTable dtbPatientInfo)
        {
            // dtbPatientInfo starts as an empty table, which is what the caller receives when
            // strFormat is empty.
            dtbPatientInfo = new System.Data.DataTable();

            string strSQL = "";
            // The swipe-card literal selects the query with the full detail column list. Any other
            // Arg uses the shorter list that the inline note assigns to the ID-card search.
            if (Arg == "刷卡")
            {
                // Both queries end with a dangling "and ", so the caller's fragments must supply
                // at least one complete predicate to finish the WHERE clause.
                strSQL = @"select distinct '' as rowno,t2.patientcardid_chr,t2.cardtype_int, t3.patientid_chr, t3.inpatientid_chr,
                                  t3.lastname_vchr, t3.idcard_chr,t3.cardtype_chr, t3.married_chr,
                                  t3.birthplace_vchr, t3.homeaddress_vchr, t3.sex_chr,
                                  t3.nationality_vchr, t3.firstname_vchr, t3.birth_dat,
                                  t3.race_vchr, t3.nativeplace_vchr, t3.occupation_vchr,
                                  t3.name_vchr, t3.homephone_vchr, t3.officephone_vchr,
                                  t3.insuranceid_vchr, t3.mobile_chr, t3.officeaddress_vchr,
                                  t3.employer_vchr, t3.officepc_vchr, t3.homepc_chr,
                                  t3.email_vchr, t3.contactpersonfirstname_vchr,
                                  t3.contactpersonlastname_vchr, t3.contactpersonaddress_vchr,
                                  t3.contactpersonphone_vchr, t3.contactpersonpc_chr,
                                  t3.patientrelation_vchr, t3.firstdate_dat, t3.isemployee_int,
                                  t3.status_int, t3.deactivate_dat, t3.operatorid_chr,
                                  t3.modify_dat, t3.paytypeid_chr, t3.optimes_int,
                                  t3.govcard_chr, t3.bloodtype_chr, t3.ifallergic_int,
                                  t3.allergicdesc_vchr, t3.difficulty_vchr, t3.extendid_vchr,
                                  t3.inpatienttempid_vchr, t3.district_vchr,
                                  t3.registertime_dat, t3.registerman_vchr, t3.modifytime_dat,
                                  t3.modifyman_vchr, t3.opfurtherdiag_int, t4.paytypename_vchr
                             from t_bse_patientidx t1,
                                  t_bse_patientcard t2,
                                  t_bse_patient t3,
                                  t_bse_patientpaytype t4
                            where t1.patientid_chr = t2.patientid_chr(+)
                              and t1.patientid_chr = t3.patientid_chr(+)
                              and t2.status_int <> 0
                              
                              and t3.paytypeid_chr = t4.paytypeid_chr(+)
                              and ";
            }
            else//通过身份证号检索
            {
                strSQL = @"select distinct '' as rowno,t2.patientcardid_chr,t2.cardtype_int, t1.name_vchr,t2.cellphone_chr, t4.paytypename_vchr,
                                  t3.insuranceid_vchr, t3.govcard_chr, t3.homephone_vchr, t3.homeaddress_vchr,
                                  t3.sex_chr, t3.birth_dat, t3.idcard_chr,t3.cardtype_chr, t1.patientid_chr
                             from t_bse_patientidx t1,
                                  t_bse_patientcard t2,
                                  t_bse_patient t3,
                                  t_bse_patientpaytype t4
                            where t1.patientid_chr = t2.patientid_chr(+)
                              and t1.patientid_chr = t3.patientid_chr(+)
                              and t2.status_int <> 0
                              and t3.paytypeid_chr = t4.paytypeid_chr(+)
                              and ";
            }

            long lngRes = 0;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                //对于条件连接符用 AND
                IDataParameter[] objParams = null;
                // Each strFormat entry pairs SQL text in element 0, appended verbatim, with the
                // value for its one '?' in element 1. For example, [" t2.patientcardid_chr = ?",
                // "0000001234"] followed by [" and t3.sex_chr = ?", "M"] completes the clause with
                // two bound values.
                int intValueCnt = strFormat.Count;
                if (intValueCnt == 0)
                {
                    // An empty list returns 1 without querying, and the finally block still
                    // disposes the service.
                    return 1;
                }
                // One parameter per entry, so each fragment must contain exactly one placeholder
                // for the bound values to line up.
                objHRPTableService.CreateDatabaseParameter(intValueCnt, out objParams);
                for (int i = 0; i < intValueCnt; i++)
                {
                    strSQL += strFormat[i][0];

                    objParams[i].Value = strFormat[i][1];
                }

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtbPatientInfo, objParams);
            }
            catch (Exception e)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
                // The exception is rethrown after logging, so a malformed fragment surfaces to the
                // caller.
                throw e;

            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

		/// <summary>
		/// 根据身份类型及其编号匹配病人的资料
		/// </summary>
		/// <param name="payTypeid">身份类型</param>
		/// <param name="InsuranceID">身份编号</param>
		/// <param name="dtbPatientInfo">返回信息值</param>
		/// <returns>< 0 失败 返回 0 成功末找到记录 返回 大于0 成功(记录条数)</returns>
		[AutoComplete(true)]
		public long m_lngFindWithInsuranceID(IPrincipal p_objPrincipal, string payTypeid , string InsuranceID,  string p_strHjalririaID, out DataTable dtbPatientInfo)
		{
			long lngRes = 0;
			dtbPatientInfo=new DataTable();
			//权限校验
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsHealthCardSvc","m_lngFindWithInsuranceID");
			if(lngRes < 0)
				return -1;
			// Reset to 0 after the privilege check, so a logged query failure returns 0 with the
			// empty table.
			lngRes = 0; 

			// Inner-joins the detail, identity-number and card rows. The identity row must carry
			// the patient's current PAYTYPEID_CHR, so a number stored under a different pay type
			// is not found. The result has one row per card of the patient.
			String strSQL = @"select a.patientid_chr, a.inpatientid_chr, a.lastname_vchr, a.idcard_chr,
                         a.married_chr, a.birthplace_vchr, a.homeaddress_vchr, a.sex_chr,
                         a.nationality_vchr, a.firstname_vchr, a.birth_dat, a.race_vchr,
                         a.nativeplace_vchr, a.occupation_vchr, a.name_vchr, a.homephone_vchr,
                         a.officephone_vchr, a.insuranceid_vchr, a.mobile_chr,
                         a.officeaddress_vchr, a.employer_vchr, a.officepc_vchr, a.homepc_chr,
                         a.email_vchr, a.contactpersonfirstname_vchr,
                         a.contactpersonlastname_vchr, a.contactpersonaddress_vchr,
                         a.contactpersonphone_vchr, a.contactpersonpc_chr,
                         a.patientrelation_vchr, a.firstdate_dat, a.isemployee_int,
                         a.status_int, a.deactivate_dat, a.operatorid_chr, a.modify_dat,
                         a.paytypeid_chr, a.optimes_int, a.govcard_chr, a.bloodtype_chr,
                         a.ifallergic_int, a.allergicdesc_vchr, a.difficulty_vchr,
                         a.extendid_vchr, a.inpatienttempid_vchr, a.district_vchr,
                         a.registertime_dat, a.registerman_vchr, a.modifytime_dat,
                         a.modifyman_vchr, a.opfurtherdiag_int, b.idno_vchr,
                         c.patientcardid_chr
                    from t_bse_patient a, t_bse_patientidentityno b, t_bse_patientcard c
                   where a.patientid_chr = b.patientid_chr
                     and a.paytypeid_chr = b.paytypeid_chr
                     and a.patientid_chr = c.patientid_chr
                     and a.hjalririaid_chr = ? 
                     and b.hjalririaid_chr = ? 
                     and c.hjalririaid_chr = ? 
                     and b.idno_vchr = ?
                     and a.paytypeid_chr = ?";

            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
			IDataParameter[] objParmsHR;
            // Parameters are p_strHjalririaID three times, then the identity number, then the pay
            // type, matching the placeholder order.
            objHRPTableService.CreateDatabaseParameter(5, out objParmsHR);
            objParmsHR[0].Value = p_strHjalririaID;
            objParmsHR[1].Value = p_strHjalririaID;
            objParmsHR[2].Value = p_strHjalririaID;
			objParmsHR[3].Value = InsuranceID;
			objParmsHR[4].Value = payTypeid;

			try
			{
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL,out dtbPatientInfo,objParmsHR);
				
			}
			catch(Exception e)
			{
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
			}
			finally
			{
				objHRPTableService.Dispose();
				objHRPTableService = null;
			}
			return lngRes;
		}

		[AutoComplete(true)] 
		public long m_lngBrowseFrontN(IPrincipal p_objPrincipal, int objN)
		{			
			return 0;
		}

		/// <summary>
		/// 增加病人索引信息
		/// </summary>
		/// <param name="p_strRecordID">返回新病人编号</param>
		/// <param name="p_objRecord">病人索引VO</param>
		/// <returns></returns>
		[AutoComplete(true)] 
		public long m_lngAddNewPatientIndexInfo(IPrincipal p_objPrincipal, String p_strHjalririaID, out string  p_strRecordID, clsclsPatientIdxVO p_objRecord)
		{
			long lngRes = 0;
			p_strRecordID = "";
			//权限校验
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc","m_lngAddNewPatientIndexInfo");
			if(lngRes < 0)
				return -1;

            //写数据
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();

            // Unlike m_lngAddNewPatientIdx, the ID comes from lngGenerateID with 10 as its first
            // argument instead of the Oracle sequence. A negative result returns before the
            // insert.
            lngRes = objHRPTableService.lngGenerateID(10, "PATIENTID_CHR", "T_BSE_PATIENTIDX", out p_strRecordID);
            if (lngRes < 0)
                return lngRes;

			// Eleven columns. Unlike m_lngAddNewPatientIdx, this insert writes no difficulty or
			// govcard values.
			string strSqlAdd="INSERT INTO T_BSE_PATIENTIDX (PATIENTID_CHR,INPATIENTID_CHR,IDCARD_CHR,HOMEADDRESS_VCHR,SEX_CHR,BIRTH_DAT,NAME_VCHR,HOMEPHONE_VCHR,INSURANCEID_VCHR,hjalririaid_chr,cellphone_chr) VALUES (?,?,?,?,?,?,?,?,?,?,?)";
			try
			{
				//插入病人检索表
				IDataParameter[] objParams ;
				objHRPTableService.CreateDatabaseParameter(11 ,out objParams );
                objParams[0].Value=p_strRecordID;
				objParams[1].Value=p_objRecord.m_strINPATIENTID_CHR;
				objParams[2].Value=p_objRecord.m_strIDCARD_CHR;
				objParams[3].Value=p_objRecord.m_strHOMEADDRESS_VCHR;
				objParams[4].Value=p_objRecord.m_strSEX_CHR;
				// An unparseable birth date throws, is logged, and leaves no row, while
				// p_strRecordID still holds the generated ID.
				objParams[5].Value=DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
				objParams[6].Value=p_objRecord.m_strNAME_VCHR;
				objParams[7].Value=p_objRecord.m_strHOMEPHONE_VCHR;
				objParams[8].Value=p_objRecord.m_strINSURANCEID_VCHR;
                objParams[9].Value = p_strHjalririaID;
				objParams[10].Value=p_objRecord.m_strCellPhoneNum;
				long lngAffectCount=-1;
				lngRes=objHRPTableService.lngExecuteParameterSQL(strSqlAdd ,out lngAffectCount,objParams);
			}
			catch(Exception erc)
			{
                string strErrmsg=erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
			}
			finally
			{
				objHRPTableService.Dispose();
				objHRPTableService=null;
			}
			return lngRes;
		}
		
		/// <summary>
		/// 获取当天预登记情况
		/// </summary>
		[AutoComplete(true)] 
		public long m_lngGetPatientReceive(IPrincipal p_objPrincipal,bool p_blnSortBySort,string strDoctor, string strDep, string p_strHjalririaID, out DataTable dt)
		{
			long lngRes = 0;
			dt = new DataTable();
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"jalmeDor.Opd.Doctor.Svc","m_lngGetGeg");
			if(lngRes < 0)
				return -1;
			// When neither a doctor nor a department is given, the method returns 0 with an empty
			// table and no query runs.
			if(strDoctor+strDep == "") return 0;
			
			string strSql = string.Empty;
			
			//根据医生id、科室id、登记时间取出待接诊病人
			string strSqlCommon = "";
			// lisPar collects values in placeholder order. The condition values go in first, and
			// the seven leading p_strHjalririaID values are inserted at index 0 later because
			// their placeholders appear earlier in the SQL text.
			List<string> lisPar = new List<string>();
			string strConditionSQL = "";
			// This b.hjalririaid_chr condition is spliced in at the {0} of the main SQL, after the
			// a, c, d, e, g and h predicates.
			strConditionSQL += " and b.hjalririaid_chr = ? ";
			lisPar.Add(p_strHjalririaID);
			//如果输入了医生
			if(strDoctor.Trim() != "")
			{
				// The {0} inside this fragment is filled immediately by string.Format, either with
				// an OR on department or with nothing, before the whole fragment goes into the {0}
				// of the main SQL.
				strConditionSQL += " and (a.waitdiagdr_chr = ? {0})";
				 if(strDep.Trim() != "") 
				{
					// With both a doctor and a department, a waiting row matches either one:
					// (a.waitdiagdr_chr = ? or a.waitdiagdept_chr = ?), with the doctor bound
					// before the department.
					strConditionSQL = string.Format(strConditionSQL,@" or a.waitdiagdept_chr = ? ");
					
					lisPar.Add(strDoctor);
					lisPar.Add(strDep);
				}
				else 
				{
					strConditionSQL  = string.Format(strConditionSQL,@"");
					lisPar.Add(strDoctor);
				}
			}
			else //只输入科室
			{
				// With only a department, the waiting row must belong to that department.
				strConditionSQL += " and a.waitdiagdept_chr = ? ";
				lisPar.Add(strDep);

			}
			// Lists today's waiting-list rows (registerdate_dat = trunc(sysdate)) with pstatus_int
			// = 2, joined to registration, patient, employees, department, pay type and register
			// type. It skips registrations whose registerno_chr also appears on a flag_int = 3
			// registration from the last five days.
			strSqlCommon = @"select a.waitdiaglistid_chr,
                               a.registerid_chr,
                               a.order_int,
                               a.registerop_vchr,
                               a.sort_int,
                               a.islate_int,
                               a.iscall_int,
                               a.isprior_int,
                               b.patientcardid_chr,
                               c.lastname_vchr,
                               c.sex_chr,
                               c.birth_dat,b.recorddate_dat,'' as age_chr,
                               b.registerno_chr,
                               d.lastname_vchr as docname,
                               e.deptname_vchr,
                               f.paytypename_vchr,
                               g.lastname_vchr as calleddocname,
                               h.registertypename_vchr regtypename
                          from t_opr_waitdiaglist    a,
                               t_opr_patientregister b,
                               t_bse_patient         c,
                               t_bse_employee        d,
                               t_bse_deptdesc        e,
                               t_bse_patientpaytype  f,
                               t_bse_employee        g,
                               t_bse_registertype    h
                         where b.registertypeid_chr = h.registertypeid_chr
                           and a.registerid_chr = b.registerid_chr
                           and b.patientid_chr = c.patientid_chr(+)
                           and b.diagdept_chr = e.deptid_chr(+)
                           and b.diagdoctor_chr = d.empid_chr(+)
                           and b.paytypeid_chr = f.paytypeid_chr(+)
                           and a.callpatdocid_chr = g.empid_chr(+)
                           and a.registerdate_dat = trunc(sysdate)
                           and a.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?
                           and g.hjalririaid_chr = ?
                           and g.hjalririaid_chr = ?
                           and h.hjalririaid_chr = ?
                           and a.pstatus_int = 2 
                            {0}
                           and not exists (select 1
                                  from t_opr_patientregister t
                                 where t.flag_int = 3 
                                   and t.hjalririaid_chr = ?
                                   and t.registerdate_dat > sysdate - 5
                                   and b.registerno_chr = t.registerno_chr)
                            {1} ";
			// Seven inserts at the front supply the seven p_strHjalririaID placeholders from
			// a.hjalririaid_chr through h.hjalririaid_chr. The values are identical, so only their
			// count matters.
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			lisPar.Insert(0, p_strHjalririaID);
			// Appended last for the t.hjalririaid_chr placeholder in the NOT EXISTS subquery,
			// which follows the {0} conditions in the text.
			lisPar.Add(p_strHjalririaID);
			// Morning rows sort first, afternoon rows second and all others third, through decode
			// on the registerop_vchr literals. Within a period, rows sort by order_int, or by
			// sort_int when p_blnSortBySort is true.
			string strOrderIndex = " order by decode(a.registerop_vchr,'上午',1,'下午',2,3) asc,a.order_int asc ";
			if(p_blnSortBySort)
			{
				strOrderIndex = " order by decode(a.registerop_vchr,'上午',1,'下午',2,3) asc,a.sort_int asc ";
			}
			
			// {0} receives the condition text and {1} the ORDER BY clause.
			strSql = string.Format(strSqlCommon,strConditionSQL,strOrderIndex);
			
			Base.HRPService.clsHRPTableService objHRPTableService=new Base.HRPService.clsHRPTableService();
			IDataParameter[] objParams = null;
			try
			{

				// For a doctor-only search the list is seven p_strHjalririaID values, then
				// p_strHjalririaID, the doctor, and p_strHjalririaID, ten values for ten
				// placeholders.
				int iCount = lisPar.Count;

				objHRPTableService.CreateDatabaseParameter(iCount ,out objParams );
				for(int i = 0; i < iCount; i ++)
				{
					objParams[i].Value = lisPar[i];
				}

				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql,out dt,objParams);
                objHRPTableService.Dispose();
			}
			catch(Exception e)
			{
                string strErrmsg=e.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(e);
			}
			finally
			{
				objHRPTableService = null;
			}
			
			return lngRes;
		}

		/// <summary>
		/// 取诊断科室代码
		/// </summary>
		/// <param name="p_strHjalririaID"></param>
		/// <param name="p_dtbcsDict"></param>
		/// <returns></returns>
		[AutoComplete(true)]
        public long m_lngGetcsDict(string p_strHjalririaID,out System.Data.DataTable p_dtbcsDict)
		{
			long lngRes = 0;
			p_dtbcsDict =null;
			// Returns active t_cs_dict rows for p_strHjalririaID whose dictseqid_chr lies inside
			// the fixed inclusive range written in the WHERE clause.
			string strSql=@"select t.dictseqid_chr,
       t.dictname_vchr,
       t.dictkind_chr,
       t.standardcode_vchr 
from t_cs_dict t 
where t.hjalririaid_chr = ? and t.status_int=1 and t.dictseqid_chr >= 1004026 and t.dictseqid_chr<=1006821";

			Base.HRPService.clsHRPTableService objHRPTableService=new Base.HRPService.clsHRPTableService();
			try
			{
				IDataParameter[] objParams ;
				objHRPTableService.CreateDatabaseParameter(1 ,out objParams );
				objParams[0].Value= p_strHjalririaID;
				lngRes=objHRPTableService.lngGetDataTableWithParameters(strSql,out p_dtbcsDict,objParams);
			}
			catch(Exception erc)
			{
                string strErrmsg=erc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(erc);
				// Errors are rethrown after logging, so the caller sees the failure.
				throw erc;
			}
			finally
			{
				if (objHRPTableService != null)
				{
					objHRPTableService.Dispose();
					objHRPTableService = null;
				}
			}
			return lngRes;
		}


        /// <summary>
        /// 根据科室ID得到科室编码
        /// </summary>
        /// <param name="p_deptID"></param>
        /// <param name="p_strDeptCode"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetDeptCodeByID(string p_deptID, string p_strHjalririaID, out string p_strDeptCode)
        {
            long lngRes = 0;
            p_strDeptCode = string.Empty;
            string strSql = "select t.deptid_chr,t.deptname_vchr,t.code_vchr from t_bse_deptdesc t where hjalririaid_chr = ? and t.deptid_chr = ?";
            IDataParameter[] objParams = null;
            DataTable objDt = null;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_deptID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out objDt, objParams);
            }
            catch (Exception exc)
            {
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
                throw exc;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            // The code is read after the finally block, from the first matching row. When no row
            // matches, p_strDeptCode stays empty.
            if (objDt != null && objDt.Rows.Count > 0)
            {
                p_strDeptCode = objDt.Rows[0]["code_vchr"].ToString().Trim();
            }
            return lngRes;
        }


        /// <summary>
        /// 换卡操作
        /// </summary>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngUpdateCar(string p_strHjalririaId, string CarID, string CardType, string patientNO, string strEmpID, string oldCardID, string strOperatorCode, string strOperatorName, string strCsParm, string strLisParm, string p_strHjalririaID)
        {
            // Replaces a patient's card number. It records a detail entry, updates the card row,
            // posts two messages, rewrites the old number in request and booking tables, stamps
            // the patient's modify times and appends a history row. Of the two similarly named ID
            // parameters, p_strHjalririaId is used only for the first message.
            long iaffect = -1;
            Base.HRPService.clsHRPTableService objRos = new Base.HRPService.clsHRPTableService();
            string sql = string.Empty;
            IDataParameter[] datapar = null;
            long l = -1;
            try
            {
                // The detail text describes the card update in SQL form and is handed to
                // m_mthAddNewRecord. The real update below binds its values as parameters.
                Base.ValueObject.clsRecordMark_VO ValObj = new Base.ValueObject.clsRecordMark_VO();
                Base.RecordMark.Utility.clsRecordMarkWriter RMW = new Base.RecordMark.Utility.clsRecordMarkWriter();
                ValObj.m_strOPERATORID_CHR = strEmpID;
                ValObj.m_strTABLESEQID_CHR = "1";
                ValObj.m_strRECORDDETAIL_VCHR = "update t_bse_patientcard set patientcardid_chr = " + CarID + ", cardtype_int = '0'  where  hjalririaid_chr = '" + p_strHjalririaID + "' and  patientid_chr = " + patientNO;
                RMW.m_mthAddNewRecord(ValObj,p_strHjalririaID);
                // The card row is matched by patient ID, so every card of the patient under
                // p_strHjalririaID gets the new number and type, status "1" and the current time
                // as issue date.
                sql = "update t_bse_patientcard set patientcardid_chr = ?, cardtype_int = ?, issue_date = ?, status_int = ?  where hjalririaid_chr = ? and patientid_chr = ?";
                objRos.CreateDatabaseParameter(6, out datapar);
                datapar[0].Value = CarID;
                datapar[1].Value = CardType;
                datapar[2].Value = DateTime.Now;
                datapar[3].Value = "1";
                datapar[4].Value = p_strHjalririaID;
                datapar[5].Value = patientNO;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                Opd.Base.Svc.clsSvc_DataBaseMessageSender objMsgSender = new Opd.Base.Svc.clsSvc_DataBaseMessageSender();
                try
                {
                    // The SetPatient sync message uses p_strHjalririaId, the first parameter,
                    // together with the patient number.
                    iaffect = objMsgSender.AddMsg_SynchroTransmitter("10002", (int)Opd.Base.Svc.clsSvc_DataBaseMessageSender.m_enmPatientInfoOperatorCode.SetPatient, p_strHjalririaId, patientNO);
                }
                catch (Exception excError)
                {
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(excError);
                    iaffect = -1;
                }
                finally
                {
                    objMsgSender.Dispose();
                    objMsgSender = null;
                }

                // A negative sender result dooms the COM+ transaction and returns early, so none
                // of the cross-table updates below run.
                if (iaffect < 0)
                {
                    ContextUtil.SetAbort();
                    return iaffect;
                }

                Base.MessageSender.Utility.clsAppointmentMessageSender objMessageSender = new Base.MessageSender.Utility.clsAppointmentMessageSender();
                try
                {
                    // This second message carries the new card number, where the registration path
                    // sends the patient ID.
                    iaffect = objMessageSender.m_lngAddMessage("10002", (int)Base.MessageSender.Utility.clsAppointmentMessageSender.jalmeDorMessageType.SelfRegister, CarID, p_strHjalririaID);
                }
                catch (Exception excError)
                {
                    Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                    bool blnResult = clsLogText.LogError(excError);
                    iaffect = -1;
                }
                finally
                {
                    objMessageSender = null;
                }

                // As above, a failed second message dooms the transaction and returns before any
                // other table is rewritten.
                if (iaffect < 0)
                {
                    ContextUtil.SetAbort();
                    return iaffect;
                }

                // From here on, the old card number is replaced with the new one where it is
                // recorded: ar_content rows for the m_txtcardid control, ar_common_apply and PACS
                // bookings, all matched on the old number.
                sql = "update ar_content set ctl_content = ?  where hjalririaid_chr = ? and controlid = 'm_txtcardid' and ctl_content = ?";
                objRos.CreateDatabaseParameter(3, out datapar);
                datapar[0].Value = CarID;
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = oldCardID;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                sql = "update ar_common_apply  set cardno = ? where hjalririaid_chr = ? and cardno = ?";
                objRos.CreateDatabaseParameter(3, out datapar);
                datapar[0].Value = CarID;
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = oldCardID;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                sql = "update t_opr_pacs_booking_order  set patient_no_chr = ?  where hjalririaid_chr = ? and patient_no_chr = ?";
                objRos.CreateDatabaseParameter(3, out datapar);
                datapar[0].Value = CarID;
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = oldCardID;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                // Registrations are matched by patient ID instead, so every registration of the
                // patient receives the new card number.
                sql = " update t_opr_patientregister set patientcardid_chr = ?  where hjalririaid_chr = ? and patientid_chr = ?";
                objRos.CreateDatabaseParameter(3, out datapar);
                datapar[0].Value = CarID;
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = patientNO;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                // The LIS sample tables are updated only when strLisParm is "1", and
                // t_cs_inhabitantrecord_new only when strCsParm is "1".
                if (strLisParm == "1")
                {
                    sql = " update t_opr_lis_sample set patientcardid_chr = ? where hjalririaid_chr = ? and patientid_chr = ?";
                    objRos.CreateDatabaseParameter(3, out datapar);
                    datapar[0].Value = CarID;
                    datapar[1].Value = p_strHjalririaID;
                    datapar[2].Value = patientNO;
                    iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                    sql = " update t_opr_lis_sample_invalid set patientcardid_chr = ? where hjalririaid_chr = ? and patientid_chr = ?";
                    objRos.CreateDatabaseParameter(3, out datapar);
                    datapar[0].Value = CarID;
                    datapar[1].Value = p_strHjalririaID;
                    datapar[2].Value = patientNO;
                    iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                }

                if (strCsParm == "1")
                {
                    sql = " update t_cs_inhabitantrecord_new set patientcardid_chr = ? where hjalririaid_chr = ? and patientcardid_chr = ?";
                    objRos.CreateDatabaseParameter(3, out datapar);
                    datapar[0].Value = CarID;
                    datapar[1].Value = p_strHjalririaID;
                    datapar[2].Value = oldCardID;
                    iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                }

               
                // Both modify timestamps of the detail row are set to the current time.
                sql = "update t_bse_patient set modify_dat = ?, modifytime_dat = ?  where hjalririaid_chr = ? and patientid_chr = ?";
                objRos.CreateDatabaseParameter(4, out datapar);
                datapar[0].Value = DateTime.Now;
                datapar[1].Value = DateTime.Now;
                datapar[2].Value = p_strHjalririaID;
                datapar[3].Value = patientNO;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
                // The history row records the old and new card numbers, the new type and the
                // operator; this insert does not write hjalririaid_chr.
                sql = "insert into t_bse_changecard_history (patientid_chr,oldcardid_chr,newcardid_chr,\r\n                                 newcardtype_chr,modify_dat,operatorcode_chr,operatorname_chr) values (?, ?, ?, ?, ?, ?, ?)";
                objRos.CreateDatabaseParameter(7, out datapar);
                datapar[0].Value = patientNO;
                datapar[1].Value = oldCardID;
                datapar[2].Value = CarID;
                datapar[3].Value = CardType;
                datapar[4].Value = DateTime.Now;
                datapar[5].Value = strOperatorCode;
                datapar[6].Value = strOperatorName;
                iaffect = objRos.lngExecuteParameterSQL(sql, out l, datapar);
            }
            catch (Exception eSql)
            {
                string strErrmsg=eSql.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(eSql);
                // Any exception dooms the transaction and returns -1. Otherwise the return value
                // is the history insert's result.
                iaffect = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                objRos.Dispose();
                objRos = null;
            }
            return iaffect;
        }


        /// <summary>
        /// 修改卡状态
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_intCardStatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngChangeCardStatus(string p_strPatientCardID, int p_intCardStatus, string p_strHjalririaID)
        {
            long lngRes = 0;

            // Sets the status of one card number. The status is bound as the integer's text, so 0
            // becomes "0".
            string sql = "update t_bse_patientcard set status_int = ? where hjalririaid_chr = ? and patientcardid_chr = ?";
            IDataParameter[] datapar = null;
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            long l = 0;
            try
            {
                objHRPTableService.CreateDatabaseParameter(3, out datapar);
                datapar[0].Value = p_intCardStatus.ToString();
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = p_strPatientCardID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(sql, out l, datapar);
            }
            catch (Exception exc)
            {
                string strErrmsg=exc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据病例号查找病人
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_objTable"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetPatientInfo(string p_strPatientCardID, string p_strHjalririaID, out DataTable p_objTable)
        {
            p_objTable = new DataTable();
            long lngRes = 0;
            // Looks up a patient by card number. The inner join keeps detail rows with status_int
            // 1 or -1 and cards with status 1 or 3, so a card with any other status does not find
            // the patient.
            string sql = @"select   a.patientid_chr,
                                  a.inpatientid_chr,
                                  a.lastname_vchr,
                                  a.idcard_chr,
                                  a.cardtype_chr,
                                  a.married_chr,
                                  a.birthplace_vchr,
                                  a.homeaddress_vchr,
                                  a.sex_chr,
                                  a.nationality_vchr,
                                  a.firstname_vchr,
                                  a.birth_dat,
                                  a.race_vchr,
                                  a.nativeplace_vchr,
                                  a.occupation_vchr,
                                  a.name_vchr,
                                  a.homephone_vchr,
                                  a.officephone_vchr,
                                  a.insuranceid_vchr,
                                  a.mobile_chr,
                                  a.officeaddress_vchr,
                                  a.employer_vchr,
                                  a.officepc_vchr,
                                  a.homepc_chr,
                                  a.email_vchr,
                                  a.contactpersonfirstname_vchr,
                                  a.contactpersonlastname_vchr,
                                  a.contactpersonaddress_vchr,
                                  a.contactpersonphone_vchr,
                                  a.contactpersonpc_chr,
                                  a.patientrelation_vchr,
                                  a.firstdate_dat,
                                  a.isemployee_int,
                                  a.status_int,
                                  a.deactivate_dat,
                                  a.operatorid_chr,
                                  a.modify_dat,
                                  a.paytypeid_chr,
                                  a.optimes_int,
                                  a.govcard_chr,
                                  a.bloodtype_chr,
                                  a.ifallergic_int,
                                  a.allergicdesc_vchr,
                                  a.difficulty_vchr,
                                  a.extendid_vchr,
                                  a.inpatienttempid_vchr,
                                  a.district_vchr,
                                  a.registertime_dat,
                                  a.registerman_vchr,
                                  a.modifytime_dat,
                                  a.modifyman_vchr,
                                  a.opfurtherdiag_int,
                                  a.opfurtherdiagdoct_chr,
                                  a.opfurtherdiagdate_dat,
                                  a.villageaddress_vchr,
                                  b.patientcardid_chr, 
                                  b.cardtype_int
                                  from t_bse_patient a
                                  inner join t_bse_patientcard b on a.patientid_chr=b.patientid_chr 
                                  and (a.status_int=1 or a.status_int=-1) and (b.status_int=1 or b.status_int=3)
                                  where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and b.patientcardid_chr = ?";
            Base.HRPService.clsHRPTableService objHRPTableService = new Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] datapar = null;
                objHRPTableService.CreateDatabaseParameter(3, out datapar);
                // Parameters are p_strHjalririaID for a and for b, then the card number, in
                // placeholder order.
                datapar[0].Value = p_strHjalririaID;
                datapar[1].Value = p_strHjalririaID;
                datapar[2].Value = p_strPatientCardID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sql, out p_objTable, datapar);
            }
            catch (Exception exc)
            {
                string strErrmsg=exc.Message;
                Pub.Utility.clsLogText clsLogText = new Pub.Utility.clsLogText();
                bool blnResult = clsLogText.LogError(exc);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

    } 
}
