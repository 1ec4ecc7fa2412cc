/*
 * Carries the request id that the temporary-rights delete command starts from.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
	public class DeleteUserTemporaryRolesDto
	{
        public int RequestId { get; set; }
	}
}
