/*
 * Row linking an exam and a free-exam detail; SelectFreeExamScores filters on both refs.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_FreeExamScore
    {
		public long FreeExamScore_ID { get; set; }
		public long FreeExamScore_Exam_Ref { get; set; }
		public long FreeExamScore_FreeExamDtl_Ref { get; set; }
	}
}
