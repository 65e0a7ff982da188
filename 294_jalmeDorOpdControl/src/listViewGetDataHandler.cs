/*
 * Delegate signature for handlers that receive clsGettingDataEventArgs from a sender.
 */
using jalmeDor.Opd.Control;

  


namespace jalmeDor.Opd.Control
{
    public delegate void listViewGetDataHandler(object sender, clsGettingDataEventArgs e);
} 
