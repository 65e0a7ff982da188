using System.Web;
using System.Web.Mvc;
using WcfBiz;
using jalmeDor.Pub.CryptographyLib;
using Newtonsoft.Json;
using Common.WeChat;

namespace solnonor.Controllers
{
    public partial class AccountController : Controller
    {
    }
}
