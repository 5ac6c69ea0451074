/*
 * Declares one operation that turns a password string into a hash string.
 */
namespace fenviTix.Helper
{
	public interface Hasher
	{
		string CreatePasswordHash ( string password);
	}
}
