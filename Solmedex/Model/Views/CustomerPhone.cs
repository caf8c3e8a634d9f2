/*
 * Same three columns as Tables.Pub_CustomerPhoneRel, placed in the views namespace.
 */
namespace Solmedex.Model.Views
{
	public class CustomerPhone
    {
		public long CustomerPhoneRel_ID { get; set; }
		public long CustomerPhoneRel_Customer_Ref { get; set; }
		public string CustomerPhoneRel_Number { get; set; }
	}
}
