using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace GetUp.Tests
{
    [TestFixture]
    public class UpdateTests : GetUpTest
    {
        /// <summary>
        /// Handles the window messages for up to tenths tenths of a second, until done says so.
        /// </summary>
        private static void Pump(int tenths, Func<bool> done)
        {
            // done is checked before every step, so the loop returns at once when it is already
            // true. Each step lasts about 100 ms.
            for (int i = 0; i < tenths && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        private bool AskedToUpdate(string served)
        {
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:18631/");
            server.Start();
            // Answers exactly one request with served as the body.
            server.BeginGetContext(delegate(IAsyncResult result)
            {
                HttpListenerContext context = server.EndGetContext(result);
                byte[] body = Encoding.ASCII.GetBytes(served);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            bool asked = false;
            // Answering No keeps the update from starting a download.
            System.Windows.Forms.Timer answer = WhenShown("新的更新", delegate(Form box) { asked = true; box.DialogResult = DialogResult.No; });
            try
            {
                this.Start();
                Pump(30, delegate { return asked; });
            }
            finally
            {
                // Closed even on failure, so the next call can listen on the same prefix again.
                server.Close();
                answer.Dispose();
            }
            return asked;
        }

        [Test]
        public void NewerVersionAsksToUpdate()
        {
            // "1001" must count as newer and "1000" must not. CloseMain in between lets the second
            // call start a fresh winMAIN.
            Assert.IsTrue(this.AskedToUpdate("1001"));
            this.CloseMain();
            Assert.IsFalse(this.AskedToUpdate("1000"));
        }

        [Test]
        public void StartDeletesOldExe()
        {
            string old = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "old_getup.exe");
            // A file in the base directory, while Main runs from the temp folder.
            File.WriteAllText(old, "");
            // Exit ends the message loop that Main starts once its window shows.
            WhenShown("Get Up! 开源社区(www.sample-community.example)", delegate { Application.Exit(); });
            InFolder(Path.GetTempPath(), delegate { RunMain(true); });
            Assert.IsFalse(File.Exists(old));
        }

        [Test]
        public void FailedDownloadKeepsExe()
        {
            // Nothing listens at UpdateUrl, so the download fails.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(Application.ExecutablePath));
            string old = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "old_getup.exe");
            File.WriteAllText(exe, "");
            bool failed = false;
            WhenShown("ERROR", delegate(Form box) { failed = true; box.Close(); });
            winUPDATE update = new winUPDATE();
            try
            {
                Pump(50, delegate { return failed; });
                Assert.IsTrue(failed);
                Assert.IsTrue(File.Exists(exe));
            }
            finally
            {
                update.Dispose();
                File.Delete(exe);
                File.Delete(old);
                // Removes files the update may have left behind.
                File.Delete(exe + "_new_getup.exe");
            }
        }
    }
}
