/*
 * File name attached to a homework-student row; the stub deletes it by HomeWorkStudentFile_ID.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_HomeWorkStudentFile
    {
		public long HomeWorkStudentFile_ID { get; set; }
		public long HomeWorkStudentFile_HomeWorkStudent_Ref { get; set; }
		public string HomeWorkStudentFile_FileName { get; set; }
	}
}
