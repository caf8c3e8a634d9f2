/*
 * Branch row that also carries Customer_NCode and CustomerBranchRel_Kind, the columns the stub's
 * username and kind parameters match.
 */
namespace Solmedex.Model.Tables
{
	public class Pub_Branch
    {
		public long Branch_ID { get; set; }
		public long Branch_Company_Ref { get; set; }
		public string Branch_Name { get; set; }
		public string Branch_LName { get; set; }
		public string Customer_NCode { get; set; }
		public byte CustomerBranchRel_Kind { get; set; }
	}
}
