/*
 * One customer's entry for a homework, with separate student and teacher descriptions, each
 * written by its own Save...Desc route.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_HomeWorkStudent
    {
		public long HomeWorkStudent_ID { get; set; }
		public long HomeWorkStudent_HomeWork_Ref { get; set; }
		public long HomeWorkStudent_Customer_Ref { get; set; }
		public string HomeWorkStudent_StudentDesc { get; set; }
		public string HomeWorkStudent_TeacherDesc { get; set; }
	}
}
