/*
 * Recording row that SelectAllBBBRecord finds by server ref and meeting id.
 */
namespace Solmedex.Model.Views
{
	public class BBBRecording
    {
		public long BBBRecording_ID { get; set; }
		public long BBBRecording_Server_Ref { get; set; }
		public string BBBRecording_MeetingId { get; set; }
	}
}
