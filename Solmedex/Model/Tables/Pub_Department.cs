/*
 * Department row under a company, with an optional branch ref that SelectAllDepartment also
 * filters on.
 */
namespace Solmedex.Model.Tables
{
	public class Pub_Department
    {
		public long Department_ID { get; set; }
		public long Department_Company_Ref { get; set; }
		public long? Department_Branch_Ref { get; set; }
		public string Department_Name { get; set; }
		public string Department_LName { get; set; }
	}
}
