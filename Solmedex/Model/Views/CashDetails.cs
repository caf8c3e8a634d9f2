/*
 * Holds one flat record that puts a detail row's CashDtl_ fields beside selected Cash_ header
 * fields and the display names of its account, workbook and customer, so a caller can read them
 * from one object. It has no logic of its own.
 */
using System;

namespace Solmedex.Model.Views
{
	public class CashDetails
    {
		public long CashDtl_ID { get; set; }
		public long CashDtl_Row { get; set; }
		public long CashDtl_Cash_Ref { get; set; }
		/// <summary>
		/// Nullable references such as this one can be left null, while the non-nullable long
		/// fields default to 0 when unset.
		/// </summary>
		public long? CashDtl_Account_Ref { get; set; }
		public long CashDtl_WorkBook_Ref { get; set; }
		public long? CashDtl_Customer_Ref { get; set; }
		public DateTime CashDtl_Date { get; set; }
		public long? CashDtl_Transfer_Customer_Ref { get; set; }
		public long? CashDtl_Transfer_ChargePlace_Ref { get; set; }
		public string CashDtl_Picture { get; set; }
		public bool CashDtl_MaxRow { get; set; }
        public int CashDtl_DocumentNumber { get; set; }
		public long? Cash_Department_Ref { get; set; }
		public decimal Cash_Price { get; set; }
		public byte Cash_Kind { get; set; }
		public byte Cash_Type { get; set; }
		public bool Cash_Cancel { get; set; }
		public bool Cash_Archive { get; set; }
		public string Account_Name { get; set; }
		public string WorkBook_Name { get; set; }
		public string Customer_FName { get; set; }
		public string Customer_LName { get; set; }
        public long? UserAccountRel_ID { get; set; }
        public long? UserDepartmentRel_ID { get; set; }
	}
}
