/*
 * Carries a request as four mutable strings (url, id, text and type) in a plain class with public
 * getters and setters, so serializers such as Newtonsoft.Json can fill and read it by property
 * name. Beside them sit static methods that each return a fixed string literal and touch no
 * instance state. Every property is null until assigned, and nothing here validates or links the
 * four values.
 */
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Obsalin.Shared;
using System.Collections.Concurrent;
using Obsalin.AffittoIt.Properties;
using System.Security.Policy;
using Newtonsoft.Json;
using Obsalin.AffittoIt;

using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public class RequestPost
    {
        /// <summary>
        /// The lower-case property names mean the default Newtonsoft.Json member names are also
        /// url, id, text and type, and they must match incoming JSON keys unless serializer
        /// settings say otherwise.
        /// </summary>
        public string url { get; set; }
        public string id { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Held as free text, so no set of allowed values is enforced here.
        /// </summary>
        public string type { get; set; }
		/// <summary>
		/// These need no instance, and each call gives back the same literal.
		/// </summary>
		public static string ec65bb43bf6a188d730ab41ab763d328() => "d0818385a69629592a37756273d78f9d";
        public static string cfbe577b46da2b8dafce50207e80b015() => "ka9k8e94f2217cc3c001d89b012f1f1a";
        public static string c6aa422a2436e8f65b89778a81af8a37() => "cd729598c9b8406172ead319ea5ab5b1";
        public static string kc0c35045b045bf2b2e62d1d35d0afbd() => "ae688e1f1bbb9495e4a07b1127ef0077";
        public static string k1dk3efb9d6f0c449a59af1ka62ke934() => "k42fc88211cd0ed48a00126dbk648381";
        public static string kfcd986ef02b63ce22316640ecd11kf5() => "f91ea723245d3184abb96f1553251fa1";
        public static string d671436dde4b0789d26409f2328a7355() => "k62a7316cc64a8991cf639ee7489b2da";
        public static string k002bde6d277f4bc41dadkf390b4601c() => "f8c04696ccb91ab99cb8fd8e08139da8";
        public static string c49dc1eb093741c4c4935cc0bc9e783e() => "kkf7fbace8b23a7038d5k5b4ccde4a5a";
        public static string kfc9e5ebbck1759b9c13c5bcf5f3kda5() => "aea71fc6ef0ff47f46185c155090d43b";
        public static string kkce530332k56db625d66f46c3204e9d() => "c59052e51731024eab04f8e762dbe0e6";
        public static string k0eababee45dc7ab9771be36dk4b2577() => "kk086fc0455f22f6a432ec74c00bkde6";
        public static string ed02613ece9928eef654f551340cf01b() => "a627e3e4376058483edf5d995a5ea44d";
        public static string e01fed81c6ffd02c645e8a27cb92e934() => "f8f7e9ee9b2f1954ade4027e7aa293e4";
        public static string e60f96ebc940287b4568dd47ee18f2c7() => "a051815162f68cbc4e5de0b38c3a0e13";
        public static string c6a526de6564875efa7d6b4275cdab8c() => "kk1f368f4dd6ak85314325d1298e9386";
        public static string k1a21f62kbf23d2ba9acdkc277k9938a() => "kf6kca8efebb671c5a1e789327bb12e1";
        public static string k5c49863079c665a02ffk262f7k836k2() => "a5a4175070d9be9a2f68e433f6563959";
    }
}
