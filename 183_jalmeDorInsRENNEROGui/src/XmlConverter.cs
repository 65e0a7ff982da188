/*
 * Converts between XML strings and ADO.NET DataTable and DataSet objects, and builds fixed-shape
 * response XML. The parsing methods load the text into an XmlDocument with no resolver and let
 * DataSet.ReadXml infer the tables. They turn empty input, a result with no tables, or any
 * exception into null. The writing methods concatenate tags by hand and escape cell values with
 * SecurityElement.Escape; most of them read only the first row. Two of the response builders wrap
 * results in res with resultCode and resultDesc, and replace the whole output with an error
 * document if building throws. Small helpers change letter case, convert to decimal and log a
 * request/response pair.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;

namespace jalmeDor.Ins.RENNERO.Gui {
  public class XmlConverter {
    /// <summary>
    /// tableName is consulted only when the XML yields more than one table; with a single table it
    /// is ignored and that table is returned.
    /// </summary>
    public static DataTable XmlToDataTable(string p_strXml, string tableName = null) {
      if (p_strXml == string.Empty)
        return null;
      try {
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, no external resources such as DTDs or entities are fetched while
        // loading.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(p_strXml);
        DataSet ds = new DataSet();
        ds.ReadXml(new XmlNodeReader(xmlDoc));
        if (ds.Tables.Count > 0) {
          // A name that matches no table makes the indexer return null, so the caller gets null
          // rather than the first table.
          if (ds.Tables.Count > 1 && !string.IsNullOrEmpty(tableName))
            return ds.Tables[tableName];
          else
            return ds.Tables[0];
        }
        return null;
      }
      catch {
        return null;
      }
    }

    public static DataTable XmlToDataTableByNode(string p_strXml, string tableName) {
      if (p_strXml == string.Empty)
        return null;
      try {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(p_strXml);
        DataSet ds = new DataSet();
        // Only the subtree of the first element named tableName, at any depth, is read. Tables are
        // inferred from that node alone, not from the whole document.
        ds.ReadXml(new XmlNodeReader(xmlDoc.SelectSingleNode("//" + tableName)));
        if (ds.Tables.Count > 0) {
          return ds.Tables[0];
        }
        return null;
      }
      catch {
        return null;
      }
    }

    public static DataSet XmlToDataSet(string p_strXml) {
      if (p_strXml == string.Empty)
        return null;
      try {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(p_strXml);
        DataSet ds = new DataSet();
        ds.ReadXml(new XmlNodeReader(xmlDoc));
        // A document that parses but yields no tables gives null, not an empty DataSet.
        if (ds.Tables.Count > 0) {
          return ds;
        }
        return null;
      }
      catch {
        return null;
      }
    }
    /// <summary>
    /// Each row becomes a childNodeName element, or bare column elements when childNodeName is
    /// empty. Values are written with ToString, escaped as XML text. A null table gives just the root pair. Example:
    /// root "r", child "i", one row A=1 →
    /// &lt;r&gt;&lt;i&gt;&lt;A&gt;1&lt;/A&gt;&lt;/i&gt;&lt;/r&gt;.
    /// </summary>
    public static string DataTableToXml(DataTable dt, string rootNodeName, string childNodeName) {
      StringBuilder _stringbuilder = new StringBuilder();

      _stringbuilder.AppendLine("<" + rootNodeName + ">");
      if (dt != null) {
        for (int i = 0; i < dt.Rows.Count; i++) {
          if (!string.IsNullOrEmpty(childNodeName))
            _stringbuilder.AppendLine("<" + childNodeName + ">");

          for (int j = 0; j < dt.Columns.Count; j++) {
            // Column names go in as tag names without escaping, so they must already be valid XML
            // element names.
            _stringbuilder.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(dt.Rows[i][j].ToString()) + "</" + dt.Columns[j].ColumnName + ">");
          }

          if (!string.IsNullOrEmpty(childNodeName))
            _stringbuilder.AppendLine("</" + childNodeName + ">");

        }
      }
      _stringbuilder.AppendLine("</" + rootNodeName + ">");

      return _stringbuilder.ToString();
    }

    public static string ToPascal(string s) {
      // Changes only the first character, so "abc" becomes "Abc". An empty string fails in
      // Substring(0, 1).
      return s.Substring(0, 1).ToUpper() + s.Substring(1);
    }

    public static string ToCamel(string s) {
      return s.Substring(0, 1).ToLower() + s.Substring(1);
    }

    /// <summary>
    /// Writes only the first row inside a fixed program root and needs at least one row. Unlike the
    /// three-argument overload, it has no child wrapper.
    /// </summary>
    public static string DataTableToXml(DataTable dt) {
      StringBuilder _stringbuilder = new StringBuilder();

      _stringbuilder.AppendLine("<program>");
      for (int j = 0; j < dt.Columns.Count; j++) {
        _stringbuilder.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(dt.Rows[0][j].ToString()) + "</" + dt.Columns[j].ColumnName + ">");
      }
      _stringbuilder.AppendLine("</program>");

      return _stringbuilder.ToString();
    }
    public static string DataTableToXmlCharge(DataTable dt, string ResultCode, string ErrorMsg) {
      StringBuilder _stringbuilder = new StringBuilder();

      _stringbuilder.AppendLine("<res>");
      _stringbuilder.AppendLine("<resultCode>" + System.Security.SecurityElement.Escape(ResultCode) + "</resultCode>");
      _stringbuilder.AppendLine("<resultDesc>" + System.Security.SecurityElement.Escape(ErrorMsg) + "</resultDesc>");
      _stringbuilder.AppendLine("<payInfo>");
      // The row-count check in the loop condition means an empty table produces an empty payInfo
      // element instead of failing on Rows[0].
      for (int j = 0; dt.Rows.Count > 0 && j < dt.Columns.Count; j++) {
        _stringbuilder.AppendLine("<" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(dt.Rows[0][j].ToString()) + "</" + dt.Columns[j].ColumnName + ">");
      }
      _stringbuilder.AppendLine("</payInfo>");
      _stringbuilder.AppendLine("</res>");

      return _stringbuilder.ToString();
    }

    /// <summary>
    /// Joins the request and response into one block between dashed separator lines, each under its
    /// own label line. The block is passed to the logger's LogError and is also echoed to the
    /// console.
    /// </summary>
    public static void m_mthRecordMessages(string p_strInterfaceName, string p_strRequest,
           string p_strResponse) {
      Pub.Utility.clsLogText _clsLogger = new Pub.Utility.clsLogText();
      string _strLogMessage =
           System.Environment.NewLine +
           "-------------------------------------------------------" +
           System.Environment.NewLine;
      _strLogMessage = _strLogMessage + "请求报文：" + System.Environment.NewLine + p_strRequest + System.Environment.NewLine;
      _strLogMessage = _strLogMessage + "返回报文：" + System.Environment.NewLine + p_strResponse + System.Environment.NewLine;
      _strLogMessage = _strLogMessage +
          "-------------------------------------------------------";
      _clsLogger.LogError(_strLogMessage);
      System.Console.WriteLine(_strLogMessage);
    }

    /// <summary>
    /// Null gives 0 without trying a conversion, and any value Convert.ToDecimal rejects also gives
    /// 0. For example, "12.5" gives 12.5m, while "abc" or DBNull.Value gives 0.
    /// </summary>
    public static decimal m_decConvertObjToDecimal(object p_objValue) {
      decimal _decValue = 0m;
      if (p_objValue != null) {
        try {
          _decValue = System.Convert.ToDecimal(p_objValue);
        }
        catch {
          _decValue = 0m;
        }
      }
      return _decValue;
    }

    public static string DataTableToXmlCreateCard(DataTable p_dtbSource) {
      string strResult = string.Empty;

      StringBuilder _stringbuilder = new StringBuilder();
      try {
        _stringbuilder.AppendLine("<res>");
        int count = 0;
        // A null or empty table takes the else branch with resultCode -1. Otherwise resultCode is
        // 0 and the first row follows.
        if (p_dtbSource != null && p_dtbSource.Rows.Count > 0) {
          _stringbuilder.AppendLine("<resultCode>0</resultCode>");
          _stringbuilder.AppendLine("<resultDesc></resultDesc>");

          // count is fixed at 1, so the outer loop runs once and only row 0 is emitted.
          count = 1;

          for (int j = 0; j < count; j++) {
            int colcount = p_dtbSource.Columns.Count;
            for (int i = 0; i < colcount; i++) {
              // Tag names are lowercased and values are trimmed before escaping, so a column
              // "CardNo" holding " 42 " becomes <cardno>42</cardno>.
              string nodeName = p_dtbSource.Columns[i].ColumnName.ToLower();
              string strValue = System.Security.SecurityElement.Escape(p_dtbSource.Rows[0][i].ToString().Trim());
              _stringbuilder.AppendLine("<" + nodeName + ">" + strValue + "</" + nodeName + ">");
            }
          }
        } else {
          _stringbuilder.AppendLine("<resultCode>-1</resultCode>");
          _stringbuilder.AppendLine("<resultDesc>失败，请检查····</resultDesc>");
        }
        _stringbuilder.AppendLine("</res>");
      }
      catch (Exception ex) {
        // Discards whatever was partly built so the caller still gets a well-formed res document,
        // with resultCode 1.
        _stringbuilder = new StringBuilder();
        _stringbuilder.AppendLine("<res>");
        _stringbuilder.AppendLine("<resultCode>1</resultCode>");
        _stringbuilder.AppendLine("<resultDesc>" + ex.ToString() + "</resultDesc>");
        _stringbuilder.AppendLine("</res>");
      }
      finally {
        // Runs on both paths, so the result comes from the normal builder or from the error
        // builder.
        strResult = _stringbuilder.ToString();
      }
      return strResult;
    }

    public static string DataTableToXmlReturnInfo(DataTable p_dtbInfo, string ResultCode, string ErrorMsg) {
      string strResult = string.Empty;
      StringBuilder _stringbuilder = new StringBuilder();
      try {
        _stringbuilder.AppendLine("<res>");
        _stringbuilder.AppendLine("<resultCode>" + System.Security.SecurityElement.Escape(ResultCode) + "</resultCode>");
        _stringbuilder.AppendLine("<resultDesc>" + System.Security.SecurityElement.Escape(ErrorMsg) + "</resultDesc>");
        // A null table, or one with no rows, still yields a res element with only resultCode and
        // resultDesc.
        if (p_dtbInfo != null) {
          if (p_dtbInfo.Rows.Count > 0) {
            for (int i = 0; i < p_dtbInfo.Columns.Count; i++) {
              string nodeName = p_dtbInfo.Columns[i].ColumnName;
              // Names longer than one character get an uppercase first letter, so "payId" becomes
              // "PayId". A one-character name is left as it is.
              if (nodeName.Length > 1)
                nodeName = nodeName[0].ToString().ToUpper() + nodeName.Substring(1, nodeName.Length - 1);
              string strValue = System.Security.SecurityElement.Escape(p_dtbInfo.Rows[0][i].ToString().Trim());
              _stringbuilder.AppendLine("<" + nodeName + ">" + strValue + "</" + nodeName + ">");
            }
          }
        }
        _stringbuilder.AppendLine("</res>");
      }
      catch (Exception ex) {
        // Any exception replaces the output with a res document whose resultCode is -1.
        _stringbuilder = new StringBuilder();
        _stringbuilder.AppendLine("<res>");
        _stringbuilder.AppendLine("<resultCode>-1</resultCode>");
        _stringbuilder.AppendLine("<resultDesc>" + ex.ToString() + "</resultDesc>");
        _stringbuilder.AppendLine("</res>");
      }
      finally {
        strResult = _stringbuilder.ToString();
      }
      return strResult;
    }
  }
 
}
