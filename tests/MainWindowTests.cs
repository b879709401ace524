using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AnyDM.Util;
using Xunit;

namespace Obsalin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsEveryCaptionAndBothPanelsInTheirTabs()
        {
            using (var Frm = Ui.Start())
            {
                var Ct = CT.Current;
                // Pairs of private field name and the CT caption the window must show once
                // started.
                var Captions = new[]
                {
                    ("LblCategory", Ct.Category), ("LblLimitResults", Ct.LimitResults), ("LblData", Ct.Data), ("LblSaveToList", Ct.SaveToList),
                    ("LblOptions", Ct.Options), ("IsDebug", Ct.IsDebug), ("IsLoadImages", Ct.IsLoadImages), ("BtnProses", Ct.Start),
                    ("BtnContinue", Ct.Continue), ("BtnExportToExcel", Ct.ExportToExcel), ("BtnOtherOptions", Ct.OtherOptions),
                    ("BtnActions", Ct.Actions), ("MnClearCache", Ct.ClearCache), ("MnTest", Ct.Test), ("TabProcess", Ct.Process),
                    ("TabResult", Ct.Results), ("TabLogs", Ct.Logs),
                };
                Assert.True(Frm.Visible);
                foreach (var (Name, Caption) in Captions)
                    Assert.Equal(Caption, (string) Ui.Field(Frm, Name).Text);
                // Each panel must sit directly inside its tab page.
                Assert.Same(Ui.Field(Frm, "TabLogs"), Frm.Log.Parent);
                Assert.Same(Ui.Field(Frm, "TabResult"), Frm.Result.Parent);
            }
        }

        [Fact]
        public void AddLogWritesARowInTheLogPanel()
        {
            using (var Frm = Ui.Start())
            {
                Frm.AddLog("Listing read", "Warning");
                // LogLines joins category and message as "category: message".
                Assert.Equal(new[] { "Warning: Listing read" }, Ui.LogLines(Frm));
            }
        }

        [Fact]
        public void ShowWaitingShowsASpinnerOverTheWindowThenClosesIt()
        {
            using (var Frm = Ui.Start())
            {
                Frm.ShowWaiting(300);
                // Until returns on timeout without failing, so the asserts after it do the
                // checking.
                Ui.Until(() => Frm.OwnedForms.OfType<UIWaiting>().Any(f => f.Visible), 5000);
                // Exactly one spinner is owned by the window.
                var Spinner = Frm.OwnedForms.OfType<UIWaiting>().Single();
                Assert.True(Spinner.Visible);
                // The spinner must dispose itself, not just hide, within 5 s.
                Ui.Until(() => Spinner.IsDisposed, 5000);
                Assert.True(Spinner.IsDisposed);
            }
        }

        [Fact]
        public void GetCategoryIdGivesTheEntryOfAKnownCategoryAndNothingForAnUnknownOne()
        {
            using (var Frm = Ui.Start())
            {
                // The method is private, so it is reached by reflection.
                var GetCategoryId = typeof(FrmAffittoIt).GetMethod("GetCategoryId", BindingFlags.NonPublic | BindingFlags.Instance);
                var Known = (string) GetCategoryId.Invoke(Frm, new object[] { "lN\\XL[D[L\rH\r]_B[DCNDL" });
                Assert.NotEqual("", Known);
                Assert.NotEqual(Known, (string) GetCategoryId.Invoke(Frm, new object[] { "" }));
                // An unknown name yields "", not null or an exception.
                Assert.Equal("", (string) GetCategoryId.Invoke(Frm, new object[] { "no such category" }));
            }
        }

        [Fact]
        public void SessionStartsWithItsDefaultsAndSetDataSwapsTheLists()
        {
            var Cfg = new AppSettings();
            var Session = new AppSession("AffittoIt", "Affitto.it", Cfg);
            // Defaults: page 1, ScrollKe 1, target limit 10.
            Assert.Equal((1, 1, 10), (Session.Page, Session.ScrollKe, Session.TargetLimit));
            Assert.Same(Cfg, Session.Cfg);
            Assert.Empty(Session.Results);
            Assert.Equal(DateTimeKind.Utc, Session.LastUpdate.Kind);

            var Before = Session.LastUpdate;
            var Targets = Session.Targets;
            var Results = new System.Collections.Generic.List<Lead> { new Lead() };
            var Logs = new System.Collections.Generic.List<Log>();
            // UtcNow advances in steps of several milliseconds on Windows. Without the pause, the
            // strict > check below could see an equal time.
            System.Threading.Thread.Sleep(20);
            Session.SetData(Results, Logs);
            Assert.Same(Results, Session.Results);
            Assert.Same(Logs, Session.Logs);
            // SetData swaps only results and logs. Targets keep the same list.
            Assert.Same(Targets, Session.Targets);
            Assert.True(Session.LastUpdate > Before);
        }
    }
}
