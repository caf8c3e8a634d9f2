/*
 * Feedback text attached to one homework-student row through its ref.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_HomeWorkFeedback
    {
		public long HomeWorkFeedback_ID { get; set; }
		public long HomeWorkFeedback_HomeWorkStudent_Ref { get; set; }
		public string HomeWorkFeedback_Text { get; set; }
	}
}
