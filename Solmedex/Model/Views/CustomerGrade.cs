/*
 * Grade row tied to one customer through CustomerGrade_Customer_Ref.
 */
namespace Solmedex.Model.Views
{
	public class CustomerGrade
    {
		public long CustomerGrade_ID { get; set; }
		public long CustomerGrade_Customer_Ref { get; set; }
	}
}
