/*
 * WPF user control whose code only loads its markup layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// ctlDiagnosisSet.xaml 的交互逻辑
    /// </summary>
    public partial class ctlDiagnosisSet : UserControl
    {
        public ctlDiagnosisSet()
        {
            // Without this call, the markup content never loads and the control shows nothing.
            InitializeComponent();
        }
    }
}
