/*
 * Sends XML text to a server object published over HTTP remoting. The constructor registers one
 * SOAP-formatted HTTP client channel, and if registration throws, the channel field stays null.
 * Each send builds the URL from host, port and object URI, obtains a proxy and calls
 * HandleXMLMessage with the client's name, turning any failure into false. Close unregisters the
 * channel, ignores errors and can be called repeatedly.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;

namespace com.obsania.Utility
{
    public sealed class clsRemotingClient
    {
        private string strServerUrl;
        private string strClientName;
        private clsRemotingServer objServer;

        public void Close()
        {
            if (chn != null)
            {
                try
                {
                    ChannelServices.UnregisterChannel(chn);
                }
                catch (Exception objEx)
                {

                }
                chn = null;

            }
        }

        HttpClientChannel chn=null;
        
        public clsRemotingClient()
        {
            strClientName = "";
            try
            {
               if (chn == null)
                {
                    chn = new HttpClientChannel("", new SoapClientFormatterSinkProvider());
                    ChannelServices.RegisterChannel(chn);
                }
            }
            catch (Exception objEx)
            {
                chn = null;
            }
        }

        public bool blnSendXMLMessage(string strXMLMessage,string strServerIP,string strServerPort,string strServerLocal)
        {
            //定义服务器的URL
            strServerUrl = "http://" + strServerIP + ":" + strServerPort + "/" + strServerLocal;
            try
            {
               
                //激活服务器端上已注册的对象，也就建立了一个对该对象的引用
                objServer = (clsRemotingServer)Activator.GetObject(typeof(clsRemotingServer), strServerUrl);
                //调用服务器端对象的方法
                objServer.HandleXMLMessage(strXMLMessage, strClientName);

            }
            catch (Exception objEx)
            {
                return false;
            }
            return true;
        }

        public string ClientName
        {
            // This value goes out as the sender argument with every message and is empty until
            // set.
            set { strClientName = value; }
            get { return strClientName; }
        }

    }
    
}
