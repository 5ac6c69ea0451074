/*
 * Shows a top-ten ranking of streamers or donators over a week or a month. Each loader awaits a
 * list from App.Bridge and passes it to layoutStyle, which fills three podium slots from the head
 * of the list and binds the rest to listView. The chosen category and period are not kept in
 * fields: the tap handlers read them back from control colors, where a green richestline means
 * streamers and a white weekButton means week. Each handler therefore sets its colors before it
 * calls a loader.
 */
using System;

using Xamarin.Forms;

using System.Collections.ObjectModel;
using System.Net.Http;

using System.Net.Http.Headers;

using Newtonsoft.Json;




using Plugin.Media.Abstractions;
using Acr.UserDialogs;
using Plugin.Media;
using Xamarin.Forms.Xaml;

namespace fenviTix
{
	public partial class Top10Page : ContentPage
	{
		public Top10Page ()
		{
			InitializeComponent();
            Title = "En iyi 10";
                GetStreamersWeek ();
                if (Device.OS == TargetPlatform.Android)
                    {
                    firstButton.BackgroundColor = Color.Silver;
                        weekBg.IsVisible = false;
                monthBg.IsVisible = false;
                }
		}
        
        /// <summary>
        /// These loaders are async void, so callers do not wait for them; after two quick taps,
        /// whichever request finishes last decides what is shown.
        /// </summary>
        public async void GetStreamersWeek()
        {
            layoutStyle(await App.Bridge.GetStreamersWeek());
        }
        public async void GetStreamersMonth()
        {
            layoutStyle(await App.Bridge.GetStreamersMonth());
        }
        public async void GetDonatorsWeek()
        {
             layoutStyle(await App.Bridge.GetDonatorsWeek());
          
        }
        public async void GetDonatorsMonth()
        {
            layoutStyle(await App.Bridge.GetDonatorsMonth());
        }


        /// <summary>
        /// Takes items off the front of the given collection, changing it in place: each filled
        /// slot removes index 0, so the next slot reads the new head. With 5 entries, the slots get
        /// entries 0, 1 and 2, and listView gets the remaining 2.
        /// </summary>
        private void layoutStyle(ObservableCollection<UserLists> streamerList) {
            // The original count is kept because streamerList.Count shrinks after each Remove, and
            // the later checks must use the starting size.
            int i = streamerList.Count;
            // Slots beyond the size of this result are hidden, so contents from an earlier result
            // are not left shown.
            first.IsVisible = i > 0;
            second.IsVisible = i > 1;
            third.IsVisible = i > 2;
            if (i > 0)
            {
                firstuserImage.Source = streamerList[0].profileimageURL;
                firstnickName.Text = streamerList[0].firstName;
                firstnumber.Text = streamerList[0].money.ToString();

                streamerList.Remove(streamerList[0]);
            }
            if (i > 1)
            {
                seconduserImage.Source = streamerList[0].profileimageURL;
                secondnickName.Text = streamerList[0].firstName;
                secondNumber.Text = streamerList[0].money.ToString();
                streamerList.Remove(streamerList[0]);
            }
            if (i > 2)
            {
                thirduserImage.Source = streamerList[0].profileimageURL;
                thirdnickName.Text = streamerList[0].firstName;
                thirdNumber.Text =streamerList[0].money.ToString();
                streamerList.Remove(streamerList[0]);
            }

            // With three or fewer entries, this binds an empty collection.
            listView.ItemsSource =streamerList ;
        }

        private void ToWeek(object sender, EventArgs e)
        {
            monthButton.BackgroundColor = Color.Silver;
            weekButton.BackgroundColor = Color.White;
            weekBg.BackgroundColor = Color.White;
            monthBg.BackgroundColor = Color.Silver;
              // Any color other than green on richestline selects donators.
              if (richestline.BackgroundColor == Color.FromHex(UIConfig.Green))
              {
                  GetStreamersWeek();

              }
              else
              {
                  GetDonatorsWeek();
              }
        }

        private void ToMonth(object sender, EventArgs e)

        {
            monthButton.BackgroundColor = Color.White;
            weekButton.BackgroundColor = Color.Silver;
            weekBg.BackgroundColor = Color.Silver;
            monthBg.BackgroundColor = Color.White;
         
              if (richestline.BackgroundColor == Color.FromHex(UIConfig.Green))
              {
                  GetStreamersMonth();

              }
              else
              {
                  GetDonatorsMonth();
              }
        }

       


        /// <summary>
        /// The green must be set before the loader call, because ToWeek and ToMonth later read this
        /// color to pick the category.
        /// </summary>
        private void Torichest(object sender, EventArgs e)
        {
            richestline.BackgroundColor =Color.FromHex( UIConfig.Green);
            mostline.BackgroundColor = Color.White;

            // Any weekButton color other than white is taken as the month period.
            if (weekButton.BackgroundColor == Color.White)
            {
                GetStreamersWeek();
            }
              else
              {
                  GetStreamersMonth();
              }
        }
        /// <summary>
        /// Clearing richestline's green here is what makes the period handlers load donators
        /// afterwards.
        /// </summary>
        private void Tomost(object sender, EventArgs e)
        {
            richestline.BackgroundColor = Color.White;
            mostline.BackgroundColor = Color.FromHex(UIConfig.Green);


            if (weekButton.BackgroundColor == Color.White)
            {
                GetDonatorsWeek();
            }
            else
            {
                GetDonatorsMonth();
            }
        }

       
    }





}
