using System;

namespace Solmedex.Model.Views
{
	/// <summary>
	/// Customer row joined with company, branch, branch-relation, customer-group and lookup names.
	/// The Customer_ fields mirror Pub_Customer one for one, so a change to one model belongs in
	/// the other too.
	/// </summary>
	public class BranchCustomer
    {

		public long Customer_ID { get; set; }
		public long Customer_Company_Ref { get; set; }
		public long? Customer_Country_Ref { get; set; }
		public long? Customer_Religion_Ref { get; set; }
		public long? Customer_Province_Ref { get; set; }
		public long? Customer_City_Ref { get; set; }
		public long? Customer_Education_Ref { get; set; }
		public long? Customer_Job_Ref { get; set; }
		public long? Customer_Diploma_Ref { get; set; }
		public long? Customer_Center_Ref { get; set; }
		public string Customer_FName { get; set; }
		public string Customer_LName { get; set; }
		public string Customer_LFName { get; set; }
		public string Customer_LLName { get; set; }
		public string Customer_Father { get; set; }
		public string Customer_Shsh { get; set; }
		public string Customer_SerialSh { get; set; }
		public string Customer_NCode { get; set; }
		public DateTime? Customer_BirthDay { get; set; }
		public string Customer_BirthLocation { get; set; }
		public string Customer_ExportFrom { get; set; }
		public byte Customer_Sex { get; set; }
		public string Customer_PostalCode { get; set; }
		public string Customer_Address { get; set; }
		public byte Customer_MarriageType { get; set; }
		public string Customer_Email { get; set; }
		/// <summary>
		/// RegDate is the only date that cannot be null; if the value is missing, it deserializes
		/// as DateTime.MinValue.
		/// </summary>
		public DateTime Customer_RegDate { get; set; }
		public Guid Customer_UserID { get; set; }
		public bool Customer_IsCompany { get; set; }
		public bool Customer_Active { get; set; }
		public string Customer_RFID { get; set; }
		public string Customer_JobPlaceName { get; set; }
		public string Customer_JobPlaceType { get; set; }
		public string Customer_JobUnit { get; set; }
		public string Customer_JobDeanery { get; set; }
		public string Customer_JobHistory { get; set; }
		public string Customer_JobPhone { get; set; }
		public string Customer_JobEmail { get; set; }
		public string Customer_JobAddress { get; set; }
		public byte? Customer_Education_Status { get; set; }
		public string Customer_DiplomaYear { get; set; }
		public string Customer_University { get; set; }
		public string Customer_Password { get; set; }
		public string Customer_Average { get; set; }
		public string Customer_Description { get; set; }
		public DateTime? Customer_MarriageDate { get; set; }
		public string Customer_Picture { get; set; }
		public string Customer_Barcode { get; set; }
		public string Customer_Bank { get; set; }
		public string Customer_AccountNo { get; set; }
		public string Customer_CardNo { get; set; }
		public string Customer_Sheba { get; set; }
		public byte Customer_CompanyType { get; set; }
		public bool Customer_IsTeacher { get; set; }
		public string Customer_InsuranceNo { get; set; }
		public byte Customer_Children { get; set; }
		public string Customer_WebSiteDesc { get; set; }
		public string Customer_WebSiteLDesc { get; set; }
		public string Customer_WebSitePic { get; set; }
		public bool Customer_WebSiteShow { get; set; }
		public string Customer_Phone { get; set; }
		public string Customer_Mobile { get; set; }
		public string Company_Name { get; set; }
		public string Company_LName { get; set; }
		public string Branch_Name { get; set; }
		public string Branch_LName { get; set; }
		public string CustomerBranchRel_Code { get; set; }
		public long CustomerBranchRel_AccCode { get; set; }
		public long CustomerBranchRel_ID { get; set; }
		public long CustomerBranchRel_Customer_Ref { get; set; }
		public long CustomerBranchRel_Branch_Ref { get; set; }
		public long CustomerBranchRel_CustomerGroup_Ref { get; set; }
		/// <summary>
		/// Reagent, visitor, marketing-type, organization and reg-type refs are nullable; the
		/// customer, branch and group refs in the relation are required.
		/// </summary>
		public long? CustomerBranchRel_Reagent_Ref { get; set; }
		public long? CustomerBranchRel_Visitor_Ref { get; set; }
		public long? CustomerBranchRel_MarketingType_Ref { get; set; }
		public long? CustomerBranchRel_Organization_Ref { get; set; }
		public long? CustomerBranchRel_RegType_Ref { get; set; }
		public byte CustomerBranchRel_Kind { get; set; }
		public bool CustomerBranchRel_Ok { get; set; }
		public bool CustomerBranchRel_FromWeb { get; set; }
		public long CustomerGroup_ID { get; set; }
		public long? CustomerGroup_Parent_Ref { get; set; }
		public string CustomerGroup_Name { get; set; }
		public string Reagent_FName { get; set; }
		public string Reagent_LName { get; set; }
		public string Visitor_FName { get; set; }
		public string Visitor_LName { get; set; }
		public string Organization_Name { get; set; }
		public string MarketingType_Name { get; set; }
		public string Job_Name { get; set; }
		public string Education_Name { get; set; }
		public string Diploma_Name { get; set; }

		/// <summary>
		/// The display name is rebuilt on every read from the first and last name with one space
		/// between them. Null parts concatenate as empty, so a missing last name leaves a trailing
		/// space: "A" and null give "A ".
		/// </summary>
		public string Customer_FullName
		{
			get { return Customer_FName + " " + Customer_LName; }
		}
	}
}
