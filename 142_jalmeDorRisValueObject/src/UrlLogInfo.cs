/*
 * Holds one log record's id, logger name, message, level and creation time, all kept as plain
 * strings.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
	[Serializable]
	public class UrlLogInfo
	{
		#region Property
		public string Id { get; set; }
		public string Logger { get; set; }
		public string LogMessage { get; set; }
		public string LogLevel { get; set; }
		public string CreateTime { get; set; }
		#endregion
	}
}
