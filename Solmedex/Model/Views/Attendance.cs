/*
 * Per-session attendance of a registration, with an absent flag; the stub keeps these rows in
 * Edu_Attendance.
 */
namespace Solmedex.Model.Views
{
	public class Attendance
    {
		public long Attendance_ID { get; set; }
		public long Attendance_Registration_Ref { get; set; }
		public long Attendance_Class_Ref { get; set; }
		public long Attendance_ClassSession_Ref { get; set; }
		public bool Attendance_Absent { get; set; }
	}
}
