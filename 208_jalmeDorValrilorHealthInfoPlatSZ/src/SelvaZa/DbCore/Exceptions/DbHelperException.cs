/*
 * Captures the database state at the moment of a failure so it can be reported. The constructor
 * copies the helper's connection string, command text and each parameter's name and value into
 * read-only properties. ExecRemark joins the SQL and the parameter text into one message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelvaZa.DbCore.DBHelper;
namespace SelvaZa.DbCore.Exceptions
{
    public class DbHelperException : Exception
    {
        protected internal DbHelperException(string message, IDbHelper dbHelper) : this(message, dbHelper, null) { }
        /// <summary>
        /// dbHelper must not be null. When it has no command object, CommandText, CommandParams and
        /// CommandParamRemark stay null.
        /// </summary>
        protected internal DbHelperException(string message, IDbHelper dbHelper, Exception innerException) : base(message, innerException)
        {
            this.ConnectionString = dbHelper.ConnStr;
            if (dbHelper.DbCommandObj != null)
            {
                this.CommandText = dbHelper.DbCommandObj.CommandText;
                if (dbHelper.DbCommandObj.Parameters != null)
                {
                    this.CommandParams = new Dictionary<string, object>();

                    var str = new StringBuilder();
                    foreach (System.Data.Common.DbParameter item in dbHelper.DbCommandObj.Parameters)
                    {
                        // A repeated parameter name keeps only its last value in the dictionary,
                        // while the remark still lists both lines, e.g. "@id: 1" and "@id: 2".
                        this.CommandParams[item.ParameterName] = item.Value;
                        str.AppendFormat("{0}: {1}\r\n", item.ParameterName, item.Value);
                    }
                    this.CommandParamRemark = str.ToString();
                }
            }

        }

        public string ConnectionString { get; private set; }
        public string CommandText { get; private set; }
        public Dictionary<string, object> CommandParams { get; private set; }
        public string CommandParamRemark { get; private set; }

        /// <summary>
        /// Null parts format as empty text, so with no command this yields only the two labels.
        /// </summary>
        public string ExecRemark { get { return string.Format("SQL：{0}\r\nParameters：{1}", this.CommandText, this.CommandParamRemark); } }

    }

}
