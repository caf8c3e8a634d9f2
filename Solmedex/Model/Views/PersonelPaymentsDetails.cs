/*
 * Detail row under one PersonelPayment, linked via PersonelPaymentDtl_PersonelPayment_Ref.
 */
namespace Solmedex.Model.Views
{
	public class PersonelPaymentsDetails
    {
		public long PersonelPaymentDtl_ID { get; set; }
		public long PersonelPaymentDtl_PersonelPayment_Ref { get; set; }
	}
}
