/*
 * Room row for a class; GetClassRoomUrl returns only its OnlineClass_Url text.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_OnlineClass
    {
		public long OnlineClass_ID { get; set; }
		public long OnlineClass_Class_Ref { get; set; }
		public string OnlineClass_Url { get; set; }
	}
}
