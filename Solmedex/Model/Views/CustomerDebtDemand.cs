/*
 * Debt and demand totals of a customer at one branch, returned by GetStudentDebtDemand.
 */
namespace Solmedex.Model.Views
{
	public class CustomerDebtDemand
    {
		public long Customer_ID { get; set; }
		public long CustomerBranchRel_Branch_Ref { get; set; }
		public decimal Customer_Debt { get; set; }
		public decimal Customer_Demand { get; set; }
	}
}
