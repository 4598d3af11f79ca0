/*
 * Carries login values; LoginViewModel fills UserName and Vcode before validating an instance.
 */
namespace NORTAVEL.Model
{
    public class LoginUser
    {
        public LoginUser()
        {
        }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Vcode { get; set; }

    }
}
