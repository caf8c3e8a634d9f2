/*
 * Exam registration of a customer at a branch for one free-exam detail, with a registration type
 * byte, the detail's condition and the exam name; SelectFreeExamCondition returns only the
 * condition text.
 */
namespace Solmedex.Model.Views
{
	public class FreeExamDetails
    {
		public long ExamRegistration_ID { get; set; }
		public long ExamRegistration_Customer_Ref { get; set; }
		public long ExamRegistration_Branch_Ref { get; set; }
		public long ExamRegistration_FreeExamDtl_Ref { get; set; }
		public byte ExamRegistration_RegType { get; set; }
		public string FreeExamDtl_Condition { get; set; }
		public string FreeExam_Name { get; set; }
	}
}
