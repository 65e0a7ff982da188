/*
 * Publishes this object over HTTP remoting and raises an event for each XML message a remote
 * client delivers. blnStart registers an HTTP server channel on the given port and publishes this
 * instance at the given URI; Stop disconnects it and unregisters the channel. blnStarted guards
 * both calls, so a second start returns false and a stop before any start does nothing.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;

namespace com.obsania.Utility
{
    public sealed class clsRemotingServer : MarshalByRefObject
    {

        private HttpServerChannel objChannel;

        public delegate void delHandleMessage(string strXMLMessage,string strSender);
        public event delHandleMessage evtHanelXMLMessage;

        private bool blnStarted;

        public clsRemotingServer()
        {
            blnStarted = false;
            objChannel = null;

        }

        public bool blnStart(int intServerPort,string strServerLocal)
        {
            if (blnStarted)
                return false;
            
            try
            {
                objChannel = new HttpServerChannel("", intServerPort);
                ChannelServices.RegisterChannel(objChannel);
            }
            catch (Exception objEx)
            {
                objChannel = null;
                return false;
            }



            // This runs after the channel is registered, so the published object is reachable on
            // that port as soon as it is marshalled.
            RemotingServices.Marshal(this, strServerLocal);
            blnStarted = true;
            return true;
        }

        public void HandleXMLMessage(string strXMLMessage, string strSender)
        {
            // With no subscribers, the message is dropped silently.
            if(evtHanelXMLMessage!=null)
                evtHanelXMLMessage(strXMLMessage, strSender);
        }
        
        public void Stop()
        {
            if (!blnStarted)
                return;

            bool blnDisconnected;
            blnDisconnected=RemotingServices.Disconnect(this);
            if (objChannel!=null)
                ChannelServices.UnregisterChannel(objChannel);
            objChannel = null;

            blnStarted = false;
        }

        /// <summary>
        /// A zero initial lease time makes the lease infinite, so the published object is not
        /// released while clients are idle.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

    }
}
