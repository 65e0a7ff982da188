/*
 * Holds one advice type row for binding: an order category id, type text and query text, plus a
 * selection flag that notifies through OnPropertyChanged whenever it is set.
 */
namespace Emr.EditorSet.Gui
{
  public class clsAdviceType:clsModuelBase
    {
      private bool IsTypeSelect;
      public bool m_blnTypeSelect
      {
          get { return IsTypeSelect; }
          set
          {
              IsTypeSelect = value;
              OnPropertyChanged("m_blnTypeSelect");
          }
      }
      public string m_strOrdercateid
      {
          get;

          set;

      }
      public string m_strAdviceType
      {
          get;

          set;

      }
      public string m_strTypeQuery
      {
          get;

          set;

      }
      
    }
}
