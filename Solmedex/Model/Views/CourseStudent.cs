/*
 * A customer's course entry at a branch, with the course's company and name;
 * SelectAllCustomerAssessment filters on all three refs.
 */
namespace Solmedex.Model.Views
{
	public class CourseStudent
    {
		public long CourseStudent_ID { get; set; }
		public long CourseStudent_Customer_Ref { get; set; }
		public long CourseStudent_Branch_Ref { get; set; }
		public long Course_Company_Ref { get; set; }
		public string Course_Name { get; set; }
	}
}
