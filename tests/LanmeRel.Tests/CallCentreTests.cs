using System.Threading;
using LanmeRel.HelpDesk.Asterisk;
using N0.N1.N12;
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
                T237 application = DemoDatabase.LogOn();
                T196 agents = new T196(application);
                agents.Fill();
                CtiManager cti = new CtiManager(new AsteriskServer("localhost", 15038, "helpdesk", "helpdesk"), agents.M374(1));

                bool? paused = null;
                string caller = null;
                AutoResetEvent pauseEvent = new AutoResetEvent(false);
                AutoResetEvent callEvent = new AutoResetEvent(false);
                cti.QueueMemberPaused += (sender, e) => { paused = e.Paused; pauseEvent.Set(); };
                cti.AgentCalled += (sender, e) => { caller = e.CallerIdNum; callEvent.Set(); };

                Assert.True(cti.SetAgentReady());
                Assert.True(pauseEvent.WaitOne(5000));
                Assert.False(paused.Value);

                asterisk.Call("602123456");
                Assert.True(callEvent.WaitOne(5000));
                Assert.Equal("602123456", caller);

                Assert.True(cti.SetAgentNotReady());
                Assert.True(pauseEvent.WaitOne(5000));
                Assert.True(paused.Value);
                cti.Logoff();

                CtiManager wrongSecret = new CtiManager(new AsteriskServer("localhost", 15038, "helpdesk", "x"), agents.M374(1));
                Assert.False(wrongSecret.SetAgentReady());
            }
            finally
            {
                asterisk.Stop();
            }
        }
    }
}
