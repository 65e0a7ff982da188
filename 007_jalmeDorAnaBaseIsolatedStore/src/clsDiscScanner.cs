/*
 * Uploads saved records found in the completed store folder and deletes each file once its upload
 * is confirmed. m_mthScan lists every file in that folder and its subfolders, restores each one
 * through clsStoreProvider and passes it to Upload. A file whose upload fails or throws stays on
 * disk and is tried again on a later scan.
 */
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;
using System.IO;
using System.Collections.Concurrent;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.IsolatedStore
{
    public class clsDiscScanner
    {
        private Queue<clsStoreContent> m_lstContent = new Queue<clsStoreContent>();
        public void m_mthScan()
        {
            clsStoreProvider provider = new clsStoreProvider();
            string strPath = provider.m_strGetCompletePath();
            if (Directory.Exists(strPath))
            {
                string[] strFilePath = System.IO.Directory.GetFiles(strPath, "*.*", SearchOption.AllDirectories);
                foreach (var itmstrFilePath in strFilePath)
                {
                    clsStoreContent objStoreContent = provider.Restore(itmstrFilePath);
                    Upload(objStoreContent);
                }
            }
        }

        private void Upload(clsStoreContent content)
        {
            bool blnIsUploadSucceed = false;
            try
            {
                var blnUpload = clsServiceProxyFactory.Create<Inf_clsStoreService>();
                // The record counts as uploaded only when both service calls return 1. Because of
                // the &&, m_lngEndCollection runs only after m_lngRecover has returned 1.
                if (blnUpload.m_lngRecover(content, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == 1
                    && blnUpload.m_lngEndCollection(content.m_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == 1)
                {
                    blnIsUploadSucceed = true;
                }
            }
            catch
            {
                blnIsUploadSucceed = false;
            }

            // Any exception above leaves the flag false, so the file is kept. Restore set
            // m_strFilePath to the file the record was read from.
            if (blnIsUploadSucceed && File.Exists(content.m_strFilePath))
            {
                File.Delete(content.m_strFilePath);
            }
        }
    }
}
