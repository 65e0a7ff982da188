// Stand-in for IBM.Data.DB2.DB2Parameter and DB2ParameterCollection (IBM DB2 client, not served):
// plain holders of a parameter's name, type, direction and value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
    public sealed class DB2Parameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public DB2Parameter()
        {
            this.Direction = ParameterDirection.Input;
        }

        public override void ResetDbType()
        {
            this.DbType = DbType.String;
        }
    }

    public sealed class DB2ParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> m_lstParameters = new List<DbParameter>();

        public override int Add(object value)
        {
            m_lstParameters.Add((DbParameter)value);
            return m_lstParameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object objValue in values)
            {
                Add(objValue);
            }
        }

        public override void Clear() { m_lstParameters.Clear(); }
        public override bool Contains(object value) { return m_lstParameters.Contains(value as DbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)m_lstParameters).CopyTo(array, index); }
        public override int Count { get { return m_lstParameters.Count; } }
        public override IEnumerator GetEnumerator() { return m_lstParameters.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return m_lstParameters[index]; }
        protected override DbParameter GetParameter(string parameterName) { return m_lstParameters[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return m_lstParameters.IndexOf(value as DbParameter); }

        public override int IndexOf(string parameterName)
        {
            return m_lstParameters.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { m_lstParameters.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { m_lstParameters.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { m_lstParameters.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { m_lstParameters.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { m_lstParameters[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { m_lstParameters[IndexOf(parameterName)] = value; }
        public override object SyncRoot { get { return ((ICollection)m_lstParameters).SyncRoot; } }
    }
}
