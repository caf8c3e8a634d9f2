/*
 * Attendance row keyed by branch, customer, date and kind; the stub's SelectAllAppAttendance can
 * filter on all four, and a date-only value matches any time on that day.
 */
using System;

namespace Solmedex.Model.Tables
{
	public class App_Attendance
    {
		public long Attendance_ID { get; set; }
		public long Attendance_Branch_Ref { get; set; }
		public long Attendance_Customer_Ref { get; set; }
		public DateTime Attendance_Date { get; set; }
		public byte Attendance_Kind { get; set; }
	}
}
