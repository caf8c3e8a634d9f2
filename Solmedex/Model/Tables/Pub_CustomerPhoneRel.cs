/*
 * Phone number tied to a customer; SaveCustomerPhone takes the customer ref from customerId.
 */
namespace Solmedex.Model.Tables
{
	public class Pub_CustomerPhoneRel
    {
		public long CustomerPhoneRel_ID { get; set; }
		public long CustomerPhoneRel_Customer_Ref { get; set; }
		public string CustomerPhoneRel_Number { get; set; }
	}
}
