/*
 * clsUser_VO fills its SQL text fields and table names from one XML file. In a separate call it
 * builds three DataTables whose columns are described in an XML file, each table getting one blank
 * row. The two loaders share no state, and each loads the path it is given, so either can run
 * alone or both in any order. clsUser_DataInfo only carries arrays of these objects on top of
 * clsTransDataInfo.
 */
using System;
using System.Xml;
using System.Data;
namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsUser_VO : clsTrackRecordContent
    {
        public string c_strGetRecordContentSQL;//取得记录单内容
        public string c_strGetRecordContentSQL_Single;//取得记录单内容
        public string c_strUpdateFirstPrintDateSQL;
        public string c_strDeleteRecordSQL;
        public string c_strGetTimeListSQL;//取得表单时间
        public string c_strCheckCreateDateSQL;//检查是否存在创建日期
        public string c_strGetDeleteRecordSQL;// 取得删除记录
        public string c_strGetDeleteRecordTimeListSQL;
        public string c_strGetDeleteRecordTimeListAllSQL;
        public string c_strAddNewRecordSQL;
        public string c_strAddNewRecordContentSQL;
        public string c_strModifyRecordSQL;
        public string c_strModifyRecordContentSQL;
        public string c_strGetDeleteRecordContentSQL;
        /// <summary>
        /// Null until clsUser_VOForDataTable runs, which replaces all three with new tables on each
        /// call.
        /// </summary>
        public DataTable p_dtResultForDataTable1;
        public DataTable p_dtResultForDataTable2;
        public DataTable p_dtResultForDataTable3;
        public string m_strTableName;
        public string m_strTableName_con;
        /// <summary>
        /// Passes the argument to XmlDocument.Load and copies the text of named elements under the
        /// root into the fields one by one. If an element is missing, SelectNodes returns an empty
        /// list and [0] yields null. Reading InnerText on it then throws NullReferenceException,
        /// leaving the earlier fields already assigned.
        /// </summary>
        public void clsUser_VOForSQL(string p_strFormName)
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, Load does not fetch external entities or DTDs referenced by the
            // file.
            xd.XmlResolver = null;
            xd.Load(p_strFormName);
            XmlElement xe = xd.DocumentElement;
            // A bare name in SelectNodes matches only direct children of the root, so each element
            // must sit one level below it. Element names equal the field names, except TableName
            // and TableName_con.
            c_strGetRecordContentSQL = xe.SelectNodes("c_strGetRecordContentSQL")[0].InnerText;
            c_strGetRecordContentSQL_Single = xe.SelectNodes("c_strGetRecordContentSQL_Single")[0].InnerText;
            c_strUpdateFirstPrintDateSQL = xe.SelectNodes("c_strUpdateFirstPrintDateSQL")[0].InnerText;
            c_strDeleteRecordSQL = xe.SelectNodes("c_strDeleteRecordSQL")[0].InnerText;
            c_strGetTimeListSQL = xe.SelectNodes("c_strGetTimeListSQL")[0].InnerText;
            c_strCheckCreateDateSQL = xe.SelectNodes("c_strCheckCreateDateSQL")[0].InnerText;
            c_strGetDeleteRecordSQL = xe.SelectNodes("c_strGetDeleteRecordSQL")[0].InnerText;
            c_strGetDeleteRecordTimeListSQL = xe.SelectNodes("c_strGetDeleteRecordTimeListSQL")[0].InnerText;
            c_strGetDeleteRecordTimeListAllSQL = xe.SelectNodes("c_strGetDeleteRecordTimeListAllSQL")[0].InnerText;
            c_strAddNewRecordSQL = xe.SelectNodes("c_strAddNewRecordSQL")[0].InnerText;
            c_strAddNewRecordContentSQL = xe.SelectNodes("c_strAddNewRecordContentSQL")[0].InnerText;
            c_strModifyRecordSQL = xe.SelectNodes("c_strModifyRecordSQL")[0].InnerText;
            c_strModifyRecordContentSQL = xe.SelectNodes("c_strModifyRecordContentSQL")[0].InnerText;
            m_strTableName = xe.SelectNodes("TableName")[0].InnerText;
            m_strTableName_con = xe.SelectNodes("TableName_con")[0].InnerText;
        }
        /// <summary>
        /// Builds tables datatable1 to datatable3 from the root's datatable1, datatable2 and
        /// datatable3 elements. Each child element adds one column from its name and type
        /// attributes, and the matching cell of a single row is set to string.Empty before that row
        /// is added.
        /// </summary>
        public void clsUser_VOForDataTable(string p_strFormName)
        {
            p_dtResultForDataTable1 = new DataTable("datatable1");
            p_dtResultForDataTable2 = new DataTable("datatable2");
            p_dtResultForDataTable3 = new DataTable("datatable3");
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.Load(p_strFormName);
            XmlElement xe = xd.DocumentElement;          
            DataRow dr1 = p_dtResultForDataTable1.NewRow();
            DataRow dr2 = p_dtResultForDataTable2.NewRow();
            DataRow dr3 = p_dtResultForDataTable3.NewRow();
            // ChildNodes counts comment nodes too, and a comment has no Attributes, so reading
            // ["name"] on it throws. Every child must be an element carrying both a name and a
            // type attribute.
            for (int i = 0; i < xe.SelectNodes("datatable1")[0].ChildNodes.Count; i++)
            {
                String strName = xe.SelectNodes("datatable1")[0].ChildNodes[i].Attributes["name"].Value;
                // The type attribute goes through Type.GetType, so it must be a name that method
                // resolves, such as System.String.
                String strType = xe.SelectNodes("datatable1")[0].ChildNodes[i].Attributes["type"].Value;
                p_dtResultForDataTable1.Columns.Add(strName, Type.GetType(strType));
                // The empty string must convert to the column type. For a System.Int32 column,
                // assigning string.Empty fails and throws, so in practice these columns need
                // string-compatible types.
                dr1[strName] = string.Empty;
            }
            // Each table ends with exactly one row of empty cells, and an empty datatable element
            // still yields one row with no columns.
            p_dtResultForDataTable1.Rows.Add(dr1);
            for (int i = 0; i < xe.SelectNodes("datatable2")[0].ChildNodes.Count; i++)
            {
                String strName = xe.SelectNodes("datatable2")[0].ChildNodes[i].Attributes["name"].Value;
                String strType = xe.SelectNodes("datatable2")[0].ChildNodes[i].Attributes["type"].Value;
                p_dtResultForDataTable2.Columns.Add(strName, Type.GetType(strType));
                dr2[strName] = string.Empty;
            }
            p_dtResultForDataTable2.Rows.Add(dr2);
            for (int i = 0; i < xe.SelectNodes("datatable3")[0].ChildNodes.Count; i++)
            {
                String strName = xe.SelectNodes("datatable3")[0].ChildNodes[i].Attributes["name"].Value;
                String strType = xe.SelectNodes("datatable3")[0].ChildNodes[i].Attributes["type"].Value;
                p_dtResultForDataTable3.Columns.Add(strName, Type.GetType(strType));
                dr3[strName] = string.Empty;
            }
            p_dtResultForDataTable3.Rows.Add(dr3);
        }
    }
    [Serializable]
    public class clsUser_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Two independent arrays, both null until assigned.
        /// </summary>
        public clsUser_VO[] m_objRecordArr;
        public clsUser_VO[] m_objDetailArr;
    }
}
