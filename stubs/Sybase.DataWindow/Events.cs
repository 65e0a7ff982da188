// Stand-in for the event delegates and event arguments of the Sybase DataWindow .NET library
// (Sybase.DataWindow.dll) that the code handles.
using System;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
    /// <summary>Raised when a DataWindowControl was given a new DataWindowObject.</summary>
    public delegate void DataWindowCreatedEventHandler(object sender, DataWindowCreatedEventArgs e);

    public class DataWindowCreatedEventArgs : EventArgs
    {
    }

    /// <summary>Raised when a DataWindowControl scrolled sideways.</summary>
    public delegate void ScrollHorizontalEventHandler(object sender, ScrollHorizontalEventArgs e);

    public class ScrollHorizontalEventArgs : EventArgs
    {
    }

    /// <summary>Raised for a key pressed in a DataWindowControl.</summary>
    public delegate void DataWindowKeyDownEventHandler(object sender, KeyEventArgs e);
}
