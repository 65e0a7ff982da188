/*
 * Holds one imaging report picture with its index, flag, size and raw bytes, and finds the largest
 * size over a set of pictures.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using System;
    using System.Drawing;
    using jalmeDor.Base.ValueObject;

    [Serializable]
    public class clsImageReportPicture : clsJALMEDOR_BaseVO
    {
        #pragma warning disable 1591
        public int m_intIndexNO;
        public int m_intPictureFlag;
        private Image m_objImageValue;
        public float m_fltWidth;
        public float m_fltHeight;
        /// <summary>
        /// The byte array is independent of m_objImage; setting one does not update the other.
        /// </summary>
        public byte[] m_objByteArr;

        public Image m_objImage
        {
            get
            {
                return this.m_objImageValue;
            }
            set
            {
                m_objImageValue = value;
                // Width and height follow the image only when it is non-null; assigning null keeps
                // the previous size, so m_szGetLargestSize still counts it.
                if (m_objImageValue != null)
                {
                    m_fltWidth = m_objImageValue.Width;
                    m_fltHeight = m_objImageValue.Height;
                }
            }
        }

        public String m_strPictureID = "";
        public String m_strReportID = "";

        #pragma warning restore 1591

        /// <summary>
        /// 提取图象最大的长宽
        /// </summary>
        /// <param name="objPicArr"></param>
        /// <returns></returns>
        public static SizeF m_szGetLargestSize(clsImageReportPicture[] objPicArr)
        {
            float fltWidth = 0, fltHeight = 0;
            // A null array or null entries are skipped, giving 0 by 0 when nothing is counted.
            if (objPicArr != null)
            {
                for (int i = 0; i < objPicArr.Length; i++)
                    if (objPicArr[i] != null)
                    {
                        // Width and height are maximised separately, so pictures of 100x40 and
                        // 60x80 give 100x80, a size no single picture has.
                        if (objPicArr[i].m_fltWidth > fltWidth)
                            fltWidth = objPicArr[i].m_fltWidth;
                        if (objPicArr[i].m_fltHeight > fltHeight)
                            fltHeight = objPicArr[i].m_fltHeight;
                    }
            }
            return new SizeF(fltWidth, fltHeight);
        }
    }
}
