/*
 * Holds a notify reply as a return code and a message.
 */
namespace solnonor
{
    public class QLKResultNotifyReturn
    {
        public string return_code;
        public string return_msg;
    }
}
