/*
 * Tag relation of a customer, filtered by customer and by the tag's branch.
 */
namespace Solmedex.Model.Views
{
	public class CustomerTag
    {
		public long CustomerTagRel_ID { get; set; }
		public long CustomerTagRel_Customer_Ref { get; set; }
		public long Tag_Branch_Ref { get; set; }
	}
}
