/*
 * Pairs a district ID with its name; converting to text yields the name.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public class clsDistrict
    {

        public string m_strDisID;

        public string m_strDistrict;

        public override string ToString()
        {
            return m_strDistrict;
        }



    }

}
