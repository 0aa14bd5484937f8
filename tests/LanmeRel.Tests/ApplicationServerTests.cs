/*
 * Drives the main window of a program logged on through .NET Remoting, with a
 * StandInAsteriskServer answering its agent, and checks what comes back from the server.
 * OnTheMainWindow sets up the shared pieces for each test: the Asterisk server, a fresh demo
 * database under the Data folder, and a logged-on HelpDeskApplication. It then hands the window at
 * one node to the test's lambda and always stops Asterisk afterwards. The mail tests first empty
 * the Mail folder under Root, then read the one .eml file that sending leaves there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data.Remoting;
using LanmeRel.Core.UI;
using Xunit;

namespace LanmeRel.Tests
{
    /// <summary>
    /// The jobs that go through the application-server stand-in, worked on the main window of a
    /// program logged on to it: the call lists and the call form, and sent e-mail.
    /// </summary>
    public class ApplicationServerTests
    {
        /// <summary>The parent of the runner's folder: the stand-in's root, where its folders are.</summary>
        private static readonly string Root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(ApplicationServerTests).Assembly.Location));

        [Fact]
        public void CallListsShowTheServersCallsForTheFilterAndTheCallFormWritesTheNote()
        {
            // The ids are sorted before they are compared, so the order the server returns the
            // rows in does not matter.
            OnTheMainWindow(Texts.Inbound, main =>
            {
                Assert.Equal(new[] { "1762157520.11", "1762933500.27" }, RecordScreenTests.LookUp(main, 0).OrderBy(id => id));
                Control filter = RecordScreenTests.Filter(main);
                // Setting a From date on the filter narrows list 1 to the single call the next
                // line expects.
                RecordScreenTests.Field<DateTextBox>(filter, "txtCallDateFrom").Value = new DateTime(2025, 11, 10);
                Assert.Equal(new[] { "732222340" }, RecordScreenTests.LookUp(main, 1));

                // Selecting the call makes the "Přehrát" menu item and the Edit button act on it.
                RecordScreenTests.Select(main, 1, "732222340");
                // No recording file exists for the call, so AnsweringMessageBoxes must collect
                // exactly one box: the file-not-found text for the call's .wav name.
                Assert.Equal(new[] { Texts.FileNotFoundFormat("1762933500.27.wav") },
                    Screens.AnsweringMessageBoxes(() => RecordScreenTests.Menu(main, "Přehrát").PerformClick()));
                RecordScreenTests.Press(main, CoreTexts.Edit, form =>
                {
                    RecordScreenTests.Field<TextBox>(form, "txtNote").Text = "Zásuvky v hale B";
                    // An empty result from Ok is what this test takes as the form saving without a
                    // message.
                    Assert.Empty(RecordScreenTests.Ok(form));
                });

                // The date is cleared so the note filter alone decides the rows. Finding the typed
                // note in lookup 5 shows that the edit was stored by the server and read back.
                RecordScreenTests.Field<DateTextBox>(filter, "txtCallDateFrom").Value = null;
                RecordScreenTests.Field<TextBox>(filter, "txtNote").Text = "hale B";
                Assert.Equal(new[] { "Zásuvky v hale B" }, RecordScreenTests.LookUp(main, 5));
            });
        }

        [Fact]
        public void SentEMailLandsInTheServersPickupFolderWithItsRecipientsAndSubject()
        {
            string pickup = Path.Combine(Root, "Mail");
            // The folder is deleted first so that the Single call below sees only this test's
            // mail. Single fails on zero files and on more than one.
            if (Directory.Exists(pickup))
            {
                Directory.Delete(pickup, true);
            }
            OnTheMainWindow(Texts.Sent2, main => RecordScreenTests.Press(main, CoreTexts.New, form =>
            {
                RecordScreenTests.Field<TextBox>(form, "txtRecipient").Text = "k.maly@alfa.example.cz";
                RecordScreenTests.Field<TextBox>(form, "txtCopy").Text = "jan.novak@helpdesk.example.cz";
                RecordScreenTests.Field<TextBox>(form, "txtSubject").Text = "Line 214 repaired";
                RecordScreenTests.Field<TextBox>(form, "txtBody").Text = "The line card was replaced.";
                Assert.Empty(RecordScreenTests.Ok(form));
            }));
            // Only the header lines are checked, so the body text and any other headers are free
            // to vary.
            string mail = File.ReadAllText(Directory.GetFiles(pickup, "*.eml").Single());
            Assert.Contains("To: k.maly@alfa.example.cz", mail);
            Assert.Contains("Cc: jan.novak@helpdesk.example.cz", mail);
            Assert.Contains("Subject: Line 214 repaired", mail);
        }

        [Fact]
        public void NewRequestsNotificationLandsInThePickupFolderAddressedToItsAgreementWithItsNumber()
        {
            string pickup = Path.Combine(Root, "Mail");
            if (Directory.Exists(pickup))
            {
                Directory.Delete(pickup, true);
            }
            // Notifications are switched on in memory before the form opens. Without both the
            // configuration flag and the agreement's SendNotification, the test expects no mail to
            // be sent.
            OnTheMainWindow(Texts.Unclosed, main =>
            {
                HelpDeskApplication application = (HelpDeskApplication)main.Application;
                NotificationCustomerOpenRequest notification = application.Configuration.ConfigurationAdministrator.NotificationCustomerOpenRequest;
                notification.IsAllowed = true;
                // #id_request is replaced by the new request's id. The demo data holds five
                // requests, so the new one is number 6, which the last assertion expects.
                notification.Subject = "Request #id_request received";
                application.Agreements.GetById(1001).SendNotification = true;
                RecordScreenTests.Press(main, CoreTexts.New, form =>
                {
                    ComboBox pin = RecordScreenTests.Field<ComboBox>(form, "cboAgreementPin");
                    // The agreement is chosen by finding the item whose text starts with its pin.
                    // The mail then goes to the address that agreement carries.
                    pin.SelectedIndex = pin.FindString("1001");
                    Assert.Empty(RecordScreenTests.Ok(form));
                });
            });
            string mail = File.ReadAllText(Directory.GetFiles(pickup, "*.eml").Single());
            Assert.Contains("To: k.maly@alfa.example.cz", mail);
            Assert.Contains("Subject: Request 6 received", mail);
        }

        /// <summary>
        /// Works the node of the main window of the demo user logged on to the stand-in, on a fresh
        /// copy of the demo database that the stand-in and the program's workplace open. The window
        /// makes the user's agent ready at Asterisk, whose stand-in answers.
        /// </summary>
        private static void OnTheMainWindow(string node, Action<MainForm> work)
        {
            // The port and credentials match the ones CallCentreTests uses. The window logs the
            // agent on through them when it opens.
            Asterisk.StandInAsteriskServer asterisk = new Asterisk.StandInAsteriskServer(15038, "helpdesk", "helpdesk", "helpdesk");
            asterisk.Start();
            // The finally block stops Asterisk even when work throws, so the port is free for the
            // next test.
            try
            {
                // The returned application is not used. The call matters because it copies a fresh
                // HelpDesk.sdf into the Data folder, and that is the file RemoteWorkplace opens.
                DemoDatabase.LogOn();
                // This second application reaches its data through RemoteWorkplace, so list and
                // form traffic passes through the remoting server.
                HelpDeskApplication application = new HelpDeskApplication(new CallCentreTests.RemoteWorkplace());
                AuthenticationResult logon = new AuthenticationResult();
                logon.IdUser = 1;
                application.LogonUser(logon);
                using (MainForm main = RecordScreenTests.Open(application, node))
                {
                    work(main);
                    // The window is closed before using disposes it, so its closing handlers run
                    // while the server is still up.
                    main.Close();
                }
            }
            finally
            {
                asterisk.Stop();
            }
        }
    }
}
