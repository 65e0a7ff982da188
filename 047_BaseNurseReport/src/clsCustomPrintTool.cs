using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Base.Nurse.Report
{
	/// <summary>
	/// 护理记录的自定义报表打印: 报表模板 NurseCustomReport\报表名.irpt 在本程序集所在目录下,
	/// 其数据表的结构为同名的 .xsd (没有时取同名 .xml 样例数据的结构).
	/// 用法: 设 ReportName, 取 DataSourceSchema 填入数据行, 设 DataSource, 再 DoPrint 或 DoPreview.
	/// </summary>
	public class clsCustomPrintTool
	{
		private string m_strReportName = "";
		private DataSet m_dsDataSource = null;

		/// <summary>
		/// 报表名(不带扩展名)
		/// </summary>
		public string ReportName
		{
			get { return m_strReportName; }
			set { m_strReportName = value == null ? "" : value; }
		}

		/// <summary>
		/// 报表使用的数据
		/// </summary>
		public DataSet DataSource
		{
			get { return m_dsDataSource; }
			set { m_dsDataSource = value; }
		}

		/// <summary>
		/// 报表模板的完整路径(不带扩展名)
		/// </summary>
		private string ReportPath
		{
			get
			{
				string strDir = Path.GetDirectoryName(Assembly.GetAssembly(typeof(clsCustomPrintTool)).Location);
				return Path.Combine(Path.Combine(strDir, "NurseCustomReport"), m_strReportName);
			}
		}

		/// <summary>
		/// 报表数据表的结构(空表). 没有结构文件时为空的 DataSet.
		/// </summary>
		public DataSet DataSourceSchema
		{
			get
			{
				DataSet dsSchema = new DataSet();
				string strPath = ReportPath;
				if (File.Exists(strPath + ".xsd"))
				{
					dsSchema.ReadXmlSchema(strPath + ".xsd");
				}
				else if (File.Exists(strPath + ".xml"))
				{
					dsSchema.ReadXml(strPath + ".xml");
					dsSchema.Clear();
				}
				return dsSchema;
			}
		}

		/// <summary>
		/// 载入报表模板并加入数据
		/// </summary>
		private Report m_objLoadReport()
		{
			Report objReport = new Report();
			objReport.FileName = m_strReportName;
			if (m_dsDataSource != null)
			{
				objReport.AddDataSet(m_dsDataSource);
			}
			XmlDocument objDoc = new XmlDocument();
			objDoc.XmlResolver = null;
			objDoc.Load(ReportPath + ".irpt");
			objReport.Load(objDoc);
			return objReport;
		}

		/// <summary>
		/// 直接打印
		/// </summary>
		public void DoPrint()
		{
			Report objReport = m_objLoadReport();
			objReport.Print(false);
			objReport.Dispose();
		}

		/// <summary>
		/// 预览
		/// </summary>
		public void DoPreview()
		{
			Report objReport = m_objLoadReport();
			objReport.Preview();
			objReport.Dispose();
		}
	}
}
