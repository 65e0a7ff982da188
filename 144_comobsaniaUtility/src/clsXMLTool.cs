/*
 * Turns a DataTable, its schema alone, or an XML-serializable object into an XML string. Each
 * method writes into a MemoryStream, copies the whole stream into a byte array, decodes it as
 * UTF-8 and trims surrounding whitespace. A null input, or a table with no columns, yields an
 * empty string.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.IO;


namespace com.obsania.Utility
{
    public class clsXMLTool:MarshalByRefObject
    {
        #region "METHOD"
        /// <summary>
        /// 把数据集转换成XML字符串
        /// </summary>
        /// <param name="p_dtbTable">数据集</param>
        /// <returns>字符串</returns>
        public string m_strConvertDataTableToXML(DataTable p_dtbTable)
        {
			string strXML=string.Empty;
			if (p_dtbTable == null ||p_dtbTable.Columns.Count==0)
                return strXML;

			System.IO.MemoryStream objMs = new System.IO.MemoryStream(); 
			XmlTextWriter objXtw = new XmlTextWriter(objMs,System.Text.Encoding.UTF8);
			
			// The inline schema lets the text be read back into a DataTable with its column types
			// intact.
			p_dtbTable.WriteXml(objXtw,XmlWriteMode.WriteSchema);
				
			// The stream length is cast to int, so the content must stay under 2 GB; the stream is
			// rewound so the copy starts at the first byte.
			int intCount = (int)objMs.Length;
			byte[] byContent = new byte[intCount];
			objMs.Seek(0,SeekOrigin.Begin);
			objMs.Read(byContent,0,intCount);
			System.Text.UTF8Encoding objUTF8 = new System.Text.UTF8Encoding();
            strXML = objUTF8.GetString(byContent).Trim();
			
			objMs.Close();
			objMs.Dispose();
			
			return strXML;
        }

		/// <summary>
        /// 把数据集架构转换成XML字符串
		/// </summary>
        /// <param name="p_dtbTable">数据集</param>
        /// <returns>字符串</returns>
        public string m_strConvertDataTableSchemaToXML(DataTable p_dtbTable)
        {
			string strXML=string.Empty;
			if (p_dtbTable == null ||p_dtbTable.Columns.Count==0)
                return strXML;

			System.IO.MemoryStream objMs = new System.IO.MemoryStream(); 
			XmlTextWriter objXtw = new XmlTextWriter(objMs,System.Text.Encoding.UTF8);
			// Passing true also writes the schemas of descendant tables related to this one.
			p_dtbTable.WriteXmlSchema(objXtw,true);
        
            int intCount = (int)objMs.Length;
			byte[] byContent = new byte[intCount];
			objMs.Seek(0,SeekOrigin.Begin);
			objMs.Read(byContent,0,intCount);
			System.Text.UTF8Encoding objUTF8 = new System.Text.UTF8Encoding();
            strXML = objUTF8.GetString(byContent).Trim();
			
			objMs.Close();
			objMs.Dispose();
			
			return strXML;
        }

        /// <summary>
        /// 把对象转换成XML字符串
        /// </summary>
        /// <param name="p_objSerializableObject">要序列化的对象</param>
        /// <param name="p_typObjectType">对象的类型</param>
        /// <returns>字符串</returns>
        public string m_strConvertObjectToXML(Object p_objSerializableObject, Type p_typObjectType)
        {
            string strXML = string.Empty;
            if (p_objSerializableObject == null)
                return strXML;

            try
            {
                // The supplied type, not the object's runtime type, drives serialization. A
                // mismatched or unserializable type raises an exception that is caught and
                // returned as an empty string.
                XmlSerializer objXS = new XmlSerializer(p_typObjectType);
                System.IO.MemoryStream objMs = new System.IO.MemoryStream();
                objXS.Serialize(objMs, p_objSerializableObject);

                int intCount = (int)objMs.Length;
                byte[] byContent = new byte[intCount];
                objMs.Seek(0, SeekOrigin.Begin);
                objMs.Read(byContent, 0, intCount);
                System.Text.UTF8Encoding objUTF8 = new System.Text.UTF8Encoding();
                strXML = objUTF8.GetString(byContent).Trim();

                objMs.Close();
                objMs.Dispose();
            }
            catch (Exception e)
            {
                // Any failure, including building the serializer, gives the same empty result as a
                // null object, so callers cannot tell the two cases apart.
                return string.Empty;
            }

            return strXML;
        }

        #endregion
    }
}
