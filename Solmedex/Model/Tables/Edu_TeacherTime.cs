/*
 * Header row for one customer, parent of Edu_TeacherTimeDtl rows.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_TeacherTime
    {
		public long TeacherTime_ID { get; set; }
		public long TeacherTime_Customer_Ref { get; set; }
		public string TeacherTime_Description { get; set; }
	}
}
