/*
 * Body holding only ClassId, which the stub server's InsertRegistration route maps to
 * Registration_Class_Ref.
 */
namespace Solmedex.Model
{
	public class RegisterModel
    {
		public long ClassId { get; set; }
	}
}
