using System;
using System.Drawing;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 描述: 
    /// 为什么会有这个类？因为image无法序列化。要序列化使用，就必须转型为byte[]。
    /// 所以就建立这个类。
    /// </summary>
    [Serializable]
    public class clsPictureBoxValue : IDisposable
    {
        private string m_strPictureBoxName = "";

        /// <summary>
        /// 控件名字
        /// </summary>
        public string m_StrPictureBoxName
        {
            get { return m_strPictureBoxName; }
            set { m_strPictureBoxName = value; }
        }


        /// <summary>
        /// 后台图（只对图画进行序列化）
        /// </summary>
        public Image m_imgBack;

        /// <summary>
        /// 前台图
        /// </summary>
        public Image m_imgFront;

        /// <summary>
        /// save down 图片用的字节
        /// </summary>
        public byte[] m_bytImage;

        /// <summary>
        /// 背影颜色
        /// </summary>
        public Color clrBack;

        /// <summary>
        /// 当前宽
        /// </summary>
        public int intWidth;

        /// <summary>
        /// 当前高
        /// </summary>
        public int intHeight;

        /// <summary>
        /// 原始宽
        /// </summary>
        public int intOriginalWidth;

        /// <summary>
        /// 原始高
        /// </summary>
        public int intOriginalHeight;

        /// <summary>
        /// 快癒図を取得するため
        /// </summary>
        public int intImgID;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strREMARK_VCHR;

        /// <summary>
        /// 记录单编号
        /// </summary>
        public string m_strRecordID;

        /// <summary>
        /// 控件ID
        /// </summary>
        public string m_strCONTROLID;

        /// <summary>
        /// 采集方式
        /// </summary>
        public int m_intCaptureType;

        /// <summary>
        /// 当前宽
        /// </summary>
        public int  宽
        {
            get
            {
                return intWidth;
            }
            set
            {
                // Zero or negative widths are ignored and the old value stays. intWidth itself is
                // public and can still be set to anything. Example: 宽 = -5 leaves intWidth
                // unchanged.
                if (value > 0)
                {
                    intWidth = value;
                }
            }
        }

        /// <summary>
        /// 当前高
        /// </summary>
        public int  高
        {
            get
            {
                return intHeight;
            }
            set
            {
                // Same rule for the height: only positive values replace intHeight.
                if (value > 0)
                {
                    intHeight = value;
                }
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Disposes both images and drops the byte buffer. Each field is nulled, so a second call
        /// does nothing more. The size, colour and ID fields are left untouched.
        /// </summary>
        public void Dispose()
        {
            if (m_imgBack != null)
            {
                // Image holds unmanaged GDI+ resources, so it is disposed here rather than left to
                // the garbage collector.
                m_imgBack.Dispose();
                m_imgBack = null;
            }
            m_bytImage = null;
            if (m_imgFront != null)
            {
                m_imgFront.Dispose();
                m_imgFront = null;
            }
        }

        #endregion
    }
}
