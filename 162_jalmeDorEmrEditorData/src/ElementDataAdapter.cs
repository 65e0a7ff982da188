/*
 * Adapter holding an IElementService field; GetAll returns null instead of an element list.
 */
using System.Collections.Generic;
using jalmeDor.EmrEditor.DataInterface;

namespace jalmeDor.EmrEditor.Data
{
    class ElementDataAdapter
    {
        private IElementService service;

        public List<DataInterface.Element> GetAll()
        {
            return null;
        }
    }
}
