/*
 * Holds a user's name, password and email as settable properties.
 */
namespace Local
{
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
    }
}
