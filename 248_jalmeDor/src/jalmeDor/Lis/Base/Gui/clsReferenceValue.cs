/*
 * Stores a reference value either as one single value or as a minimum and maximum pair, and
 * derives its display text. Every setter of the value, the minimum or the maximum recomputes
 * m_strRefRange through m_mthSetRefRamge, and ToString returns that text. A non-null single value
 * switches the object to single mode, where the text is just that value and the minimum and
 * maximum are ignored. Setting the single value back to null returns it to pair mode.
 */
using System;

namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// 参考值提供类，baggage值信息对象化
    /// </summary>
    public class clsReferenceValue
    {

        #region 字段
        private object m_objMinValue;
        private object m_objMaxValue;
        private object m_objRefValue;

        #endregion

        #region 属性

        /// <summary>
        /// 当前参考值是否是单一类型
        /// </summary>
        private Boolean m_blnIsSingleType;

        /// <summary>
        /// 获取当前参考值是否是单一类型
        /// </summary>
        public Boolean m_BlnIsSingleType
        {
            get
            {
                return m_blnIsSingleType;
            }
        }

        /// <summary>
        /// 获取设置单一类型参考值
        /// </summary>
        public object m_ObjRefValue
        {
            get
            {
                return m_objRefValue;
            }
            set
            {
                m_objRefValue = value;
                if (m_objRefValue == null)
                {
                    m_blnIsSingleType = false;
                }
                else
                {
                    m_blnIsSingleType = true;
                }
                // The range is recomputed after the mode flag is set, so the new mode decides
                // which format is used.
                m_mthSetRefRamge();
            }
        }

        /// <summary>
        /// 获取设置最小参考值
        /// </summary>
        public object m_ObjMinValue
        {
            get
            {
                return m_objMinValue;
            }
            set
            {
                m_objMinValue = value;
                m_mthSetRefRamge();
            }
        }

        /// <summary>
        /// 获取设置最大参考值
        /// </summary>
        public object m_ObjMaxValue
        {
            get { return m_objMaxValue; }
            set { m_objMaxValue = value; m_mthSetRefRamge(); }
        }

        private String m_strRefRange = "";

        /// <summary>
        /// 获取设置参考值范围
        /// </summary>
        public String m_StrRefRange
        {
            get
            {
                return m_strRefRange;
            }
            set
            {
                // A value set here lasts only until the next change to the value, minimum or
                // maximum, which recomputes and overwrites it.
                m_strRefRange = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsReferenceValue() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objRefValue">单一类型参考值</param>
        public clsReferenceValue(object objRefValue)
        {
            this.m_ObjRefValue = objRefValue;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objMinValue">最小参考值</param>
        /// <param name="objMaxValue">最大参考值</param>
        public clsReferenceValue(object objMinValue, object objMaxValue)
        {
            // After the minimum alone is set, the text is briefly ">min"; setting the maximum then
            // gives "min-max" when both are non-empty.
            this.m_ObjMinValue = objMinValue;
            this.m_ObjMaxValue = objMaxValue;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 设置参考值范围
        /// </summary>
        private void m_mthSetRefRamge()
        {
            if (m_blnIsSingleType)
            {
                //单一值
                m_strRefRange = m_objRefValue.ToString();
                return;
            }
            else
            {
                // Null and an empty ToString() both count as missing. Only a maximum gives "<max",
                // only a minimum gives ">min", and both give "min-max", so "3.5" and "5.5" give
                // "3.5-5.5". With neither, control falls through to the empty string below.
                if (m_objMinValue == null || m_objMinValue.ToString() == "")
                {
                    if (m_objMaxValue != null && m_objMaxValue.ToString() != "")
                    {
                        m_strRefRange = "<" + m_objMaxValue.ToString();
                        return;
                    }
                }
                if (m_objMinValue != null && m_objMinValue.ToString() != "")
                {
                    if (m_objMaxValue == null || m_objMaxValue.ToString() == "")
                    {
                        m_strRefRange = ">" + m_objMinValue.ToString();
                        return;
                    }
                }
                if (m_objMinValue != null && m_objMinValue.ToString() != ""
                    && m_objMaxValue != null && m_objMaxValue.ToString() != "")
                {
                    m_strRefRange = m_objMinValue.ToString()
                        + "-" + m_objMaxValue.ToString();
                    return;
                }
            }
            m_strRefRange = "";
            return;
        }

        /// <summary>
        /// 获取参考值范围
        /// </summary>
        /// <returns>参考值范围</returns>
        public override String ToString()
        {
            return m_strRefRange;
        }



        #endregion
    }

}
