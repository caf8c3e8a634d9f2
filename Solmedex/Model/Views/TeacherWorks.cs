/*
 * Work row of a customer for a class, filtered by both refs.
 */
namespace Solmedex.Model.Views
{
	public class TeacherWorks
    {
		public long TeacherWork_ID { get; set; }
		public long TeacherWork_Class_Ref { get; set; }
		public long TeacherWork_Customer_Ref { get; set; }
	}
}
