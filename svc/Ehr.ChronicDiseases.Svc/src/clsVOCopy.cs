using System;
using System.Reflection;

namespace jalmeDor.Ehr.ChronicDiseases.Svc
{
    /// <summary>
    /// 值对象复制：把一个值对象的同名公共字段/属性复制到另一个类型的新对象
    /// (Ehr.ValueObject 与 CommunitySystemVO 的慢病值对象字段相同)
    /// </summary>
    internal static class clsVOCopy
    {
        public static T m_objCopy<T>(object p_objSource) where T : new()
        {
            if (p_objSource == null)
            {
                return default(T);
            }
            T objTarget = new T();
            Type typTarget = typeof(T);
            foreach (FieldInfo fiSource in p_objSource.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo fiTarget = typTarget.GetField(fiSource.Name, BindingFlags.Public | BindingFlags.Instance);
                if (fiTarget != null && fiTarget.FieldType.IsAssignableFrom(fiSource.FieldType))
                {
                    fiTarget.SetValue(objTarget, fiSource.GetValue(p_objSource));
                }
            }
            foreach (PropertyInfo piSource in p_objSource.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!piSource.CanRead || piSource.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                PropertyInfo piTarget = typTarget.GetProperty(piSource.Name, BindingFlags.Public | BindingFlags.Instance);
                if (piTarget != null && piTarget.CanWrite && piTarget.PropertyType.IsAssignableFrom(piSource.PropertyType))
                {
                    piTarget.SetValue(objTarget, piSource.GetValue(p_objSource, null), null);
                }
            }
            return objTarget;
        }

        public static T[] m_objCopyArr<T>(object[] p_objSourceArr) where T : new()
        {
            if (p_objSourceArr == null)
            {
                return null;
            }
            T[] objTargetArr = new T[p_objSourceArr.Length];
            for (int i = 0; i < p_objSourceArr.Length; i++)
            {
                objTargetArr[i] = m_objCopy<T>(p_objSourceArr[i]);
            }
            return objTargetArr;
        }
    }
}
