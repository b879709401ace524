using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmAffittoIt
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl Tabs;
        private TabPage TabProcess, TabResult, TabLogs;
        private FlowLayoutPanel PnlProcess;
        private Label LblCategory, LblLimitResults, LblData, LblSaveToList, LblOptions;
        private CheckBox IsDebug, IsLoadImages;
        private Button BtnProses, BtnContinue, BtnExportToExcel, BtnOtherOptions, BtnActions;
        private ContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache, MnTest;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tabs = new TabControl { Dock = DockStyle.Fill };
            TabProcess = new TabPage();
            TabResult = new TabPage();
            TabLogs = new TabPage();
            PnlProcess = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            LblCategory = new Label { AutoSize = true };
            LblLimitResults = new Label { AutoSize = true };
            LblData = new Label { AutoSize = true };
            LblSaveToList = new Label { AutoSize = true };
            LblOptions = new Label { AutoSize = true };
            IsDebug = new CheckBox { AutoSize = true };
            IsLoadImages = new CheckBox { AutoSize = true };
            BtnProses = new Button { Width = 160 };
            BtnContinue = new Button { Width = 160 };
            BtnExportToExcel = new Button { Width = 160 };
            BtnOtherOptions = new Button { Width = 160 };
            BtnActions = new Button { Width = 160 };
            MnActions = new ContextMenuStrip(components);
            MnClearCache = new ToolStripMenuItem();
            MnTest = new ToolStripMenuItem();

            MnActions.Items.AddRange(new ToolStripItem[] { MnClearCache, MnTest });
            PnlProcess.Controls.AddRange(new Control[] { LblCategory, LblLimitResults, LblData, LblSaveToList, LblOptions, IsDebug, IsLoadImages,
                BtnProses, BtnContinue, BtnExportToExcel, BtnOtherOptions, BtnActions });
            TabProcess.Controls.Add(PnlProcess);
            TabResult.Controls.Add(Result);
            TabLogs.Controls.Add(Log);
            Tabs.TabPages.AddRange(new[] { TabProcess, TabResult, TabLogs });

            BtnProses.Click += BtnProses_Click;
            BtnContinue.Click += BtnContinue_Click;
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            BtnActions.Click += (sender, e) => MnActions.Show(BtnActions, 0, BtnActions.Height);

            ClientSize = new System.Drawing.Size(900, 560);
            Controls.Add(Tabs);
            Text = "Affitto.it";
        }
    }
}
