/*
 * Company row carrying a customer's user Guid, which SelectCustomerCompany matches against the
 * userId parameter.
 */
using System;

namespace Solmedex.Model.Tables
{
	public class Pub_Company
    {
		public long Company_ID { get; set; }
		public string Company_Name { get; set; }
		public string Company_LName { get; set; }
		public Guid Customer_UserID { get; set; }
	}
}
