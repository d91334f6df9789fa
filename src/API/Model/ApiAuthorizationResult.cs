/*
 * Extends ApiAuthorization with a LoginSucceed flag that stays false unless set.
 */
namespace JallaDex.API.Model
{
    public class ApiAuthorizationResult : ApiAuthorization
    {
        public bool LoginSucceed { get; set; }

    }

    
}
