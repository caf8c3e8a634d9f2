/*
 * A customer's registration in a class at a branch; CanPayRegistration answers 1 only when
 * Registration_CanPay is true.
 */
namespace Solmedex.Model.Views
{
	public class Registration
    {
		public long Registration_ID { get; set; }
		public long Registration_Customer_Ref { get; set; }
		public long Registration_Branch_Ref { get; set; }
		public long Registration_Class_Ref { get; set; }
		public bool Registration_CanPay { get; set; }
	}
}
