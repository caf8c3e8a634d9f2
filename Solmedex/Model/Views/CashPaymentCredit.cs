/*
 * Combines one payment's Payment_ fields with its customer, the Cash_ and Credit_ records it can
 * refer to, and display names for payment type, account, charge place, term, department, branch,
 * user and course. Most Cash_ and Credit_ fields are nullable, so a row can describe a payment
 * that carries no cash or credit values. Two read-only properties turn Payment_Kind into a colour
 * name and an icon constant for display. Everything else is plain storage.
 */
using System;
using Solmedex.Helpers;

namespace Solmedex.Model.Views
{
	public class CashPaymentCredit
    {
		public long Payment_ID { get; set; }
		public long Payment_Branch_Ref { get; set; }
		public long Payment_Customer_Ref { get; set; }
		/// <summary>
		/// Each Payment_*_Ref link from here on is nullable. Only Payment_Branch_Ref and
		/// Payment_Customer_Ref are plain longs, and they default to 0 when unset.
		/// </summary>
		public long? Payment_Cash_Ref { get; set; }
		public long? Payment_Registration_Ref { get; set; }
		public long? Payment_WaitingList_Ref { get; set; }
		public long? Payment_CertificateRequest_Ref { get; set; }
		public long? Payment_Document_Ref { get; set; }
		public long? Payment_PersonelPayment_Ref { get; set; }
		public long? Payment_ExamRegistration_Ref { get; set; }
		public long? Payment_PaymentDue_Ref { get; set; }
		public long? Payment_PersonelPremiumDtl_Ref { get; set; }
		public long? Payment_DormitoryReservation_Ref { get; set; }
		public long? Payment_Credit_Ref { get; set; }
		public DateTime Payment_Date { get; set; }
		public decimal Payment_Price { get; set; }
		public byte Payment_Kind { get; set; }
		public bool Payment_IsReturn { get; set; }
        public string Payment_Color
        {
			// Only a Payment_Kind of exactly 1 yields "Green". A value of 0, 2 or any other byte
			// yields "Red", and the result is recomputed on every read.
			get { return Payment_Kind == 1 ? "Green" : "Red";  }
        }
		public string Payment_Icon
		{
			// Uses the same test as Payment_Color, so kind 1 pairs Green with
			// FontAwesomeIcon.ArrowRight and every other kind pairs Red with
			// FontAwesomeIcon.ArrowLeft. Both properties have to change together to stay matched.
			get { return Payment_Kind == 1 ? FontAwesomeIcon.ArrowRight : FontAwesomeIcon.ArrowLeft; }
		}
		public bool Payment_IsDue { get; set; }
		public string Customer_FName { get; set; }
		public string Customer_LName { get; set; }
		/// <summary>
		/// Customer_LFName and Customer_LLName are separate from Customer_FName and Customer_LName,
		/// and nothing here copies one pair into the other.
		/// </summary>
		public string Customer_LFName { get; set; }
		public string Customer_LLName { get; set; }
		public string Customer_NCode { get; set; }
		public string Customer_Picture { get; set; }
		public Guid Customer_UserID { get; set; }
		public long? Cash_ID { get; set; }
		public long? Cash_Branch_Ref { get; set; }
		public long? Cash_Year_Ref { get; set; }
		public long? Cash_Department_Ref { get; set; }
		public long? Cash_Term_Ref { get; set; }
		public long? Cash_User_Ref { get; set; }
		public long? Cash_Customer_Ref { get; set; }
		public long? Cash_Account_Ref { get; set; }
		public long? Cash_PaymentType_Ref { get; set; }
		public long? Cash_ChargePlace_Ref { get; set; }
		public long? Cash_Cash_Ref { get; set; }
		public long? Cash_OnlinePayment_Ref { get; set; }
		public long? Cash_Number { get; set; }
		public string Cash_DocNumber { get; set; }
		public DateTime? Cash_RegDate { get; set; }
		public DateTime? Cash_Date { get; set; }
		public DateTime? Cash_ChequeDate { get; set; }
		public decimal? Cash_Price { get; set; }
		public byte? Cash_Kind { get; set; }
		public byte? Cash_Type { get; set; }
		public bool? Cash_Cancel { get; set; }
		public bool? Cash_Archive { get; set; }
		public string Cash_BankName { get; set; }
		public string Cash_BranchName { get; set; }
		public string Cash_PayTo { get; set; }
		public string Cash_For { get; set; }
		public string Cash_Description { get; set; }
		public string Cash_Barat { get; set; }
		public string Cash_ChequeNumber { get; set; }
		public string Cash_RefferenceNumber { get; set; }
		public string Cash_Picture { get; set; }
		public int? Cash_Wage { get; set; }
		public long? Cash_Coll { get; set; }
		public long? Cash_Moin { get; set; }
		public long? Cash_Joz1 { get; set; }
		public long? Cash_Joz2 { get; set; }
		public long? Cash_Joz3 { get; set; }
		public long? Cash_Joz4 { get; set; }
		public long? Cash_Joz5 { get; set; }
		public long? Cash_PayTo_Coll { get; set; }
		public long? Cash_PayTo_Moin { get; set; }
		public long? Cash_PayTo_Joz1 { get; set; }
		public long? Cash_PayTo_Joz2 { get; set; }
		public long? Cash_PayTo_Joz3 { get; set; }
		public long? Cash_PayTo_Joz4 { get; set; }
		public long? Cash_PayTo_Joz5 { get; set; }
		/// <summary>
		/// Unlike the rest of the Cash_ group, Cash_Confirmed is not nullable, so it reads false
		/// when no cash values were set.
		/// </summary>
		public bool Cash_Confirmed { get; set; }
		public long? CashDtl_WorkBook_Ref { get; set; }
		public string PaymentType_Name { get; set; }
		public byte PaymentType_Type { get; set; }
		public string Account_Name { get; set; }
		public string ChargePlace_Name { get; set; }
		public string Term_Name { get; set; }
		public string Term_LName { get; set; }
		public string Department_Name { get; set; }
		public string Branch_Name { get; set; }
		public string Branch_LName { get; set; }
		public long? Credit_ID { get; set; }
		public long? Credit_Branch_Ref { get; set; }
		public long? Credit_Customer_Ref { get; set; }
		public long? Credit_Cash_Ref { get; set; }
		public long? Credit_Department_Ref { get; set; }
		public long? Credit_Term_Ref { get; set; }
		public long? Credit_User_Ref { get; set; }
		public long? Credit_ChargePlace_Ref { get; set; }
		public long? Credit_Year_Ref { get; set; }
		public DateTime? Credit_Date { get; set; }
		public decimal? Credit_Price { get; set; }
		public long? Credit_Credit_Ref { get; set; }
		/// <summary>
		/// Credit_Number is also non-nullable and reads 0 when no credit values were set, whereas
		/// Credit_ID and the other Credit_ references read null.
		/// </summary>
		public long Credit_Number { get; set; }
		public string Credit_Description { get; set; }
		/// <summary>
		/// User_Fname is spelled with a lower-case n, unlike User_FName in CashDocument, so any
		/// code that matches properties by name has to use this exact spelling.
		/// </summary>
		public string User_Fname { get; set; }
		public string User_LName { get; set; }
		public long? UserAccountRel_ID { get; set; }
		public long? UserDepartmentRel_ID { get; set; }
		public string Course_Name { get; set; }
		public int Document_Number { get; set; }
	}
}
