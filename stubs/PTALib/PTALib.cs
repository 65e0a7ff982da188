// Stand-in for PTALib, the COM interop of the iTrus PTA certificate client (outside library, not
// served by NuGet). The real client reads the certificates on a USB key and signs with them; this
// machine has no key and no client, so the stand-in holds no certificates: MyCertificates is empty
// and VerifySignature finds no signer (null). Only the members that jalmeDor calls.
using System;
using System.Collections.Generic;

namespace PTALib
{
    /// <summary>
    /// Signing options passed to SignMessage and VerifySignature.
    /// </summary>
    public enum OPTION
    {
        OP_EN_TOTALRESULT = 0,
        OP_INID_DETACHTED = 1
    }

    /// <summary>
    /// One certificate of the key.
    /// </summary>
    public interface ICertificate
    {
        string CommonName { get; }
        string Subject { get; }
        string Issuer { get; }
        string CSP { get; }
        string KeyContainer { get; }
        string SerialNumber { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
        int KeyUsage { get; }
        string SignMessage(string strMessage, OPTION option);
    }

    /// <summary>
    /// The certificates of the key, indexed from 1.
    /// </summary>
    public interface ICertificates
    {
        int Count { get; }
        object this[int index] { get; }
    }

    public interface IiTrusPTA
    {
        ICertificates MyCertificates { get; }
        ICertificate VerifySignature(string strContent, string strSignature, OPTION option);
    }

    /// <summary>
    /// No USB key and no PTA client here: no certificates, and no signature verifies.
    /// </summary>
    public class iTrusPTAClass : IiTrusPTA
    {
        private readonly Certificates m_objCerts = new Certificates();

        public ICertificates MyCertificates
        {
            get { return m_objCerts; }
        }

        public ICertificate VerifySignature(string strContent, string strSignature, OPTION option)
        {
            return null;
        }

        private class Certificates : ICertificates
        {
            private readonly List<ICertificate> m_lstCerts = new List<ICertificate>();

            public int Count
            {
                get { return m_lstCerts.Count; }
            }

            public object this[int index]
            {
                get
                {
                    if (index < 1 || index > m_lstCerts.Count)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }
                    return m_lstCerts[index - 1];
                }
            }
        }
    }
}
