using System;
using System.IO;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The dynamic field lets any control's Text be set.
        /// </summary>
        static void Type(Form dialog, string field, string text) => Ui.Field(dialog, field).Text = text;

        /// <summary>
        /// btnOK and btnCancel are private fields of Sunny.UI's UIEditForm. GetField with NonPublic
        /// does not see a base class's private fields, so the base type is named.
        /// </summary>
        static void Press(Form dialog, string button) => ((Button) Ui.Field(dialog, button, typeof(UIEditForm))).PerformClick();

        [Fact]
        public void OtherOptionsSavesWhatWasTypedAndShowsItAgain()
        {
            using (var Frm = Ui.Start())
            {
                var Session = (AppSession) Ui.Field(Frm, "Session");
                // Registered before the click, because the click opens the dialog modally and
                // blocks until it closes.
                Ui.OnOpen<FrmAffittoItSetting>(Dialog =>
                {
                    Assert.Equal(CT.Current.Options, Dialog.Text);
                    // Index 1 is "{+39 1}".
                    Ui.Field(Dialog, "PhoneFormat").SelectedIndex = 1;
                    Type(Dialog, "FilterPhoneInitial", "33;34");
                    Type(Dialog, "Username", "mario");
                    Type(Dialog, "Password", "segreto");
                    // Zero is not stored. The expected values below keep the old 5 for both zero
                    // fields, while 9 replaces 5.
                    Type(Dialog, "IntervalListMin", "0");
                    Type(Dialog, "IntervalDetailMax", "0");
                    Type(Dialog, "IntervalNextPageMax", "9");
                    // The trailing ";" is dropped on save.
                    Type(Dialog, "FilterUrls", "a.it;b.it;");
                    Press(Dialog, "btnOK");
                });
                ((Button) Ui.Field(Frm, "BtnOtherOptions")).PerformClick();

                var Cfg = Session.Cfg;
                Assert.Equal(("{+39 1}", "33;34", "mario"), (Cfg.PhoneFormat, Cfg.FilterPhoneInitial, Cfg.Username));
                Assert.Equal((5, 10, 1, 9, 1, 5), (Cfg.IntervalListMin, Cfg.IntervalListMax, Cfg.IntervalNextPageMin, Cfg.IntervalNextPageMax,
                    Cfg.IntervalDetailMin, Cfg.IntervalDetailMax));
                Assert.Equal("a.it;b.it", Cfg.FilterUrls);
                // The stored password differs from the typed text. Yet reopening shows the typed
                // text again (see below).
                Assert.NotEqual("segreto", Cfg.Password);
                Assert.Equal(DateTimeKind.Utc, Session.LastUpdate.Kind);
                // Saving stamps LastUpdate in UTC.
                Assert.True(DateTime.UtcNow - Session.LastUpdate < TimeSpan.FromMinutes(1));

                string Shown = null;
                Ui.OnOpen<FrmAffittoItSetting>(Dialog =>
                {
                    Shown = Ui.Field(Dialog, "Password").Text;
                    Press(Dialog, "btnCancel");
                });
                ((Button) Ui.Field(Frm, "BtnOtherOptions")).PerformClick();
                Assert.Equal("segreto", Shown);
                Assert.Empty(Ui.Errors);
            }
        }

        [Fact]
        public void ResetPreviewAndAnEmptyIntervalThatWritesNothing()
        {
            // Non-default values, so the effect of reset is visible.
            var Session = new AppSession("AffittoIt", "Affitto.it", new AppSettings { IntervalListMin = 7, IntervalDetailMax = 8 });
            using (var Dialog = new FrmAffittoItSetting(Session))
            {
                Dialog.Show();
                Assert.Equal("7", Ui.Field(Dialog, "IntervalListMin").Text);
                ((Button) Ui.Field(Dialog, "BtnReset")).PerformClick();
                Assert.Equal(("5", "10", "1", "5", "1", "5"), ((string) Ui.Field(Dialog, "IntervalListMin").Text,
                    (string) Ui.Field(Dialog, "IntervalListMax").Text, (string) Ui.Field(Dialog, "IntervalNextPageMin").Text,
                    (string) Ui.Field(Dialog, "IntervalNextPageMax").Text, (string) Ui.Field(Dialog, "IntervalDetailMin").Text,
                    (string) Ui.Field(Dialog, "IntervalDetailMax").Text));

                Ui.Field(Dialog, "PhoneFormat").SelectedIndex = 1;
                Type(Dialog, "FilterPhoneInitial", "33;34");
                // Each ";"-separated prefix appears in the chosen format, joined by "、", then " ‐
                // " and the caption.
                Assert.Equal("+39 33...●●●●●●●、+39 34...●●●●●●● ‐ " + CT.Current.PhoneInitial, (string) Ui.Field(Dialog, "FilterPhoneInitialInfo").Text);

                Type(Dialog, "Username", "mario");
                // An empty interval box makes OK fail. The failure shows a message box, writes a
                // "[PomeServer] Step=3" line through App.Debug, and saves nothing, not even the
                // typed username.
                Type(Dialog, "IntervalDetailMax", "");
                var Output = new StringWriter();
                var Before = Console.Out;
                var Shown = false;
                // This closes the failure message so the OK handler returns.
                Ui.OnOpen<Form>(Box =>
                {
                    Shown = true;
                    Box.Close();
                }, Box => Box != Dialog);
                // Console is swapped to capture App.Debug. The finally restores it even if the
                // click throws, so later output isn't lost in the writer.
                Console.SetOut(Output);
                try { Press(Dialog, "btnOK"); }
                finally { Console.SetOut(Before); }
                Assert.StartsWith("[PomeServer] Step=3, Message=", Output.ToString());
                Assert.True(Shown);
                Assert.Equal(("", 7, 8), (Session.Cfg.Username, Session.Cfg.IntervalListMin, Session.Cfg.IntervalDetailMax));
            }
        }
    }
}
