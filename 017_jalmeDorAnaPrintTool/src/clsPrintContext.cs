using System;
using System.Collections.Generic;
using System.Drawing;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// 打印行基类：每行逐次打印自己的内容(m_mthPrintNextLine)，由 clsPrintContext 按顺序调用
    /// </summary>
    public abstract class clsPrintLineBase
    {
        /// <summary>
        /// 本行是否还有未打印的内容
        /// </summary>
        protected bool m_blnHaveMoreLine = true;
        /// <summary>
        /// 本行的打印信息
        /// </summary>
        protected object m_objPrintLineInfo;

        /// <summary>
        /// 本行是否还有未打印的内容
        /// </summary>
        public bool m_BlnHaveMoreLine
        {
            get { return m_blnHaveMoreLine; }
        }

        /// <summary>
        /// 本行登记的签名（标题、修改人），打完内容后由签名栏打印
        /// </summary>
        internal List<KeyValuePair<string, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[]>> m_lstSign
            = new List<KeyValuePair<string, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[]>>();

        /// <summary>
        /// 登记一项签名：标题及其修改人
        /// </summary>
        protected void m_mthAddSign(string p_strTitle, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[] p_objModifyUserArr)
        {
            m_lstSign.Add(new KeyValuePair<string, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[]>(p_strTitle, p_objModifyUserArr));
        }

        /// <summary>
        /// 登记一项签名(病历各段的修改人)：同 m_mthAddSign
        /// </summary>
        protected void m_mthAddSign2(string p_strTitle, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[] p_objModifyUserArr)
        {
            m_mthAddSign(p_strTitle, p_objModifyUserArr);
        }

        /// <summary>
        /// 记录的首次打印时间(由打印上下文的 m_DtmFirstPrintTime 交给每一行)
        /// </summary>
        protected DateTime m_dtmFirstPrintTime = DateTime.MinValue;

        internal void m_mthSetFirstPrintTime(DateTime p_dtmFirstPrintTime)
        {
            m_dtmFirstPrintTime = p_dtmFirstPrintTime;
        }

        /// <summary>
        /// 打印下一行，p_intPosY 为当前纵坐标，打印后下移
        /// </summary>
        public abstract void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText);

        /// <summary>
        /// 重置，以便重新打印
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
    /// 签名栏：依次打印记录的签名行
    /// </summary>
    public class clsPrintRecordSign
    {
        /// <summary>
        /// 签名行
        /// </summary>
        private List<string> m_lstSign = new List<string>();
        /// <summary>
        /// 下一个要打印的签名行
        /// </summary>
        private int m_intCurrentIndex;

        /// <summary>
        /// 是否还有未打印的签名行
        /// </summary>
        public bool m_BlnHaveMoreSign
        {
            get { return m_intCurrentIndex < m_lstSign.Count; }
        }

        /// <summary>
        /// 加入一项签名：标题后接各修改人姓名
        /// </summary>
        internal void m_mthAddSign(string p_strTitle, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[] p_objModifyUserArr)
        {
            System.Text.StringBuilder sbSign = new System.Text.StringBuilder(p_strTitle);
            if (p_objModifyUserArr != null)
            {
                foreach (jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo objUser in p_objModifyUserArr)
                {
                    if (objUser != null && !string.IsNullOrEmpty(objUser.m_strUserName))
                    {
                        sbSign.Append(" ").Append(objUser.m_strUserName);
                    }
                }
            }
            m_lstSign.Add(sbSign.ToString());
        }

        /// <summary>
        /// 清空签名行
        /// </summary>
        internal void m_mthClear()
        {
            m_lstSign.Clear();
            m_intCurrentIndex = 0;
        }

        /// <summary>
        /// 在 (p_intPosX, p_intPosY) 打印下一签名行
        /// </summary>
        public void m_mthPrintNextSign(int p_intPosX, int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (m_intCurrentIndex < m_lstSign.Count)
            {
                p_objGrp.DrawString(m_lstSign[m_intCurrentIndex], p_fntNormalText, Brushes.Black, p_intPosX, p_intPosY);
                m_intCurrentIndex++;
            }
        }

        /// <summary>
        /// 重置，从第一签名行重新打印
        /// </summary>
        public void m_mthReset()
        {
            m_intCurrentIndex = 0;
        }
    }

    /// <summary>
    /// 打印上下文：依次打印各行；一行打完再打下一行，换页由调用者按 m_BlnHaveMoreLine 控制
    /// </summary>
    public class clsPrintContext
    {
        private clsPrintLineBase[] m_objPrintLineArr;
        /// <summary>
        /// 当前打印行的下标
        /// </summary>
        private int m_intCurrentIndex;
        /// <summary>
        /// 签名栏
        /// </summary>
        private clsPrintRecordSign m_objPrintSign;

        public clsPrintContext(params clsPrintLineBase[] p_objPrintLineArr)
        {
            m_objPrintLineArr = (p_objPrintLineArr == null) ? new clsPrintLineBase[0] : p_objPrintLineArr;
            m_intCurrentIndex = 0;
        }

        /// <summary>
        /// 打印信息: 设置时交给每一行(各行按自己的需要取用)
        /// </summary>
        public object m_ObjPrintLineInfo
        {
            get { return m_objPrintLineInfo; }
            set
            {
                m_objPrintLineInfo = value;
                foreach (clsPrintLineBase objLine in m_objPrintLineArr)
                {
                    if (objLine != null)
                    {
                        objLine.m_ObjPrintLineInfo = value;
                    }
                }
            }
        }
        private object m_objPrintLineInfo;

        /// <summary>
        /// 记录的首次打印时间
        /// </summary>
        public DateTime m_DtmFirstPrintTime
        {
            get { return m_dtmFirstPrintTime; }
            set
            {
                m_dtmFirstPrintTime = value;
                foreach (clsPrintLineBase objLine in m_objPrintLineArr)
                {
                    if (objLine != null)
                    {
                        objLine.m_mthSetFirstPrintTime(value);
                    }
                }
            }
        }
        private DateTime m_dtmFirstPrintTime = DateTime.MinValue;

        /// <summary>
        /// 签名栏
        /// </summary>
        public clsPrintRecordSign m_ObjPrintSign
        {
            get { return m_objPrintSign; }
            set { m_objPrintSign = value; }
        }

        /// <summary>
        /// 跳过已经打完的行(空行也跳过)
        /// </summary>
        private void m_mthSkipFinished()
        {
            while (m_intCurrentIndex < m_objPrintLineArr.Length
                && (m_objPrintLineArr[m_intCurrentIndex] == null || !m_objPrintLineArr[m_intCurrentIndex].m_BlnHaveMoreLine))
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
                return m_intCurrentIndex < m_objPrintLineArr.Length;
            }
        }

        /// <summary>
        /// 打印下一行
        /// </summary>
        public void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            m_mthSkipFinished();
            if (m_intCurrentIndex < m_objPrintLineArr.Length)
            {
                m_objPrintLineArr[m_intCurrentIndex].m_mthPrintNextLine(ref p_intPosY, p_objGrp, p_fntNormalText);
            }
        }

        /// <summary>
        /// 签名栏是否已取得各行登记的签名
        /// </summary>
        private bool m_blnSignCollected;

        /// <summary>
        /// 是否还有未打印的签名行（首次询问时取各行登记的签名）
        /// </summary>
        public bool m_BlnHaveMoreSign
        {
            get
            {
                if (m_objPrintSign == null)
                {
                    return false;
                }
                if (!m_blnSignCollected)
                {
                    m_objPrintSign.m_mthClear();
                    foreach (clsPrintLineBase objLine in m_objPrintLineArr)
                    {
                        if (objLine != null)
                        {
                            foreach (KeyValuePair<string, jalmeDor.Base.Control.ctlRichTextBox.clsModifyUserInfo[]> objSign in objLine.m_lstSign)
                            {
                                m_objPrintSign.m_mthAddSign(objSign.Key, objSign.Value);
                            }
                        }
                    }
                    m_blnSignCollected = true;
                }
                return m_objPrintSign.m_BlnHaveMoreSign;
            }
        }

        /// <summary>
        /// 打印下一签名行
        /// </summary>
        public void m_mthPrintNextSign(int p_intPosX, int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (m_objPrintSign != null)
            {
                m_objPrintSign.m_mthPrintNextSign(p_intPosX, p_intPosY, p_objGrp, p_fntNormalText);
            }
        }

        /// <summary>
        /// 重置所有行和签名栏，从头打印
        /// </summary>
        public void m_mthReset()
        {
            m_intCurrentIndex = 0;
            m_blnSignCollected = false;
            foreach (clsPrintLineBase objLine in m_objPrintLineArr)
            {
                if (objLine != null)
                {
                    objLine.m_mthReset();
                }
            }
            if (m_objPrintSign != null)
            {
                m_objPrintSign.m_mthReset();
            }
        }
    }

    /// <summary>
    /// 打印日期信息（打印工具初始化时建立）
    /// </summary>
    public class clsPrintDateInfo
    {
    }
}
