/*
 * Pairs one charge place record with its charge type and exposes both sets of fields side by side
 * on one object.
 */
namespace Solmedex.Model.Views
{
	public class ChargePlaces
    {
		//* --------------------------------- ChargePlace
		public long ChargePlace_ID { get; set; }
		public long ChargePlace_Company_Ref { get; set; }
		public long? ChargePlace_Branch_Ref { get; set; }
		public long? ChargePlace_ChargeType_Ref { get; set; }
		/// <summary>
		/// The branch, charge type and parent references are nullable and can all be left unset,
		/// while ChargePlace_Company_Ref is a plain long that defaults to 0.
		/// </summary>
		public long? ChargePlace_Parent_Ref { get; set; }
		public int ChargePlace_Code { get; set; }
		public string ChargePlace_Name { get; set; }
		public bool ChargePlace_Locked { get; set; }
		public long ChargePlace_Coll { get; set; }
		public long ChargePlace_Moin { get; set; }
		public long ChargePlace_Joz1 { get; set; }
		public long ChargePlace_Joz2 { get; set; }
		public long ChargePlace_Joz3 { get; set; }
		public long ChargePlace_Joz4 { get; set; }
		public long ChargePlace_Joz5 { get; set; }
		/// <summary>
		/// The plain set of Coll, Moin, Joz1 to Joz5 and IsTafsily is mirrored by an independent
		/// Mutual_ set of the same eight fields. The class keeps no link between the two sets.
		/// </summary>
		public bool ChargePlace_IsTafsily { get; set; }
		public long ChargePlace_Mutual_Coll { get; set; }
		public long ChargePlace_Mutual_Moin { get; set; }
		public long ChargePlace_Mutual_Joz1 { get; set; }
		public long ChargePlace_Mutual_Joz2 { get; set; }
		public long ChargePlace_Mutual_Joz3 { get; set; }
		public long ChargePlace_Mutual_Joz4 { get; set; }
		public long ChargePlace_Mutual_Joz5 { get; set; }
		public bool ChargePlace_Mutual_IsTafsily { get; set; }
		public bool ChargePlace_IsDepartment { get; set; }
		public bool ChargePlace_Archive { get; set; }
		//* --------------------------------- ChargeType
		public long ChargeType_ID { get; set; }
		public long ChargeType_Company_Ref { get; set; }
		public string ChargeType_Name { get; set; }
		public string ChargeType_LName { get; set; }
	}
}
