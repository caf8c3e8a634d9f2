/*
 * Class with branch, term, department and teacher ids; the teacher routes filter Classes rows by
 * these ids.
 */
namespace Solmedex.Model.Views
{
	public class OnlineClass
    {
		public long Class_ID { get; set; }
		public long Class_Branch_Ref { get; set; }
		public long Class_Term_Ref { get; set; }
		public long Class_Department_Ref { get; set; }
		public long Teacher_ID { get; set; }
	}
}
