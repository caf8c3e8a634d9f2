/*
 * Homework row under a company, branch and class; the stub pages these rows by branch and class.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_HomeWork
    {
		public long HomeWork_ID { get; set; }
		public long HomeWork_Company_Ref { get; set; }
		public long HomeWork_Branch_Ref { get; set; }
		public long HomeWork_Class_Ref { get; set; }
		public string HomeWork_Title { get; set; }
	}
}
