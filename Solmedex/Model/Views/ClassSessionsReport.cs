/*
 * Session id with teacher and branch refs, but without class or confirmed fields.
 */
namespace Solmedex.Model.Views
{
	public class ClassSessionsReport
    {
		public long ClassSession_ID { get; set; }
		public long ClassSession_Teacher_Ref { get; set; }
		public long ClassSession_Branch_Ref { get; set; }
	}
}
