using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace GetUp.Tests
{
    [TestFixture]
    public class UpdateTests : GetUpTest
    {
        private bool AskedToUpdate(string served)
        {
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:18631/");
            server.Start();
            server.BeginGetContext(delegate(IAsyncResult result)
            {
                HttpListenerContext context = server.EndGetContext(result);
                byte[] body = Encoding.ASCII.GetBytes(served);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            bool asked = false;
            System.Windows.Forms.Timer answer = WhenShown("新的更新", delegate(Form box) { asked = true; box.DialogResult = DialogResult.No; });
            try
            {
                this.Start();
                for (int i = 0; i < 30 && !asked; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            finally
            {
                server.Close();
                answer.Dispose();
            }
            return asked;
        }

        [Test]
        public void NewerVersionAsksToUpdate()
        {
            Assert.IsTrue(this.AskedToUpdate("1001"));
            this.CloseMain();
            Assert.IsFalse(this.AskedToUpdate("1000"));
        }

        [Test]
        public void StartDeletesOldExe()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "old_getup.exe"), "");
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                WhenShown("Get Up! 开源社区(www.sample-community.example)", delegate { Application.Exit(); });
                typeof(winMAIN).Assembly.GetType("GetUp.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            Assert.IsFalse(File.Exists(Path.Combine(folder, "old_getup.exe")));
        }
    }
}
