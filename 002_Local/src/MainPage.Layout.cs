/*
 * Builds the page's whole view tree in code as a seven-row grid: the header, the title or range
 * picker, the chat list or intro panel, the message entry and the tab bar. Some rows are shared by
 * two views: the blur layer with the header in row 1, the title with the range picker in row 2,
 * and the chat with the intro panel in row 4. Controls are kept in fields so the page's handlers
 * can later change their visibility and opacity. Every tappable view is wired through Tap.
 */
using System;
using Xamarin.Forms;
using EditorB = Plugin_iOSEditorExtensions.EditorB;

namespace Local
{
    public partial class MainPage : ContentPage
    {
        StackLayout ChatStackLayout;
        ListView ChatListView;
        StackLayout BlurStackLayout;
        StackLayout MenuStackLayout;
        Image MenuButton;
        StackLayout BackStackLayout;
        Image BackButton;
        StackLayout LanberixStackLayout;
        Image LanberixImage;
        Frame AppFrame;
        CenterLabel AppButton;
        Label TitleLabel;
        Grid RangeGrid;
        BoxView RangeBoxView;
        StackLayout RangeStackLayout;
        Image RangeImage0;
        Image RangeImage1;
        Image RangeImage2;
        Image RangeImage3;
        Image RangeImage4;
        Image RangeImage5;
        Image RangeImage6;
        Image RangeImage7;
        Label RangeLabel;
        StackLayout IntroStackLayout;
        Image IntroButton;
        StackLayout IntroStackLayout1;
        Grid EntryGrid;
        Image SendImage;
        EditorB SendEntry0;
        Image CloseButton;
        Image SendButton;
        Grid TabbarGrid;
        Grid PhotoGrid;
        Image PhotoButton;
        Image CameraButton;
        Label StartLabel;
        Label LeaveLabel;
        Image HomeButton;
        Image NewMainImage;
        Image MessageButton;
        Image NewNoteImage;
        Image SearchButton;
        Image ProfileButton;

        /// <summary>
        /// Rows 0, 5 and 6 start at zero height, so the entry and tab bar rows stay collapsed until
        /// those row heights change.
        /// </summary>
        private void InitializeComponent()
        {
            var messageTemplateSelector = new MessageTemplateSelector();
            Resources = new ResourceDictionary();
            Resources.Add("MessageTemplateSelector", messageTemplateSelector);

            var darkText = Color.FromRgb(64, 64, 64);

            var mainGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = new Thickness(0, 0, 0, 0)
            };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(App.HeightTitleLanberix) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(App.HeightTitleTitle) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0) });

            // chat list
            ChatListView = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                ItemTemplate = messageTemplateSelector,
                SeparatorVisibility = SeparatorVisibility.None,
                Footer = new StackLayout { HeightRequest = 150 }
            };
            ChatListView.ItemTapped += ChatListViewTapped;

            ChatStackLayout = new StackLayout
            {
                IsVisible = false,
                Margin = new Thickness(0, 0, 0, 0)
            };
            ChatStackLayout.Children.Add(ChatListView);
            Grid.SetRow(ChatStackLayout, 4);
            mainGrid.Children.Add(ChatStackLayout);

            BlurStackLayout = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                IsClippedToBounds = false
            };
            Grid.SetRow(BlurStackLayout, 1);
            mainGrid.Children.Add(BlurStackLayout);

            // header
            var headerGrid = new Grid
            {
                ColumnSpacing = 0,
                Margin = new Thickness(0, 0, 0, 0),
                RowSpacing = 0
            };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
            Grid.SetRow(headerGrid, 1);

            var leftStackLayout = new StackLayout
            {
                Margin = new Thickness(20, 6, 0, 0),
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(leftStackLayout, 0);

            MenuButton = new Image
            {
                HeightRequest = 30,
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = "menu_black_96.png",
                Margin = new Thickness(0, 0, 0, 0)
            };
            MenuStackLayout = new StackLayout
            {
                WidthRequest = 36,
                HeightRequest = 36,
                HorizontalOptions = LayoutOptions.Start
            };
            MenuStackLayout.GestureRecognizers.Add(Tap(MenuButtonClicked));
            MenuStackLayout.Children.Add(RoundFrame(MenuButton));
            leftStackLayout.Children.Add(MenuStackLayout);

            BackButton = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 30,
                Source = "back_black_96.png",
                WidthRequest = 30,
                Margin = new Thickness(-3, 0, 0, 0)
            };
            BackStackLayout = new StackLayout
            {
                WidthRequest = 36,
                HeightRequest = 36,
                HorizontalOptions = LayoutOptions.Start
            };
            BackStackLayout.GestureRecognizers.Add(Tap(BackButtonClicked));
            BackStackLayout.Children.Add(RoundFrame(BackButton));
            leftStackLayout.Children.Add(BackStackLayout);

            headerGrid.Children.Add(leftStackLayout);

            LanberixImage = new Image
            {
                Aspect = Aspect.AspectFit,
                WidthRequest = 24,
                HeightRequest = 24,
                Margin = new Thickness(0, 4, 0, 0)
            };
            LanberixStackLayout = new StackLayout { HeightRequest = 40 };
            LanberixStackLayout.Children.Add(LanberixImage);
            Grid.SetColumn(LanberixStackLayout, 1);
            headerGrid.Children.Add(LanberixStackLayout);

            var appStackLayout = new StackLayout
            {
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, -12, 28, 0),
                Padding = new Thickness(0)
            };
            Grid.SetColumn(appStackLayout, 2);
            appStackLayout.GestureRecognizers.Add(Tap(AppButtonTapped));

            AppButton = new CenterLabel
            {
                FontSize = 15,
                TextColor = Color.White,
                WidthRequest = 70,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            AppFrame = new Frame
            {
                Padding = new Thickness(0),
                HasShadow = false,
                CornerRadius = 15,
                Margin = new Thickness(0),
                HeightRequest = 30,
                BorderColor = Color.Transparent,
                Content = AppButton
            };
            appStackLayout.Children.Add(AppFrame);
            headerGrid.Children.Add(appStackLayout);

            mainGrid.Children.Add(headerGrid);

            // title
            TitleLabel = new Label
            {
                FontSize = 15,
                TextColor = darkText,
                Margin = new Thickness(20, -2, 20, 0),
                Text = "",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(TitleLabel, 2);
            mainGrid.Children.Add(TitleLabel);

            // range picker
            RangeGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            Grid.SetRow(RangeGrid, 2);
            RangeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
            RangeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            RangeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
            RangeGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });

            var rangeTitleLabel = new Label
            {
                Text = "Range",
                FontSize = 15,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, -1, 15, 0),
                VerticalOptions = LayoutOptions.Center,
                TextColor = darkText
            };
            rangeTitleLabel.GestureRecognizers.Add(Tap(RangeTapped2));
            Grid.SetColumn(rangeTitleLabel, 0);
            RangeGrid.Children.Add(rangeTitleLabel);

            RangeBoxView = new BoxView
            {
                HeightRequest = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Opacity = 0.1
            };
            Grid.SetColumn(RangeBoxView, 1);
            RangeGrid.Children.Add(RangeBoxView);

            RangeStackLayout = new StackLayout
            {
                Margin = new Thickness(0, 14, 0, 0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 0
            };
            Grid.SetColumn(RangeStackLayout, 1);

            RangeImage0 = new Image { ClassId = "0", HeightRequest = 12, WidthRequest = 12 };
            RangeImage1 = new Image { ClassId = "1", HeightRequest = 12, WidthRequest = 12 };
            RangeImage2 = new Image { ClassId = "2", HeightRequest = 12, WidthRequest = 12 };
            RangeImage3 = new Image { ClassId = "3", HeightRequest = 12, WidthRequest = 12 };
            RangeImage4 = new Image { ClassId = "4", HeightRequest = 12, WidthRequest = 12 };
            RangeImage5 = new Image { ClassId = "5", HeightRequest = 12, WidthRequest = 12 };
            RangeImage6 = new Image { ClassId = "6", HeightRequest = 12, WidthRequest = 12 };
            RangeImage7 = new Image { ClassId = "7", HeightRequest = 12, WidthRequest = 12 };

            RangeStackLayout.Children.Add(RangeItem(RangeImage0));
            RangeStackLayout.Children.Add(RangeItem(RangeImage1));
            RangeStackLayout.Children.Add(RangeItem(RangeImage2));
            RangeStackLayout.Children.Add(RangeItem(RangeImage3));
            RangeStackLayout.Children.Add(RangeItem(RangeImage4));
            RangeStackLayout.Children.Add(RangeItem(RangeImage5));
            RangeStackLayout.Children.Add(RangeItem(RangeImage6));
            RangeStackLayout.Children.Add(RangeItem(RangeImage7));
            RangeGrid.Children.Add(RangeStackLayout);

            RangeLabel = new Label
            {
                Text = "0.5 mi",
                FontSize = 15,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, -1, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                TextColor = darkText
            };
            RangeLabel.GestureRecognizers.Add(Tap(RangeTapped1));
            Grid.SetColumn(RangeLabel, 2);
            RangeGrid.Children.Add(RangeLabel);

            mainGrid.Children.Add(RangeGrid);

            // intro
            IntroStackLayout = new StackLayout { Padding = new Thickness(0, 0, 0, 0) };
            Grid.SetRow(IntroStackLayout, 4);

            var introButtonStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(12, 15, 0, 0)
            };
            introButtonStackLayout.GestureRecognizers.Add(Tap(IntroButtonClicked));
            IntroButton = new Image
            {
                HeightRequest = 30,
                Source = "close_black_96.png",
                Margin = new Thickness(0, 0, 0, 0),
                WidthRequest = 30
            };
            introButtonStackLayout.Children.Add(IntroButton);
            IntroStackLayout.Children.Add(introButtonStackLayout);

            IntroStackLayout1 = new StackLayout { Padding = new Thickness(80, -20, 80, 100) };
            IntroStackLayout.Children.Add(IntroStackLayout1);

            mainGrid.Children.Add(IntroStackLayout);

            // message entry
            EntryGrid = new Grid
            {
                BackgroundColor = Color.White,
                ColumnSpacing = 0,
                Padding = new Thickness(16, 10, 10, 0),
                RowSpacing = 0
            };
            Grid.SetRow(EntryGrid, 5);
            EntryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            EntryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            EntryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            EntryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            SendImage = new Image
            {
                IsVisible = false,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0, 0, 0, 10),
                HeightRequest = 256
            };
            Grid.SetRow(SendImage, 0);
            Grid.SetColumn(SendImage, 0);
            EntryGrid.Children.Add(SendImage);

            SendEntry0 = new EditorB
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 40,
                Margin = new Thickness(0, 0, 0, 0),
                IsVisible = true,
                BackgroundColor = Color.FromRgb(240, 240, 240)
            };
            SendEntry0.Focused += EntryFocused;
            SendEntry0.Unfocused += EntryUnfocused;
            SendEntry0.SetBinding(Editor.TextProperty, "SendEntryText");
            Grid.SetRow(SendEntry0, 1);
            Grid.SetColumn(SendEntry0, 0);
            EntryGrid.Children.Add(SendEntry0);

            var closeStackLayout = new StackLayout();
            Grid.SetRow(closeStackLayout, 0);
            Grid.SetColumn(closeStackLayout, 1);
            closeStackLayout.GestureRecognizers.Add(Tap(CloseButtonClicked));
            CloseButton = new Image
            {
                Source = "close_black_96.png",
                Margin = new Thickness(6, 4, 0, 0),
                WidthRequest = 30,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 30
            };
            closeStackLayout.Children.Add(CloseButton);
            EntryGrid.Children.Add(closeStackLayout);

            var sendStackLayout = new StackLayout();
            Grid.SetRow(sendStackLayout, 1);
            Grid.SetColumn(sendStackLayout, 1);
            sendStackLayout.GestureRecognizers.Add(Tap(SendButtonClicked));
            SendButton = new Image
            {
                HeightRequest = 30,
                Source = "send_black_96.png",
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(6, 0, 0, 0),
                Opacity = 0.1
            };
            sendStackLayout.Children.Add(SendButton);
            EntryGrid.Children.Add(sendStackLayout);

            mainGrid.Children.Add(EntryGrid);

            // tab bar
            TabbarGrid = new Grid
            {
                BackgroundColor = Color.White,
                ColumnSpacing = 0,
                Padding = new Thickness(6, 6, 6, 4),
                RowSpacing = 0
            };
            Grid.SetRow(TabbarGrid, 6);
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
            TabbarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) });
            TabbarGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });

            PhotoGrid = new Grid { Padding = new Thickness(10, 0, 0, 0) };
            Grid.SetColumn(PhotoGrid, 0);
            PhotoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            PhotoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            PhotoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
            PhotoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });

            var photoStackLayout = new StackLayout();
            Grid.SetColumn(photoStackLayout, 0);
            photoStackLayout.GestureRecognizers.Add(Tap(PhotoButtonClicked));
            PhotoButton = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 30,
                Source = "photo2_black_96.png",
                WidthRequest = 30,
                Margin = new Thickness(0, 0, 0, 0),
                Opacity = 0.8
            };
            photoStackLayout.Children.Add(PhotoButton);
            PhotoGrid.Children.Add(photoStackLayout);

            var cameraStackLayout = new StackLayout();
            Grid.SetColumn(cameraStackLayout, 1);
            cameraStackLayout.GestureRecognizers.Add(Tap(CameraButtonClicked));
            CameraButton = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 30,
                Source = "camera2_black_96.png",
                WidthRequest = 30,
                Margin = new Thickness(0, 0, 0, 0),
                Opacity = 0.8
            };
            Grid.SetColumn(CameraButton, 1);
            cameraStackLayout.Children.Add(CameraButton);
            PhotoGrid.Children.Add(cameraStackLayout);

            StartLabel = new Label
            {
                FontSize = 17,
                Margin = new Thickness(0, 0, 0, 0),
                IsVisible = false,
                Text = "New",
                TextColor = darkText,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(StartLabel, 2);
            StartLabel.GestureRecognizers.Add(Tap(StartTapped));
            PhotoGrid.Children.Add(StartLabel);

            LeaveLabel = new Label
            {
                FontSize = 17,
                Margin = new Thickness(0, 0, 0, 0),
                IsVisible = false,
                Text = "Leave",
                TextColor = darkText,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(LeaveLabel, 3);
            LeaveLabel.GestureRecognizers.Add(Tap(LeaveTapped));
            PhotoGrid.Children.Add(LeaveLabel);

            TabbarGrid.Children.Add(PhotoGrid);

            var homeStackLayout = new StackLayout();
            Grid.SetColumn(homeStackLayout, 2);
            homeStackLayout.GestureRecognizers.Add(Tap(HomeButtonClicked));
            HomeButton = TabImage("home_black_96.png", 1);
            homeStackLayout.Children.Add(HomeButton);
            NewMainImage = BadgeImage();
            homeStackLayout.Children.Add(NewMainImage);
            TabbarGrid.Children.Add(homeStackLayout);

            var messageStackLayout = new StackLayout();
            Grid.SetColumn(messageStackLayout, 3);
            messageStackLayout.GestureRecognizers.Add(Tap(MessageButtonClicked));
            MessageButton = TabImage("message_black_96.png", 0.3);
            messageStackLayout.Children.Add(MessageButton);
            NewNoteImage = BadgeImage();
            messageStackLayout.Children.Add(NewNoteImage);
            TabbarGrid.Children.Add(messageStackLayout);

            var searchStackLayout = new StackLayout();
            Grid.SetColumn(searchStackLayout, 4);
            searchStackLayout.GestureRecognizers.Add(Tap(SearchButtonClicked));
            SearchButton = TabImage("search_black_96.png", 0.3);
            searchStackLayout.Children.Add(SearchButton);
            TabbarGrid.Children.Add(searchStackLayout);

            var profileStackLayout = new StackLayout();
            Grid.SetColumn(profileStackLayout, 5);
            profileStackLayout.GestureRecognizers.Add(Tap(ProfileButtonClicked));
            ProfileButton = TabImage("profile_black_96.png", 0.3);
            profileStackLayout.Children.Add(ProfileButton);
            TabbarGrid.Children.Add(profileStackLayout);

            mainGrid.Children.Add(TabbarGrid);

            Content = mainGrid;
        }

        /// <summary>
        /// Each call makes a new recognizer, so one handler can serve many views, as RangeTapped
        /// does for all eight range dots.
        /// </summary>
        static TapGestureRecognizer Tap(EventHandler handler)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += handler;
            return tap;
        }

        /// <summary>
        /// Padding of 3 around a 30-pixel image gives a 36-pixel square, and a radius of 18 makes
        /// it a circle that fits the 36×36 holder.
        /// </summary>
        static Frame RoundFrame(View content)
        {
            return new Frame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(3),
                HasShadow = false,
                CornerRadius = 18,
                BackgroundColor = Color.White,
                Opacity = 0.5,
                BorderColor = Color.Transparent,
                Content = content
            };
        }

        /// <summary>
        /// The 12-pixel-wide, 40-pixel-high holder widens the tap area around the 12-pixel dot; the
        /// dots differ only by ClassId "0" to "7".
        /// </summary>
        StackLayout RangeItem(Image rangeImage)
        {
            var item = new StackLayout
            {
                HeightRequest = 40,
                WidthRequest = 12,
                Padding = new Thickness(3, 0, 3, 0),
                Margin = new Thickness(0)
            };
            item.GestureRecognizers.Add(Tap(RangeTapped));
            item.Children.Add(rangeImage);
            return item;
        }

        static Image TabImage(string source, double opacity)
        {
            return new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 28,
                Source = source,
                WidthRequest = 28,
                Margin = new Thickness(0, 0, 0, 0),
                Opacity = opacity
            };
        }

        /// <summary>
        /// The negative top margin of -36 lifts the 16-pixel badge up onto the 28-pixel tab icon
        /// stacked above it.
        /// </summary>
        static Image BadgeImage()
        {
            return new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 16,
                Source = "ball_red_36.png",
                WidthRequest = 16,
                Margin = new Thickness(-32, -36, 0, 0),
                IsVisible = false
            };
        }
    }
}
