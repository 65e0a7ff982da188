/*
 * Holds one serializable set of 3D reconstruction settings as a name plus public int fields,
 * several of them paired upper and lower bounds.
 */
namespace jalmeDor.Pacs.ValueObject
{
    [System.Serializable()]
    public class cls3DReconstructionVO
    {
        public string m_strName=string.Empty;
        public int m_intClassify;
        public int m_intIndex;
        public int m_intThresholdValue_1;
        public int m_intThresholdValue_2;
        public int m_intOpacity;
        public int m_intOpacityLower;
        /// <summary>
        /// Bound defaults are -1500 to 1500 for threshold, -1500 to 5200 for gray scale, 0 to 10
        /// for light and 0 to 100 for opacity; nothing in this class clamps values to them.
        /// </summary>
        public int m_intUpperThreshold=1500;
        public int m_intLowerThreshold=-1500;
        public int m_intOpacityUpper=100;
        public int m_intPixelR;
        public int m_intPixelG;
        public int m_intPixelB;
        public int m_intGrayScale;
        public int m_intGrayScaleUpper=5200;
        public int m_intGrayScaleLower=-1500;
        public int m_intLightValue;
        public int m_intLightValueUpper=10;
        public int m_intLightValueLower;
        
    }
}
