namespace Obsalin
{
    /// <summary>The captions and messages of the forms.</summary>
    public class CT : Sunny.UI.BaseConfig<CT>
    {
        /// <summary>
        /// Forms read these through the shared CT.Current. The values here are only the defaults.
        /// </summary>
        public string Actions { get; set; } = "Actions";
        public string Category { get; set; } = "Category";
        public string ClearCache { get; set; } = "Clear cache";
        public string Continue { get; set; } = "Continue";
        public string Data { get; set; } = "Data";
        public string DoneAndSuccess { get; set; } = "Done and success";
        public string ExportToExcel { get; set; } = "Export to Excel";
        /// <summary>
        /// The settings form drops a trailing separator on save, so "a.it;b.it;" is kept as
        /// "a.it;b.it".
        /// </summary>
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (separated by ;)";
        public string Filters { get; set; } = "Filters";
        public string GetDetail { get; set; } = "Get detail";
        public string GetDetailsCompleted { get; set; } = "Details {0} completed";
        public string GetList { get; set; } = "Get list";
        public string GetListDone { get; set; } = "Get list done";
        public string Interval { get; set; } = "Interval";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only with phone";
        public string LimitResults { get; set; } = "Limit results";
        public string Login { get; set; } = "Login";
        public string LoginWith { get; set; } = "Login with {0}";
        public string Logs { get; set; } = "Logs";
        public string NeedLoginFirst { get; set; } = "Please log in first";
        public string NextPage { get; set; } = "Next page";
        public string Options { get; set; } = "Options";
        public string OtherOptions { get; set; } = "Other options";
        public string Password { get; set; } = "Password";
        /// <summary>
        /// This is lowercase because the settings form appends it after a dash to the phone-prefix
        /// preview.
        /// </summary>
        public string PhoneInitial { get; set; } = "phone initial";
        public string Process { get; set; } = "Process";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// Results captions both the results tab and the "Status" item of ResultPanel's status bar.
        /// </summary>
        public string Results { get; set; } = "Results";
        public string SaveToList { get; set; } = "Save to list";
        public string Seconds { get; set; } = "seconds";
        /// <summary>
        /// Start captions the button field BtnProses. Process captions the tab holding it.
        /// </summary>
        public string Start { get; set; } = "Start";
        public string StartingBrowser { get; set; } = "Starting browser";
        public string Test { get; set; } = "Test";
        public string Username { get; set; } = "Username";
    }
}
