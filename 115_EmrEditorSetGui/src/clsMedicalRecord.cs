/*
 * Holds one medical record row for binding, with its text and case id, plus a selection flag that
 * notifies through OnPropertyChanged whenever it is set.
 */
namespace Emr.EditorSet.Gui
{
   public class clsMedicalRecord : clsModuelBase
    {
       private bool IsMedicalSelect;
       public bool m_blnMedicalSelect
       {
           get { return IsMedicalSelect; }
           set
           {
               IsMedicalSelect = value;
               OnPropertyChanged("m_blnMedicalSelect");
           }
       }
       public string m_strMedical
       {
           get;

           set;

       }
       public string m_strMedicalCaseId
       {
           get;

           set;

       }
    }
}
