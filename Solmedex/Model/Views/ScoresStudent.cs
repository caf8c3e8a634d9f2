/*
 * Score of a registration in an exam; the value may be null.
 */
namespace Solmedex.Model.Views
{
	public class ScoresStudent
    {
		public long Score_ID { get; set; }
		public long Score_Registration_Ref { get; set; }
		public long Score_Exam_Ref { get; set; }
		public double? Score_Value { get; set; }
	}
}
