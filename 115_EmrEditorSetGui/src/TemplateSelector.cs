/*
 * Picks a DataTemplate for each item from a numeric type index. A TextBlockVo supplies the index
 * through m_intTextBlockExtType and a clsTextBlockRelCondition through m_intTextBlockType. The
 * index maps to one of five named templates or to an entry of an extra array. When the mapped
 * template is null, the selector falls back to the last named template that is set, or to the base
 * selector's result. The index is held in a field, so an item of any other type reuses the index
 * left by the previous call or set through m_intTemplateIndex.
 */
using System.Windows.Controls;
using System.Windows;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    public class TemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Kept between calls rather than being local, so the index survives into the next
        /// SelectTemplate call when the item sets no new value.
        /// </summary>
        private int intTemplateIndex = 0;

        /// <summary>
        /// Extra templates for indexes above 5. Because 6, 7 and 8 are routed to TmpFirst, only
        /// indexes of 9 and above actually read this array.
        /// </summary>
        private DataTemplate[] tmpArrMore;

        public int m_intTemplateIndex
        {
            get { return intTemplateIndex; }
            set { intTemplateIndex = value; }
        }

        public DataTemplate TmpFirst { get; set; }
        public DataTemplate TmpSecond { get; set; }
        public DataTemplate TmpThird { get; set; }
        public DataTemplate TmpFourth { get; set; }
        public DataTemplate TmpFifth { get; set; }
        /// <summary>
        /// Written by SelectTemplate as the result of the latest call; setting it from outside has
        /// no effect because each call resets it.
        /// </summary>
        public DataTemplate TmpSelected { get; set; }

        public DataTemplate[] TmpArrMore
        {
            get { return tmpArrMore; }
            set { tmpArrMore = value; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is TextBlockVo)
            {
                TextBlockVo _Textblockvo = item as TextBlockVo;
                if (_Textblockvo != null)
                    intTemplateIndex = _Textblockvo.m_intTextBlockExtType;
            }
            if(item is clsTextBlockRelCondition)
            {
                clsTextBlockRelCondition _TextblockRel = item as clsTextBlockRelCondition;
                if(_TextblockRel != null)
                    intTemplateIndex = _TextblockRel.m_intTextBlockType;
            }

            TmpSelected = null;
            switch (intTemplateIndex)
            {
                // Indexes 6 to 8 share TmpFirst with 1, so these cases win over the array lookup
                // in the default branch.
                case 1:
                case 6:
                case 7:
                case 8:
                    if (TmpFirst != null)
                        TmpSelected = TmpFirst;
                    break;
                case 2:
                    if (TmpSecond != null)
                        TmpSelected = TmpSecond;
                    break;
                case 3:
                    if (TmpThird != null)
                        TmpSelected = TmpThird;
                    break;
                case 4:
                    if (TmpFourth != null)
                        TmpSelected = TmpFourth;
                    break;
                case 5:
                    if (TmpFifth != null)
                        TmpSelected = TmpFifth;
                    break;
                default:
                    if (intTemplateIndex > 5)
                    {
                        if (tmpArrMore != null && tmpArrMore.Length > 0)
                        {
                            // Index 9 gives intNo 4, which needs an array of length 4 or more and
                            // returns element [3]; a shorter array leaves TmpSelected null and
                            // triggers the fallback.
                            int intNo = intTemplateIndex - 5;
                            if (!(tmpArrMore.Length < intNo))
                                TmpSelected = tmpArrMore[intNo - 1];
                        }
                    }
                    break;
            }
            {
                //无选择的模板使用原有默认的模板配置方式
                if (TmpSelected == null)
                {
                    // The base result is used only when all five named templates are null.
                    // Otherwise the checks below overwrite it, and the last non-null one wins, so
                    // TmpFifth has the highest priority.
                    TmpSelected = base.SelectTemplate(item, container);
                    if (TmpFirst != null)
                        TmpSelected = TmpFirst;
                    if (TmpSecond != null)
                        TmpSelected = TmpSecond;
                    if (TmpThird != null)
                        TmpSelected = TmpThird;
                    if (TmpFourth != null)
                        TmpSelected = TmpFourth;
                    if (TmpFifth != null)
                        TmpSelected = TmpFifth;
                }
            }


            // TmpSelected is reset at the start of each call, so an earlier item's template is not
            // reused.
            return TmpSelected;
        }

    }
}
