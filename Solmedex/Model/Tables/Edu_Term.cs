/*
 * Term row scoped to a company and optionally to a branch and a department, with a closed flag and
 * two name fields.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_Term
    {
		public long Term_ID { get; set; }
		public long Term_Company_Ref { get; set; }
		public long? Term_Branch_Ref { get; set; }
		public long? Term_Department_Ref { get; set; }
		public string Term_Name { get; set; }
		public string Term_LName { get; set; }
		public bool Term_Closed { get; set; }
	}
}
