/*
 * Defines a fixed set of string names for DICOM print-node settings, each value spelled exactly
 * like its identifier without the "str" prefix. The class holds no state and no methods. Because
 * the members are const, their text is built into any calling code at compile time, so renaming a
 * value means recompiling that code too.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    using System.Windows.Forms;

    public class clsPrintNode
    {

        #region strDicomPrinter = "DicomPrinter"

        public const string strDicomPrinter = "DicomPrinter";
        #endregion 
        #region strPrintName = "PrintName"

        public const string strPrintName = "PrintName";
        #endregion 
        #region strAE_Title = "AE_Title"

        /// <summary>
        /// This key and SCUAE_Title further down are two separate names, and only the "SCU" prefix
        /// tells them apart.
        /// </summary>
        public const string strAE_Title = "AE_Title";
        #endregion 
        #region strHostName = "HostName"

        public const string strHostName = "HostName";
        #endregion 
        #region strPort = "Port"

        /// <summary>
        /// Only the key name lives here. Nothing in this class checks that a value stored under it
        /// is a number or a valid port.
        /// </summary>
        public const string strPort = "Port";
        #endregion 
        #region strFilmFormat = "FilmFormat"

        public const string strFilmFormat = "FilmFormat";
        #endregion 
        #region strJobPrior = "JobPrior"

        public const string strJobPrior = "JobPrior";
        #endregion 
        #region strJobCopies = "JobCopies"

        public const string strJobCopies = "JobCopies";
        #endregion 
        #region strJobMedium = "JobMedium"

        public const string strJobMedium = "JobMedium";
        #endregion 
        #region strFilmOrientation = "FilmOrientation"

        public const string strFilmOrientation = "FilmOrientation";
        #endregion 
        #region strFilmSize = "FilmSize"

        public const string strFilmSize = "FilmSize";
        #endregion 
        #region strFilmResolution = "FilmResolution"

        public const string strFilmResolution = "FilmResolution";
        #endregion 
        #region strFilmDestination = "FilmDestination"

        public const string strFilmDestination = "FilmDestination";
        #endregion 
        #region strFilmMagnification = "FilmMagnification"

        public const string strFilmMagnification = "FilmMagnification";
        #endregion 
        #region strFilmSmoothing = "FilmSmoothing"

        public const string strFilmSmoothing = "FilmSmoothing";
        #endregion 
        #region strFilmTrim = "FilmTrim"

        public const string strFilmTrim = "FilmTrim";
        #endregion 
        #region strFilmBorder = "FilmBorder"

        public const string strFilmBorder = "FilmBorder";
        #endregion 
        #region strMinDensity = "MinDensity"

        /// <summary>
        /// MinDensity and MaxDensity are independent keys, and nothing here requires the minimum to
        /// be no larger than the maximum.
        /// </summary>
        public const string strMinDensity = "MinDensity";
        #endregion 
        #region strMaxDensity = "MaxDensity"

        public const string strMaxDensity = "MaxDensity";
        #endregion 
        #region strEmpty = "Empty"
        
        /// <summary>
        /// The value is the five-letter word "Empty", not String.Empty, so comparing it with an
        /// empty string returns false.
        /// </summary>
        public const string strEmpty = "Empty";
        #endregion 
        #region strFilmLabel = "FilmLabel"
        
        /// <summary>
        /// FilmLabel is the only film-related key after Empty. The film settings are otherwise
        /// grouped from FilmFormat through FilmBorder.
        /// </summary>
        public const string strFilmLabel = "FilmLabel";
        #endregion
        #region strDefaultPrinter = "DefaultPrinter"

        public const string strDefaultPrinter = "DefaultPrinter"; // 用于获取默认打印机名称
        #endregion
        #region strSCUAE_Title = "SCUAE_Title"

        public const string strSCUAE_Title = "SCUAE_Title"; // AE的Tilte值
        #endregion
        #region strLastPrintConfig = "LastPrintConfig"

        public const string strLastPrintConfig = "LastPrintConfig"; // 最后一次打印的打印机
        #endregion
    }
}
