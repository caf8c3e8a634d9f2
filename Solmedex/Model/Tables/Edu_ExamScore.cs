/*
 * Row tied to one exam; SelectAllEdu_ExamScore filters on ExamScore_Exam_Ref.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_ExamScore
    {
		public long ExamScore_ID { get; set; }
		public long ExamScore_Exam_Ref { get; set; }
	}
}
