/*
 * Payment type row; SelectPaymentInfo returns the first such row for a branch.
 */
namespace Solmedex.Model.Views
{
	public class AppPaymentType
    {
		public long AppPaymentType_ID { get; set; }
		public long AppPaymentType_Branch_Ref { get; set; }
	}
}
