/*
 * Class session with its teacher and branch; the teacher SessionConfirm route writes
 * ClassSession_Confirmed by ClassSession_ID.
 */
namespace Solmedex.Model.Views
{
	public class ClassSessions
    {
		public long ClassSession_ID { get; set; }
		public long ClassSession_Class_Ref { get; set; }
		public long ClassSession_Teacher_Ref { get; set; }
		public long ClassSession_Branch_Ref { get; set; }
		public bool ClassSession_Confirmed { get; set; }
	}
}
