/*
 * Serializable record for one stored result file: creator and creation time, file name and type,
 * exam record, raw bytes, device, status and paths. Creation time is held as both DateTime and
 * string, and nothing here keeps them in step.
 */
using System;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPeResultDocument
    {
        //ID
        public string m_strId;
        //创建者
        public string m_strCreatorid;
        //创建时间
        public DateTime m_datCreatedate;
        //创建时间string
        public string m_strCreatedate;
        //文件名称
        public string m_strFilename;
        //文件类型
        public string m_strFileType;
        //体检记录
        public string m_strTestNum;
        //图片
        public byte[] data_clob;
        //设备ID
        public string m_strDeviceID;
        //状态
        public string m_strStatus;
        //临时路径
        public string m_strTempPath;
        public string m_strPatientName;
        public string m_strHjalririaid;
        public int m_intIndex;
        public string m_strServerPath;
    }
}
