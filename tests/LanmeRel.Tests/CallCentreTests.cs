/*
 * Covers the call-centre link to a StandInAsteriskServer, first through a CtiManager directly and
 * then through the main window's agent button. Server events arrive on other threads: the first
 * test waits on AutoResetEvents, and the second pumps the message loop through WaitFor.
 * RemoteWorkplace and RemoteServer give the window a remoting client and a data factory on the
 * Data folder copy that DemoDatabase.LogOn writes. RemoteServer publishes the remoting server only
 * once in the process.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Asterisk;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.Core.Data.SqlServerCe;
using Xunit;

namespace LanmeRel.Tests
{
    public class CallCentreTests
    {
        [Fact]
        public void AgentGoesReadyAndNotReadyAndHearsTheServersEvents()
        {
            Asterisk.StandInAsteriskServer asterisk = new Asterisk.StandInAsteriskServer(15038, "helpdesk", "helpdesk", "helpdesk");
            asterisk.Start();
            try
            {
                HelpDeskApplication application = DemoDatabase.LogOn();
                Agents agents = new Agents(application);
                agents.Fill();
                CtiManager cti = new CtiManager(new AsteriskServer("localhost", 15038, "helpdesk", "helpdesk"), agents.GetByIdUser(1));

                // Both values stay null until a handler runs, so a missing event can be told apart
                // from one that carried false.
                bool? paused = null;
                string caller = null;
                AutoResetEvent pauseEvent = new AutoResetEvent(false);
                AutoResetEvent callEvent = new AutoResetEvent(false);
                // The handlers write the shared variables before calling Set. A WaitOne that
                // returns true therefore means the value is already there to check.
                cti.QueueMemberPaused += (sender, e) => { paused = e.Paused; pauseEvent.Set(); };
                cti.AgentCalled += (sender, e) => { caller = e.CallerIdNum; callEvent.Set(); };

                // SetAgentReady returns true when the server accepts the request. The server then
                // sends a pause event with Paused false, and the test waits up to five seconds for
                // it.
                Assert.True(cti.SetAgentReady());
                Assert.True(pauseEvent.WaitOne(5000));
                Assert.False(paused.Value);

                // The server rings the agent. AgentCalled must bring back the same caller number.
                asterisk.Call("602123456");
                Assert.True(callEvent.WaitOne(5000));
                Assert.Equal("602123456", caller);

                Assert.True(cti.SetAgentNotReady());
                Assert.True(pauseEvent.WaitOne(5000));
                Assert.True(paused.Value);
                cti.Logoff();

                // A manager given a wrong password cannot log on, and SetAgentReady returns false
                // instead of throwing.
                CtiManager wrongSecret = new CtiManager(new AsteriskServer("localhost", 15038, "helpdesk", "x"), agents.GetByIdUser(1));
                Assert.False(wrongSecret.SetAgentReady());
            }
            finally
            {
                asterisk.Stop();
            }
        }
    
        [Fact]
        public void AgentButtonOfTheMainWindowFollowsTheServersPauseEvent()
        {
            Asterisk.StandInAsteriskServer asterisk = new Asterisk.StandInAsteriskServer(15038, "helpdesk", "helpdesk", "helpdesk");
            asterisk.Start();
            try
            {
                DemoDatabase.LogOn();
                HelpDeskApplication application = new HelpDeskApplication(new RemoteWorkplace());
                AuthenticationResult logon = new AuthenticationResult();
                logon.IdUser = 1;
                application.LogonUser(logon);
                using (MainForm main = new MainForm(application))
                {
                    main.Show();
                    // The button is a private field, so it is read through reflection. Its Tag
                    // holds the state name that the window shows.
                    ToolStripButton button = (ToolStripButton)typeof(MainForm).GetField("btnAgentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    // Opening the window makes the agent ready, so Ready is expected without any
                    // click.
                    Assert.True(WaitFor(() => (string)button.Tag == "Ready"));

                    // A second manager, built from the application server's Asterisk settings,
                    // pauses the same agent from outside the window. The button must follow the
                    // server's event.
                    CtiManager supervisor = new CtiManager(application.HelpDeskApplicationServer.GetAsteriskServer(), application.Agents.GetByIdUser(1));
                    Assert.True(supervisor.SetAgentNotReady());
                    Assert.True(WaitFor(() => (string)button.Tag == "NotReady"));

                    // Clicking the button while the agent is paused must bring it back to Ready.
                    button.PerformClick();
                    Assert.True(WaitFor(() => (string)button.Tag == "Ready"));
                    supervisor.Logoff();
                    main.Close();
                }
            }
            finally
            {
                asterisk.Stop();
            }
        }

        /// <summary>
        /// Polls the condition about every 20 ms for up to five seconds. DoEvents lets the window
        /// handle its queued messages between checks. The last call to the condition gives the
        /// result, so a condition that turns true just at the deadline still counts.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// The workplace a remote logon leaves: the application server reached over .NET Remoting
        /// (the stand-in), with the demo database standing in for the SQL Server it would hand out.
        /// </summary>
        internal class RemoteWorkplace : T113
        {
            /// <summary>
            /// Each RemoteWorkplace takes a client from RemoteServer, which publishes the server
            /// only on its first call.
            /// </summary>
            private T111 server = RemoteServer.Client();
            /// <summary>
            /// This resolves to the Data folder beside the test output, the same path where
            /// DemoDatabase.LogOn copies a fresh HelpDesk.sdf.
            /// </summary>
            private DataFactory data = new SqlCeFactory("Data Source=" + System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(RemoteWorkplace).Assembly.Location), "..", "Data", "HelpDesk.sdf") + "; Password=");

            public T111 ApplicationServer
            {
                get { return server; }
            }

            public DataFactory DataFactory
            {
                get { return data; }
            }

            public bool IsDemoVersion()
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The application-server stand-in, published once in the test process on 127.0.0.1.
    /// </summary>
    internal static class RemoteServer
    {
        /// <summary>
        /// This is set after the first Publish, so later calls only create clients. DemoDatabase.cs
        /// turns off test parallelization, so one test at a time reaches this code.
        /// </summary>
        private static bool published;

        internal static HelpDeskApplicationServer Client()
        {
            if (!published)
            {
                ApplicationServer.StandInApplicationServer.Publish("tcp", 18085);
                published = true;
            }
            // Every call returns a new client for the same host, port and channel.
            return new HelpDeskApplicationServer("localhost", 18085, "tcp");
        }
    }
}
