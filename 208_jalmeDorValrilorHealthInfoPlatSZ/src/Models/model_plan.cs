using Newtonsoft.Json;
using jalmeDor;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui;

using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
}
