using System;
using System.Drawing;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：尿量实体类
    /// </summary>	
    [Serializable()]
    public class clsCollectionUrineItem : clsCollectionUrine 
    {
        private int m_intMinutes;
        /// <summary>
        /// 坐标对象
        /// </summary>
        public PointF m_ptPostion = new Point(0,0);

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsCollectionUrineItem() 
        {
            m_intMinutes = 0;
        }
        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="objValue"></param>
        public clsCollectionUrineItem(clsCollectionUrine objValue) 
        {
            if (objValue != null) 
            {
                this.m_strInPatientID = objValue.m_strInPatientID;
                this.m_dtmInPatientDate = objValue.m_dtmInPatientDate;
                this.m_dtmOpenDate = objValue.m_dtmOpenDate;
                this.m_dtmAddDate = objValue.m_dtmAddDate;
                this.m_dmlUrineAmount = objValue.m_dmlUrineAmount;
                this.m_dtmOperateDate = objValue.m_dtmOperateDate;
                this.m_strDescXml = objValue.m_strDescXml;
                this.m_intMinutes = 0;
                this.m_objTag = objValue.m_objTag;
            }
        }
        /// <summary>
        /// 比较是否等于
        /// </summary>
        /// <param name="objA"></param>
        /// <returns></returns>
        public bool m_blnEquals(clsCollectionUrine objA)
        {
            if (objA == null)
            {
                return false;
            }
            return this.m_strInPatientID.Trim().Equals(objA.m_strInPatientID.Trim()) &&
                this.m_dtmInPatientDate.Equals(objA.m_dtmInPatientDate) &&
                this.m_dtmOpenDate.Equals(objA.m_dtmOpenDate) &&
                this.m_dtmAddDate.Equals(objA.m_dtmAddDate);
        }
        /// <summary>
        /// 分钟数
        /// </summary>
        public int m_IntMinutes
        {
            get { return m_intMinutes; }
            set { m_intMinutes = value; }
        }

        /// <summary>
        /// 判断光标是否在对象上面
        /// </summary>
        /// <param name="ptCursor"></param>
        /// <returns></returns>
        public bool m_blnHaveCursor(PointF ptCursor)
        {
            int LENGTH = this.m_dmlUrineAmount.ToString().Trim().Length;
            if (((ptCursor.X >= this.m_ptPostion.X) &&
                (ptCursor.X <= this.m_ptPostion.X + 6 * LENGTH)) &&
                ((ptCursor.Y >= this.m_ptPostion.Y - 2) && (ptCursor.Y <= this.m_ptPostion.Y + 12)))
            {
                return true;
            }
            return false;
        }
    }
}
