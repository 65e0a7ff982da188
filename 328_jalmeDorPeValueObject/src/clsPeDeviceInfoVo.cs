/*
 * Serializable settings record for one device: FTP host, port and login, FTP and upload intervals,
 * collection computer, device and file type. Status starts as "0", and the ints start at 0.
 */
using System;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPeDeviceInfoVo
    {        
        public string m_strId;
        public string m_strCreatorId;
        public DateTime m_datCreatedate;
        public string m_strModifyId;
        public DateTime m_datModifydate;
        public string m_strFtpIp;
        public int m_intFtpPort;
        public string m_strFtpLoginName;
        public string m_strFtpPassWord;
        public int m_intFtpInterval;
        public string m_strCollectionComputerName;
        public int m_intUploadInterval;
        public string m_strDevicename;
        public string m_strdeviceType;
        public string m_strDeviceTypeName;
        public string m_strStatus="0";
        public string m_strFileType;
        public string m_strhjalririaId;
    }
}
