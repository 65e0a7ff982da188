/*
 * Builds INSERT and UPDATE statements from the attributes of an XML element, and writes a
 * DataTable out as XML text. Both SQL builders apply one rule to each value. A "$$" prefix is
 * stripped and the rest is quoted as text. A value that parses as decimal is quoted as is. A value
 * that parses as a date is normalized and formatted by clsDatabaseSQLConvert. Anything else falls
 * into the catch and is quoted raw. Single quotes inside quoted values are doubled.
 */
using System;
using System.Xml;
using System.Text;
using System.Data;
using com.obsania.Utility.SQLConvert;

namespace com.obsania.Utility
{
	/// <summary>
	/// 类的说明：功能，将XML节点转换成为SQL语句
	///-------------------------------------------------	
	/// XML语法规定：所有节点名为小写，所有属性名为大写，且属性值用单引号包含
	/// 在具体调用此方法时，如果想防止采用大写或者搀有大写的属性名，可采用此方法中提供的几个方法入下：
	/// 例如：当遇到数据是汉字时，就将汉字经编码后的字符串作为属性值，由于编码后的字符串形如"00F44E03"，因此可以改为"'00F44E03'";
	/// 同理，如果要强制为小写属性名，也可硬编码为小写后将属性值括上单引号传递下来。
	/// </summary>
	public class clsXML_SQL_Converter: MarshalByRefObject
	{
		
		/// <summary>
		///功能方法：生成INSERT语句，此方法假设节点全存储于属性，全部为小写节点名，全部为大写属性名
		///以下的方法也均基于此假设，以后自有地方进行改写
		///例如：
		/// strXML = "<Domicile ID='111' NAME='xxx' DOMICILE_CODE='2222' ParentNodeCode='111222'/>";
		///输出：
		///"Insert into Domicile(ID,NAME,DOMICILE_CODE,ParentNodeCode)Values ('111','xxx','2222','111222')"
		/// </summary>
		/// <param name="strTableName">表名，如果传入为null或空串，则返回字符串为空串""</param>
		///<param name="strFieldXML">存储字段的XML，如果传入为null或空串，则返回字符串为空串""</param>
		///<returns>返回生成好的INSERT的SQL字符串，如果不生成或生成失败，则返回空串或异常信息</returns>
		public String XML2Insert(String strTableName, String strFieldXML)
		{
			if(strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == "")
				return "";

			StringBuilder Fields = new StringBuilder("Insert into "+strTableName+"(");
			StringBuilder Values = new StringBuilder("Values (");
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				// With no resolver set, loading does not fetch external DTDs or entities.
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(strFieldXML);
				XmlElement Root = xmldoc.DocumentElement;
				XmlAttributeCollection attributes = Root.Attributes;
				// Only the root element's attributes are read; child nodes are ignored. For
				// example, <t A='1' B='$$x' C='abc'/> gives Insert into t(A,B,C)Values
				// ('1','x','abc'), where 'abc' reaches the catch because DateTime.Parse throws.
				foreach(XmlAttribute attribute in attributes)
				{
					Fields.Append(attribute.Name + ",");
					try
					{
						string value = attribute.Value;
						decimal dec;
						if(value.StartsWith("$$"))
						{
							value = value.Substring(2);
							Values.Append("'"+value.Replace("'","''")+"',");
						}
						else if(decimal.TryParse(value, out dec))
						{
							Values.Append("'"+value.Replace("'","''")+"',");
						}
						else
						{
							value = DateTime.Parse(value).ToString("yyyy-MM-dd HH:mm:ss");
							Values.Append(clsDatabaseSQLConvert.s_strGetSQLDateTimeFormat(value) + ",");
						}
					}
					catch
					{
						Values.Append("'"+attribute.Value.Replace("'","''")+"',");
					}
				}
			}
			catch(Exception e)
			{
				// Malformed XML returns the exception message in place of SQL.
				return e.Message;
			}
			// The trailing comma after the last field and after the last value each become a
			// closing bracket.
			Fields.Replace(",",")",Fields.Length-1,1);
			Values.Replace(",",")",Values.Length-1,1);
			return Fields.ToString()+Values.ToString();
		}

		/// <summary>
		///功能方法：生成UPDATE语句，此方法假设节点全存储于属性，全部为小写节点名，全部为大写属性名
		///以下的方法也均基于此假设，以后自有地方进行改写
		///例如：
		/// strXML = "<Domicile ID='111' NAME='xxx' DOMICILE_CODE='2222' ParentNodeCode='111222'/>";
		///输出：
		///"update Domicile set ID='111', NAME='xxx', DOMICILE_CODE='2222', ParentNodeCode='111222' where ID='111'"
		/// </summary>
		/// <param name="strTableName">表名，如果传入为null或空串，或者进行解析时发生异常，则返回null</param>
		///<param name="strFieldXML">存储字段的XML，如果传入为null或空串，或者进行解析时发生异常，则返回null</param>
		///<param name="strWhereField">WHERE条件要包含的字段名，如果传入为null，或strWhereField长度等于0；或者进行解析时发生异常，则返回null；如果再找不到任何满足条件（strWhereField中所指定的属性名一个元素都没找到的）话，也返回null</param>
		///<returns>返回生成好的UPDATE的SQL字符串，如果不生成或生成失败，则返回null</returns>
		public String XML2Update(String strTableName, String strFieldXML, params String[] strWhereField)
		{
			if(strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == ""||strWhereField == null || strWhereField.Length ==0)
				return null;

			StringBuilder Fields = new StringBuilder("update "+strTableName+" set");
			StringBuilder WhereField = new StringBuilder(" where");
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(strFieldXML);
				XmlElement Root = xmldoc.DocumentElement;
				XmlAttributeCollection attributes = Root.Attributes;
				foreach(XmlAttribute attribute in attributes)
				{
					try
					{
						decimal dec;
						if(attribute.Value.ToString().StartsWith("$$"))
						{
							// Every attribute goes into SET. It also goes into WHERE when its name
							// matches an entry of strWhereField, ignoring case, and the break
							// stops a second copy when a name is listed twice.
							for(int i=0;i<strWhereField.Length;i++)
								if(strWhereField[i].ToUpper().Equals(attribute.Name.ToUpper()))
							{
								WhereField.Append(" " + attribute.Name+ "='"+attribute.Value.Substring(2).Replace("'","''")+"' and");
								break;
							}
							Fields.Append(" " + attribute.Name+ "='"+attribute.Value.Substring(2).Replace("'","''")+"',");
						}
						else if(decimal.TryParse(attribute.Value, out dec))
						{
							for(int i=0;i<strWhereField.Length;i++)
								if(strWhereField[i].ToUpper().Equals(attribute.Name.ToUpper()))
								{
									WhereField.Append(" " + attribute.Name+ "='"+attribute.Value.Replace("'","''")+"' and");
									break;
								}
							Fields.Append(" " + attribute.Name+ "='"+attribute.Value.Replace("'","''")+"',");
						}
						else
						{
							String strValue = DateTime.Parse(attribute.Value).ToString("yyyy-MM-dd HH:mm:ss");
							for(int i=0;i<strWhereField.Length;i++)
								if(strWhereField[i].ToUpper().Equals(attribute.Name.ToUpper()))
								{
									// Date values are compared against the converter's output
									// without quotes, as in SET.
									WhereField.Append(" " + attribute.Name+ "="+clsDatabaseSQLConvert.s_strGetSQLDateTimeFormat(strValue)+" and");
									break;
								}
							Fields.Append(" " + attribute.Name + "=" + clsDatabaseSQLConvert.s_strGetSQLDateTimeFormat(strValue)+",");
						}
					}
					catch
					{
						for(int i=0;i<strWhereField.Length;i++)
							if(strWhereField[i].ToUpper().Equals(attribute.Name.ToUpper()))
							{
								WhereField.Append(" " + attribute.Name+ "='"+attribute.Value.Replace("'","''")+"' and");
								break;
							}
						Fields.Append(" " + attribute.Name+ "='"+attribute.Value.Replace("'","''")+"',");
					}
				}
			}
			catch(Exception)
			{
				return null;
			}
			// If no attribute matched any where field, no statement is built, rather than an
			// update with no condition.
			if(WhereField.ToString() == " where")
				return null;
			Fields.Remove(Fields.Length-1,1);
			// Removes the trailing "and" but keeps the space before it. For example, attributes
			// ID='1' NAME='x' with where field "id" give "update t set ID='1', NAME='x' where
			// ID='1' ".
			WhereField.Remove(WhereField.Length-3,3);
			return Fields.ToString()+WhereField.ToString();
		}


		/// <summary>
		/// 功能方法：将给定的DataTable生成为一个XML串
		/// 			其中属性名一律大写，节点名一律小写
		/// </summary>
		/// <param name="datatable">数据集，如果为null，则返回null</param>
		/// <param name="RootName">根元素名，如果为null或空串，则返回null</param>
		/// <param name="ElementName">子元素名，如果为null或空串，则返回null</param>
		/// <returns>返回生成的XML串，如果出错，或者传入的数据集为null，则返回null</returns>
		public String DataTable2Xml(DataTable datatable, String RootName, String ElementName)
		{
			if(datatable == null || RootName == null || RootName == ""||ElementName == null || ElementName == "")
				return null;

			try
			{
				// The initial size is an estimate of 40 characters per cell.
				clsStringStream stream = new clsStringStream(datatable.Rows.Count*datatable.Columns.Count*40);
				XmlTextWriter xmltextwirter = new XmlTextWriter(stream,System.Text.Encoding.Unicode);
				xmltextwirter.WriteStartDocument();
				xmltextwirter.WriteStartElement(RootName);
				foreach(DataRow datarow in datatable.Rows)
				{
					xmltextwirter.WriteStartElement(ElementName);
					for(int i=0;i<=(datarow.ItemArray.Length-1);i++)
					{
						Object o = datarow.ItemArray[i];
						// DBNull values become empty strings here.
						String strValue = o.ToString();
						if(o.GetType().Equals(typeof(byte[])))
						{
							// byte[] columns are read as a big-endian 64-bit number from the first
							// eight bytes; for example, 00 00 00 00 00 00 01 00 gives 256. An
							// array shorter than eight bytes throws, and the method then returns
							// null.
							byte[] data = (byte[])o;
							long v;
							v=(long)data[0]<<56;
							v+=(long)data[1]<<48;
							v+=(long)data[2]<<40;
							v+=(long)data[3]<<32;

							v+=(long)data[4]<<24;
							v+=(long)data[5]<<16;
							v+=(long)data[6]<<8;
							v+=data[7];
							strValue = v.ToString();
						}
						// Attribute names are the column names in upper case; the writer escapes
						// the values for XML.
						xmltextwirter.WriteAttributeString(datarow.Table.Columns[i].ColumnName.ToUpper(),strValue);
					}
					xmltextwirter.WriteEndElement();
				}
				xmltextwirter.WriteEndElement();
				xmltextwirter.WriteEndDocument();
				xmltextwirter.Flush();
				xmltextwirter.Close();
				// The first 40 characters of the buffered text are dropped from the result.
				return stream.m_SbdText.ToString(40,(int)stream.Length-40);
			}
			catch
			{
				return null;
			}
			
			
		}



	}
}
