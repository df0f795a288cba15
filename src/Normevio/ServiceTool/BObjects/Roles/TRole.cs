/*
 * Holds one role name as a plain settable string, with no checks.
 */
namespace Normevio.ServiceTool.BObjects.Roles
{
    public class TRole
    {
        public string Role { get; set; }
    }
}
