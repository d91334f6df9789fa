/*
 * One function id with its grant flag, listed in WindowsMenuVM.UserRights.
 */
namespace JallaDex.API.Model
{
    public class OnlineUserRoleFunctionViewModel
    {
        public long FunctionId { get; set; }

        public bool IsGrant { get; set; }
    }
}
