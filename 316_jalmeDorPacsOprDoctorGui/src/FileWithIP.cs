/*
 * Value type that bundles a file path, an IP address and a study UID; the constructor sets all
 * three public fields.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public struct FileWithIP
    {
        public string strFilepath;
        public string strIPAddress;
        public string strStudyUID;
        public FileWithIP(string strFP, string strAdd,string strStudyUID)
        {
            strFilepath = strFP;
            strIPAddress = strAdd;
            this.strStudyUID = strStudyUID;
        }
    }
}
