// Stand-in for Sybase.DataWindow.DataWindowChild of the Sybase DataWindow .NET library (Sybase.DataWindow.dll):
// a nested DataWindow (a report or drop-down inside another DataWindow), reached through GetChild.
// It holds its own rows like a DataStore.
namespace Sybase.DataWindow
{
    public class DataWindowChild : DataStore
    {
    }
}
