/*
 * Exam row owned by a company and optionally narrowed to a branch, department or class; in the
 * stub, a null ref never matches a filter on that column.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_Exam
    {
		public long Exam_ID { get; set; }
		public long Exam_Company_Ref { get; set; }
		public long? Exam_Branch_Ref { get; set; }
		public long? Exam_Department_Ref { get; set; }
		public long? Exam_Class_Ref { get; set; }
		public string Exam_Name { get; set; }
		public string Exam_LName { get; set; }
	}
}
