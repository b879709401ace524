// Stand-in for SunnyUI (not served by NuGet): the controls and bases that the forms use, as thin WinForms subclasses.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label { }

    public class UITextBox : TextBox { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class UISymbolButton : Button { }

    public class UITabControl : TabControl { }

    /// <summary>A dialog with OK and Cancel buttons at its bottom.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var Bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Bar.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(Bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>One shared instance of a settings class.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = new T());
    }
}
