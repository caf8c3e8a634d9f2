/*
 * Certificate request row whose registration ref is nullable; CertificateRequest fills that ref
 * from the Id parameter.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_CertificateIssue
    {
		public long CertificateIssue_ID { get; set; }
		public long CertificateIssue_Customer_Ref { get; set; }
		public long CertificateIssue_Branch_Ref { get; set; }
		public long? CertificateIssue_Registration_Ref { get; set; }
	}
}
