/*
 * Handlers for the place page's tap events and invitations, mostly giving haptic feedback and then
 * calling shared page helpers. Invitations collect a phone and email from an input box and send a
 * text, an email or both. The hash controls flip the shared HashF field between "t" and "n", and
 * the visible stack layouts and loaded list follow that mode.
 */
using Plugin.FirebasePushNotification;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Local
{
	public partial class PlacePage
	{
		public async void NewInvite(string Phone, string Email, string Subtitle)
		{
			string[] Invitation = new string[2];
			// An empty phone or email shows "Phone" or "Email" as the hint and no prefilled value;
			// otherwise the value fills both.
			Invitation = await Input.InputBox (App.PlacePage0.Navigation, "Send Invitation", Subtitle, (Phone != "") ? Phone : "Phone", (Phone != "") ? Phone : "", false, (Email != "") ? Email : "Email", (Email != "") ? Email : "", false, "", "", false, "", -1, false, null, AppLib.ColorGet());
			if (!String.IsNullOrWhiteSpace(Invitation[0]))
				await AddInviteText1 (new List<string>() { Invitation[0] });
			// An email invite goes out if either field has text, so a phone-only entry sends both
			// a text and this call.
			if (!String.IsNullOrWhiteSpace(Invitation[0]) || !String.IsNullOrWhiteSpace(Invitation[1]))
				await AddInviteEmail1 (Invitation[0], Invitation[1]);
		}
		void StreamTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			Reset ();
			StreamTapped1();
		}
		public void StreamTapped1()
		{
			Menu.GoStream ("r", "", 0);
		}
		async void GroupTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			string User = "";
			string UserId = "";
			string Name = (await Input.InputBox (Navigation, "", "", "Group name", "", true, "", "", false, "", "", false, "", -1, false, null, AppLib.ColorGet()))[0];
			if (Name == null)
				return;
			foreach (Contact C in ContactList)
			{
				if (C.SelectF)
				{
					// Selected contacts build a "|"-joined id string and a ", "-joined name
					// string, e.g. "7|9" and "Ann, Bo".
					if (UserId != "")
						UserId += "|";
					UserId += C.UserId;
					if (User != "")
						User += ", ";
					User += C.UserName;
				}
			}
			// The group name is only used when at least one contact is selected.
			if (UserId != "")
				ScrollNameContact (Name);

		}
		async void FollowTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			await AddContactFollower ();
			Select();
		}
		void HashAddTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			AddHashSet (HashF);
		}
		async void HashNewTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			await NewHash ();
		}
		void HashOkTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight ();
			// The medium gray background marks the OK button as inactive, so taps are ignored.
			if (HashOkFrame.BackgroundColor == App.ColorButtonGrayMedium)
				return;
			AddHashSet (HashF);
		}
		async void AddHashSet(string F)
		{
			// In "t" mode this switches to "n" and loads that list; otherwise it returns to "t",
			// adds all hashes and clears the hash selection.
			if (HashF == "t")
			{
				HashF = "n";
				HashStreamStackLayout.IsVisible = false;
				HashAddStackLayout.IsVisible = false;
				HashNewStackLayout.IsVisible = true;
				HashOkStackLayout.IsVisible = true;
				await ListGet ("n", false);
			}
			else
			{
				HashF = "t";
				HashAddStackLayout.IsVisible = true;
				HashNewStackLayout.IsVisible = false;
				HashOkStackLayout.IsVisible = false;
				await AddHashAll ();
				SelectAllHash (false);
			}
			BackSet();
			Select ();
		}

	}
}
