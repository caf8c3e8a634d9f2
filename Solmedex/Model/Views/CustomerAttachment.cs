/*
 * Attachment file name for a customer; the stub keeps these rows in Pub_CustomerAttachment.
 */
namespace Solmedex.Model.Views
{
	public class CustomerAttachment
    {
		public long CustomerAttachment_ID { get; set; }
		public long CustomerAttachment_Customer_Ref { get; set; }
		public string CustomerAttachment_FileName { get; set; }
	}
}
