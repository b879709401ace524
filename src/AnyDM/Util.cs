using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AnyDM.Util
{
    public static class sys
    {
        /// <summary>
        /// Local time to the minute, without seconds.
        /// </summary>
        public static string DecodeDateTimeMinutes() => DateTime.Now.ToString("yyyy-MM-dd HH:mm");

        /// <summary>
        /// With no target type, Json.NET returns its token objects. Members are resolved at run
        /// time, so a misspelled key fails only when reached.
        /// </summary>
        public static dynamic jsonToDynamic(string json) => JsonConvert.DeserializeObject(json);
    }

    public static class MB
    {
        public static void DoSuccess(string text) => MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static void DoWarning(string text) => MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static class NumberExtensions
    {
        /// <summary>
        /// N0 uses the current culture's grouping with no decimals. Under en-US, 1234567 gives
        /// "1,234,567".
        /// </summary>
        public static string ToMoney(this long value) => value.ToString("N0");
    }

    public static class UISpinner
    {
        public static UIWaiting CreateDouble(Form owner) => new UIWaiting(owner);
    }

    /// <summary>A borderless form over the middle of its owner with two arcs that turn.</summary>
    public class UIWaiting : Form
    {
        private int Angle;
        /// <summary>
        /// The timer is enabled at construction, so the angle turns even before the form is shown.
        /// </summary>
        private readonly Timer Spin = new Timer { Interval = 50, Enabled = true };

        public UIWaiting(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            StartPosition = FormStartPosition.Manual;
            // This gives an 80x80 square centred on the owner. For an owner at (100,100) sized
            // 900x560, it lands at (510,340).
            Bounds = new Rectangle(owner.Left + owner.Width / 2 - 40, owner.Top + owner.Height / 2 - 40, 80, 80);
            // The angle moves 15 degrees every 50 ms: one turn in 24 ticks, about 1.2 s. The
            // modulo keeps Angle in 0..345.
            Spin.Tick += delegate { Angle = (Angle + 15) % 360; Invalidate(); };
            // The timer has no container, so it is disposed here to stop it ticking after the form
            // closes.
            FormClosed += delegate { Spin.Dispose(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var Arc = new Pen(Color.SteelBlue, 6))
            {
                e.Graphics.DrawArc(Arc, 10, 10, 60, 60, Angle, 90);
                // The inner arc turns twice as fast, the other way.
                e.Graphics.DrawArc(Arc, 25, 25, 30, 30, -2 * Angle, 90);
            }
        }
    }
}

namespace AnyDM.Model { }
