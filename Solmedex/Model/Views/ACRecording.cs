/*
 * Recording row that SelectAllAdobeRecord finds by server ref and meeting id.
 */
namespace Solmedex.Model.Views
{
	public class ACRecording
    {
		public long ACRecording_ID { get; set; }
		public long ACRecording_Server_Ref { get; set; }
		public string ACRecording_MeetingId { get; set; }
	}
}
