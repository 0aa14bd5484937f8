/*
 * Checks helpdesk rules on a fresh demo database from DemoDatabase.LogOn. It covers the request
 * workflow from forwarding to closing, the demo limit on requests, agreement expiry, one
 * service-level due-time case, what LoadCacheData fills, and the closed-request counts in the
 * reports.
 */
using System;
using System.Linq;
using LanmeRel.HelpDesk.Exceptions;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using Xunit;

namespace LanmeRel.Tests
{
    public class HelpDeskTests
    {
        /// <summary>
        /// Giving the new request a technician makes it Forwarded and adds one escalation on save.
        /// Saving again must not add a second one.
        /// </summary>
        [Fact]
        public void RequestIsForwardedSolvedAndClosedThroughItsEscalation()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Request request = new Request(application);
            request.Customer = application.Customers.GetById(1);
            request.Agreement = application.Agreements.GetById(1001);
            request.Technician = application.Employees.GetById(2);
            request.HandleTime = DateTime.Now.AddHours(-2);
            request.Save();

            Assert.Equal(Request.TRequestStatus.Forwarded, request.RequestStatus);
            Assert.Single(request.Escalations);
            request.Save();
            Assert.Single(request.Escalations);
            Assert.False(request.CanCloseRequest());

            // CloseAction refuses while the escalation has no work times. Once start and end are
            // saved it succeeds and marks the request Solved.
            Assert.False(request.CloseAction().BoolValue);
            request.Escalations[0].WorkStartTime = DateTime.Now.AddHours(-1);
            request.Escalations[0].WorkEndTime = DateTime.Now;
            request.Escalations.Save();
            Assert.True(request.CloseAction().BoolValue);
            Assert.Equal(Request.TRequestStatus.Solved, request.RequestStatus);

            // CloseRequest stores the Closed status and an end time, which a freshly filled
            // Requests collection then reads back.
            request.CloseRequest();
            Requests requests = new Requests(application);
            requests.Fill();
            Request stored = requests.GetById(request.Id.Value);
            Assert.Equal(Request.TRequestStatus.Closed, stored.RequestStatus);
            Assert.True(stored.RequestEndTime.HasValue);
            Assert.Equal(application.Employees.GetById(2).Id, stored.Escalations.Single().Technician.Id);
        }

        [Fact]
        public void DemoRefusesTheEleventhRequest()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            // The demo database already holds five requests, so these five bring the total to ten.
            // The next save would be the eleventh and is refused with DemoVersionLimitRequests.
            for (int i = 0; i < 5; i++)
            {
                new Request(application).Save();
            }

            DataAccessException error = Assert.Throws<DataAccessException>(() => new Request(application).Save());
            Assert.Equal(Texts.DemoVersionLimitRequests, error.Message);
        }

        [Fact]
        public void AgreementExpiresTheDayAfterItsExpiryDate()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            Agreement agreement = application.Agreements.GetById(1003);

            // An expiry date of today is not yet expired, while yesterday is. MinValue is treated
            // as having no expiry.
            agreement.ExpireDate = DateTime.Today;
            Assert.False(agreement.IsExpired());
            agreement.ExpireDate = DateTime.Today.AddDays(-1);
            Assert.True(agreement.IsExpired());
            agreement.ExpireDate = DateTime.MinValue;
            Assert.False(agreement.IsExpired());

            agreement.ExpireDate = DateTime.Today.AddDays(-1);
            Request request = new Request(application);
            request.Agreement = agreement;
            // A request on an expired agreement fails validation.
            Assert.False(request.Validate().IsValid);
        }

        [Fact]
        public void ServiceLevelWithACutoffAndNoSecondLimitIsDueAtTheCutoff()
        {
            ServiceLevel level = new ServiceLevel(DemoDatabase.LogOn());
            level.SetTime1("12:00", DayOfWeek.Monday);
            level.SetLimit1(8, DayOfWeek.Monday);
            // A call at 9:00 with a 12:00 cutoff is due at the cutoff, three hours later. The
            // limit of 8 plays no part when no second limit is set.
            Assert.Equal(TimeSpan.FromHours(3), level.CalculateDueDate(new DateTime(2026, 12, 14, 9, 0, 0)));
        }

        [Fact]
        public void LoadCacheDataFillsTheListsOfTheDemoDatabase()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();

            Assert.Equal(new[] { "BRN", "OST", "PRG" }, application.Localities.Select(l => l.Code).OrderBy(c => c).ToArray());
            Assert.Equal(4, application.Employees.Count);
            Assert.Equal(3, application.Customers.Count);
            Assert.Equal(3, application.Agreements.Count);
            Assert.Equal(3, application.Technologies.Count);
            Assert.Single(application.UserEmployees);
            // LoadCacheData fills the agent list too, and the demo data has no agents in it.
            Assert.Empty(application.Agents);
            Assert.NotNull(application.Configuration);
        }
    
        [Fact]
        public void ReportsCountTheClosedRequestsOfEachAgreementAndTechnician()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            AgreementReports agreements = new AgreementReports(application);
            agreements.SetTimeInterval(new DateTime(2025, 11, 1), new DateTime(2025, 11, 30));
            // Only one request in the month is closed at first.
            Assert.Equal(1, agreements.ActionCount);

            Requests requests = new Requests(application);
            requests.Fill();
            // Closing request 2 adds a second closed request to agreement 1001. The interval is
            // set again on the next line because the report counts are read when the interval is
            // set.
            requests.GetById(2).CloseRequest();

            agreements.SetTimeInterval(new DateTime(2025, 11, 1), new DateTime(2025, 11, 30));
            Assert.Equal(2, agreements.Single(report => report.AgreementPin == 1001).ActionCount);
            Assert.Equal(2, agreements.ActionCount);

            TechnicianReports technicians = new TechnicianReports(application);
            // A null end leaves the interval open. The test expects one technician in the report,
            // with one action.
            technicians.Fill(new DateTime(2025, 11, 4), null);
            Assert.Equal(1, technicians.Single().ActionCount);
        }
    }
}
