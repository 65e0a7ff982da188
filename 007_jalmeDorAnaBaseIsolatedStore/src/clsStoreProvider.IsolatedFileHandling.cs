using System.IO;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.IsolatedStore
{
    public partial class clsStoreProvider
    {
        /// <summary>
        /// 处理本地隔离文件：上传成功则删除；未成功则移到 Compeleted 目录，由 clsDiscScanner 定时补传
        /// </summary>
        private void m_mthHandleIsoloatedFile(clsStoreContent content, bool blnIsUploadSucceed)
        {
            if (content == null || string.IsNullOrEmpty(content.m_strFilePath) || !File.Exists(content.m_strFilePath))
            {
                return;
            }
            if (blnIsUploadSucceed)
            {
                File.Delete(content.m_strFilePath);
                return;
            }
            string strCompletePath = m_strGetCompletePath();
            Directory.CreateDirectory(strCompletePath);
            string strTarget = strCompletePath + Path.GetFileName(content.m_strFilePath);
            if (File.Exists(strTarget))
            {
                File.Delete(strTarget);
            }
            File.Move(content.m_strFilePath, strTarget);
        }
    }
}
