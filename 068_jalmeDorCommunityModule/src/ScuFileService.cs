/*
 * Keeps the TCP address of a remote save object and hands out a .NET Remoting proxy to it.
 * InitService registers a client TcpChannel for the proxy's calls to use. GetScp builds the proxy
 * from the current ScpLocation. That address defaults to port 5102 on the local machine and can be
 * changed through the property before GetScp is called.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using jalmeDor;
namespace jalmeDor.CommunityModule
{
    public class ScuFileService
    {
        private string _scp_location;

        public ScuFileService()
        {
            _scp_location = "tcp://localhost:5102/SaveFile";
        }

        public bool SaveFile(string relative_path, byte[] data)
        {
            bool blnResult =false;
            return blnResult;
        }

        public bool InitService()
        {
            // Registering a second unnamed TcpChannel under the default channel name is rejected
            // by the remoting library, so this is meant to run once per process.
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new TcpChannel(), false);
            return true;
        }

        public CommunitySystem_HESave.CommunitySystem_Save GetScp()
        {
            // Activator.GetObject only builds a proxy for the URL; no connection is made until a
            // method is called on it.
            CommunitySystem_HESave.CommunitySystem_Save scu_save =
                 (CommunitySystem_HESave.CommunitySystem_Save)Activator.GetObject(
                  typeof(CommunitySystem_HESave.CommunitySystem_Save), _scp_location);
            return scu_save;
        }

        public string ScpLocation
        {
            get { return _scp_location; }
            set { _scp_location = value; }
        }

    }
}
