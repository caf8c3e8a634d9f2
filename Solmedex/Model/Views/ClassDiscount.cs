/*
 * Links one class to a discount type and its float amount, and carries the type's name, code and
 * branch. UserDiscountRel_ID is the only nullable field.
 */
namespace Solmedex.Model.Views
{
	public class ClassDiscount
    {
		public long ClassDiscountRel_ID { get; set; }
		public long ClassDiscountRel_Class_Ref { get; set; }
		public long ClassDiscountRel_DiscountType_Ref { get; set; }
		public float ClassDiscountRel_Amount { get; set; }
		public string DiscountType_Name { get; set; }
		public int DiscountType_Type { get; set; }
		public string DiscountType_Code { get; set; }
		public long DiscountType_Branch_Ref { get; set; }
		//* --------------------------------- UserDiscountRel
		public long? UserDiscountRel_ID { get; set; }
    }
}
