/*
 * Reads the daemon executable path and its argument string from an XML file. The first MwlDaemon
 * element's first child gives ExeFileName and its second child gives ExeParam.
 */
using System.Xml;
namespace Mwldeamon_wcf.Gui
{
    class MwlConfigure
    {
        private string _exe_file_name;

        public string ExeFileName
        {
            get { return _exe_file_name; }
            set { _exe_file_name = value; }
        }
        private string _exe_param;

        public string ExeParam
        {
            get { return _exe_param; }
            set { _exe_param = value; }
        }

        public bool LoadConfigureFile(string configure_file_name)
        {
            bool ret = false;

            // A missing file returns false and leaves both properties unchanged. A file that does
            // not parse throws from Load instead.
            if (!System.IO.File.Exists(configure_file_name))
                return ret;

            XmlDocument xml_doc = new XmlDocument();
            xml_doc.Load(configure_file_name);
            XmlNodeList list = xml_doc.GetElementsByTagName("MwlDaemon");
            if (list.Count > 0)
            {
                _exe_file_name = list[0].ChildNodes[0].InnerText;
                _exe_param = list[0].ChildNodes[1].InnerText;
                ret = true;
            }

            return ret;
        }
    }
}
