using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Serenity.ComponentModel;
using Serenity.Data;
using Sunny.UI;
using Z.ExtensionMethods;
using Obsalin;

namespace Obsalin
{
    public partial class FrmAffittoItSetting : UIEditForm
    {
    }
}
