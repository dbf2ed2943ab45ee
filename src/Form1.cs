using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace XsltDbClient {
    public partial class Form1 : Form {
        public Form1() {
            InitializeComponent();
        }
        Hashtable content = new Hashtable();
        int sortColumn = -1;
        RichXmlClient client;

        private void RefreshList() {
            try {
                this.client = ServiceUtils.CreateClient(Settings.Portal, this.username, this.password);
                if (this.client == null) {
                    return;
                }
                DataTable dt = this.client.GetXsltDbList();
                this.lstModules.Items.Clear();
                foreach (DataRow dr in dt.Rows) {
                    ListViewItem lvi = null;
                    try {
                        lvi = new ListViewItem(
                            new string[] {
                           dr["ModuleID"].ToString(),
                           dr["TabID"].ToString(),
                           dr["TabName"].ToString(),
                           dr["TabTitle"].ToString(),
                           dr["ModuleTitle"].ToString(),
                           dr["PaneName"].ToString(),
                           dr["ConfigurationName"].ToString(),
                           dr["ServiceName"].ToString(),
                           dr["Status"].ToString(),
                           dr["IsSuper"].ToString()
                        }
                            );
                    }
                    catch (Exception exx) {
                        lvi = new ListViewItem(
                            new string[] {
                           dr["ModuleID"].ToString(),
                           dr["TabName"].ToString(),
                           dr["TabTitle"].ToString(),
                           dr["ModuleTitle"].ToString(),
                           dr["PaneName"].ToString()
                           }
                            );
                    }
                    lvi.Tag = dr["ModuleID"];
                    this.lstModules.Items.Add(lvi);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
                MessageBox.Show("Can't connect to the portal. Check your settings");
            }
        }

        private void Form1_Load(object sender, EventArgs e) {
            Login login = new Login();
            if (login.ShowDialog() == DialogResult.OK) {
                this.username = login.Username;
                this.password = login.Password;
                this.RefreshList();
                this.toolStripStatusLabel1.Text = "Ready.";
                return;
            }
            Close();
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void lstModules_ItemActivate(object sender, EventArgs e) {
            int ModuleID = Convert.ToInt32(lstModules.FocusedItem.Tag);
            this.toolStripStatusLabel1.Text = "Opening Module " + ModuleID.ToString() + "...";
            this.Update();
            OpenModule(ModuleID);
            this.toolStripStatusLabel1.Text = "Module " + ModuleID.ToString() + " opened";
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static string NormalizeText(string xsl) {

            xsl = xsl.Replace("\r", "");
            Regex re = new Regex(@"^\s*\n+", RegexOptions.Multiline);
            while (re.Match(xsl).Success) {
                xsl = re.Replace(xsl, "");
            }
            re = new Regex(@"\s*\n+\s*$", RegexOptions.Multiline);
            while (re.Match(xsl).Success) {
                xsl = re.Replace(xsl, "");
            }
            re = new Regex(@"\n\s+\n", RegexOptions.Multiline);
            while (re.Match(xsl).Success) {
                xsl = re.Replace(xsl, @"\n\n");
            }

            xsl = "\n" + xsl;
            re = new Regex(@"\n(\s*)");
            int minSpaces = int.MaxValue;
            foreach (Match ma in re.Matches(xsl)) {
                if (minSpaces > ma.Groups[1].Length)
                    minSpaces = ma.Groups[1].Length;
            }
            if (0 < minSpaces && minSpaces != int.MaxValue) {
                re = new Regex(@"\n\s{1," + minSpaces + @"}", RegexOptions.Multiline);
                xsl = re.Replace(xsl, "\n");
            }
            xsl = xsl.Substring(1);

            return xsl;
        }

        public class FSWatcher {
            public XsltDbWrapper Wrapper = XsltDbWrapper.None;
            public FileSystemWatcher watcher;
            public string File = string.Empty;
            public int ModuleID = -1;
            public string Content = string.Empty;
        }

        public enum XsltDbWrapper {
            None,
            Small,
            Large
        }
        string username = string.Empty;
        string password = string.Empty;
        Dictionary<int, FSWatcher> watchers = new Dictionary<int, FSWatcher>();

        const string xslLargeHeaderFooter = @"
<!-- @@@==================================================== -->
<!-- @@@============= DO NOT EDIT THIS HEADER ============== -->
<!-- @@@==================================================== -->
<xsl:stylesheet version=""2.0""
   xmlns:xsl=""http://www.w3.org/1999/XSL/Transform""
   xmlns:msxsl=""urn:schemas-microsoft-com:xslt""
   exclude-result-prefixes=""msxsl mdo""
   xmlns:mdo=""urn:mdo""
>
  <xsl:output method=""html"" indent=""yes"" omit-xml-declaration=""yes""/>
  <xsl:template match=""/"">
<!-- @@@==================================================== -->
<!-- @@@================= PUT YOUR CODE HERE =============== -->

{0}

<!-- @@@==================================================== -->
<!-- @@@============= DO NOT EDIT THIS FOOTER ============== -->
<!-- @@@==================================================== -->
  </xsl:template>
</xsl:stylesheet>
";

        const string xslSmallHeaderFooter = @"
<!-- @@@==================================================== -->
<!-- @@@============= DO NOT EDIT THIS HEADER ============== -->
<!-- @@@==================================================== -->
<xsl:stylesheet version=""2.0""
   xmlns:xsl=""http://www.w3.org/1999/XSL/Transform""
   xmlns:msxsl=""urn:schemas-microsoft-com:xslt""
   exclude-result-prefixes=""msxsl mdo""
   xmlns:mdo=""urn:mdo""
>
<!-- @@@==================================================== -->
<!-- @@@================ PUT YOUR CODE HERE ================ -->

{0}

<!-- @@@==================================================== -->
<!-- @@@============== DO NOT EDIT THIS FOOTER ============= -->
<!-- @@@==================================================== -->
</xsl:stylesheet>
";


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void JustOpenFile(FSWatcher w) {
            if (Environment.OSVersion.Platform == PlatformID.Unix) {
                Process.Start("xdg-open", "\"" + w.File + "\"");
                return;
            }
            Process.Start(w.File);
        }

        private void Save(FSWatcher w) {
            string newContent;
            for (int i = 0; ; ++i) { // retry loop
                try {
                    using (StreamReader sr = new StreamReader(w.File)) {
                        newContent = sr.ReadToEnd();
                    }
                    break; // end retry loop
                }
                catch (Exception xx) {
                    if (20 <= i) {
                        DialogResult r = MessageBox.Show(xx.Message, "Cannot save file", MessageBoxButtons.RetryCancel);
                        if (r == DialogResult.Retry) {
                            continue;
                        }
                        return;
                    }
                    System.Threading.Thread.Sleep(100); // sleep and retry
                }
            }
            switch (w.Wrapper) {
                case XsltDbWrapper.Small:
                    Regex start = new Regex(@"<xsl:stylesheet[^>]*>", RegexOptions.Multiline);
                    Match ma = start.Match(newContent);
                    newContent = newContent.Substring(ma.Index + ma.Length);
                    start = new Regex(@"</xsl:stylesheet>");
                    ma = start.Match(newContent);
                    newContent = newContent.Substring(0, ma.Success ? ma.Index : newContent.Length);
                    break;
                case XsltDbWrapper.Large:
                    start = new Regex(@"<xsl:template[^>]*>", RegexOptions.Multiline);
                    ma = start.Match(newContent);
                    newContent = newContent.Substring(ma.Index + ma.Length);
                    start = new Regex(@"[ \t]*</xsl:template>");
                    ma = start.Match(newContent);
                    newContent = newContent.Substring(0, ma.Success ? ma.Index : newContent.Length);
                    break;
            }
            Regex re = new Regex(@"\s*<!-- @@@[^-]*-->\n");
            newContent = re.Replace(newContent, string.Empty);
            newContent = NormalizeText(newContent);

            if (w.Content != newContent) {
                client.SaveXsltDb(w.ModuleID, newContent);
            }

            w.Content = newContent;
        }

        void watcher_Changed(object sender, FileSystemEventArgs e) {
            int ModuleID;
            if (!int.TryParse(Path.GetFileNameWithoutExtension(e.FullPath), out ModuleID)) {
                return;
            }
            FSWatcher w = watchers[ModuleID];
            if (e.FullPath != w.File) {
                return;
            }

            System.Threading.Thread.Sleep(100);
            Save(w);
        }

        private void toolRefresh_Click(object sender, EventArgs e) {
            this.toolStripStatusLabel1.Text = "Refreshing...";
            this.Update();

            this.lstModules.Items.Clear();
            this.RefreshList();
            this.toolStripStatusLabel1.Text = "Modules list refreshed";
        }

        private void toolSettings_Click(object sender, EventArgs e) {
            Settings f = new Settings();
            if (f.ShowDialog() == DialogResult.OK) {
                this.RefreshList();
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            foreach (FSWatcher w in watchers.Values) {
                w.watcher.Dispose();
                File.Delete(w.File);
                Directory.Delete(Path.GetDirectoryName(w.File), true);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            if (watchers.Count > 0) {
                List<string> list = new List<string>();
                foreach (FSWatcher w in watchers.Values) {
                    list.Add(w.ModuleID.ToString());
                }
                DialogResult dr = MessageBox.Show("the following modules are under control:\n\n" + string.Join(", ", list.ToArray()) + "\n\nIs it OK to exit?", "XsltDb Rich Client", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                e.Cancel = dr == DialogResult.No;
            }
        }

        private void toolPublishAll_Click(object sender, EventArgs e) {
            this.toolStripStatusLabel1.Text = "Publishing...";
            this.Update();
            this.client.PublishAll();
            this.toolStripStatusLabel1.Text = "All Modules published";
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            if (lstModules.FocusedItem == null) {
                return;
            }
            this.toolStripStatusLabel1.Text = "Opening...";
            this.Update();
            int ModuleID = Convert.ToInt32(lstModules.FocusedItem.Tag);
            OpenModule(ModuleID);
            this.toolStripStatusLabel1.Text = "Module " + ModuleID.ToString() + " opened";
        }

        private void lstModules_MouseUp(object sender, MouseEventArgs e) {
            Control c = sender as Control;
            if (e.Button == MouseButtons.Right) {
                this.contextMenuStrip1.Show(c.PointToScreen(e.Location));
            }
        }

        private void OpenModule(int ModuleID) {
            if (watchers.ContainsKey(ModuleID)) {
                JustOpenFile(watchers[ModuleID]);
                return;
            }
            FSWatcher w = new FSWatcher();
            w.ModuleID = ModuleID;
            string xslt = client.GetXsltDb(ModuleID);

            string dir = Path.GetTempFileName();
            File.Delete(dir);
            Directory.CreateDirectory(dir);
            w.File = Path.Combine(dir, ModuleID + ".xslt");
            w.Wrapper = XsltDbWrapper.None;
            if (xslt.IndexOf("<xsl:stylesheet") < 0) {
                if (xslt.IndexOf("<xsl:template") < 0) {
                    w.Wrapper = XsltDbWrapper.Large;
                    xslt = string.Format(xslLargeHeaderFooter, xslt);
                }
                else {
                    w.Wrapper = XsltDbWrapper.Small;
                    xslt = string.Format(xslSmallHeaderFooter, xslt);
                }
            }
            xslt = NormalizeText(xslt);
            using (StreamWriter sw = new StreamWriter(w.File)) {
                sw.Write(xslt);
            }
            w.watcher = new FileSystemWatcher(dir);
            w.watcher.SynchronizingObject = this;
            watchers[ModuleID] = w;
            w.watcher.EnableRaisingEvents = true;
            w.watcher.Changed += new FileSystemEventHandler(this.watcher_Changed);
            JustOpenFile(w);
        }

        private void publishToolStripMenuItem_Click(object sender, EventArgs e) {
            if (lstModules.FocusedItem == null) {
                return;
            }
            int ModuleID = Convert.ToInt32(lstModules.FocusedItem.Tag);
            DialogResult d = MessageBox.Show("Publish this module (ModuleID " + ModuleID + ") ?",
                "Publish module", MessageBoxButtons.OKCancel);
            if (d == DialogResult.OK) {
                this.toolStripStatusLabel1.Text = "Publishing Module " + ModuleID.ToString() + "...";
                this.Update();
                this.client.PublishModule(ModuleID);
                this.toolStripStatusLabel1.Text = "Module " + ModuleID.ToString() + " published";
            }
        }

        private void lstModules_ColumnClick(object sender, ColumnClickEventArgs e) {
            if (e.Column != sortColumn) {
                // Set the sort column to the new column.
                sortColumn = e.Column;
                // Set the sort order to ascending by default.
                lstModules.Sorting = SortOrder.Ascending;
            }
            else {
                // Determine what the last sort order was and change it.
                if (lstModules.Sorting == SortOrder.Ascending)
                    lstModules.Sorting = SortOrder.Descending;
                else
                    lstModules.Sorting = SortOrder.Ascending;
            }

            // Call the sort method to manually sort.
            lstModules.Sort();
            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            this.lstModules.ListViewItemSorter = new ListViewItemComparer(e.Column,
                                                              lstModules.Sorting);
        }
        private void PublishAlltoolStripMenuItem_Click(object sender, EventArgs e) {
            this.toolStripStatusLabel1.Text = "Publishing...";
            this.Update();
            this.client.PublishAll();
            this.toolStripStatusLabel1.Text = "All Modules published";

        }
    }
    class ListViewItemComparer : System.Collections.IComparer {
        int col;
        SortOrder order;
        public ListViewItemComparer() {
            col = 0;
            order = SortOrder.Ascending;
        }
        public ListViewItemComparer(int column, SortOrder order) {
            col = column;
            this.order = order;
        }
        public int Compare(object x, object y) {
            int returnVal = -1;
            returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text,
                                    ((ListViewItem)y).SubItems[col].Text);
            // Determine whether the sort order is descending.
            if (order == SortOrder.Descending)
                // Invert the value returned by String.Compare.
                returnVal *= -1;
            return returnVal;
        }
    }
}
