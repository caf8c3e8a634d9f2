/*
 * Detail row under one Edu_TeacherTime, holding its day as a byte.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_TeacherTimeDtl
    {
		public long TeacherTimeDtl_ID { get; set; }
		public long TeacherTimeDtl_TeacherTime_Ref { get; set; }
		public byte TeacherTimeDtl_Day { get; set; }
	}
}
