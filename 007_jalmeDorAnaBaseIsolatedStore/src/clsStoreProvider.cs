/*
 * Saves clsStoreContent records as binary files in a store folder next to the executing assembly,
 * one file for each patient ID and open time, and reads them back. Every path comes from
 * m_strGenerateFileName, so writers and readers use the same names. m_mthFinish restores a record,
 * then either uploads it or passes it straight to m_mthHandleIsoloatedFile. Upload does not delete
 * the file itself.
 */
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace jalmeDor.Ana.Base.IsolatedStore
{
    /// <summary>
    /// Contract for saving, loading (by patient ID, modality and UID) and deleting structured
    /// documents, and for adding, modifying and deleting single elements.
    /// </summary>
    interface IStructuredDataProvider
    {
        void Save(clsStructuredDocument document);
        clsStructuredDocument Load(string patientID, string modality, string uid);
        void Delete(clsStructuredDocument document);
        void Modify(clsStructuredElement e);
        void Add(clsStructuredElement e);
        void Delete(clsStructuredElement e);
    }

    public partial class clsStoreProvider
    {
        public void Store(clsStoreContent objContent)
        {
            // A record without a patient ID is skipped silently, because the ID is the first part
            // of the file name.
            if (objContent == null || objContent.m_objRecord == null || string.IsNullOrEmpty(objContent.m_objRecord.m_strInPatientID))
            {
                return;
            }
            string strFileName = m_strGenerateFileName(objContent.m_objRecord.m_strInPatientID, objContent.m_objRecord.m_dtmOpenDate);
            // A failed write is tried once more after 5 seconds; a second failure is only logged.
            for (int intAttempt = 1; intAttempt <= 2; intAttempt++)
            {
                try
                {
                    // FileMode.Create replaces any existing file, so storing again for the same
                    // patient and open time overwrites the earlier record.
                    using (var st = new FileStream(strFileName, FileMode.Create))
                    {
                        var f = new BinaryFormatter();
                        f.Serialize(st, objContent);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError(ex);
                    if (intAttempt == 1)
                        System.Threading.Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// Lists only files directly in the store folder. Files in the Compeleted subfolder are
        /// left out because this GetFiles call does not search subfolders.
        /// </summary>
        public string[] GetStoreList()
        {
            return Directory.GetFiles(m_strGetStorePath());
        }

        private string m_strGenerateFileName(string strInPatientID, DateTime dtmOpen)
        {
            string strDirPath = m_strGetStorePath();
            if (!File.Exists(strDirPath))
            {
                Directory.CreateDirectory(strDirPath);
            }
            // The name is the patient ID, then "@", then the open time as 14 digits from year to
            // second, then ".dcm". Two records for one patient opened in the same second therefore
            // share one file.
            string strStoreFileName = strInPatientID + "@" + dtmOpen.ToString("yyyyMMddHHmmss") + ".dcm";
            return strDirPath + strStoreFileName;
        }

        public void m_mthClearTempFile(string strInPatientID, DateTime dtmOpen)
        {
            string strStorageFilePath = m_strGenerateFileName(strInPatientID, dtmOpen);
            if (File.Exists(strStorageFilePath))
            {
                File.Delete(strStorageFilePath);
            }
        }


        /// <summary>
        /// If no file exists, the call does nothing. When recovery is requested, the service result
        /// decides the flag passed to m_mthHandleIsoloatedFile; otherwise the handler gets true.
        /// </summary>
        public void m_mthFinish(string strInPatientID, DateTime dtmOpen, bool blnIsNeedRecover)
        {
            string strStorageFilePath = m_strGenerateFileName(strInPatientID, dtmOpen);
            clsStoreContent content = Restore(strStorageFilePath);
            if (content == null)
            {
                return;
            }
            if (blnIsNeedRecover)
            {
                Upload(content, true);
            }
            else
            {
                m_mthHandleIsoloatedFile(content, true);
            }
        }

        public string m_strGetStorePath()
        {
            // The trailing backslash lets m_strGenerateFileName add the file name by plain
            // concatenation.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ana.Store\\";
        }

        public string m_strGetCompletePath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Ana.Store\\Compeleted\\";
        }

        public clsStoreContent Get(string strInPatientID, DateTime dtmOpen)
        {
            string strFileName = m_strGenerateFileName(strInPatientID, dtmOpen);
            return Restore(strFileName);
        }

        public clsStoreContent Restore(string strPath)
        {
            clsStoreContent content = null;
            // A missing file gives null rather than an exception, and m_mthFinish checks for that.
            // Deserialization errors are not caught here.
            if (File.Exists(strPath))
            {
                using (var st = new FileStream(strPath, FileMode.Open))
                {
                    var f = new BinaryFormatter();
                    content = (clsStoreContent)f.Deserialize(st);
                    // The path is stored on the restored object so later steps can find and delete
                    // its file.
                    content.m_strFilePath = strPath;
                }
            }
            return content;
        }

        public void Upload(clsStoreContent content, bool blnIsHandleIsoloatedFile)
        {
            bool blnIsUploadSucceed = false;
            // With no database available, the service is not called and the upload counts as
            // failed.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                try
                {
                    var blnUpload = clsServiceProxyFactory.Create<Inf_clsStoreService>();
                    // Only m_lngRecover is called here. A return of 1 means success; any other
                    // value or an exception means failure.
                    if (blnUpload.m_lngRecover(content, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == 1)
                    {
                        blnIsUploadSucceed = true;
                    }
                }
                catch
                {
                    blnIsUploadSucceed = false;
                }
            }
            else
            {
                blnIsUploadSucceed = false;
            }
            if (blnIsHandleIsoloatedFile)
            {
                m_mthHandleIsoloatedFile(content, blnIsUploadSucceed);
            }
        }
    }
}
