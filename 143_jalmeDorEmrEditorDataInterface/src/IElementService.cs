/*
 * Contract for fetching elements all at once, by page, by keyword, by both, or one by id.
 */
using System.Collections.Generic;

namespace jalmeDor.EmrEditor.DataInterface
{
    public interface IElementService
    {
        IList<Element> GetAll();
        IList<Element> GetList(int page);
        IList<Element> GetList(int page, string keyword);
        IList<Element> GetList(string keyword);
        Element Get(string id);
    }
}
