/*
 * Time row for a class; SelectClassTimeWithRegID reaches it through a registration's class ref.
 */
namespace Solmedex.Model.Views
{
	public class ClassTimes
    {
		public long ClassTime_ID { get; set; }
		public long ClassTime_Class_Ref { get; set; }
	}
}
