/*
 * Fetches events from the REST service, fills in fields used only for display, and groups the
 * events by start date for a grouped list. getEventList prepares each item. makeGroups buckets the
 * items by event_start_date, sorts each bucket by date and then time, and sorts the groups in date
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TelneVo
{
    public class EventControl
    {
        public static async Task<List<EventItem>> getEventList()
        {
            var list = await App.restService.getEventList();
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Builds a two-line label, such as "5\nMar" for a start on 5 March; the month
                    // abbreviation follows the current culture.
                    item.dateString = item.event_start_date.Day.ToString() + "\n" + item.event_start_date.ToString("MMM");

                    if (item.imageSource!=null)
                    {
                        // HasImage controls whether the cell's image is visible; when there is no
                        // source it keeps its default value.
                        item.HasImage = true;
                    }
                }
            }

            return list;
        }

        static Comparison<EventGroup> EventGroupComparer = 
            (group1,group2)=> {
                if (group1.Date < group2.Date)
                    return -1;
                else
                if (group1.Date > group2.Date)
                    return 1;
                else
                    return 0;
            };

        /// <summary>
        /// Every item in a group shares event_start_date, so inside makeGroups the start time is
        /// what actually breaks ties.
        /// </summary>
        static Comparison<EventItem> EventDateComparer = 
            (event1,event2)=> {
                if (event1.event_start_date < event2.event_start_date)
                    return -1;
                else if (event1.event_start_date > event2.event_start_date)
                    return 1;
                else
                {
                    if (event1.event_start_time < event2.event_start_time)
                        return -1;
                    else if (event1.event_start_time > event2.event_start_time)
                        return 1;
                    else
                        return 0;
                }
            };

        /// <summary>
        /// A null list throws; an empty list gives an empty group list.
        /// </summary>
        public static List<EventGroup> makeGroups(List<EventItem> listItem)
        {
            var allGroups = new List<EventGroup>();
            // Keys are full DateTime values, so two starts on the same day with different time
            // parts go into separate groups.
            var dict = new Dictionary<DateTime, List<EventItem>>();

            foreach (var item in listItem)
            {
                if (dict.ContainsKey(item.event_start_date))
                    dict[item.event_start_date].Add(item);
                else
                {
                    dict[item.event_start_date] = new List<EventItem> { item };
                }
            }

            // Dictionary enumeration order is not guaranteed, which is why the groups are sorted
            // afterwards.
            foreach (var key in dict.Keys)
            {
                var g = new EventGroup(key);
                g.AddRange(dict[key]);
                g.Sort(EventDateComparer);
                allGroups.Add(g);
            }

            allGroups.Sort(EventGroupComparer);       //Date dans l'ordre

            return allGroups;
        }

    }
}
