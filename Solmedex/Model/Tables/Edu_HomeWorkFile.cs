/*
 * File name attached to one homework row through HomeWorkFile_HomeWork_Ref.
 */
namespace Solmedex.Model.Tables
{
	public class Edu_HomeWorkFile
    {
		public long HomeWorkFile_ID { get; set; }
		public long HomeWorkFile_HomeWork_Ref { get; set; }
		public string HomeWorkFile_FileName { get; set; }
	}
}
