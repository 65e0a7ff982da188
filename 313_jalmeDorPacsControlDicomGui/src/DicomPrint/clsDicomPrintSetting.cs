/*
 * Serializable holder for one DICOM print setup. It holds a printer name, AE titles, host and
 * port, film and job options as strings, density bounds, a film label and a default-printer flag.
 */
using System;

namespace jalmeDor.Pacs.Control.Dicom.Gui.DicomPrint
{ 
    /// <summary>
    /// Every field is public and none is marked NonSerialized, so all of them are written. The
    /// empty constructor leaves each field at its default value.
    /// </summary>
    [Serializable]

    public class clsDicomPrintSetting
    {
        public string strPrintName,
            strAE_Title,
            strHostName;
        public int intPort;
        public string strSCUAE_Title,
        strFilmFormat,
        strJobPrior,
        strJobCopies,
        strJobMedium,
        strFilmOrientation,
        strFilmSize,
        strFilmDestination,
        strFilmResolution,
        strFilmMagnification,
        strFilmSmoothing,
        strFilmTrim,
        strFilmBorder;
        public int intMinDensity, intMaxDensity, intEmpty;
        public string strFilmLabel;


        /// <summary>
        /// 是否默认打印机
        /// </summary>
        public bool blnDefaultPrinter; 
       
        public clsDicomPrintSetting()
        { 
        }
    }
}
