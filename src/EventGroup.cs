/*
 * EventItem holds one event's fields; EventGroup is a list of them under one date, with a display
 * string for that date.
 */
using System;
using System.Collections.Generic;
namespace TelneVo
{
	public class EventItem{
		public string imageSource{ get; set; }
		public bool HasImage{ get; set; }
		public string dateString{ get; set; }

		public string event_name{ get; set; }

		public string post_content{ get; set; }

		public string location_name{ get; set; }

		public DateTime event_start_time{ get; set; }
		public DateTime event_end_time{ get; set; }

		public DateTime event_start_date{ get; set; }
		public DateTime event_end_date{ get; set; }
	}

	public class EventGroup : List<EventItem>
	{
		public DateTime Date{ get; set; }

		public string dateString{ get; set; }

		public EventGroup (DateTime date)
		{
			Date = date;
			// dateString is computed once here, so changing Date afterwards leaves it stale.
			dateString = Date.ToString ("dddd d MMMM");
		}

		public EventGroup()
		{
			// Date still holds its default value DateTime.MinValue here, so that is the date this
			// string shows.
			dateString = Date.ToString ("dddd d MMMM");
		}
	}
}
