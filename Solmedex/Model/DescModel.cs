/*
 * Plain data object that pairs a numeric id with a description text.
 */
namespace Solmedex.Model
{
	public class DescModel
    {
		public long Id { get; set; }
		public string Description { get; set; }
	}
}
