using System;

namespace com.obsania.jalmeDor.middletier.HRPService
{
	/// <summary>
	/// HRP服务枚举
	/// </summary>
	public class HRPEnumService
	{
		/// <summary>
		/// 数据库类型: compared with clsHRPTableService.bytDatabase_Selector, so each value is the
		/// matching clsHRPTableService.enumDatabase_Selector value (ACCESS is reached through ODBC).
		/// </summary>
		public enum DatabaseType : byte
		{
			ACCESS = (byte)clsHRPTableService.enumDatabase_Selector.bytODBC,
			SQLSERVER = (byte)clsHRPTableService.enumDatabase_Selector.bytSQL_Server,
			ORACLE = (byte)clsHRPTableService.enumDatabase_Selector.bytOracle,
			SYBASE = (byte)clsHRPTableService.enumDatabase_Selector.bytSybase,
			DB2 = (byte)clsHRPTableService.enumDatabase_Selector.bytDB2
		}
	}
}
