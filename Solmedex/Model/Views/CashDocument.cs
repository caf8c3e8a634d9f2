/*
 * Carries a cash record as one flat object. It holds the Cash_ header fields, one set of CashDtl_
 * detail fields, and names taken from the related term, department, payment type, account, bank,
 * workbook, charge place, customer, user and branch. It only stores values, so Cash_ID and
 * CashDtl_Cash_Ref are set separately and nothing here checks that they match.
 */
using System;

namespace Solmedex.Model.Views
{
	public class CashDocument
    {
		public long Cash_ID { get; set; }
		public long Cash_Branch_Ref { get; set; }
		public long Cash_Year_Ref { get; set; }
		public long? Cash_Department_Ref { get; set; }
		public long? Cash_Term_Ref { get; set; }
		public long? Cash_User_Ref { get; set; }
		public long? Cash_Customer_Ref { get; set; }
		public long Cash_Account_Ref { get; set; }
		public long Cash_PaymentType_Ref { get; set; }
		public long? Cash_ChargePlace_Ref { get; set; }
		public long? Cash_Cash_Ref { get; set; }
		public long? Cash_OnlinePayment_Ref { get; set; }
		/// <summary>
		/// Cash_Number is a long and Cash_DocNumber is a string; they are separate properties and
		/// nothing here derives one from the other.
		/// </summary>
		public long Cash_Number { get; set; }
		public string Cash_DocNumber { get; set; }
		public DateTime Cash_RegDate { get; set; }
		public DateTime Cash_Date { get; set; }
		/// <summary>
		/// The cheque date is the only nullable date, so it can stay null, while Cash_RegDate and
		/// Cash_Date default to DateTime.MinValue when unset.
		/// </summary>
		public DateTime? Cash_ChequeDate { get; set; }
		public decimal Cash_Price { get; set; }
		public byte Cash_Kind { get; set; }
		public byte Cash_Type { get; set; }
		public bool Cash_Cancel { get; set; }
		public bool Cash_Archive { get; set; }
		public string Cash_BankName { get; set; }
		public string Cash_BranchName { get; set; }
		public string Cash_PayTo { get; set; }
		public string Cash_For { get; set; }
		public string Cash_Description { get; set; }
		public string Cash_Barat { get; set; }
		public string Cash_ChequeNumber { get; set; }
		public string Cash_RefferenceNumber { get; set; }
		public string Cash_Picture { get; set; }
		public int Cash_Wage { get; set; }
		/// <summary>
		/// The Cash_ group from Coll through Joz5 and the Cash_PayTo_ group below it are two
		/// parallel sets of seven long fields each. They are not tied together in code, so filling
		/// one set leaves the other at 0.
		/// </summary>
		public long Cash_Coll { get; set; }
		public long Cash_Moin { get; set; }
		public long Cash_Joz1 { get; set; }
		public long Cash_Joz2 { get; set; }
		public long Cash_Joz3 { get; set; }
		public long Cash_Joz4 { get; set; }
		public long Cash_Joz5 { get; set; }
		public long Cash_PayTo_Coll { get; set; }
		public long Cash_PayTo_Moin { get; set; }
		public long Cash_PayTo_Joz1 { get; set; }
		public long Cash_PayTo_Joz2 { get; set; }
		public long Cash_PayTo_Joz3 { get; set; }
		public long Cash_PayTo_Joz4 { get; set; }
		public long Cash_PayTo_Joz5 { get; set; }
		public bool Cash_Confirmed { get; set; }
		//* --------------------------------- CashDetails
		public long CashDtl_ID { get; set; }
		public long CashDtl_Row { get; set; }
		public long CashDtl_Cash_Ref { get; set; }
		public long? CashDtl_Account_Ref { get; set; }
		public long CashDtl_WorkBook_Ref { get; set; }
		public long? CashDtl_Customer_Ref { get; set; }
		public DateTime CashDtl_Date { get; set; }
		public long? CashDtl_Transfer_Customer_Ref { get; set; }
		public long? CashDtl_Transfer_ChargePlace_Ref { get; set; }

		public string Term_Name { get; set; }
		public string Department_Name { get; set; }

		public string PaymentType_Name { get; set; }
		public byte PaymentType_Type { get; set; }

		public string Account_Name { get; set; }
		/// <summary>
		/// Account_Bank_Ref is nullable, and Bank_Name beside it is an independent string that is
		/// not looked up from it here.
		/// </summary>
		public bool Account_IsCash { get; set; }
		public long? Account_Bank_Ref { get; set; }

		public string Bank_Name { get; set; }
		public string WorkBook_Name { get; set; }
		public string ChargePlace_Name { get; set; }

		public string Customer_FName { get; set; }
		public string Customer_LName { get; set; }
		public string User_FName { get; set; }
		public string User_LName { get; set; }
		public string Branch_Name { get; set; }
		public long? UserAccountRel_ID { get; set; }
		public long? UserDepartmentRel_ID { get; set; }
    }
	
}
