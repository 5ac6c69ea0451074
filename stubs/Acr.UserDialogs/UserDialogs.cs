// Stand-in for the Acr.UserDialogs package (not served here): the loading overlay. Nothing is drawn;
// the overlay is a state that the phone stand-in (stubs/Device) shows as text.
namespace Acr.UserDialogs
{
	public interface IUserDialogs
	{
		void ShowLoading (string title = null, MaskType? maskType = null);
		void HideLoading ();
	}

	public enum MaskType { None, Clear, Black, Gradient }

	public class UserDialogs : IUserDialogs
	{
		public static IUserDialogs Instance { get; } = new UserDialogs ();

		public bool IsLoading { get; private set; }

		public void ShowLoading (string title = null, MaskType? maskType = null) => IsLoading = true;

		public void HideLoading () => IsLoading = false;
	}
}
