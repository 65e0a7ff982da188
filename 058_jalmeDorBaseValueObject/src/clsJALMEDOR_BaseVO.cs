using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 所有VO对象基类
    /// Every value object derives from it and is sent through BinaryFormatter, so it is
    /// [Serializable] and holds no state of its own.
    /// </summary>
    [Serializable]
    public class clsJALMEDOR_BaseVO
    {
        public clsJALMEDOR_BaseVO()
        {
        }

        /// <summary>
        /// 与另一对象比较：类型相同且所有公共字段相等
        /// </summary>
        public bool m_mthEquals(object p_objOther)
        {
            if (p_objOther == null || p_objOther.GetType() != this.GetType())
            {
                return false;
            }
            foreach (System.Reflection.FieldInfo objField in this.GetType().GetFields())
            {
                if (!object.Equals(objField.GetValue(this), objField.GetValue(p_objOther)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把本对象的公共字段复制到目标对象的同名字段
        /// </summary>
        /// <param name="p_objTarget">目标对象</param>
        public void m_mthCopyTo(object p_objTarget)
        {
            foreach (System.Reflection.FieldInfo objField in this.GetType().GetFields())
            {
                System.Reflection.FieldInfo objTargetField = p_objTarget.GetType().GetField(objField.Name);
                if (objTargetField != null && objTargetField.FieldType.IsAssignableFrom(objField.FieldType))
                {
                    objTargetField.SetValue(p_objTarget, objField.GetValue(this));
                }
            }
        }
    }
}
