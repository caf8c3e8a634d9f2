/*
 * Price figures of a class; SelectRegistrationPrices reaches it through a registration's class
 * ref.
 */
namespace Solmedex.Model.Views
{
	public class RegistrationPrices
    {
		public long Class_ID { get; set; }
		public decimal Class_Salary { get; set; }
		public decimal Class_Discount { get; set; }
		public decimal Stuffs_Price { get; set; }
	}
}
