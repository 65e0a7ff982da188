/*
 * Counts the rows of t_bse_bed that match one area ID and one hjalriria ID, returning the count
 * through an out parameter and the query service's status as the return value.
 */
using System; 
using System.Data ;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices ;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier ;
using jalmeDor.Base.ValueObject ;
using System.Security.Principal ;
namespace jalmeDor.Base.BaseInfo.Svc
{
	/// <summary>
	/// clsBedManageSvc 床位信息管理服务类
	/// </summary>
	[Transaction(TransactionOption.Supported)]
	[ObjectPooling(Enabled=true)]
	public class clsBedManageSvc:clsMiddleTierBase
	{
		/// <summary>
		/// Counts the beds of one ward in one hjalriria. intNumber stays 0 when the query fails or
		/// throws.
		/// </summary>
		[AutoComplete]
		public long m_lngStatBedNumberByAreaID(IPrincipal p_objPrincipal,string p_strHjalririaID,string p_strAreaid_chr,out int intNumber)
		{
            intNumber = 0;
            long lngRes = 0;
            
            string strSql = @" select count(*)
                                from t_bse_bed
                               where areaid_chr = ?
                                 and hjalririaid_chr = ? ";

            clsHRPTableService objHRPservice = new clsHRPTableService();
			
			try
			{
				DataTable dtbResult = new DataTable(); 
				IDataParameter[] objIDataParameter =null;
				objHRPservice.CreateDatabaseParameter(2,out objIDataParameter);
				// Only the area ID is trimmed; the hjalriria ID is bound as given. A null area ID
				// throws here, and after the catch logs it, both the count and the return value
				// stay 0.
				objIDataParameter[0].Value = p_strAreaid_chr.Trim();
				objIDataParameter[1].Value = p_strHjalririaID;
				lngRes = 0;
				lngRes = objHRPservice.lngGetDataTableWithParameters(strSql,out dtbResult,objIDataParameter);
				// Both checks are needed: a non-positive status or an empty table keeps the count
				// at 0 instead of indexing a row that is not there.
				if(lngRes > 0 && dtbResult.Rows.Count >0)
				{
					intNumber = int.Parse(dtbResult.Rows[0][0].ToString());
				}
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
	}
}
