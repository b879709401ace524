// Stand-ins for packages not served by NuGet (WebView2.DevTools.Dom, Serenity, Mapster): namespaces that the
// program imports and uses nothing from.
namespace WebView2.DevTools.Dom { }

namespace Serenity.ComponentModel { }

namespace Serenity.Data { }

namespace Mapster { }
