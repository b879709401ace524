/*
 * Holds an entry as three mutable strings (a name, a URL and a location) beside a set of static
 * methods that each return a fixed string literal. The instance properties and the static methods
 * share no state. The properties stay null until set, and the static methods need no instance and
 * return the same value on every call.
 */
using Obsalin.Shared;
using AngleSharp.Dom;
using WebView2.DevTools.Dom;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using AngleSharp.Io;
using Microsoft.Web.WebView2.Core;
using Mapster;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Security.Policy;
using System.Runtime.ConstrainedExecution;



namespace Obsalin
{
    public class DataList
    {
        public string Name { get; set; }
        /// <summary>
        /// Kept as a plain string, so nothing here checks that it is a well-formed URL.
        /// </summary>
        public string Url { get; set; }
        public string Location { get; set; }
		/// <summary>
		/// Expression-bodied and argument-free, so each call returns the same literal with no side
		/// effects.
		/// </summary>
		public static string k98k800c0kdb68ba96ec4879a482617f() => "da90fbfec72f2fd8da4583ee9cdf2df6";
        public static string e1fa1a6d7b2a80bd464f785a7279d511() => "k6fb75c2dd00c82c94f0e9fk08848248";
        public static string kbf52f3k6k89831fk6ef41kdc84922e9() => "b42f62f1765df005401481206abd8799";
        public static string k332832ck2e82d6a3k7ffb1a38cf3d1e() => "kdd7458d78fb7c323773ffe112baddf5";
        public static string k4f8d89ae7711ffd9ad09591ee4c482k() => "aabbba9e1bedcef5d2bfb25ab613e12b";
        public static string a0dabbdca491c217ed3cb30397398f2c() => "k780f6a2afebeae6036e2ea94bd20ea1";
        public static string k8640f32e6b5e6c3kdbfb3a78c3658c4() => "ef63a259e68ab48e6ca437a2db23af9d";
        public static string ke6360fb93c46a0d6a5903cc699853e4() => "kaad191bkf4f606e580ce2f188046d45";
        public static string kbd2bd571e4ca1ae0ce27182508c84f2() => "b0feaef51e45ae16228599513d0bdad4";
        public static string k1135b11fcad40k8kk8097d8d4d8kac0() => "k91c1656487cb6986f215f1f8f245699";
        public static string kcfk2e378e4c3d4d609eefdbfd8726c1() => "k0f92b56b8af3cec300af2kf030f9d03";
        public static string c1c3255678e6ed58f2b709fb2256fc94() => "kcf97k8af8d81bd12d9a227eb66c848d";
        public static string a33f4fd5853607a341d3067169d7d511() => "k632bce944baa4ed6119ae9kcdfb8b7k";
        public static string c4c2a6d66d4eae9e190980b36a0acbc2() => "bbad3adc996737c72fbd3b2fcae94fb0";
    }
}
