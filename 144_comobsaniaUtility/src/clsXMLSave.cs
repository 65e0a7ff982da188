/*
 * Holds a list of timestamped XML records with descriptions, and writes them to a text file or
 * reads them back. Each record is written as the prefix marker, then its clsXMLSaveAttrib.ToString
 * text, then a line break. Loading splits the file on lines that start with that marker and hands
 * each chunk to clsXMLSaveAttrib.Parse. The sbTemp buffer is shared by loading and writing, and
 * each resets its length before use.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace com.obsania.Utility
{
	/// <summary>
	/// XML保存结果类，可以用来保存XML为文件，或者从文件中读取XML
	/// 说明：1、具体的存储文件形式是将该结果存储于传入的文件中
	///	2、当文件存储的形式改变时，则在此里面作相应的修改
	///	3、一般当需求改变时，新增了属性，则在该类中新增相应的属性，但保得此类的功能接口不变（意：即使传入参数）
	/// </summary>
	public class clsXMLSave : MarshalByRefObject
	{
		private ArrayList m_alAttrib;
		//存储XML保存的属性
		private StringBuilder sbTemp;
		//临时存储XML保存属性的字符串


		private readonly string strEnter;
		//存储换行符
		private readonly string strPreTimeSymbol;
		//存储时间前缀字符串 

		/// <summary>
		/// 构造方法
		/// </summary>
		public clsXMLSave()
		{
			strEnter = "\r\n" ;
			strPreTimeSymbol= "┝@é" ;
			m_alAttrib = new ArrayList(10);
			sbTemp = new StringBuilder();

		}

		/// <summary>
		/// 用来增加单条记录。
		/// </summary>
		/// <param name="strTime"></param>
		/// <param name="strXML"></param>
		/// <param name="strXMLDesc"></param>
		public void AddXML(string strTime, string strXML,string strXMLDesc)
		{
			try
			{
				// Records whose time text does not parse as a DateTime are dropped silently, and
				// the original string is stored rather than the parsed value.
				DateTime.Parse(strTime);
			}
			catch
			{
				return;
			}
			clsXMLSaveAttrib att = new clsXMLSaveAttrib();
			att.SaveTime =strTime;
			att.XML = strXML ;
			att.XMLDesc  = strXMLDesc;
			m_alAttrib.Add(att);
		}
		/// <summary>
		/// 删除指定的保存记录
		/// </summary>
		/// <param name="index"></param>
		public void RemoveXMLAt(int index)
		{
			m_alAttrib.RemoveAt(index);
		}
		/// <summary>
		/// 删除所有保存记录
		/// </summary>
		public void RemoveAll()
		{
			m_alAttrib.Clear();
		}
		/// <summary>
		/// 从文件中装载数据，如果文件无法打开则不做任何处理
		/// </summary>
		/// <param name="strFileName"></param>
		public void LoadFromFile(string strFileName)
		{
			StreamReader sr;
			try
			{
				sr = new StreamReader(strFileName);
			}
			catch
			{
				// A file that cannot be opened leaves the current records untouched; the records
				// are cleared only after a successful open.
				return;
			}
			m_alAttrib.Clear();
			string strTemp = sr.ReadLine();
			bool isFirst =true;
			sbTemp.Length = 0;
			clsXMLSaveAttrib att ;
			while(strTemp != null)
			{
				// A marker line starts a new record. Any other line is appended to the current
				// record without its line break, so multi-line XML comes back on one line, and the
				// blank line written by OutToFile adds nothing.
				if(strTemp.StartsWith(String.Intern(strPreTimeSymbol)))
				{
					if(!isFirst)
					{
						// The buffered text still begins with the marker, so the marker is skipped
						// by offset before the previous record is parsed.
						att = clsXMLSaveAttrib.Parse(sbTemp.ToString(strPreTimeSymbol.Length,sbTemp.Length-strPreTimeSymbol.Length));
						m_alAttrib.Add(att);
						sbTemp.Length = 0;
					}
					sbTemp.Append(strTemp);
					isFirst = false;
				}
				else
				{
					sbTemp.Append(strTemp);
				}
				strTemp = sr.ReadLine();
			}
			// The last record has no following marker to flush it, so it is parsed here.
			if(sbTemp.Length != 0)
			{
				string strLast = sbTemp.ToString();
				if(strLast.StartsWith(strPreTimeSymbol))
					strLast = strLast.Substring(strPreTimeSymbol.Length);
				att = clsXMLSaveAttrib.Parse(strLast);
				m_alAttrib.Add(att);
			}
			sr.Close();
		}
		/// <summary>
		/// 将结果导出到数组中
		/// </summary>
		/// <returns></returns>
		public clsXMLSaveAttrib[] OutToArray()
		{
			clsXMLSaveAttrib[] atts = new clsXMLSaveAttrib[m_alAttrib.Count]; 
			// The array holds the same record objects as the list, so changing one of them changes
			// the stored record.
			m_alAttrib.CopyTo(atts,0);
			return atts;
		}
		/// <summary>
		/// 将结果追加到文件中
		/// </summary>
		/// <param name="strFileName">文件名</param>
		public void OutToFile(string strFileName)
		{
			OutToFile(strFileName,false);
		}
		/// <summary>
		/// 将结果导出到文件中
		/// </summary>
		/// <param name="strFileName">文件名</param>
		/// <param name="blnNewFile">是否覆盖文件，如果为True则覆盖，为False则追加</param>
		public void OutToFile(string strFileName,bool blnNewFile)
		{
			StreamWriter sw;
			try
			{
				FileInfo file = new FileInfo(strFileName);
				// blnNewFile matters only for an existing file; a missing file, and its folder,
				// are created either way.
				if(file.Exists)
				{
					if(blnNewFile)
						sw = file.CreateText();
					else
						sw = file.AppendText();
				}
				else
				{
					if(!Directory.Exists(file.DirectoryName))
						Directory.CreateDirectory(file.DirectoryName);
					sw = file.CreateText();
				}
				sw.Write(strTransToString());
				sw.WriteLine();
			}
			catch(IOException)
			{
				return;
			}

			sw.Close();
		}

		private string strTransToString()
		{
			sbTemp.Length = 0;
			// The capacity is only a starting size; the builder grows as needed.
			sbTemp.Capacity = 20*m_alAttrib.Count;
			for(int i=0;i<m_alAttrib.Count;i++)
			{
				sbTemp.Append(String.Intern(strPreTimeSymbol)+m_alAttrib[i].ToString()+String.Intern(strEnter)) ;
			}
			return sbTemp.ToString();

		}

		


	}













	/// <summary>
	/// 保存XMl的属性包。
	/// 只能用一种格式进行存储：
	/// 该方法：*时间，*标记说明，*XML
	/// 将以一定的格式进行存储，一般存储于文件的情露所示：
	/// ┝@é2005-5-6 16:10:10!し#шここここの第？次XML结果描述１１１！し#ш$<Xml>!き￥?</Xml>
	/// </summary>
	[Serializable]
	public class clsXMLSaveAttrib
	{
		/// <summary>
		/// 标记定义符，用于进行切割
		/// </summary>
		static string strSymbol="!し#ш$";
		private string strXML ;
		private string strXMLDesc ;
		private string strSaveTime ;

		/// <summary>
		/// 事件状态结果信息XML
		/// </summary>
		public string XML
		{
			get{return strXML;}
			set{strXML = value;}
		}
		/// <summary>
		/// 具体某时刻的XML的结果描述，例如：此次扫描界面的最终XML结果描述
		/// </summary>
		public string XMLDesc
		{
			get{return strXMLDesc ;}
			set{strXMLDesc  = value;}
		}
		/// <summary>
		/// 事件触发时间
		/// </summary>
		public string SaveTime
		{
			get{return strSaveTime;}
			set{strSaveTime = value;}
		}
		/// <summary>
		/// 返回一个字符串，用来生成要存储于文件的格式
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return strSaveTime+ String.Intern(strSymbol)+strXMLDesc + String.Intern(strSymbol)+strXML;
		}


		/// <summary>
		/// 以特定格式解析传入的字符串，返回XML属性对象
		/// </summary>
		/// <param name="strAttrib">属性字符串</param>
		/// <returns></returns>
		public static clsXMLSaveAttrib  Parse(string strAttrib)
		{
			clsXMLSaveAttrib att = new clsXMLSaveAttrib();
			
			//切割数据
			int pos = strAttrib.IndexOf(String.Intern(strSymbol));
			// The time runs up to the first separator and the description up to the second;
			// everything after that is XML, so only the XML may contain the separator. Text
			// without a separator makes IndexOf return -1, and Substring then throws.
			att.strSaveTime = strAttrib.Substring(0,pos);
			pos+= strSymbol.Length;
			int pos2 = strAttrib.IndexOf(String.Intern(strSymbol),pos);
			att.strXMLDesc = strAttrib.Substring(pos,pos2-pos);
			att.strXML = strAttrib.Substring(pos2+strSymbol.Length);
			return att;
		}
	}
}
