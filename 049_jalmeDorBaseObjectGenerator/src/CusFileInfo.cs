/*
 * Holds one file's name, length, directories and hash as a data contract object, returned in lists
 * by the file service's listing operation.
 */
using System.Runtime.Serialization;

namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 输出结果数据集合
    /// </summary>
    [DataContract]
    public class CusFileInfo
    {
        /// <summary>
        /// This field has no DataMember attribute, so data contract serialization leaves it out and
        /// it is not sent to clients.
        /// </summary>
        public string filepath;

        [DataMember]
        public string FileName
        {
            get;
            set;
        }

        [DataMember]
        public long FileLength
        {
            get;
            set;
        }

        [DataMember]
        public string MapPath
        {
            get;
            set;
        }

        [DataMember]
        public string FileDir
        {
            get;
            set;
        }

        [DataMember]
        public string HashValue
        {
            get;
            set;
        }
    }
}
