// Stand-in for Oracle.DataAccess.Client.OracleParameterCollection (ODP.NET, not served):
// the ordered list of an OracleCommand's parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> m_lstParameters = new List<OracleParameter>();

        internal OracleParameterCollection()
        {
        }

        public new OracleParameter this[int index]
        {
            get { return m_lstParameters[index]; }
            set { m_lstParameters[index] = value; }
        }

        public new OracleParameter this[string parameterName]
        {
            get { return m_lstParameters[m_intIndexOrThrow(parameterName)]; }
            set { m_lstParameters[m_intIndexOrThrow(parameterName)] = value; }
        }

        public OracleParameter Add(OracleParameter param)
        {
            m_lstParameters.Add(param);
            return param;
        }

        public OracleParameter Add(string name, OracleDbType dbType)
        {
            return Add(new OracleParameter(name, dbType));
        }

        public OracleParameter Add(string name, object val)
        {
            return Add(new OracleParameter(name, val));
        }

        public override int Add(object value)
        {
            m_lstParameters.Add(s_objCast(value));
            return m_lstParameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object objValue in values)
            {
                Add(objValue);
            }
        }

        public override void Clear()
        {
            m_lstParameters.Clear();
        }

        public override bool Contains(object value)
        {
            return value is OracleParameter && m_lstParameters.Contains((OracleParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_lstParameters).CopyTo(array, index);
        }

        public override int Count
        {
            get { return m_lstParameters.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return m_lstParameters.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_lstParameters[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return this[parameterName];
        }

        public override int IndexOf(object value)
        {
            return value is OracleParameter ? m_lstParameters.IndexOf((OracleParameter)value) : -1;
        }

        public override int IndexOf(string parameterName)
        {
            string strName = s_strBareName(parameterName);
            for (int i = 0; i < m_lstParameters.Count; i++)
            {
                if (string.Equals(s_strBareName(m_lstParameters[i].ParameterName), strName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            m_lstParameters.Insert(index, s_objCast(value));
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override void Remove(object value)
        {
            m_lstParameters.Remove(s_objCast(value));
        }

        public override void RemoveAt(int index)
        {
            m_lstParameters.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            m_lstParameters.RemoveAt(m_intIndexOrThrow(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_lstParameters[index] = s_objCast(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            m_lstParameters[m_intIndexOrThrow(parameterName)] = s_objCast(value);
        }

        public override object SyncRoot
        {
            get { return ((ICollection)m_lstParameters).SyncRoot; }
        }

        /// <summary>
        /// 参数名不含前缀':'
        /// </summary>
        internal static string s_strBareName(string p_strName)
        {
            return (p_strName ?? string.Empty).TrimStart(':');
        }

        private int m_intIndexOrThrow(string p_strName)
        {
            int intIndex = IndexOf(p_strName);
            if (intIndex < 0)
            {
                throw new IndexOutOfRangeException("Parameter not found: " + p_strName);
            }
            return intIndex;
        }

        private static OracleParameter s_objCast(object p_objValue)
        {
            OracleParameter objParam = p_objValue as OracleParameter;
            if (objParam == null)
            {
                throw new InvalidCastException("Only OracleParameter objects can be added.");
            }
            return objParam;
        }
    }
}
