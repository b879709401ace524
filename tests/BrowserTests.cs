using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    /// <summary>Runs against the stand-in of the listings site that tests/run starts.</summary>
    public class BrowserTests
    {
        /// <summary>
        /// Fails at once when login fails, so later asserts never run on a logged-out window.
        /// </summary>
        static FrmAffittoIt LoggedIn()
        {
            var Frm = Ui.Start();
            Assert.True(Ui.Run(Frm.AutoLogin()));
            return Frm;
        }

        [Fact]
        public void AutoLoginSignsInWithTheSecondFacebookButton()
        {
            using (var Frm = LoggedIn())
                Assert.Equal("https://permits.affitto.it/annuncio/", Frm.Driver.Url);
        }

        [Fact]
        public void AutoLoginReturnsFalseAndLogsWhenTheBrowserCannotStart()
        {
            // Points the browser start at a path that does not exist. The finally clears it so
            // later tests start normally.
            Environment.SetEnvironmentVariable("CHROMIUM_PATH", "/nonexistent/chromium");
            try
            {
                using (var Frm = Ui.Start())
                {
                    Assert.False(Ui.Run(Frm.AutoLogin()));
                    // Exactly one log row is expected, with the category "Error".
                    Assert.StartsWith("Error: ", Ui.LogLines(Frm).Single());
                }
            }
            finally { Environment.SetEnvironmentVariable("CHROMIUM_PATH", null); }
        }

        [Fact]
        public void ContinueScrollsToTheLastListing()
        {
            using (var Frm = LoggedIn())
            {
                ((Button) Ui.Field(Frm, "BtnContinue")).PerformClick();
                // The script returns a boxed bool. It is true only when the page has scrolled and
                // the last listing's bottom is in view.
                Assert.Equal(true, Frm.ExecuteScript("var r = document.querySelector('.pretty-list-container').lastElementChild.getBoundingClientRect();"
                    + " return window.scrollY > 0 && r.bottom <= window.innerHeight;"));
            }
        }

        [Fact]
        public void GetListEndsInItsCatchWithALogLineAndAMessage()
        {
            using (var Frm = LoggedIn())
            {
                var Shown = false;
                // This closes the box the catch shows, so the modal call returns. The filter skips
                // the main window.
                Ui.OnOpen<Form>(Box =>
                {
                    Shown = true;
                    Box.Close();
                }, Box => Box != Frm);
                // ContinueWith turns a fault into true, so Run never rethrows through Result.
                Ui.Run(Frm.GetList().ContinueWith(t => true));
                var Lines = Ui.LogLines(Frm);
                Assert.Equal(2, Lines.Length);
                Assert.True(Shown);
            }
        }

        [Fact]
        public void GetDetailHandsItsFailureToItsCallerAndAddsNoRowForBlankScripts()
        {
            using (var Frm = Ui.Start())
            {
                // Before login, GetDetail faults. ContinueWith unwraps the AggregateException to
                // its inner exception.
                Assert.IsType<NullReferenceException>(Ui.Run(Frm.GetDetail().ContinueWith(t => t.Exception.InnerException)));
                Assert.True(Ui.Run(Frm.AutoLogin()));
                Frm.Log.chkIsSkipImages.Checked = true;
                // A null Exception means the task ran to completion without faulting.
                Assert.Null(Ui.Run(Frm.GetDetail().ContinueWith(t => t.Exception)));
                Assert.Equal(0, Frm.Result.Grid.Rows.Count);
                // Errors holds anything thrown by posted callbacks.
                Assert.Empty(Ui.Errors);
            }
        }
    }
}
