/*
 * ComboBox that, when built at run time, fills itself with paragraph entries from
 * clsPrapSelDomain, turning each clsParagraphVo's ID and name into a ParagraphVo in its
 * ItemsSource.
 */
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using Emr.EditorValueObject;

using jalmeDor;

namespace Emr.EditorSet.Gui
{
    public class ctlPrapSelect : ComboBox
    {
        clsPrapSelDomain m_objDomain = new clsPrapSelDomain();
        public ctlPrapSelect()
        {
            // In the designer the domain call is skipped and ItemsSource stays unset.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                ObservableCollection<ParagraphVo> outCollection = new ObservableCollection<ParagraphVo>();
                clsParagraphVo[] arrParagraph = null;
                m_objDomain.m_lngGetParagraphList(out arrParagraph);
                // A null or empty result still binds an empty collection, so the list is empty
                // rather than unset.
                if (arrParagraph != null && arrParagraph.Length > 0)
                {
                    foreach (clsParagraphVo Para in arrParagraph)
                    {
                        ParagraphVo item = new ParagraphVo();
                        item.m_strParagraphId = Para.m_strParagraphID;
                        item.m_strParagraphName = Para.m_strParagraphName;
                        outCollection.Add(item);
                    }
                }
                this.ItemsSource = outCollection;
            }
        }
    }
}
