/*
 * Writes the rows of a DataTable into dBASE files in two ways, and opens such a file for reading.
 * ExportDataIntoDBF builds a CREATE TABLE statement and a positional INSERT from the column
 * descriptions, then runs them through the Jet OLE DB provider against the target directory.
 * ExportDBF maps the same descriptions to DotNetDBF field definitions and writes the file
 * directly. In both paths the column list, not the DataTable, sets the field order, and a column
 * missing from the table is written as an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using DotNetDBF;
using System.Data.OleDb;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using System.Text;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    class DBFExportHelper
    {
        /// <summary>
        /// Returns true once every row is inserted; any failure reaches the caller as an exception,
        /// and the finally block closes the connection. ColumnType goes into the DDL verbatim, so
        /// it must already be a type the dBASE driver accepts.
        /// </summary>
        public bool ExportDataIntoDBF(string path, string fileName, List<InterfaceInfoColumn_Vo> columns, DataTable dtDataSource)
        {
            string ExportFileName = fileName;
            // Holds the upper-cased column names in declaration order; the parameter loop below
            // relies on this order matching the INSERT column list.
            ArrayList columnArrayList = new ArrayList();
            // Removes any earlier export so the CREATE TABLE below does not meet an existing table
            // file of the same name.
            if (File.Exists(path + "\\" + fileName))
            {
                File.Delete(path + "\\" + fileName);
            }
            string DBFFormat = "create table " + fileName + " (";
            string insertString = "insert into " + fileName + " (";
            foreach (InterfaceInfoColumn_Vo info in columns)
            {
                DBFFormat = DBFFormat + info.ColumnName + " " + info.ColumnType + ",";
                insertString = insertString + info.ColumnName + ",";
                columnArrayList.Add(info.ColumnName.ToUpper());
            }
            // Drops the trailing comma and closes the list, e.g. columns A CHAR(10) and B NUMERIC
            // give 'create table f (A CHAR(10),B NUMERIC)'.
            DBFFormat = DBFFormat.Substring(0, DBFFormat.Length - 1) + ")";
            insertString = insertString.Substring(0, insertString.Length - 1) + ") values(";

            // The data source is the directory, and the driver treats each dBASE file in it as a
            // table named by its file name.
            OleDbConnection conn = new OleDbConnection(GetConnection(path));
            OleDbCommand command = new OleDbCommand();
            try
            {
                command.Connection = conn;
                conn.Open();
                command.CommandText = DBFFormat;
                command.ExecuteNonQuery();

                foreach (DataRow row in dtDataSource.Rows)
                {
                    string rowInsertString = insertString;
                    // One command object is reused for every row, so the parameters from the
                    // previous row are cleared first.
                    command.Parameters.Clear();
                    for (int i = 0; i < columnArrayList.Count; i++)
                    {
                        // Adds one '?' placeholder per column; OLE DB binds these by position, so
                        // the '@p' names matter only in that they are added in the same order.
                        rowInsertString += "?,";
                        if (row.Table.Columns.Contains(columnArrayList[i].ToString()))
                        {
                            // Every value is sent in its string form, so DBNull becomes an empty
                            // string.
                            command.Parameters.AddWithValue("@p" + i, row[columnArrayList[i].ToString()].ToString());
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@p" + i, "");
                        }
                    }
                    rowInsertString = rowInsertString.Substring(0, rowInsertString.Length - 1) + ")";
                    command.CommandText = rowInsertString;
                    command.ExecuteNonQuery();
                }

                // If a file with this fixed name exists after the inserts, it overwrites the
                // export file and is then removed.
                if (File.Exists(path + "\\2002_JZD.dbf"))
                {
                    File.Copy(path + "\\2002_JZD.dbf", path + "\\" + ExportFileName, true);
                    File.Delete(path + "\\2002_JZD.dbf");
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            
        }

        private string GetConnection(string path)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=dBASE 5.0;";
        }

        /// <summary>
        /// Builds the field layout from ColumnType, buffers one record per DataTable row, and
        /// writes the whole file at the end. Returns true only if every step completes; exceptions
        /// pass to the caller.
        /// </summary>
        public bool ExportDBF(string fileName, List<InterfaceInfoColumn_Vo> columns, DataTable dtDataSource)
        {
            bool flag = false;
            // FileMode.Create truncates an existing file of the same name.
            using (Stream stream = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                using (DBFWriter writer = new DBFWriter())
                {
                    // Code page 936 is used to encode the text of every field.
                    writer.CharEncoding = Encoding.GetEncoding(936);
                    DBFField[] field = new DBFField[columns.Count];
                    int i;
                    for (i = 0; i < columns.Count; i++)
                    {
                        // These checks are case-sensitive, and VARCHAR is tested before NUMBER;
                        // any other type becomes a 50-character text field.
                        if (columns[i].ColumnType.Contains("VARCHAR"))
                        {
                            if (columns[i].ColumnType.IndexOf('(') > 0)
                            {
                                // For 'VARCHAR2(20)' the text after '(' is '20)', and the part
                                // before ')' gives width 20. int.TryParse writes 0 to its out
                                // argument when the text is not a number, replacing the preset 50.
                                string tmpStr = columns[i].ColumnType.Substring(columns[i].ColumnType.IndexOf('(') + 1);
                                string ColumnSize = tmpStr.Substring(0, tmpStr.IndexOf(')'));
                                int ss1 = 50;
                                int.TryParse(ColumnSize, out ss1);
                                field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Char, ss1);
                            }
                            else
                            {
                                // VARCHAR without a size in parentheses gets width 100.
                                field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Char, 100);
                            }
                        }
                        else if (columns[i].ColumnType.Contains("NUMBER"))
                        {
                            if (columns[i].ColumnType.IndexOf('(') > 0)
                            {
                                string tmpStr = columns[i].ColumnType.Substring(columns[i].ColumnType.IndexOf('(') + 1);
                                string numberType = tmpStr.Substring(0, tmpStr.IndexOf(')'));
                                // 'NUMBER(12,4)' splits into width 12 and 4 decimals; a single
                                // value such as 'NUMBER(8)' is not used, and the field gets width
                                // 10.
                                if (numberType.Split(',').Length > 1)
                                {
                                    int number1 = 10;
                                    int number2 = 2;
                                    int.TryParse(numberType.Split(',')[0], out number1);
                                    int.TryParse(numberType.Split(',')[1], out number2);
                                    field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Num, number1, number2);
                                }
                                else
                                {
                                    field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Num, 10);
                                }
                            }
                            else
                            {
                                // Bare NUMBER becomes width 10 with 2 decimals.
                                field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Num, 10,2);
                            }
                        }
                        else
                            field[i] = new DBFField(columns[i].ColumnName, NativeDbType.Char, 50);

                    }

                    // The field layout is assigned before any record is added, since each record
                    // array is matched to these fields by index.
                    writer.Fields = field;
                    foreach (DataRow row in dtDataSource.Rows)
                    {
                        object[] objs = new object[columns.Count];
                        for (int j = 0; j < columns.Count; j++)
                        {
                            // Presence is checked with the upper-cased name, but the value is read
                            // with the name as given.
                            if (dtDataSource.Columns.Contains(columns[j].ColumnName.ToUpper()))
                            {
                                objs[j] = row[columns[j].ColumnName].ToString();
                            }
                            else
                            {
                                objs[j] = "";
                            }
                        }
                        // Each array has exactly one entry per field, and every entry is a string,
                        // numeric fields included.
                        writer.AddRecord(objs);
                    }
                    // Records are only buffered up to this point; here the header and all rows are
                    // written to the stream.
                    writer.Write(stream);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Opens the file read-only with code page 936 and reads its first record, returning true
        /// if that succeeds. dt is assigned null first, as an out parameter must be assigned.
        /// </summary>
        public bool ReadDBF(string fileName, out DataTable dt)
        {
            dt = null;
            bool flag = false;
            using (Stream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (DBFReader reader = new DBFReader(stream))
                {
                    reader.CharEncoding = Encoding.GetEncoding(936);
                    object[] values = reader.NextRecord();
                    flag = true;
                }
            }
            return flag;
         }
    }
}
