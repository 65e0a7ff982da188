using System;
using System.IO;
using System.IO.Pipes;
using System.Windows;

namespace jalmeDor.EmrEditor.Plug.PrintPreview
{
    /// <summary>
    /// 打印预览程序：参数由命令行给出（管道名、页眉高度、页脚高度、页边距），
    /// 病历文档 (XAML) 由编辑器经命名管道送来 (clsPrintDocumentCmd.m_mthSendByNamedPipe)。
    /// </summary>
    public class App : Application
    {
        public string m_strPipeName;
        public double m_dblHeaderHeight;
        public double m_dblFooterHeight;
        public Thickness m_thickness;
        public bool m_blnSilent;

        /// <summary>连上命名管道 m_strPipeName，读出全部文档文本。</summary>
        public string m_strLoadDocmentStringFromPipe()
        {
            using (NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", m_strPipeName, PipeDirection.In))
            {
                pipeClient.Connect();
                using (StreamReader sr = new StreamReader(pipeClient))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
