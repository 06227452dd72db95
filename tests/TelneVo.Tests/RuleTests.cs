/*
 * Two xUnit tests. The first points RestService at an address where nothing listens and checks
 * that each call reports failure: a null event list, a false rep and a false mail result. The
 * second gives makeGroups five events over three days in scrambled order and checks the order of
 * the days, the order of the events within a day and the day label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace TelneVo.Tests
{
    public class RuleTests
    {
        [Fact]
        public async Task RestServiceReportsFailuresWithTheServerDown()
        {
            // Down gives a loopback port that was just released, so every request from the service
            // should fail to connect.
            Environment.SetEnvironmentVariable("TELNEVO_API", StandInServer.Down);
            var service = new RestService();

            Assert.Null(await service.getEventList());
            Assert.False((await service.checkUserLogin("cmartin", Security.hasher("bde2026"))).rep);
            Assert.False(await service.sendMail("a@b.example", "sujet", "corps"));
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

            // The input days come in as 15, 20, 15, 8, 15 and are expected back as 8, 15, 20, one
            // group per day.
            Assert.Equal(new[] { 8, 15, 20 }, groups.Select(group => group.Date.Day));
            Assert.Equal(new[] { "matin", "midi", "soir" }, groups[1].Select(e => e.event_name));
            // The expected label uses the same format under the current culture, so the check
            // holds in any locale.
            Assert.Equal(new DateTime(2027, 1, 15).ToString("dddd d MMMM"), groups[1].dateString);
        }
    }
}
