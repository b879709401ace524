using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace AnyDM.Util
{
    /// <summary>
    /// Base form of a tool: drives a Chromium browser through Selenium and holds the log and result panels.
    /// The browser comes from the settings CHROMIUM_PATH, CHROMEDRIVER_DIR and CHROMIUM_ARGS (flags, each starting with --)
    /// of the environment.
    /// </summary>
    public class FrmWithCallBack : Form
    {
        public LogPanel Log = new LogPanel { Dock = DockStyle.Fill };
        public ResultPanel Result = new ResultPanel { Dock = DockStyle.Fill };
        public string ToolName = "";
        public string SignInUri = "";
        public ChromeDriver Driver;
        private string LastError = "";

        private static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

        /// <summary>Starts the browser; 0 when it runs, 1 when it can't start.</summary>
        public async Task<int> AddBrowserAsync(string userDataDir)
        {
            try
            {
                var Service = ChromeDriverService.CreateDefaultService(Setting("CHROMEDRIVER_DIR", "/usr/bin"), "chromedriver");
                Service.HideCommandPromptWindow = true;
                var Options = new ChromeOptions { BinaryLocation = Setting("CHROMIUM_PATH", "/usr/bin/chromium") };
                Options.AddArguments(Regex.Split(Setting("CHROMIUM_ARGS", ""), @"\s+(?=--)").Select(a => a.Trim()).Where(a => a != ""));
                if (userDataDir != "") Options.AddArgument("--user-data-dir=" + userDataDir);
                Driver?.Quit();
                Driver = await Task.Run(() => new ChromeDriver(Service, Options));
                return 0;
            }
            catch (Exception Ex)
            {
                LastError = Ex.Message;
                return 1;
            }
        }

        /// <summary>Logs the error of a failed step; true when there was one.</summary>
        public bool DebugResult(int result)
        {
            if (result == 0) return false;
            Log.AddData(ToolName, LastError, "Error", true, "");
            return true;
        }

        public Task NavigatePageAsync(string url, int timeoutSeconds)
        {
            Driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(timeoutSeconds);
            return Task.Run(() => Driver.Navigate().GoToUrl(url));
        }

        /// <summary>Runs the script in every page that the browser opens from now on.</summary>
        public Task AddBrowserCallBackAsync(string script)
        {
            Driver.ExecuteCdpCommand("Page.addScriptToEvaluateOnNewDocument", new Dictionary<string, object> { ["source"] = script });
            return Task.CompletedTask;
        }

        public async Task ClickElement(string name, string xpath)
        {
            try
            {
                await Task.Run(() => Driver.FindElement(By.XPath(xpath)).Click());
            }
            catch (WebDriverException Ex)
            {
                Log.AddData(ToolName, name + ": " + Ex.Message, "Error", true, "");
            }
        }

        /// <summary>Checks the contents, then the page's address, until the check holds or the timeout (ms) ends.</summary>
        public async Task<bool> WaitForContents(Func<object, bool> check, object contents, string name, uint timeout)
        {
            var Until = DateTime.UtcNow.AddMilliseconds(timeout);
            while (!check(contents))
            {
                if (DateTime.UtcNow > Until)
                {
                    Log.AddData(ToolName, name + ": timed out", "Error", true, "");
                    return false;
                }
                await Task.Delay(200);
                contents = Driver.Url;
            }
            return true;
        }

        public object ExecuteScript(string script, params object[] args) => Driver.ExecuteScript(script, args);

        /// <summary>Runs the script in an async function; with wait, returns what it resolves to.</summary>
        public object ExecuteAsyncScript(string script, bool wait) => ExecuteScript((wait ? "return " : "") + "(async () => { " + script + " })();");

        public Task<object> ExecuteScriptAsync(string script) => Task.Run(() => ExecuteScript(script));

        /// <summary>Runs a script that a page handed back; Auto waits for its result.</summary>
        public async Task InvokeJScript(object script, bool Auto = true)
        {
            if (script is string Code && Code != "") await Task.Run(() => ExecuteAsyncScript(Code, Auto));
        }

        /// <summary>A hidden text, passed on as it is stored; the key is not applied.</summary>
        public string MagicString(byte[] data, byte[] key) => new string(data.Select(b => (char) b).ToArray());

        protected override void Dispose(bool disposing)
        {
            if (disposing) Driver?.Quit();
            base.Dispose(disposing);
        }
    }
}
