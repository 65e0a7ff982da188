// Stand-in for SAFEENGINECOMLib.SafeEngineCtlClass, the Shanghai CA SafeEngine COM control
// (outside library and signing device, not served by NuGet). The real control opens a session on
// the CA key and signs with it; this machine has neither, so every call fails: ErrorCode is set to
// SE_ERR_NO_ENGINE and the calls return nothing. Only the members that jalmeDor calls.
using System;

namespace SAFEENGINECOMLib
{
    public class SafeEngineCtlClass
    {
        /// <summary>
        /// The error code of every call here: no SafeEngine and no CA key on this machine.
        /// </summary>
        public const int SE_ERR_NO_ENGINE = -1;

        private int m_intErrorCode = 0;

        /// <summary>
        /// 0 after a call that succeeded, else the error of the last call.
        /// </summary>
        public int ErrorCode
        {
            get { return m_intErrorCode; }
        }

        public void SetSafeEngineMode(int mode)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
        }

        public void SEH_InitialSession(int deviceType, string devicePara, string password, int certChainFlag, int certType, string certPara, string other)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
        }

        public string SEH_GetSelfCertificate(int deviceType, string devicePara, string password)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
            return null;
        }

        public string SEH_GetCertDetail(string cert, int item)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
            return null;
        }

        public int SEH_GetCertUsage(string cert)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
            return 0;
        }

        public string SEH_SignData(string content, int algorithm)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
            return null;
        }

        public void SEH_VerifySignData(string content, int algorithm, string signature, string cert)
        {
            m_intErrorCode = SE_ERR_NO_ENGINE;
        }

        public void SEH_ClearSession()
        {
            m_intErrorCode = 0;
        }
    }
}
