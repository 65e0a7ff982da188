/*
 * Holds a record id and its date, both as strings.
 */
namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    public class TemplateInputResponse
    {
        public string RecordId { get; set; }
        public string RecordDate { get; set; }
    }
}
