// The project's own entity base of the SelvaZa.DbCore layer (no file of the tree held it): every
// Models/ class derives from it; its setters ask OnPropertyChanged first and mark the column with
// SetFieldChanged after the value is stored. Only the members the part calls.
using System;
using System.Collections.Generic;

namespace SelvaZa.DbCore.Entitys
{
    /// <summary>
    /// 实体基类：记录被修改的列
    /// </summary>
    [Serializable]
    public abstract class EntityBase
    {
        private readonly List<string> m_lstChangedFields = new List<string>();

        /// <summary>
        /// 属性值改变前调用：新值与旧值相同时返回 false（不赋值、不记录）
        /// </summary>
        protected bool OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            return !object.Equals(oldValue, newValue);
        }

        /// <summary>
        /// 记录已修改的列
        /// </summary>
        protected void SetFieldChanged(params string[] propertyNames)
        {
            foreach (string propertyName in propertyNames)
            {
                if (!m_lstChangedFields.Contains(propertyName))
                {
                    m_lstChangedFields.Add(propertyName);
                }
            }
        }

        /// <summary>
        /// 已修改的列（按修改顺序）
        /// </summary>
        public IList<string> GetChangedFields()
        {
            return m_lstChangedFields.AsReadOnly();
        }

        /// <summary>
        /// 清除修改记录
        /// </summary>
        public void ClearChangedFields()
        {
            m_lstChangedFields.Clear();
        }
    }
}
