/*
 * The tests run python3's http.server over a folder that holds driver.xml, the driver installer
 * and the news. They turn the auto-update flag on where needed and trigger the window's update
 * check (GetUPUserInfro), its news fetch (Reflectiondll, CheckNews) or the news list button.
 * Server keeps each GET line the server logs, so a test can count the requests that reached it.
 * Dialogs are answered by WhenOpen callbacks, and news windows are found through
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AutoUpdate;
using AutoUpdateServer;
using Common;
using FL600;
using Xunit;
using static LORVEZA.Tests.Window;

namespace LORVEZA.Tests
{
    /// <summary>
    /// The driver update check and the news, against the stand-in update server.
    /// </summary>
    [Collection("main window")]
    public class UpdateAndNewsTests
    {
        /// <summary>
        /// Five levels up from the test assembly's folder, then stubs/update-server.
        /// </summary>
        private static readonly string StandInServer = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(UpdateAndNewsTests).Assembly.Location), "..", "..", "..", "..", "..", "stubs", "update-server"));

        /// <summary>The stand-in server (python3 http.server on 127.0.0.1:8123) over a folder; its request log.</summary>
        private sealed class Server : IDisposable
        {
            private readonly Process process;
            public readonly List<string> Requests = new List<string>();

            public Server(string folder)
            {
                // http.server writes its request log to standard error, which is redirected here
                // and read below.
                process = Process.Start(new ProcessStartInfo("python3", "-m http.server 8123 --bind 127.0.0.1 --directory \"" + folder + "\"")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
                // The handler runs on a reader thread, hence the lock while adding.
                process.ErrorDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("GET")) lock (Requests) Requests.Add(e.Data); };
                process.BeginErrorReadLine();
                // The port accepts a connection only once the server is up; WaitFor retries for up
                // to 8 s.
                Assert.True(WaitFor(() => { try { new TcpClient("127.0.0.1", 8123).Close(); return true; } catch (SocketException) { return false; } }));
            }

            public void Dispose()
            {
                // The process is killed and awaited so the port is free for the next Server.
                process.Kill();
                process.WaitForExit();
            }
        }

        private static List<T> Open<T>() where T : Form
        {
            // Closed forms can remain in OpenForms, so only visible ones count.
            return Application.OpenForms.OfType<T>().Where(f => f.Visible).ToList();
        }

        [Fact]
        public void TheUpdateCheckOffersTheNewDriverAndUpdateFetchesIt()
        {
            LORVEZA_Mouse form = StartWithMouse();
            SetAutoUpdate(true);
            string[] shown = null;
            // Where the update stores the file it fetches, under the same name as the server's
            // copy.
            string downloaded = Path.Combine(DeviceInfo.m_sUpdataFolderDir, "G91Pro_Driver_1.4.exe");
            using (new Server(StandInServer))
            {
                WhenOpen<G91AutoUpdateHit>(prompt =>
                {
                    shown = new[] { Get<Label>(prompt, "labVersion").Text, Get<Label>(prompt, "labNotes").Text };
                    Click(prompt, "btnUpdate_MouseUp", null);
                });
                // The prompt's Update runs inside this call, so the download has finished by the
                // time the server stops.
                form.GetUPUserInfro();
            }
            try
            {
                Assert.Equal("发现新版本驱动 V1.4", shown[0]);
                Assert.StartsWith("修正宏录制的延时", shown[1]);
                Assert.Equal(File.ReadAllBytes(Path.Combine(StandInServer, "G91Pro_Driver_1.4.exe")), File.ReadAllBytes(downloaded));
            }
            finally
            {
                // Removed so that later tests start without a downloaded installer.
                File.Delete(downloaded);
            }
        }

        [Fact]
        public void NoPromptWhenTheServerHasNoNewerDriverOrIsNotRunning()
        {
            LORVEZA_Mouse form = StartWithMouse();
            SetAutoUpdate(true);
            bool prompted = false;
            WhenOpen<G91AutoUpdateHit>(prompt => { prompted = true; prompt.Close(); });

            // No server is running yet, and the failed check must not prompt.
            form.GetUPUserInfro();
            string same = Path.Combine(Path.GetTempPath(), "lorveza-server-1.3");
            Directory.CreateDirectory(same);
            // A copy of driver.xml with 1.4 replaced by 1.3, the running driver's version as the
            // label shows it.
            File.WriteAllText(Path.Combine(same, "driver.xml"), File.ReadAllText(Path.Combine(StandInServer, "driver.xml")).Replace("1.4", "1.3"));
            using (Server server = new Server(same))
            {
                form.GetUPUserInfro();
                Pump(500);
                // A single request: the version check, with no download after it.
                Assert.Single(server.Requests);
            }

            Assert.False(prompted);
        }

        [Fact]
        public void EachNewsTaskOpensOnceInItsOwnWindow()
        {
            LORVEZA_Mouse form = StartWithMouse();
            SetAutoUpdate(true);
            using (new Server(StandInServer))
            {
                // Reflectiondll runs off the UI thread, and the picture news can take up to 25 s
                // to appear.
                new Thread(form.Reflectiondll) { IsBackground = true }.Start();
                Assert.True(WaitFor(() => Open<G91TaskFormPic>().Count == 1, 25000));
                // A second fetch must not reopen the same news, so each window still appears only
                // once after it.
                form.myxml.CheckNews(form);
                Pump(300);
            }

            // G91TaskFormPic derives from G91TaskForm, so the text news is the one that is not a
            // picture form.
            G91TaskForm text = Open<G91TaskForm>().Single(f => !(f is G91TaskFormPic));
            Assert.Equal("驱动1.4发布", Get<Label>(text, "labTitle").Text);
            Assert.Equal("新品上市", Get<Label>(Open<G91TaskFormPic>().Single(), "labTitle").Text);
            Assert.NotNull(Get<PictureBox>(Open<G91TaskFormPic>().Single(), "picNews").Image);
            foreach (G91TaskForm news in Open<G91TaskForm>())
                news.Close();
        }

        [Fact]
        public void TheNewsButtonListsTheStoredNewsNewestFirstAndOpensOne()
        {
            LORVEZA_Mouse form = StartWithMouse();
            string[] empty = null;
            WhenOpen<G91FrmMessageList>(list => { empty = Get<ListBox>(list, "lstNews").Items.Cast<string>().ToArray(); list.Close(); });
            // Before any fetch, the list is empty.
            Call(form, "picNews_Click", null, EventArgs.Empty);
            SetAutoUpdate(true);
            using (new Server(StandInServer))
            {
                new Up().CheckNews();
                // Two fetches of the same news still list each item once.
                new Up().CheckNews();
                string[] listed = null;
                WhenOpen<G91FrmMessageList>(list =>
                {
                    ListBox news = Get<ListBox>(list, "lstNews");
                    listed = news.Items.Cast<string>().ToArray();
                    // Newest first, so index 1 is the older 驱动1.4发布.
                    news.SelectedIndex = 1;
                    Call(list, "lstNews_DoubleClick", news, EventArgs.Empty);
                    list.Close();
                });
                Call(form, "picNews_Click", null, EventArgs.Empty);

                Assert.Empty(empty);
                Assert.Equal(new[] { "新品上市", "驱动1.4发布" }, listed);
                G91TaskForm opened = Open<G91TaskForm>().Single();
                Assert.Equal("驱动1.4发布", Get<Label>(opened, "labTitle").Text);
                opened.Close();
            }
        }

        [Fact]
        public void WithTheAutoUpdateFlagOffNoRequestReachesTheServer()
        {
            LORVEZA_Mouse form = StartWithMouse();
            using (Server server = new Server(StandInServer))
            {
                form.GetUPUserInfro();
                // Window.Start turned the flag off, so CheckNews reports no news and the request
                // log stays empty.
                Assert.False(new Up().CheckNews().GetNews);
                Pump(500);
                Assert.Empty(server.Requests);
            }
        }
    }
}
