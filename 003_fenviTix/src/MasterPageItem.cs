using System;

namespace fenviTix
{
	/// <summary>
	/// One entry of the side menu: its text, icon and what a tap does.
	/// </summary>
	public class MasterPageItem
	{
		public string Title { get; set; }
		public string IconSource { get; set; }
		public Action onClickMethod { get; set; }
	}
}
