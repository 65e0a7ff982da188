/*
 * Holds one order dictionary row for binding: id, number, project name, search text, common name,
 * and category and type ids, plus a selection flag.
 */
namespace Emr.EditorSet.Gui
{
   public class clsOrderDic:clsModuelBase
    {

       private bool IsProjectSelect;
       public bool m_blnIsProjectSelect
       {
           get { return IsProjectSelect; }
           set
           {
               IsProjectSelect = value;
               // Only this flag notifies; the string members are plain auto-properties, so their
               // setters raise no change notification after binding.
               OnPropertyChanged("m_blnIsProjectSelect");
           }
       }
       public string m_strID
       {
           get;

           set;

       }
       public string m_strNumber
       {
           get;

           set;

       }
       public string m_strProjectName
       {
           get;

           set;

       }
        public string m_strProjectSearch
       {
           get;

           set;

       }
       public string m_strCommonName
       {
           get;

           set;

       }
       public string m_strOrdercateId
       {
           get;

           set;

       }
       public string m_strOrderTypeId
       {
           get;

           set;

       }
       
    }
}
