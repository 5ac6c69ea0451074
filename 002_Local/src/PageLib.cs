/*
 * Drives a page's header: it hides the title area and tab bar after enough rows scroll past
 * downward, and restores them on scrolling back up. It also highlights the selected tab and hands
 * out avatar pairs. The list calls ItemAppearing as rows appear. ItemAppearingF and
 * ItemAppearingF1 let NoteLib, ProfileLib, OnAppearing and TabSet pause that tracking for five
 * seconds after they change the view. TabTitleF holds the current state, "t" for shown and "o" for
 * hidden.
 */
#pragma warning disable CS1591

namespace Local
{
	using System;
	using System.Threading.Tasks;
	using Xamarin.Essentials;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	using static Constants;
	using static Lib.PageLib;
	using static Lib.Lib;
	using Lib;
	using static App;

	public class PageLib
	{
		/// <summary>
		/// Starts at -1, so the first appearing row counts as a downward step.
		/// </summary>
		public int ItemAppearingIndex = -1;
		/// <summary>
		/// Signed run of steps in one direction: positive for rising indices, negative for falling
		/// ones.
		/// </summary>
		public int ItemAppearingDir;
		public string ItemAppearingF = "f";
		public string ItemAppearingF1 = "f";
		public string TabSetF = "";
		public string TabTitleF = "t";
		public bool OnAppearingF;

		public StackLayout BackStackLayout, CloseStackLayout, MenuStackLayout, BlurStackLayout;
		public Grid PageGrid, TabbarGrid, TabGrid;
		public ListView ListListView;
		public Label TabLabel0, TabLabel1, TabLabel2, TabLabel3;
		public BoxView TabBoxView0, TabBoxView1, TabBoxView2, TabBoxView3;

		public StackLayout StackLayout0, StackLayout1, StackLayout2;
		/// <summary>
		/// Distance each StackLayout slides up when the title is hidden.
		/// </summary>
		public int StackLayout0Y, StackLayout1Y, StackLayout2Y;

		public PageLib(Grid PageGrid, ListView ListListView, StackLayout MenuStackLayout, StackLayout CloseStackLayout, StackLayout BackStackLayout, StackLayout BlurStackLayout, Grid TabGrid, Grid TabbarGrid, Label TabLabel0, BoxView TabBoxView0, Label TabLabel1, BoxView TabBoxView1, Label TabLabel2, BoxView TabBoxView2, Label TabLabel3, BoxView TabBoxView3, StackLayout StackLayout0, int StackLayout0Y, StackLayout StackLayout1, int StackLayout1Y, StackLayout StackLayout2, int StackLayout2Y)
		{
			this.ListListView = ListListView;
			this.BackStackLayout = BackStackLayout;
			this.CloseStackLayout = CloseStackLayout;
			this.MenuStackLayout = MenuStackLayout;
			this.BlurStackLayout = BlurStackLayout;
			this.PageGrid = PageGrid;
			this.TabbarGrid = TabbarGrid;
			this.TabGrid = TabGrid;
			this.TabLabel0 = TabLabel0;
			this.TabBoxView0 = TabBoxView0;
			this.TabLabel1 = TabLabel1;
			this.TabBoxView1 = TabBoxView1;
			this.TabLabel2 = TabLabel2;
			this.TabBoxView2 = TabBoxView2;
			this.TabLabel3 = TabLabel3;
			this.TabBoxView3 = TabBoxView3;
			this.StackLayout0 = StackLayout0;
			this.StackLayout1 = StackLayout1;
			this.StackLayout2 = StackLayout2;
			this.StackLayout0Y = StackLayout0Y;
			this.StackLayout1Y = StackLayout1Y;
			this.StackLayout2Y = StackLayout2Y;
		}

		public void OnAppearing()
		{
			BackSet();

			TitleSet("t");

			ItemAppearingF = "t";

			// The blur layer and the list offset are set only on the first appearance.
			if (!OnAppearingF)
			{
				OnAppearingF = true;

				AppLib.BlurStackLayoutAdd(BlurStackLayout, (int)App.Top + HeightTitleNavbar + HeightTitleTab, (string)App.SettingsA[21, 3]);

				BlurStackLayout.Margin = new Thickness(0, -Top, 0, 0);
				// The list is pulled up by the full header height (Top plus navbar plus tab), so
				// it starts behind the header.
				ListListView.Margin = new Thickness(4, -((int)App.Top + HeightTitleNavbar + HeightTitleTab), 16, 0);
			}
		}

		/// <summary>
		/// Max is how many consecutive steps in one direction switch the title. For Max 3, with
		/// rows 5, 6 and 7 appearing after row 4, the run reaches 3 at row 7, calls TitleSet("o")
		/// and restarts.
		/// </summary>
		public void ItemAppearing(int Index, int Max)
		{
			if (Index == ItemAppearingIndex)
			{
				return;
			}

			if (ItemAppearingF1 == "t")
			{
				return;
			}

			// A set ItemAppearingF starts the pause; while ItemAppearingF1 is "t", every call
			// returns early.
			if (ItemAppearingF == "t")
			{
				Delay(5000);
				return;
			}

			// Reversing direction discards the old run before counting.
			if (Index > ItemAppearingIndex)
			{
				if (ItemAppearingDir < 0)
				{
					ItemAppearingDir = 0;
				}

				ItemAppearingDir++;
			}
			else
			{
				if (ItemAppearingDir > 0)
				{
					ItemAppearingDir = 0;
				}

				ItemAppearingDir--;
			}

			if (ItemAppearingDir >= Max)
			{
				if (TabTitleF != "o")
				{
					TitleSet("o");
				}

				ItemAppearingDir = 0;
			}

			if (ItemAppearingDir <= -Max)
			{
				if (TabTitleF != "t")
				{
					TitleSet("t");
				}

				ItemAppearingDir = 0;
			}

			ItemAppearingIndex = Index;
		}

		/// <summary>
		/// Callers don't await it: it returns at the await and clears both flags once the delay
		/// ends.
		/// </summary>
		async void Delay(int Delay)
		{
			ItemAppearingF1 = "t";

			await Task.Delay(Delay);

			ItemAppearingF = "f";
			ItemAppearingF1 = "f";
		}

		/// <summary>
		/// Animates only on a real change between "o" and "t". TranslateTo is not awaited, so the
		/// slides run together over 100 ms while this method returns at once. TabTitleF takes the
		/// argument in every case.
		/// </summary>
		public void TitleSet(string TabTitleF0)
		{
			switch (TabTitleF0)
			{
				case "t":
					if (TabTitleF == "o")
					{
						if (TabbarGrid != null)
						{
							Tabbar(true, TabbarGrid);
						}

						if (StackLayout0 != null)
						{
							StackLayout0.TranslateTo(0, 0, 100);
						}

						if (StackLayout1 != null)
						{
							StackLayout1.TranslateTo(0, 0, 100);
						}

						if (StackLayout2 != null)
						{
							StackLayout2.TranslateTo(0, 0, 100);
						}
					}

					break;
				case "o":
					if (TabTitleF == "t")
					{
						if (StackLayout0 != null)
						{
							StackLayout0.TranslateTo(0, -StackLayout0Y, 100);
						}

						if (StackLayout1 != null)
						{
							StackLayout1.TranslateTo(0, -StackLayout1Y, 100);
						}

						if (StackLayout2 != null)
						{
							StackLayout2.TranslateTo(0, -StackLayout2Y, 100);
						}

						if (TabbarGrid != null)
						{
							Tabbar(false, TabbarGrid);
						}
					}

					break;
			}

			TabTitleF = TabTitleF0;
		}

		public void BackSet()
		{
			AppLib.BackSet(MenuStackLayout, CloseStackLayout, BackStackLayout);
		}

		/// <summary>
		/// Resets scroll tracking, shows the title and greys every existing tab, then blackens tab
		/// "0" to "3". The chosen tab's label and box must exist; any other value leaves all tabs
		/// grey.
		/// </summary>
		public void TabSet(string F)
		{
			TabSetF = F;

			var TextColorNormal = Color.FromHex("#c0c0c0");
			var TextColorSelect = Color.FromHex("#000000");
			var BoxViewColorNormal = Color.FromHex("#e8e8e8");
			var BoxViewColorSelect = Color.FromHex("#000000");

			ItemAppearingF = "t";
			ItemAppearingDir = 0;
			TitleSet("t");

			if (TabLabel0 != null)
			{
				TabLabel0.TextColor = TextColorNormal;
			}

			if (TabLabel1 != null)
			{
				TabLabel1.TextColor = TextColorNormal;
			}

			if (TabLabel2 != null)
			{
				TabLabel2.TextColor = TextColorNormal;
			}

			if (TabLabel3 != null)
			{
				TabLabel3.TextColor = TextColorNormal;
			}

			if (TabBoxView0 != null)
			{
				TabBoxView0.BackgroundColor = BoxViewColorNormal;
			}

			if (TabBoxView1 != null)
			{
				TabBoxView1.BackgroundColor = BoxViewColorNormal;
			}

			if (TabBoxView2 != null)
			{
				TabBoxView2.BackgroundColor = BoxViewColorNormal;
			}

			if (TabBoxView3 != null)
			{
				TabBoxView3.BackgroundColor = BoxViewColorNormal;
			}

			switch (F)
			{
				case "0":
					TabLabel0.TextColor = TextColorSelect;
					TabBoxView0.BackgroundColor = BoxViewColorSelect;
					break;
				case "1":
					TabLabel1.TextColor = TextColorSelect;
					TabBoxView1.BackgroundColor = BoxViewColorSelect;
					break;
				case "2":
					TabLabel2.TextColor = TextColorSelect;
					TabBoxView2.BackgroundColor = BoxViewColorSelect;
					break;
				case "3":
					TabLabel3.TextColor = TextColorSelect;
					TabBoxView3.BackgroundColor = BoxViewColorSelect;
					break;
			}
		}

		public void ListRefresh(bool OnOffF)
		{
			if (!OnOffF)
			{
				if (ListListView != null)
				{
					ListListView.IsRefreshing = false;
				}
			}
		}

		/// <summary>
		/// Static, so consecutive users on every page draw from one rotation.
		/// </summary>
		static int ColorI = 0, ShapeI = 0;

		/// <summary>
		/// Returns "&lt;shape&gt;_&lt;color&gt;_36.png" and ShapeA[ShapeI, 1]. Both indices step on
		/// each call. The shape index takes an extra step whenever IntInc leaves ColorI at 0, which
		/// shifts the shape and color pairing on each pass.
		/// </summary>
		public static string[] ListAddImage1()
		{
			var a = new string[2] { ShapeA[ShapeI, 0] + "_" + ColorA[ColorI, 0] + "_36.png", ShapeA[ShapeI, 1] };
			ColorI = IntInc(ColorI, ColorAZ - 1);
			ShapeI = IntInc(ShapeI, ShapeAZ - 1);
			if (ColorI == 0)
			{
				ShapeI = IntInc(ShapeI, ShapeAZ - 1);
			}

			return a;
		}
	}
}
