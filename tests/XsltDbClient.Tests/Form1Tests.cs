/*
 * Drives Form1 through reflection against the Portal program, run in-process on a free loopback
 * port, with a fake xdg-open that only logs the paths it receives. Dialogs are answered by a timer
 * that is queued before the action that shows them. The tests check results both on the form and
 * by calling the portal directly through Admin.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace XsltDbClient.Tests {
    public class Form1Tests {
        /// <summary>
        /// Static initializers run in textual order, so this path exists before StartPortal writes
        /// the script that appends to it, and Portal is set before Admin uses it.
        /// </summary>
        static readonly string Opened = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N"));
        static readonly string Portal = StartPortal();
        static readonly RichXmlClient Admin = new RichXmlClient(Portal, "admin", "admin123");

        // The stand-in portal on a free loopback port, and an xdg-open on PATH that only notes the file it is given.
        static string StartPortal() {
            // Binding port 0 lets the system pick a free port. The listener is then stopped so
            // that the portal can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            // Runs the Portal assembly's entry point with the URL as its argument. Its loop never
            // returns, so the thread is a background one and does not keep the test process alive.
            Thread portal = new Thread(() => Assembly.Load("Portal").EntryPoint.Invoke(null, new object[] { new[] { url } }));
            portal.IsBackground = true;
            portal.Start();
            string bin = Directory.CreateDirectory(Opened + ".bin").FullName;
            // Each time xdg-open is called, the script appends its first argument to Opened as one
            // line, so repeated opens of a file can be counted.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + Opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // The path is joined with ':', which is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Gives the listener time to start; nothing checks that it is ready.
            Thread.Sleep(500);
            return url;
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name fails with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(Form1 form, string field) {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static object Call(object target, string method, params object[] args) {
            Type type = target as Type ?? target.GetType();
            // A Type target calls a static method with no instance. Methods are looked up by name
            // alone.
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target is Type ? null : target, args);
        }

        // Answers the next dialog Form1 shows: fills its text boxes in order, then clicks the button.
        static void Answer(string button, params string[] texts) {
            // A WinForms timer ticks on the UI thread, so it runs while a modal dialog pumps
            // messages. It polls every 50 ms until a modal form is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate {
                // If several modal forms are open, the last one opened is used.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) {
                    return;
                }
                timer.Dispose();
                // Text boxes are matched in the order they were added to Controls. On the Login
                // dialog, that order is the user name and then the password.
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                for (int i = 0; i < texts.Length; i++) {
                    boxes[i].Text = texts[i];
                }
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
        }

        // Starts Form1 as Program.Main does and logs in through the Login dialog.
        static Form1 Start() {
            Settings.Portal = Portal;
            Form1 form = new Form1();
            // Queued before Show because the login dialog appears while the form is shown. The
            // tests expect the list to be filled by the time Show returns.
            Answer("OK", "admin", "admin123");
            form.Show();
            return form;
        }

        static void Close(Form1 form) {
            // Answers the question Form1 asks on closing while modules are open.
            Answer("Yes");
            form.Close();
        }

        static ListView List(Form1 form) {
            return Get<ListView>(form, "lstModules");
        }

        static Form1.FSWatcher Watcher(Form1 form) {
            // Exactly one watcher is expected, meaning exactly one module is open.
            return Get<IDictionary>(form, "watchers").Values.Cast<Form1.FSWatcher>().Single();
        }

        static string[] Column(Form1 form, int column) {
            return List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        static string Status(Form1 form) {
            return Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        static string Row(int moduleID) {
            // The list columns hold strings, so ModuleID is compared as text, for example
            // "ModuleID = '419'".
            return Admin.GetXsltDbList().Select("ModuleID = '" + moduleID + "'")[0]["Status"].ToString();
        }

        // Waits as the program's message loop does, which runs the watcher's events.
        static void WaitFor(Func<bool> condition) {
            // Tries up to 100 times at 100 ms each, about 10 seconds. On timeout it returns
            // quietly and leaves the failure to the assertion that follows.
            for (int i = 0; i < 100 && !condition(); i++) {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        [Fact]
        public void LoginFillsTheListAndCancelCloses() {
            Form1 form = Start();
            Assert.Equal(new[] { "371", "372", "418", "419", "505" }, Column(form, 0));
            ListViewItem item = List(form).Items[2];
            Assert.Equal(new[] { "418", "41", "Products", "Our products", "Product table", "ContentPane", "products", "catalog", "Published", "False" },
                item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // The item's Tag holds the ModuleID of its row.
            Assert.Equal(418, Convert.ToInt32(item.Tag));
            Assert.Equal("Ready.", Status(form));
            form.Close();

            form = new Form1();
            // Cancelling the login disposes the form while Show is still running.
            Answer("Cancel");
            form.Show();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingsPortalIsUsedByTheNextLoad() {
            Form1 form = Start();
            // With no address stored, RefreshList has no portal to load from. The Settings answer
            // then restores the address, and the list loads all five rows again.
            Settings.Portal = string.Empty;
            Call(form, "RefreshList");
            Answer("OK", Portal);
            Get<ToolStripButton>(form, "toolSettings").PerformClick();
            Assert.Equal(Portal, Settings.Portal);
            Assert.Equal(5, List(form).Items.Count);
            form.Close();
        }

        [Fact]
        public void RefreshLoadsTheListAgain() {
            Form1 form = Start();
            List(form).Items.Clear();
            Get<ToolStripButton>(form, "toolRefresh").PerformClick();
            Assert.Equal(5, List(form).Items.Count);
            Assert.Equal("Modules list refreshed", Status(form));
            form.Close();
        }

        [Fact]
        public void ColumnClickSortsAscendingThenDescending() {
            Form1 form = Start();
            // The handler is called directly with column 4, the module title. The first click on a
            // column sorts ascending, and a second click on the same column sorts descending.
            Call(form, "lstModules_ColumnClick", List(form), new ColumnClickEventArgs(4));
            Assert.Equal(new[] { "Contacts", "Greeting", "Latest news", "Product table", "Search box" }, Column(form, 4));
            Call(form, "lstModules_ColumnClick", List(form), new ColumnClickEventArgs(4));
            Assert.Equal(new[] { "Search box", "Product table", "Latest news", "Greeting", "Contacts" }, Column(form, 4));
            form.Close();
        }

        [Fact]
        public void OpenWritesTheWrappedModuleAndHandsItToTheEditor() {
            Form1 form = Start();
            // A module the portal no longer has: the fetch fails, and nothing is kept for it.
            Assert.ThrowsAny<Exception>(() => Call(form, "OpenModule", 999));
            // The open action works on the focused row, which here is module 372.
            List(form).FocusedItem = List(form).Items[1];
            Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
            string file = Watcher(form).File;
            Assert.Equal("372.xslt", Path.GetFileName(file));
            string text = File.ReadAllText(file);
            // The written file places the module body between marker comments containing @@@, just
            // after the template header.
            Assert.Contains("<xsl:template match=\"/\">\n<!-- @@@", text);
            Assert.Contains("-->\n<h1>Welcome to our portal</h1>\n<p>Pick a page from the menu.</p>\n<!-- @@@", text);
            // Activating the same row opens it again. The log then holds the same path twice, so
            // the file path is reused rather than created anew.
            Call(form, "lstModules_ItemActivate", List(form), EventArgs.Empty);
            Assert.Equal("Module 372 opened", Status(form));
            WaitFor(() => File.Exists(Opened) && File.ReadAllLines(Opened).Count(l => l == file) == 2);
            Assert.Equal(2, File.ReadAllLines(Opened).Count(l => l == file));
            // With the list empty, the open action must do nothing and must not throw.
            List(form).Items.Clear();
            Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
            Close(form);
        }

        [Fact]
        public void SavedEditReachesThePortal() {
            Form1 form = Start();
            Call(form, "OpenModule", 505);
            string file = Watcher(form).File;
            // Only the file is edited. The watcher has to notice the change and send it, which
            // happens while WaitFor pumps messages.
            File.WriteAllText(file, File.ReadAllText(file).Replace("1 Main Street", "2 Side Street"));
            WaitFor(() => Admin.GetXsltDb(505).Contains("2 Side Street"));
            // The portal gets the original layout back, with the header, footer and marker lines
            // taken out.
            Assert.Equal("<xsl:template match=\"/\">\n  <address>2 Side Street</address>\n</xsl:template>", Admin.GetXsltDb(505));
            Close(form);
        }

        [Fact]
        public void PublishSelectedModuleAsksFirst() {
            Form1 form = Start();
            // The draft now differs from the published text, so the row reads Draft until a
            // confirmed publish.
            Admin.SaveXsltDb(419, "<form/>");
            List(form).FocusedItem = List(form).Items[3];
            Answer("Cancel");
            Get<ToolStripMenuItem>(form, "publishToolStripMenuItem").PerformClick();
            Assert.Equal("Draft", Row(419));
            Answer("OK");
            Get<ToolStripMenuItem>(form, "publishToolStripMenuItem").PerformClick();
            Assert.Equal("Published", Row(419));
            Assert.Equal("Module 419 published", Status(form));
            // With no rows, publishing must do nothing and must not throw.
            List(form).Items.Clear();
            Get<ToolStripMenuItem>(form, "publishToolStripMenuItem").PerformClick();
            form.Close();
        }

        [Fact]
        public void PublishAllFromToolbarAndMenu() {
            Form1 form = Start();
            foreach (string item in new[] { "toolPublishAll", "PublishAlltoolStripMenuItem" }) {
                // Each pass saves new drafts, so a Published status shows that this item really
                // published.
                Admin.SaveXsltDb(371, item);
                Admin.SaveXsltDb(419, item);
                Get<ToolStripItem>(form, item).PerformClick();
                Assert.Equal("Published", Row(371));
                Assert.Equal("Published", Row(419));
            }
            form.Close();
        }

        [Fact]
        public void ExitAsksWhileModulesAreOpenThenDeletesTheirFiles() {
            Form1 form = Start();
            Call(form, "OpenModule", 418);
            string file = Watcher(form).File;
            // A file Form1 never wrote sits in the module's folder, yet after closing, the whole
            // folder must be gone.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(file), ".418.xslt.swp"), "an editor's swap file, while it has the module open");
            // Answering No keeps the form open, which the IsDisposed check shows.
            Answer("No");
            form.Close();
            Assert.False(form.IsDisposed);
            Close(form);
            Assert.False(File.Exists(file));
            Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
        }

        [Fact]
        public void NormalizeTextDropsBlankLinesAndCommonIndent() {
            // Worked example: blank and whitespace-only lines are dropped, CRLF becomes LF, and
            // the common four-space indent is removed. The inner element keeps its extra two
            // spaces.
            Assert.Equal("<a>\n  <b/>\n</a>", Call(typeof(Form1), "NormalizeText", "\r\n\n    <a>\r\n\n      <b/>\n   \n    </a>\n\n"));
        }

        // Each form of module XSLT: what Save sends is the edited body, without header, footer or @@@ lines;
        // saving the same file again sends nothing; a lost closing tag leaves the body in what it sends.
        [Theory]
        [InlineData("<p>body</p>", "<p>edited</p>")]
        [InlineData("<xsl:template match=\"/\">\n  <p>body</p>\n</xsl:template>", "<xsl:template match=\"/\">\n  <p>edited</p>\n</xsl:template>")]
        [InlineData("<xsl:stylesheet version=\"1.0\">\n  <p>body</p>\n</xsl:stylesheet>", "<xsl:stylesheet version=\"1.0\">\n  <p>edited</p>\n</xsl:stylesheet>")]
        public void SaveSendsTheEditedBodyOnce(string original, string edited) {
            // Seeding the module before opening it decides which of the three forms the opened
            // file takes.
            Admin.SaveXsltDb(371, original);
            Form1 form = Start();
            Call(form, "OpenModule", 371);
            Form1.FSWatcher w = Watcher(form);
            // Events are stopped so that only the explicit Save calls send anything.
            w.watcher.EnableRaisingEvents = false;
            File.WriteAllText(w.File, File.ReadAllText(w.File).Replace("body", "edited"));
            Call(form, "Save", w);
            Assert.Equal(edited, Admin.GetXsltDb(371));
            // The portal is reset behind the form's back. Saving the unchanged file again must
            // send nothing, so the portal keeps the original.
            Admin.SaveXsltDb(371, original);
            Call(form, "Save", w);
            Assert.Equal(original, Admin.GetXsltDb(371));
            // With the closing tag removed, the edited body must still reach the portal.
            File.WriteAllText(w.File, File.ReadAllText(w.File).Replace("edited", "again").Replace("</xsl:template>", "").Replace("</xsl:stylesheet>", ""));
            Call(form, "Save", w);
            Assert.Contains("<p>again</p>", Admin.GetXsltDb(371));
            Close(form);
        }

        [Fact]
        public void WrongPasswordReachesTheCallerAsThePortalsError() {
            // The portal's error text is passed through unchanged as the exception message.
            Exception ex = Assert.ThrowsAny<Exception>(() => new RichXmlClient(Portal, "admin", "wrong").GetXsltDbList());
            Assert.Equal("Wrong user name or password", ex.Message);
        }
    }
}
