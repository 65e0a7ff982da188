// Stand-in for WxPayAPI.WxPayException of the WeChat Pay SDK (not in the tree): the exception the pay data classes
// throw for empty, null-valued or wrongly signed data.
using System;

namespace WxPayAPI
{
    public class WxPayException : Exception
    {
        public WxPayException(string msg) : base(msg)
        {
        }
    }
}
