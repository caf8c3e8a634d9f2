/*
 * Discount relation of a customer, with the discount type's branch and name, filtered by customer
 * and branch.
 */
namespace Solmedex.Model.Views
{
	public class CustomerDiscount
    {
		public long CustomerDiscountRel_ID { get; set; }
		public long CustomerDiscountRel_Customer_Ref { get; set; }
		public long DiscountType_Branch_Ref { get; set; }
		public string DiscountType_Name { get; set; }
	}
}
