/*
 * Score of one registration in a class and exam; Score_Value is nullable, so a row can exist
 * without a value.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_Score
    {
		public long Score_ID { get; set; }
		public long Score_Registration_Ref { get; set; }
		public long Score_Class_Ref { get; set; }
		public long Score_Exam_Ref { get; set; }
		public double? Score_Value { get; set; }
	}
}
