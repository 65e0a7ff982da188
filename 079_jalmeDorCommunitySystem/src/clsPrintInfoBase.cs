using System;
using System.Drawing;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 打印内容项基类: 每项逐行打印自己的内容(m_mthPrintNextLine), 由 clsPrintContext 按顺序调用
    /// </summary>
    public abstract class clsPrintInfoBase
    {
        /// <summary>
        /// 本项是否还有未打印的行
        /// </summary>
        protected bool m_blnHaveMoreLine = true;
        /// <summary>
        /// 本项的打印信息
        /// </summary>
        protected object m_objPrintLineInfo;

        /// <summary>
        /// 本项是否还有未打印的行
        /// </summary>
        public bool m_BlnHaveMoreLine
        {
            get { return m_blnHaveMoreLine; }
        }

        /// <summary>
        /// 打印下一行, p_intPosY 为当前纵坐标, 打印后下移
        /// </summary>
        public abstract void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText);

        /// <summary>
        /// 重置, 以便重新打印
        /// </summary>
        public abstract void m_mthReset();

        /// <summary>
        /// 打印信息
        /// </summary>
        public virtual object m_ObjPrintLineInfo
        {
            get { return m_objPrintLineInfo; }
            set { m_objPrintLineInfo = value; }
        }
    }

    /// <summary>
    /// 打印内容项的打印信息数组(m_ObjPrintLineInfo)各元素的下标: 内容、标题、标题X、内容X、内容宽度、内容是否另起一行(1 另起)
    /// </summary>
    public enum enmPrintArrElement
    {
        Content = 0,
        Title = 1,
        TitlePosX = 2,
        ContentPosX = 3,
        ContentWidth = 4,
        IsAtNextLine = 5
    }

    /// <summary>
    /// 打印上下文: 依次打印各内容项的行; 一项打完再打下一项, 换页由调用者按 m_BlnHaveMoreLine 控制
    /// </summary>
    public class clsPrintContext
    {
        private clsPrintInfoBase[] m_objPrintInfoArr;
        /// <summary>
        /// 当前打印项的下标
        /// </summary>
        private int m_intCurrentIndex;

        public clsPrintContext(params clsPrintInfoBase[] p_objPrintInfoArr)
        {
            m_objPrintInfoArr = (p_objPrintInfoArr == null) ? new clsPrintInfoBase[0] : p_objPrintInfoArr;
            m_intCurrentIndex = 0;
        }

        /// <summary>
        /// 跳过已经打完的项(空项也跳过)
        /// </summary>
        private void m_mthSkipFinished()
        {
            while (m_intCurrentIndex < m_objPrintInfoArr.Length
                && (m_objPrintInfoArr[m_intCurrentIndex] == null || !m_objPrintInfoArr[m_intCurrentIndex].m_BlnHaveMoreLine))
            {
                m_intCurrentIndex++;
            }
        }

        /// <summary>
        /// 是否还有未打印的行
        /// </summary>
        public bool m_BlnHaveMoreLine
        {
            get
            {
                m_mthSkipFinished();
                return m_intCurrentIndex < m_objPrintInfoArr.Length;
            }
        }

        /// <summary>
        /// 打印下一行
        /// </summary>
        public void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            m_mthSkipFinished();
            if (m_intCurrentIndex < m_objPrintInfoArr.Length)
            {
                m_objPrintInfoArr[m_intCurrentIndex].m_mthPrintNextLine(ref p_intPosY, p_objGrp, p_fntNormalText);
            }
        }

        /// <summary>
        /// 重置所有项, 从头打印
        /// </summary>
        public void m_mthReset()
        {
            m_intCurrentIndex = 0;
            foreach (clsPrintInfoBase objItem in m_objPrintInfoArr)
            {
                if (objItem != null)
                {
                    objItem.m_mthReset();
                }
            }
        }
    }
}
