/*
 * Runs SQL text and stored procedures over ODBC and hands results back as a DataTable, a DataSet,
 * an open reader, an affected-row count or an XML string. Most methods follow one pattern: log the
 * call, open a new OdbcConnection, build an OdbcCommand, run it, then close and dispose in
 * finally. Parameterized methods bind the caller's OdbcParameter objects by position to '?'
 * placeholders, and m_strGetLogSQL writes those values into the SQL for the log.
 * lngGetXMLDataTable chains lngGetDataTable into DataTable2Xml. Calls share no state apart from
 * the log file.
 */
using System;
using System.Text;
using System.Data;
using System.Xml;
using System.Data.Odbc;
using com.obsania.Utility;
namespace com.obsania.jalmeDor.middletier.DataService
{
  /// <summary>
  /// ODBC implementation of IDataService. Each call opens its own connection from the connection
  /// string in strDSN and closes it before returning, except lngGetDataReader, whose connection
  /// closes when the caller closes the returned reader. Each call and each error is appended to
  /// log.txt in the folder given by clsLogText. Working methods return 1 and pass errors back to
  /// the caller after logging them.
  /// </summary>
  public class clsDataService_ODBC : IDataService.IDataService
  {

    /// <summary>
    /// Builds a readable copy of the SQL for the log by putting each parameter value, in single
    /// quotes, in place of the next '?' placeholder. For example, "a=? AND b=?" with values "x?"
    /// and 5 becomes "a='x?' AND b='5'". Surplus parameters are ignored because IndexOf then finds
    /// no '?', and surplus placeholders stay as '?'. Every parameter needs a non-null Value, since
    /// ToString is called on it.
    /// </summary>
    private string m_strGetLogSQL(string p_strPrepareSQL, params IDataParameter[] Params)
    {
      System.Text.StringBuilder sbSQL = new System.Text.StringBuilder(p_strPrepareSQL);

      for (int i = 0; i < Params.Length; i++)
      {

        string tmp = Params[i].Value.ToString();

        // A '?' inside a value is masked first, so the next IndexOf does not take it for a
        // placeholder. In the example above, "x?" is inserted as 'xき' and the second value then
        // replaces the real second '?'.
        tmp = tmp.Replace('?', 'き');

        string strSQL = sbSQL.ToString();
        int intIndexOf = strSQL.IndexOf('?');

        // This Replace overload only searches the one character at intIndexOf, so exactly one
        // placeholder is swapped per parameter.
        if (intIndexOf >= 0)
          sbSQL.Replace("?", "'" + tmp + "'", intIndexOf, 1);

      }

      // Restores the masked question marks once every placeholder has been filled.
      sbSQL.Replace('き', '?');

      return sbSQL.ToString();
    }

    #region Methods in C# only
    /// <summary>
    /// This function is use to Retrive Data for the Specified Database with SQL String As Parameter
    /// </summary>
    /// <param name="strSQL">take SQL String as Parameter to Select Data</param>
    /// <param name="strDSN">take DSN as Parameter to select which DSN will be Retrived</param>
    /// <param name="blnReadOnly">not used</param>
    /// <param name="dtlData">return the value out from the function</param>
    /// <returns>return 1 if successful</returns>
    public long lngGetDataTableWithParameters(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
    {
      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);

      clsLogText Log = new clsLogText();
      //Log the functions and the parameters passed 
      try
      {
        // The call is logged before the connection opens, so a failed Open still leaves a log
        // entry.
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + m_strGetLogSQL(strSQL, Params));

        odbccntMnt.Open();
        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);
        // Parameters are bound by array order, not by name, so the array must line up with the '?'
        // placeholders in strSQL. An entry that is not an OdbcParameter fails the cast, and the
        // error is logged and rethrown.
        for (int i = 0; i < Params.Length; i++)
        {
          odbccmdSQL.Parameters.Add((OdbcParameter)Params[i]);
        }

        // The timeout is in seconds, as it is in the other SQL methods.
        odbccmdSQL.CommandTimeout = 300;

        OdbcDataAdapter sadpData = new OdbcDataAdapter();
        sadpData.SelectCommand = odbccmdSQL;

        // dtlData is only replaced after Open succeeds, so a connection failure leaves the
        // caller's table untouched.
        dtlData = new DataTable();
        // The connection is already open, so Fill leaves it open and the finally block closes it.
        sadpData.Fill(dtlData);
      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        // odbccntMnt is never null here. Close, then disposing the command and the connection,
        // always run after success or failure.
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;

    }


    public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
    {
      return 0;
    }

    public long lngExecuteParameterSQL(string strSQL, string strDSN,ref long lngRecordsAffected, params IDataParameter[] Params)
    {
      clsLogText Log = new clsLogText();
      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);

      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);

        // Writes the values in the form "0: = v ; 1: = w ; " so the log shows which position held
        // which value.
        System.Text.StringBuilder objString = new System.Text.StringBuilder();
        for (int i = 0; i < Params.Length; i++)
        {
          objString.Append(i.ToString());
          objString.Append(": = ");
          objString.Append(Params[i].Value.ToString());
          objString.Append(" ; ");
        }
        string x = objString.ToString();
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Values: " + x);

        odbccntMnt.Open();

        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);

        for (int i = 0; i < Params.Length; i++)
        {
          odbccmdSQL.Parameters.Add((OdbcParameter)Params[i]);
        }

        odbccmdSQL.CommandTimeout = 300;

        // ExecuteNonQuery returns -1 for statements that change no rows, such as a SELECT, and
        // that value goes straight to lngRecordsAffected.
        lngRecordsAffected = odbccmdSQL.ExecuteNonQuery();

      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "ODBC Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }

    public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
    {
      clsLogText Log = new clsLogText();
      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);

      try
      {

        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);

        odbccntMnt.Open();

        // Runs strSQL exactly as given, with no parameters, so any values must already be part of
        // the text.
        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);

        odbccmdSQL.CommandTimeout = 300;

        lngRecordsAffected = odbccmdSQL.ExecuteNonQuery();
      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }


    /// <summary>
    /// This function is use to Retrive Data for the Specified Database with SQL String As Parameter
    /// </summary>
    /// <param name="strSQL">take SQL String as Parameter to Select Data</param>
    /// <param name="strDSN">take DSN as Parameter to select which DSN will be Retrived</param>
    /// <param name="blnReadOnly">not used</param>
    /// <param name="dtlData">return the value out from the function</param>
    /// <returns>return 1 if successful</returns>
    public long lngGetDataTable(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData)
    {
      clsLogText Log = new clsLogText();
      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);
      //Log the functions and the parameters passed 
      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);

        odbccntMnt.Open();
        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);
        odbccmdSQL.CommandTimeout = 300;

        OdbcDataAdapter sadpData = new OdbcDataAdapter();
        sadpData.SelectCommand = odbccmdSQL;

        // The table is created only after the connection opens, so a failed Open leaves the
        // caller's dtlData as it was.
        dtlData = new DataTable();

        sadpData.Fill(dtlData);
      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }


    /// <summary>
    /// Unlike the other methods, failures are logged and reported as 0 instead of thrown; strData
    /// and rows are then left as the caller passed them. A failed XML conversion leaves strData
    /// null, sets rows to 0 and returns 0.
    /// </summary>
    public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
    {

      clsLogText Log = new clsLogText();

      //Log the functions and the parameters passed 
      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetXMLDataTable \r\n" + strSQL);

        DataTable dt = new DataTable();

        // Exceptions from lngGetDataTable are logged there and again by this method's catch, which
        // then turns them into a return of 0.
        long l = lngGetDataTable(strSQL, strDSN, true, ref dt);

        if (l == 0)
        {
          rows = 0;
          return 0;
        }

        // Rows become <Row> elements under a <Data> root, as DataTable2Xml lays out.
        strData = DataTable2Xml(dt, "Data", "Row");
        if (strData == null)
        {
          rows = 0;
          return 0;
        }

        // rows is set only on success, to the number of table rows, which is also the number of
        // <Row> elements.
        rows = dt.Rows.Count;
      }
      catch (Exception Err)
      {

        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        return 0;
      }

      return 1;
    }

    public long lngGetDataReader(string strSQL, string strDSN, ref IDataReader drdData)
    {
      clsLogText Log = new clsLogText();

      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);
      //Log the functions and the parameters passed 
      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataReader \r\n" + strSQL);

        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);
        odbccmdSQL.CommandTimeout = 300;

        // Prepare needs an open connection, so Open must come before it.
        odbccntMnt.Open();
        odbccmdSQL.Prepare();

        // With CloseConnection, closing the returned reader also closes this connection, and the
        // caller must do that to release it.
        drdData = odbccmdSQL.ExecuteReader(CommandBehavior.CloseConnection);
        // Clearing the local variable stops the finally block from closing the connection under
        // the reader the caller still has. On failure it stays set, so finally cleans up.
        odbccntMnt = null;

      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }


    public long lngGetDataSet(string strSQL, string strDSN, bool blnReadOnly, ref DataSet dstData)
    {
      clsLogText Log = new clsLogText();

      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);
      //Log the functions and the parameters passed 
      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataSet \r\n" + strSQL);

        odbccmdSQL = new OdbcCommand(strSQL, odbccntMnt);
        odbccmdSQL.CommandTimeout = 300;

        odbccntMnt.Open();
        odbccmdSQL.Prepare();

        OdbcDataAdapter sadpData = new OdbcDataAdapter();
        sadpData.SelectCommand = odbccmdSQL;

        dstData = new DataSet();
        // Fill(DataSet) adds one table per result set, named Table, Table1 and so on.
        sadpData.Fill(dstData);

      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }

    public long lngReturnDataSetForUpdate(string strDSN, ref DataSet dstData)
    {
      return 1;
    }

    //Function to convert the data table into Xml format
    private string DataTable2Xml(DataTable datatable, string RootName, string ElementName)
    {
      XmlDataDocument xmlDataDoc = new XmlDataDocument();
      clsLogText Log = new clsLogText();
      try
      {
        xmlDataDoc.LoadXml("<" + RootName + "></" + RootName + ">");
        XmlElement root = xmlDataDoc.DocumentElement;
        foreach (DataRow dataRow in datatable.Rows)
        {
          XmlElement subNode = xmlDataDoc.CreateElement(ElementName);
          for (int i = 0; i <= dataRow.ItemArray.Length - 1; i++)
          {
            XmlAttribute xa = xmlDataDoc.CreateAttribute(dataRow.Table.Columns[i].ColumnName);
            object data = dataRow.ItemArray[i];
            // Values are trimmed text from ToString, so DBNull becomes an empty attribute.
            string s = data.ToString().Trim();
            // A byte[] would otherwise appear as its type name, so its bytes are read as UTF-16
            // text instead, and this text is not trimmed.
            if (data.GetType().Equals(typeof(Byte[])))
              s = System.Text.Encoding.Unicode.GetString((byte[])data);
            xa.Value = s;
            subNode.Attributes.Append(xa);
          }
          // When the root is empty, LastChild is null and InsertAfter puts the node at the start.
          // Later rows go after the last one, which keeps table order.
          root.InsertAfter(subNode, root.LastChild);
        }
      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        return null;
      }
      return xmlDataDoc.OuterXml;
    }

    #endregion

    #region IDataService
    /// <summary>
    /// Calls a stored procedure through ODBC CALL escape syntax, putting one '?' in the text for
    /// each array entry. arrParams must not be null, because its Length is read before the try, so
    /// a null array throws without a log entry.
    /// </summary>
    long IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
    {
      OdbcCommand odbccmdSQL = null;
      string strSQL = strProcName;
      bool flag=(arrParams.Length==0);
      if(flag)
      {
        strSQL = "{ CALL " + strSQL + " }";
      }
      else
      {
        // With three parameters the text becomes "{ CALL name(? ,? ,?  )}": the first '?' is
        // written here and the loop adds Length-1 more.
        strSQL="{ CALL " + strSQL + "(? ";
        for(int i=0;i<arrParams.Length-1;i++)
        {
          strSQL += ",? ";
        }
        strSQL += " )}";
        
      }

      OdbcConnection p_cnnType = new OdbcConnection(strDSN);
      clsLogText Log = new clsLogText();

      try
      {
        // The procedure name and then the positional values are logged before connecting, so the
        // values show up even if Open fails.
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strProcName);

        StringBuilder objString = new StringBuilder();
        for (int i = 0; i < arrParams.Length; i++)
        {
          objString.Append(i.ToString());
          objString.Append(": = ");
          objString.Append(arrParams[i].Value.ToString());
          objString.Append(" ; ");
        }
        string x = objString.ToString();
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Values: " + x);

        p_cnnType.Open();

        odbccmdSQL = new OdbcCommand(strSQL, p_cnnType);
        odbccmdSQL.CommandType = CommandType.StoredProcedure;

        if (arrParams != null && arrParams.Length > 0)
        {
          //Add Parameters to the Command
          for (int i = 0; i < arrParams.Length; i++)
          {
            OdbcParameter num = arrParams[i] as OdbcParameter;
            if (num != null)
            {
              // The caller's own parameter objects are added, so after execution the caller can
              // read any output values from them.
              odbccmdSQL.Parameters.Add(arrParams[i]);
            }
          }

        }

        odbccmdSQL.ExecuteNonQuery();
      }
      catch (Exception Err)
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "lngExecSPWithParameters Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (p_cnnType != null)
        {
          p_cnnType.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          p_cnnType.Dispose();
        }

      }

      return 1;
    }
    #endregion


    public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, Object[][] p_arlValues, params DbType[] DbTypes)
    {
      return 0;
    }


    /// <summary>
    /// Runs a stored procedure by name with no parameters and fills a new DataTable. The timeout is
    /// 3000 seconds instead of the 300 used elsewhere.
    /// </summary>
    public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
    {
      OdbcCommand odbccmdSQL = null;
      OdbcConnection odbccntMnt = new OdbcConnection(strDSN);

      clsLogText Log = new clsLogText();
      //Log the functions and the parameters passed 
      try
      {
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Function Called in m_lngGetDataTableFromProc \r\n" + strProcName);

        odbccmdSQL = new OdbcCommand(strProcName, odbccntMnt);

        odbccmdSQL.CommandType = CommandType.StoredProcedure;

        odbccmdSQL.CommandTimeout = 3000;

        OdbcDataAdapter sadpData = new OdbcDataAdapter();
        sadpData.SelectCommand = odbccmdSQL;

        // The table is replaced before Open here, so unlike lngGetDataTable a connection failure
        // leaves the caller with a new empty table.
        dtlData = new DataTable();

        odbccntMnt.Open();
        sadpData.Fill(dtlData);
      }
      catch (Exception Err)
      {
        // The finally block closes the connection again; a second Close on a closed OdbcConnection
        // does nothing.
        odbccntMnt.Close();
        Log.Log2File(Log.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + Err.Message);
        throw Err;
      }
      finally
      {
        if (odbccntMnt != null)
        {
          odbccntMnt.Close();
          if (odbccmdSQL != null)
            odbccmdSQL.Dispose();
          odbccntMnt.Dispose();
        }

      }

      return 1;
    }

    public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, Object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
    {
      return 0;
    }

  }
}
