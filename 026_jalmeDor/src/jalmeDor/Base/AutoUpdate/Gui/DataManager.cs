/*
 * Holds the update service address and lazily builds one shared REST channel to it, plus a helper
 * that sets control text from any thread. Changing BaseAddress drops the cached channel, so the
 * next Channel read rebuilds it.
 */
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;


namespace jalmeDor.Base.AutoUpdate.Gui
{
    public static class DataManager
    {
        private static string baseAddress = "http://203.0.113.10:12251/";
        private static IFilesService channel;

        public static string BaseAddress
        {
            get { return baseAddress; }
            set
            {
                channel = null;
                baseAddress = value;
            }
        }

        public static IFilesService Channel
        {
            get
            {
                if(channel == null)
                {
                    // Streamed transfer with a size cap of int.MaxValue lets large files arrive
                    // without being buffered whole; security mode None means plain HTTP.
                    WebHttpBinding httpBinding = new WebHttpBinding
                    {
                        TransferMode = TransferMode.Streamed,
                        MaxReceivedMessageSize = 0x7fffffff
                    };

                    httpBinding.Security.Mode = WebHttpSecurityMode.None;

                    var address = new EndpointAddress(new System.Uri(baseAddress));

                    var factory = new ChannelFactory<IFilesService>(httpBinding, address);

                    // FaultExceptionEnabled turns service errors into FaultException on this side.
                    factory.Endpoint.Behaviors.Add(new WebHttpBehavior
                    {
                        DefaultBodyStyle = WebMessageBodyStyle.Wrapped,
                        FaultExceptionEnabled = true
                    });

                    channel = factory.CreateChannel();
                }

                return channel;
            }
        }
        
       
        public static void SetControlText(Control col, string text)
        {
            // Off the UI thread the call re-posts itself via BeginInvoke and returns at once; if
            // the handle is not created yet, the text is set directly on the calling thread.
            if (col.InvokeRequired && col.IsHandleCreated)
                col.BeginInvoke(new System.Action<Control, string>(SetControlText), col, text);
            else
                col.Text = text;
        }
    }
}
