/*
 * Drives an embedded browser from a Windows Forms window: it signs in by clicking a Facebook login
 * button on the sign-in page, then collects listing details into a result grid. BtnProses runs
 * AutoLogin first and only calls GetList when it returns true. GetList reads a total from the page
 * and calls GetDetail that many times, one after another, and each parsed JSON row goes into
 * Result. ScrollAndNextPage is a separate loop that scrolls the list and moves between pages. Both
 * loops take their settings from the Log panel's controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using AnyDM.Model;
using AnyDM.Util;

using Obsalin.AffittoIt.Properties;

namespace Obsalin
{
    public partial class FrmAffittoIt : FrmWithCallBack
    {
        /// <summary>
        /// The session is kept so the settings dialog can be opened with it later.
        /// </summary>
        private readonly AppSession Session;

        public FrmAffittoIt(AppSession session)
        {
            // Controls must exist before TranslateForm sets their captions, so InitializeComponent
            // runs first.
            InitializeComponent();
            Session = session;
            ToolName = session.Name;
            // AutoLogin navigates here and compares the browser URL against paths under this
            // address.
            SignInUri = "https://permits.affitto.it/user/login/";
            TranslateForm();
        }

        /// <summary>
        /// An async void handler: exceptions thrown after the first await are not returned to the
        /// click caller, and GetList starts only after the login wait has finished.
        /// </summary>
        private async void BtnProses_Click(object sender, EventArgs e)
        {
            if (await AutoLogin()) await GetList();
            else MB.DoWarning(CT.Current.NeedLoginFirst);
        }

        private void BtnContinue_Click(object sender, EventArgs e) => ScrollAndNextPage();

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The dialog is modal with this form as owner, and the using block disposes it once
            // ShowDialog returns.
            using (var Frm = new FrmAffittoItSetting(Session)) Frm.ShowDialog(this);
        }

        /// <summary>
        /// Compares the category with each fixed value in turn, and the first match sets the id.
        /// Input that matches none of them returns the empty string set below.
        /// </summary>
        string GetCategoryId (string Category)
        {
            var Category_Id = "";
            if (Category == Module1.SERT("", 795251418))
                Category_Id = Module1.SERT("ᗿᗸᗸᗷᗪᗪᗷᖳᗟᗼᗿᗰᗱᖳᗊᗻᗬᗳᗻᗁᗎᗚᖰᗶᗪᗳ", 750392734);
            else if (Category == Module1.SERT("lN\\XL[D[L\rH\r]_B[DCNDL", 1920204845))
                Category_Id = Module1.SERT("⽳⽱⽣⽵⼿⽱⽶⽶⽹⽤⽤⽿⼽⽑⽳⽡⽥⽱⽦⽹⽦⽱⼽⽳⽵⽢⽳⽿⽳⽱⽣⽱⼽⽱⽠⽠⽱⽢⽤⽱⽽⽵⽾⽤⽹⼾⽸⽤⽽", 558509840);
            else if (Category == Module1.SERT("", 432360332))
                Category_Id = Module1.SERT("⿄⿃⿃⿌⿑⿑⿌⾈\u2FE8⿄⿏⿄⿋⿊⿺⿰\u2FE1⾋⿍⿑⿈", 1744383909);
            else if (Category == Module1.SERT("", 1972493372))
                Category_Id = Module1.SERT("", 2105635968);
            else if (Category == Module1.SERT("", 1692964804))
                Category_Id = Module1.SERT("ẒẐẂẔỞẐẗẗẘẅẅẞỜẳẐẃẘỜẒẔẃẒẞẒẐẂẐỜẐẁẁẐẃẅẐẜẔẟẅẘởẙẅẜ", 534060785);
            else if (Category == Module1.SERT("", 388283473))
                Category_Id = Module1.SERT("", 530271464);
            else if (Category == Module1.SERT("", 1547857472))
                Category_Id = Module1.SERT("", 626123409);
            else if (Category == Module1.SERT("", 1600275655))
                Category_Id = Module1.SERT("", 1569913402);
            else if (Category == Module1.SERT("", 2105398092))
                Category_Id = Module1.SERT("", 702286526);
            
            return Category_Id;
        }

        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the spinner setup on the UI thread, so this method can be called from a
            // background task.
            Invoke(new Action(delegate
            {
                UIWaiting Spinning = UISpinner.CreateDouble(this);
                Spinning.Show();
                // Timer.Interval is in milliseconds, so inSecond is used as a millisecond count.
                // For example, 2000 closes the spinner after about two seconds.
                Timer Tm = new Timer {Enabled = true, Interval = inSecond};
                // The tick handler stops the timer after its first tick, so the spinner closes
                // only once.
                Tm.Tick += delegate
                {
                    Spinning.Close();
                    Tm.Stop();
                };
            }));
        }

        public void AddLog( String Message, String Category = "Info", Boolean AddToDebug = true )
        {
            // Messages sent before the Log panel exists are dropped instead of throwing.
            if (Log != null) Log.AddData(ToolName, Message, Category, AddToDebug, "");
        }

        public void TranslateForm()
        {
            var Captions = CT.Current;
            LblCategory.Text = Captions.Category;
            LblLimitResults.Text = Captions.LimitResults;
            LblData.Text = Captions.Data;
            LblSaveToList.Text = Captions.SaveToList;
            LblOptions.Text = Captions.Options;
            
            IsDebug.Text = Captions.IsDebug;
            IsLoadImages.Text = Captions.IsLoadImages;
            
            BtnProses.Text = Captions.Start;
            BtnContinue.Text = Captions.Continue;
            BtnExportToExcel.Text = Captions.ExportToExcel;
            BtnOtherOptions.Text = Captions.OtherOptions;
            BtnActions.Text = Captions.Actions;
            
            MnClearCache.Text = Captions.ClearCache;
            MnTest.Text = Captions.Test;
            
            TabProcess.Text = Captions.Process;
            TabResult.Text = Captions.Results;
            TabLogs.Text = Captions.Logs;
            
            // Log and Result may not exist yet when this runs from the constructor, so they are
            // translated only if present.
            Log?.Translate();
            Result?.Translate();
        }

        public async Task<bool> AutoLogin()
        {
            if (IsDebug.Checked) AddLog(CT.Current.StartingBrowser);
                
            var Result = await AddBrowserAsync("");
            // Stops before navigating if the browser could not be set up; the caller then shows
            // the login warning.
            if (DebugResult(Result)) return false;

            if (IsDebug.Checked) AddLog(String.Format(CT.Current.LoginWith,"Facebook"));
            
            await NavigatePageAsync(SignInUri, 10 );
            // The callback is registered before the button is clicked, so it is in place when the
            // login flow starts.
            AddBrowserCallBackAsync("WeAutomate.DoLoginFacebook()");
            await ClickElement("Facebook Login Button","(//a[contains(@class, 'btn-facebook')])[2]");

            if (IsDebug.Checked) AddLog(String.Format(CT.Current.LoginWith,"Facebook"));

            var Started = sys.DecodeDateTimeMinutes();
            var Logged = false;
            var Url = "";
            // The predicate gets the current URL each time it is polled. Returning true ends the
            // wait, and returning false keeps polling. The login path counts as not logged in, the
            // listing path as logged in.
            await WaitForContents((str)=> {
                Url = (String) str;

                if (Url.Contains("https://permits.affitto.it/user/login"))
                {
                    Logged = false;
                    return true;
                }
                if (Url.Contains("https://permits.affitto.it/annuncio"))
                {
                    Logged = true;
                    return true;
                }
                
                return false;
            }
            ,ExecuteScript("return window.location.href;","About blank", 200),"Logged",5000);
            
            Console.WriteLine($"Dari Akhir {sys.DecodeDateTimeMinutes()} Mulai {Started} url {Url}");
            // Logged starts false, so a wait that ends without either URL matching reports
            // failure.
            return Logged;
        }

        public async void ScrollAndNextPage()
           {
            var ElementFind = "";
            // The current URL decides which list container to scroll: one selector for URLs that
            // pass the check, the other for all the rest.
            var Url = (string) ExecuteScript("return window.location.href;");
            
            if (Url.Contains(MagicString(new byte [] {182,128,150,180,16,189,225,218}, new byte [] {213,228,229,217,117,172,132,180})))
            {
                ElementFind = "document.querySelector(\".biglist-container\")";
            } else {
                ElementFind = "document.querySelector(\".pretty-list-container\")";
            }
            
            // Optional chaining keeps the script from throwing when the container or its last
            // child is missing. If the script returns null, the loop below never runs.
            var End = (string) ExecuteAsyncScript($"{ElementFind}?.lastElementChild?.scrollIntoView();",true);
            // Both settings are read once before the loop, so later changes to the checkbox or
            // delay do not affect a run already in progress.
            bool IsNext = Log.chkIsNextPage.Checked;
            // Task.Delay takes milliseconds, so a delay setting of 5 gives a pause of 300 ms.
            int Delay = (int) Log.edtDelay.Value * 60;
            while (End != null)
            {
                await Console.Error.WriteLineAsync($"finding : {End}");
                Url = (string) await ExecuteScriptAsync("return window.location.href;");
                if (Url.Contains(MagicString(new byte [] {55,244,232,15,103,198,138,149}, new byte [] {86,169,183,102,34,165,235,222})) && IsNext)
                {
                    // Paging goes on only when this script returns null; any other result shows
                    // the login warning and ends the loop.
                    if (ExecuteScript(MagicString(new byte [] {225,149,129,194,153,174,148,191,131,137,184,169,224,131,150,190,139,138,180,139,150,227,154,139,137}, new byte [] {131,236,229,163,236,207,231,209,238,238,219,205,135,237,239,205,226,233,197,226,225,134,229,226,237})) == null)
                    {
                        // A page setting of zero selects the first script, and any other value
                        // selects the second.
                        if (Log.edtPage.Value == 0)
                        {
                            ExecuteScript(MagicString(new byte [] {123,203,241,192,155,191,241,145,141,152,157,190,216,243,218,158,152,134}, new byte [] {48,161,151,168,192,225,149,168,192,165,196,159,175,155,149,164})); 
                        } else {
                            ExecuteScript(MagicString(new byte [] {131,231,216,210,166,231,243,134,147,143,174,227,250,222,215,156,164,149}, new byte [] {224,147,143,182,206,133,170,231,206,192,201,142,157,172,174,174})).ToString();
                        }
                        await Task.Delay( Delay );
                        var Result = ExecuteScript(MagicString(new byte [] {252,235,246,218,182,253,226,151,233,172,132,250,230,235,194,171,252,204,144}, new byte [] {158,130,138,158,198,143,142,194,138,177,235,158,145,157,175,200,156,202}));
                        // An empty result ends paging: the next-page checkbox is cleared and
                        // success is reported. Any other text becomes End and the loop runs again.
                        if ( Result.ToString() == "" )
                        {
                            Log.chkIsNextPage.Checked = false;
                            MB.DoSuccess(CT.Current.DoneAndSuccess);
                            break;
                        } else {
                           End = Result.ToString();
                        }
                    } else {
                        MB.DoWarning(CT.Current.NeedLoginFirst);
                        break;
                    }
                } else {
                    break;
                }
            }
        }
        
        public async Task GetList()
          {
            // Rows from an earlier run are cleared, so each run starts with an empty grid.
            Result.Clear();
            AddLog(MagicString(new byte [] {212,139,156,128,254,176,193,218,186,144,193,213,192,229,166,175,171,142,135,179,234,217,170}, new byte [] {247,164,160,244,144,196,160,172,214,195,168,165,164,169,200,204,218,171,199,235,202,173,137}));
            
            try
            {

                // The script result is cast to long, so a value of any other type throws and ends
                // up in the catch below.
                var Total = (long) ExecuteScript(MagicString(new byte [] {159,232,246,157,227,134,247,216,154,232,133,200,234,246}, new byte [] {242,136,147,216,142,246,133,191,243,136,165,168,135,147}));
                await InvokeJScript(ExecuteScript(MagicString(new byte [] {239,254,193,231,156,231,255,234,211,195,213,254,204,227,220,233,131,214,238,222,194,251,209,207,213,214,202,172,221,234}, new byte [] {136,156,128,132,163,129,144,213,187,129,132,143,158,137,169,135,233,181,151,177,189,181,184,165,154,169,168,216}),ToolName), Auto:false);
                // A short pause of 55 ms after the injected script, before the first detail is
                // read.
                await Task.Delay(55);
                AddLog(String.Format(MagicString(new byte [] {8,198,233,38,31,216,250,243,237,108,62,253,227,139,157,215}, new byte [] {73,172,191,76,99,191,162,204,194,55,91,170,171,237}), Total.ToMoney().Replace(MagicString(new byte [] {47,157,226,137,9}, new byte [] {118,232,182,247,109}), MagicString(new byte [] {6,26,155,232,180,227}, new byte [] {116,114,74,137,221,141}))));

                // Details are fetched one at a time. A total of 3 gives calls for i = 1, 2 and 3,
                // and a total of 0 or less skips straight to the done message.
                for (var i = 1; i <= Total; i++)
                {
                    await GetDetail();
                    Result.StatusStrip("Status", "Current ID " + i);
                    AddLog(String.Format(CT.Current.GetDetailsCompleted, i));
                }
                AddLog(CT.Current.GetListDone);
            }
            catch (Exception Ex)
            {
                AddLog(String.Format(MagicString(new byte [] {132,116,133,136,186,191,132,149,213,180,160}, new byte [] {168,31,226,233,208,218,245,177,162,196,211}), Ex.Message));
                MessageBox.Show(Ex.Message);
            }
        }
        
        public async Task GetDetail()
        {
            // When image skipping is on, the image-blocking script is injected before every detail
            // read, not just once.
            if (Log.chkIsSkipImages.Checked)
            {
                await InvokeJScript(ExecuteScript(Module1.SERT(Resources.BlockIMage,-3),ToolName), Auto:false);
            }
            // The script receives the tool name, the selected category and the checkbox state. It
            // returns JSON text, or null or empty when there is nothing to add.
            var ResultData = (String) ExecuteScript(Module1.SERT(Resources.GetDetailsData,-3),ToolName,Log.Category.SelectedValue,Log.edtDirectuy.Checked);
            if (!string.IsNullOrEmpty(ResultData))
            {
                var Row = sys.jsonToDynamic(ResultData);
                // The ten fields are passed in this order, and the order must match the grid's
                // AddRow parameters.
                Result.AddRow(Row.Img, Row.Title, Row.Address, Row.City, Row.Price, Row.Contact, Row.Publish, Row.Urls, Row.Details, Row.Id);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
