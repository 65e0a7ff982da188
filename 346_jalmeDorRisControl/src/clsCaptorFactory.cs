/*
 * Chooses which image capture implementation to build from a card type read from an XML settings
 * file under the application startup folder. GetCaptor first refreshes the static card type from
 * that file, then maps codes 0 to 3 to their capture classes and any other value to
 * ctlVoidCapture.
 */
using System;
using System.Xml;


namespace jalmeDor.Ris.Control
{
    public class clsCaptorFactory
    {
        #region  获取图像捕获卡工厂类
          
        private static string XMLFile = System.Windows.Forms.Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";


        /// <summary>
        /// Static, so a value read earlier stays in place whenever a later read finds the file
        /// missing or unreadable.
        /// </summary>
        private static string m_strCaptureCardType = "4";  //默认为无卡
        public static ICapture GetCaptor()               //捕获卡工厂
        {
            m_mthGetCardType();
            ICapture objCaptor = null;
            switch (m_strCaptureCardType)
            {
                case "0":                                 //0：湖南金沙
                    objCaptor = new ctlSDK2000Capture();
                    break;
                case "1":                                //1：长沙AV800
                    objCaptor = new ctlAV800Capture();
                    break;
                case "2":                                //2：海南维能
                    objCaptor = new ctlWNVCapture();
                    break;
                case "3":                                //3：L30
                    objCaptor = new ctlOKCapture();
                    break;
                default :
                    objCaptor = new ctlVoidCapture();
                    break ;
            }
            return objCaptor;
        }

        #endregion

        /// <summary>
        /// Reads the type attribute of the setting child under the first BUltraSoundCaptureCardType
        /// element; any exception is swallowed and the previous card type is kept.
        /// </summary>
        private static void m_mthGetCardType()
        {
            try
            {
                if (System.IO.File.Exists(XMLFile) == true)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(XMLFile);


                    System.Xml.XmlNode nodes1 = xmlDocument.DocumentElement.SelectNodes("BUltraSoundCaptureCardType")[0];
                    System.Xml.XmlNode node = nodes1.SelectSingleNode("setting");
                    if (nodes1 != null)
                    {
                        try
                        {
                            // Trimmed so surrounding spaces still match the case labels, e.g. " 3
                            // " selects ctlOKCapture.
                            m_strCaptureCardType = node.Attributes["type"].Value.ToString().Trim();

                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
