/*
 * Loads the diagnosis and operation-name lookup tables on first request and keeps them in one
 * shared instance obtained through GetInstance. Each getter asks the assist dictionary service
 * when the database is available, or reads a named cache manager otherwise. It then trims the
 * table's text cells in place, and later calls return the stored table.
 */
using System;
using System.Data;
namespace jalmeDor.Ana.Base.CommonInfo
{
	#region clsICDCodeDomain
	public class clsICDCodeDomain
	{
		private static clsICDCodeDomain instance;
		private clsICDCodeDomain()
		{}
		private DataTable m_dtDiagnose;
		private DataTable m_dtOperationName;

		public DataTable m_objGetDiagnose()
		{
			// The table is still null after a failed or empty load, so the next call tries to load
			// it again.
			if (this.m_dtDiagnose == null)
			{
				if(clsDBConnectionManager.IsDBAvailable)
				{
					Inf_clsAssistDicService objInf_clsAssistDicService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAssistDicService>();//业务层实例，数据库调用函数
					// Any exception from the service call is swallowed, leaving the table as
					// whatever the out parameter received.
					try
					{
						objInf_clsAssistDicService.m_lngGetDiagnose(out this.m_dtDiagnose,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
					}
					catch
					{
					}
					finally
					{
						objInf_clsAssistDicService = null;
					}
				}
				else
				{ 
					jalmeDor.Ana.Base.Utility.CacheManager cache = jalmeDor.Ana.Base.Utility.CacheFactory.GetCacheManager("Diagnose");
					if (cache != null && cache.DataSource != null)
					{
						// The cast keeps a reference to the cached table, so trimming below also
						// changes the cached rows.
						this.m_dtDiagnose = (DataTable)cache.DataSource;
					}
				}
				// Trimming runs only when the table was null on entry, so each loaded table is
				// trimmed once.
				m_mthTrim(this.m_dtDiagnose);
			}
			return this.m_dtDiagnose;
		}

		public DataTable m_objGetOperationName()
		{
			if (this.m_dtOperationName == null)
			{
				if(clsDBConnectionManager.IsDBAvailable)
				{
					Inf_clsAssistDicService objInf_clsAssistDicService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAssistDicService>();//业务层实例，数据库调用函数
					try
					{
						// EBU hjalririas read operation names through m_lngGetOperationName2; all
						// others use m_lngGetOperationName.
						if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.EBU)
						{
							objInf_clsAssistDicService.m_lngGetOperationName2(out this.m_dtOperationName,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
						}
						else
						{
							objInf_clsAssistDicService.m_lngGetOperationName(out this.m_dtOperationName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
						}
					}
					catch
					{
					}
					finally
					{
						objInf_clsAssistDicService = null;
					}
				}
				else
				{
					jalmeDor.Ana.Base.Utility.CacheManager cache = jalmeDor.Ana.Base.Utility.CacheFactory.GetCacheManager("OperationName");
					if (cache != null && cache.DataSource != null)
					{
						this.m_dtOperationName = (DataTable)cache.DataSource;
					}
				}

				m_mthTrim(this.m_dtOperationName);
			}
			return this.m_dtOperationName;
		}

		private void m_mthTrim(DataTable dtValue)
		{
			if (dtValue == null)
			{
				return;
			}
			// Every non-DBNull cell is replaced by its trimmed string form, so "  A01 " becomes
			// "A01" and non-string values become strings.
			Int32 ColLen = dtValue.Columns.Count;
			foreach (DataRow pRow in dtValue.Rows)
			{ 
				for(Int32 i=0;i<ColLen;i++)
				{
					if (pRow[i] != DBNull.Value)
					{
						pRow[i] = pRow[i].ToString().Trim(); 
					}
				}
			}
		}

		public static clsICDCodeDomain GetInstance()
		{
			if (instance == null)
			{
				instance = new clsICDCodeDomain();
			}
			return instance;
		}
	}
	#endregion
}
