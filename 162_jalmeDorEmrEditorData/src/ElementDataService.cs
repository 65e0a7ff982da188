/*
 * Partial IDataService implementation whose instances each create their own ElementDataAdapter.
 */
using jalmeDor.EmrEditor.DataInterface;

namespace jalmeDor.EmrEditor.Data
{
    partial class ElementDataService : IDataService
    {
        private ElementDataAdapter adapter = new ElementDataAdapter();
    }
}
