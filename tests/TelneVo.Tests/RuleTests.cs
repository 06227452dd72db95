using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TelneVo.Tests
{
    public class RuleTests
    {
        [Fact]
        public void RestServiceReportsFailuresWithTheServerDown()
        {
            Environment.SetEnvironmentVariable("TELNEVO_API", "http://127.0.0.1:" + StandInServer.FreePort() + "/");
            var service = new RestService();

            Assert.Null(service.getEventList().Result);
            Assert.False(service.checkUserLogin("cmartin", Security.hasher("bde2026")).Result.rep);
            Assert.False(service.sendMail("a@b.example", "sujet", "corps").Result);
        }

        [Fact]
        public void MakeGroupsOrdersTheDaysAndTheEventsOfADay()
        {
            EventItem item(string name, int day, int hour) => new EventItem
            {
                event_name = name,
                event_start_date = new DateTime(2027, 1, day),
                event_start_time = new DateTime(2027, 1, day, hour, 0, 0),
            };
            var groups = EventControl.makeGroups(new List<EventItem>
            {
                item("soir", 15, 21), item("loin", 20, 6), item("matin", 15, 8), item("avant", 8, 9), item("midi", 15, 12),
            });

            Assert.Equal(new[] { 8, 15, 20 }, groups.Select(group => group.Date.Day));
            Assert.Equal(new[] { "matin", "midi", "soir" }, groups[1].Select(e => e.event_name));
            Assert.Equal(new DateTime(2027, 1, 15).ToString("dddd d MMMM"), groups[1].dateString);
        }
    }
}
