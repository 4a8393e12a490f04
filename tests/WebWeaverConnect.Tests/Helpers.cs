using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CourseletEditor.Utils;
using CourseletEditor.WebService;
using PlatformServer;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Properties;
using Xunit;

// The program keeps its login, settings and open windows in static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebWeaverConnect.Tests
{
    /// <summary>
    /// The stand-in for the platform, fresh from its seed on a free port of 127.0.0.1, with the
    /// program's ServerUrl pointed at it and no one logged in.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string Admin = "admin@gym-muster.schule.example", Password = "geheim";
        public const string Domain = "gym-muster.schule.example", School = "schule@gym-muster.schule.example";
        public readonly Platform Platform;
        private readonly Server server;
        private readonly string[] logs = Directory.GetFiles(LogListForm.LogFolder());

        public StandIn(int pageSize = 2)
        {
            Platform = new Platform(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), pageSize);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new Server(Platform, port);
            server.Start();
            Settings.Default["ServerUrl"] = "http://127.0.0.1:" + port + "/";
            LoginData.CurrentLoginUser = null;
            LoginData.CurrentToken = null;
            Settings.Default.LoginHistory = "";
            Settings.Default.LoginUsername = "";
            Settings.Default.LoginToken = "";
            Settings.Default.SettingIsPrivateComputer = 1;
            Settings.Default.SelectedOrgDomain = Domain;
        }

        public void LogIn()
        {
            Assert.True(Ui.Run(() => BaseApiConnector.Login(Admin, Password, false)));
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            server.Stop();
            // The tests' own syncs leave no run in the program's history.
            foreach (string log in Directory.GetFiles(LogListForm.LogFolder()).Except(logs))
            {
                File.Delete(log);
            }
        }
    }

    /// <summary>
    /// Runs the program's code on the test's thread as its window loop would: the messages are
    /// handled until the task ends, and each message box that opens is answered with Answer.
    /// </summary>
    public static class Ui
    {
        public static DialogResult Answer = DialogResult.OK;
        public static string LastCaption;

        public static T Run<T>(Func<Task<T>> call)
        {
            SynchronizationContext.SetSynchronizationContext(loop);
            LastCaption = null;
            using (var timer = new System.Windows.Forms.Timer() { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        LastCaption = dialog.Text;
                        dialog.DialogResult = Answer;
                    }
                };
                timer.Start();
                Task<T> task = call();
                Pump(() => task.IsCompleted);
                return task.GetAwaiter().GetResult();
            }
        }

        public static T Run<T>(Func<T> call)
        {
            return Run(() => Task.FromResult(call()));
        }

        public static void Run(Func<Task> call)
        {
            Run(async () => { await call(); return true; });
        }

        public static void Run(Action call, Func<bool> until = null)
        {
            Run(async () =>
            {
                call();
                while (until != null && !until())
                {
                    await Task.Delay(10);
                }
                return true;
            });
        }

        /// <summary>
        /// Takes the continuations of the program's awaits, as the window loop's context would,
        /// for Pump to run on the test's thread.
        /// </summary>
        private sealed class Loop : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Queue = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state)
            {
                Queue.Enqueue(() => callback(state));
            }
        }

        private static readonly Loop loop = new Loop();

        private static void Pump(Func<bool> until)
        {
            for (DateTime end = DateTime.Now.AddSeconds(30); !until() && DateTime.Now < end; Thread.Sleep(5))
            {
                while (loop.Queue.TryDequeue(out Action continuation))
                {
                    continuation();
                }
                Application.DoEvents();
            }
            Assert.True(until(), "The program did not finish in time.");
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(object form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[0]);
        }
    }
}
