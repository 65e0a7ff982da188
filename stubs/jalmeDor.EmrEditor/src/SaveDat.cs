// Stand-in for the EMR editor engine (jalmeDor.EmrEditor): members that the file commands of the save plug-in
// (170 jalmeDor.EmrEditor.Plug.SaveDat) call on the editor and the command base (TreeHelper.TryFindParent: Editor.cs).
// Plain WPF: the document is read from / written to a XAML file chosen in a file dialog. Not a rebuilt editor.
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

namespace jalmeDor.EmrEditor.Core
{
    public abstract partial class CommandBase
    {
        /// <summary>命令所属的编辑器模式：0 各模式，1 设计模式。</summary>
        public virtual int m_intIsDesignMode()
        {
            return 0;
        }

        /// <summary>命令是否属于编辑（修改文档）的命令。</summary>
        public virtual bool m_blnIsEditMode()
        {
            return false;
        }
    }
}

namespace jalmeDor.EmrEditor.Controls
{
    public partial class Editor
    {
        private const string c_strXamlFilter = "病历文件 (*.xaml)|*.xaml|所有文件 (*.*)|*.*";

        /// <summary>当前文档对应的文件（打开或另存为之后）。</summary>
        public string m_strFileName;

        /// <summary>打开：选择 XAML 文件，载入为当前文档。</summary>
        public void m_mthLoadOpenFileDialog()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = c_strXamlFilter;
            if (dlg.ShowDialog() == true)
                m_mthLoadFile(dlg.FileName);
        }

        /// <summary>病历恢复：选择先前保存（备份）的 XAML 文件，载入为当前文档。</summary>
        public void m_mthRecoveryOpenFileDialog()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = c_strXamlFilter;
            dlg.Title = "病历恢复";
            if (!string.IsNullOrEmpty(m_strFileName))
                dlg.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(m_strFileName));
            if (dlg.ShowDialog() == true)
                m_mthLoadFile(dlg.FileName);
        }

        /// <summary>另存为：选择文件，把文档存为 XAML。</summary>
        public void m_mthSaveWithDialog()
        {
            string strFile = m_strAskSaveFile("另存为");
            if (strFile != null)
                m_mthSaveFile(strFile);
        }

        /// <summary>保存：存到当前文件；还没有文件时同另存为。</summary>
        public void m_mthSaveWithNoDialog()
        {
            if (string.IsNullOrEmpty(m_strFileName))
                m_mthSaveWithDialog();
            else
                m_mthSaveFile(m_strFileName);
        }

        /// <summary>保存页模板：文档存为一个 XAML 模板文件。</summary>
        public void m_mthSavePageTemplate()
        {
            string strFile = m_strAskSaveFile("保存页模板");
            if (strFile != null)
                File.WriteAllText(strFile, XamlWriter.Save(this.Document));
        }

        /// <summary>导出病历：文档导出为 XAML 文件（不改变当前文件）。</summary>
        public void m_mthExportXamlWithDialog()
        {
            string strFile = m_strAskSaveFile("导出病历");
            if (strFile != null)
                File.WriteAllText(strFile, XamlWriter.Save(this.Document));
        }

        private string m_strAskSaveFile(string p_strTitle)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = c_strXamlFilter;
            dlg.Title = p_strTitle;
            dlg.DefaultExt = ".xaml";
            return dlg.ShowDialog() == true ? dlg.FileName : null;
        }

        private void m_mthLoadFile(string p_strFile)
        {
            using (FileStream fs = File.OpenRead(p_strFile))
            {
                FlowDocument doc = XamlReader.Load(fs) as FlowDocument;
                if (doc != null)
                {
                    this.Document = doc;
                    m_mthInitElement(doc);
                    m_strFileName = p_strFile;
                }
            }
        }

        private void m_mthSaveFile(string p_strFile)
        {
            File.WriteAllText(p_strFile, XamlWriter.Save(this.Document));
            m_strFileName = p_strFile;
        }
    }
}
