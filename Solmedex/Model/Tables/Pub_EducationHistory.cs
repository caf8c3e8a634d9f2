/*
 * University entry tied to one customer through EducationHistory_Customer_Ref.
 */
namespace Solmedex.Model.Tables
{
	public class Pub_EducationHistory
    {
		public long EducationHistory_ID { get; set; }
		public long EducationHistory_Customer_Ref { get; set; }
		public string EducationHistory_University { get; set; }
	}
}
