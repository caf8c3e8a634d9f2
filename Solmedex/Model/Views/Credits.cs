/*
 * Credit entry of a customer at a branch, with optional cash, department, term, user, charge-place
 * and parent-credit refs. The stub's GetCustomerCredit sums Credit_Price over a customer's rows at
 * one branch, and SelectAllCreditPayment also filters by term and department.
 */
using System;

namespace Solmedex.Model.Views
{
	public class Credits
    {
		public long Credit_ID { get; set; }
		public long Credit_Branch_Ref { get; set; }
		public long Credit_Customer_Ref { get; set; }
		public long? Credit_Cash_Ref { get; set; }
		public long? Credit_Department_Ref { get; set; }
		public long? Credit_Term_Ref { get; set; }
		public long? Credit_User_Ref { get; set; }
		public long? Credit_ChargePlace_Ref { get; set; }
		public long Credit_Year_Ref { get; set; }
		public DateTime Credit_Date { get; set; }
		public decimal Credit_Price { get; set; }
		public long? Credit_Credit_Ref { get; set; }
		public long Credit_Number { get; set; }
		public string Credit_Description { get; set; }
	}
}
