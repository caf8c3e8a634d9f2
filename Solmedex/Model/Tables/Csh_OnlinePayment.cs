/*
 * Online payment record; the stub's InsertOnlinePay writes each of its six non-id columns from
 * query parameters, and SelectOnlinePayment finds it by OnlinePayment_ID.
 */
namespace Solmedex.Model.Tables
{
	public class Csh_OnlinePayment
    {
		public long OnlinePayment_ID { get; set; }
		public long OnlinePayment_Customer_Ref { get; set; }
		public long OnlinePayment_Branch_Ref { get; set; }
		public long OnlinePayment_Gateway_Ref { get; set; }
		public decimal OnlinePayment_Price { get; set; }
		public long OnlinePayment_Item_Ref { get; set; }
		public byte OnlinePayment_Type { get; set; }
	}
}
