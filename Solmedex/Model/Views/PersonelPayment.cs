/*
 * Payment to a customer at a branch, parent of PersonelPaymentsDetails rows.
 */
namespace Solmedex.Model.Views
{
	public class PersonelPayment
    {
		public long PersonelPayment_ID { get; set; }
		public long PersonelPayment_Branch_Ref { get; set; }
		public long PersonelPayment_Customer_Ref { get; set; }
	}
}
