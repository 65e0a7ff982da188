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
