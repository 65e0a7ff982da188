/*
 * Declares an empty public class with no members, fields or state.
 */
namespace jalmeDor.EmrEditor.DataInterface
{
    public class ITemplateService
    {
    }
}
