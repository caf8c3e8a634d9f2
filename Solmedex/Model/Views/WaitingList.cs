/*
 * Same four columns as Tables.Edu_WaitingList, for a customer waiting on a course at a branch.
 */
namespace Solmedex.Model.Views
{
	public class WaitingList
    {
		public long WaitingList_ID { get; set; }
		public long WaitingList_Customer_Ref { get; set; }
		public long WaitingList_Branch_Ref { get; set; }
		public long WaitingList_Course_Ref { get; set; }
	}
}
