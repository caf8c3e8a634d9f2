/*
 * A customer's session entry at a branch, with a confirmed flag that the student SessionConfirm
 * route sets.
 */
namespace Solmedex.Model.Views
{
	public class ClassSessionStudents
    {
		public long ClassSessionStudent_ID { get; set; }
		public long ClassSessionStudent_Customer_Ref { get; set; }
		public long ClassSessionStudent_Branch_Ref { get; set; }
		public bool ClassSessionStudent_Confirmed { get; set; }
	}
}
