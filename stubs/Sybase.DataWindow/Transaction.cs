// Stand-in for Sybase.DataWindow.Transaction of the Sybase DataWindow .NET library (Sybase.DataWindow.dll):
// the connection settings the DataWindow engine retrieves through. The engine is not here, so the
// settings are kept and Connect/Disconnect only mark the state.
using System.ComponentModel;

namespace Sybase.DataWindow
{
    public class Transaction : Component
    {
        public DbmsType Dbms { get; set; }

        public string ServerName { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public bool AutoCommit { get; set; }

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            IsConnected = true;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }
    }
}
