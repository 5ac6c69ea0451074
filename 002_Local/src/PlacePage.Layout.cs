/*
 * Builds the whole PlacePage interface in code: a six-row page grid that holds a header with round
 * buttons and action buttons, a row of three tabs, a pull-to-refresh list, a four-icon tab bar and
 * a wait image. Local helper functions stamp out repeated button, label and badge shapes and wire
 * tap handlers to the page's event methods. All of the Contact, Follower and Hashtag action groups
 * sit side by side in one header row, so which group is seen depends only on the IsVisible values
 * of its stacks.
 */
using Plugin.InAppBilling;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public partial class PlacePage : ContentPage
    {
        /// <summary>
        /// Every field from here down is assigned in InitializeComponent and is null until that
        /// method runs.
        /// </summary>
        private Grid PageGrid;
        private StackLayout ListStackLayout;
        private ListView ListListView;
        private StackLayout BlurStackLayout;
        private StackLayout MenuStackLayout;
        private Frame MenuFrame;
        private Image MenuButton;
        private StackLayout CloseStackLayout;
        private Image CloseButton;
        private StackLayout BackStackLayout;
        private Image BackButton;
        private StackLayout SearchbarStackLayout;
        private StackLayout OkLabelStackLayout;
        private StackLayout OkStackLayout;
        private Frame OkFrame;
        private CenterLabel OkLabel;
        private StackLayout ContactLabelStackLayout;
        private StackLayout ContactStreamStackLayout;
        private Frame ContactStreamFrame;
        private CenterLabel ContactStreamLabel;
        private StackLayout ContactInviteStackLayout;
        private Frame ContactInviteFrame;
        private CenterLabel ContactInviteLabel;
        private StackLayout ContactNewStackLayout;
        private Frame ContactNewFrame;
        private CenterLabel ContactNewLabel;
        private StackLayout FollowerLabelStackLayout;
        private StackLayout FollowerStreamStackLayout;
        private Frame FollowerStreamFrame;
        private CenterLabel FollowerStreamLabel;
        private StackLayout FollowStackLayout;
        private Frame FollowFrame;
        private CenterLabel FollowLabel;
        private StackLayout HashLabelStackLayout;
        private StackLayout HashStreamStackLayout;
        private Frame HashStreamFrame;
        private CenterLabel HashStreamLabel;
        private StackLayout HashNewStackLayout;
        private Frame HashNewFrame;
        private CenterLabel HashNewLabel;
        private StackLayout HashAddStackLayout;
        private Frame HashAddFrame;
        private CenterLabel HashAddLabel;
        private StackLayout HashOkStackLayout;
        private Frame HashOkFrame;
        private CenterLabel HashOkLabel;
        private StackLayout TabStackLayout;
        private Grid TabGrid;
        private Label TabLabel0;
        private Label TabLabel1;
        private Label TabLabel2;
        private BoxView TabBoxView0;
        private BoxView TabBoxView1;
        private BoxView TabBoxView2;
        private Grid TabbarGrid;
        private Image HomeButton;
        private Image NewMainImage;
        private Image MessageButton;
        private Image NewNoteImage;
        private Image SearchButton;
        private Image ProfileButton;
        private Image NewEventImage;
        private Image WaitImage;

        /// <summary>
        /// Page rows 0, 4 and 5 start at height 0, so the tab bar and wait image take no space at
        /// these heights. BlurStackLayout is added to row 1 before the header, which places the
        /// header above it. Each tab's label and underline BoxView share a column, and the BoxView
        /// is pinned to the bottom of its cell. The 34/33/33 star widths add up to 100. Badge
        /// images use negative margins so they overlap their icons.
        /// </summary>
        private void InitializeComponent()
        {
            TapGestureRecognizer Tap(EventHandler handler)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += handler;
                return tap;
            }

            Frame RoundButtonFrame(Image image)
            {
                return new Frame
                {
                    Margin = 0,
                    Padding = 3,
                    HasShadow = false,
                    CornerRadius = 18,
                    BackgroundColor = Color.White,
                    Opacity = 0.5,
                    BorderColor = Color.Transparent,
                    Content = image
                };
            }

            StackLayout RoundButtonStack(Thickness margin, EventHandler tapped, Frame frame)
            {
                return new StackLayout
                {
                    WidthRequest = 36,
                    HeightRequest = 36,
                    Margin = margin,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    GestureRecognizers = { Tap(tapped) },
                    Children = { frame }
                };
            }

            CenterLabel ActionLabel(double width)
            {
                return new CenterLabel
                {
                    FontSize = 15,
                    TextColor = Color.White,
                    WidthRequest = width,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
            }

            Frame ActionFrame(CenterLabel label)
            {
                return new Frame
                {
                    Padding = 0,
                    HasShadow = false,
                    CornerRadius = 15,
                    BorderColor = Color.Transparent,
                    Content = label
                };
            }

            StackLayout ActionStack(LayoutOptions horizontalOptions, Thickness margin, EventHandler tapped, Frame frame)
            {
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 30,
                    HorizontalOptions = horizontalOptions,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = margin,
                    Padding = 0,
                    GestureRecognizers = { Tap(tapped) },
                    Children = { frame }
                };
            }

            StackLayout GroupStack(params View[] children)
            {
                var group = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                foreach (var child in children)
                    group.Children.Add(child);
                return group;
            }

            Label TabLabel(int column, string text, EventHandler tapped)
            {
                var label = new Label
                {
                    TextColor = Color.FromRgb(192, 192, 192),
                    Text = text,
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    GestureRecognizers = { Tap(tapped) }
                };
                Grid.SetColumn(label, column);
                return label;
            }

            BoxView TabBox(int column)
            {
                var box = new BoxView
                {
                    BackgroundColor = Color.FromRgb(232, 232, 232),
                    HeightRequest = 3,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    Margin = new Thickness(2, 0, 2, 0)
                };
                Grid.SetColumn(box, column);
                return box;
            }

            Image TabbarIcon(string source, double opacity)
            {
                return new Image
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 28,
                    WidthRequest = 28,
                    Source = source,
                    Margin = 0,
                    Opacity = opacity
                };
            }

            Image Badge(LayoutOptions horizontalOptions, LayoutOptions verticalOptions, Thickness margin)
            {
                return new Image
                {
                    HorizontalOptions = horizontalOptions,
                    VerticalOptions = verticalOptions,
                    HeightRequest = 16,
                    WidthRequest = 16,
                    Source = "ball_red_36.png",
                    Margin = margin
                };
            }

            StackLayout TabbarStack(int column, EventHandler tapped, params View[] children)
            {
                var stack = new StackLayout { GestureRecognizers = { Tap(tapped) } };
                foreach (var child in children)
                    stack.Children.Add(child);
                Grid.SetColumn(stack, column);
                return stack;
            }

            Resources = new ResourceDictionary
            {
                { "ContactTemplateSelector", new ContactTemplateSelector() },
                { "HashTemplateSelector", new HashTemplateSelector() }
            };

            PageGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = 0 },
                    new RowDefinition { Height = App.HeightTitleNavbar },
                    new RowDefinition { Height = App.HeightTitleTab },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = 0 },
                    new RowDefinition { Height = 0 }
                }
            };

            // List
            ListListView = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                SeparatorVisibility = SeparatorVisibility.None,
                IsPullToRefreshEnabled = true,
                ClassId = "PlacePage",
                Footer = new StackLayout { HeightRequest = 100 }
            };
            ListListView.Refreshing += ListListViewRefresh;
            ListListView.ItemTapped += ListListViewTapped;

            ListStackLayout = new StackLayout { Children = { ListListView } };
            Grid.SetRow(ListStackLayout, 3);
            PageGrid.Children.Add(ListStackLayout);

            BlurStackLayout = new StackLayout { IsClippedToBounds = false };
            Grid.SetRow(BlurStackLayout, 1);
            PageGrid.Children.Add(BlurStackLayout);

            // Header
            var headerStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = 0
            };
            Grid.SetRow(headerStackLayout, 1);

            MenuButton = new Image { HeightRequest = 28, WidthRequest = 28, Source = "menu_black_96.png", Margin = 0 };
            MenuFrame = RoundButtonFrame(MenuButton);
            MenuStackLayout = RoundButtonStack(new Thickness(20, 0, 0, 0), MenuButtonClicked, MenuFrame);
            headerStackLayout.Children.Add(MenuStackLayout);

            CloseButton = new Image { HeightRequest = 28, WidthRequest = 28, Source = "close_black_96.png", Margin = 0 };
            CloseStackLayout = RoundButtonStack(0, CloseButtonClicked, RoundButtonFrame(CloseButton));
            CloseStackLayout.IsVisible = false;
            headerStackLayout.Children.Add(CloseStackLayout);

            BackButton = new Image { HeightRequest = 28, WidthRequest = 28, Source = "back_black_96.png", Margin = new Thickness(-3, 0, 0, 0) };
            BackStackLayout = RoundButtonStack(new Thickness(20, 0, 0, 0), BackButtonClicked, RoundButtonFrame(BackButton));
            headerStackLayout.Children.Add(BackStackLayout);

            SearchbarStackLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                IsVisible = false,
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(-10, 0, 4, 0),
                Padding = 0
            };
            headerStackLayout.Children.Add(SearchbarStackLayout);

            OkLabel = ActionLabel(75);
            OkFrame = ActionFrame(OkLabel);
            OkStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 10, 0), OkTapped, OkFrame);
            OkLabelStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = { OkStackLayout }
            };
            headerStackLayout.Children.Add(OkLabelStackLayout);

            // Contact actions
            ContactStreamLabel = ActionLabel(90);
            ContactStreamLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            ContactStreamFrame = ActionFrame(ContactStreamLabel);
            ContactStreamStackLayout = ActionStack(LayoutOptions.StartAndExpand, new Thickness(-2, 0, 0, 0), StreamTapped, ContactStreamFrame);
            ContactStreamStackLayout.IsVisible = false;

            ContactInviteLabel = ActionLabel(90);
            ContactInviteFrame = ActionFrame(ContactInviteLabel);
            ContactInviteStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 0, 0), InviteTapped, ContactInviteFrame);

            ContactNewLabel = ActionLabel(90);
            ContactNewFrame = ActionFrame(ContactNewLabel);
            ContactNewStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 10, 0), ContactNewTapped, ContactNewFrame);

            ContactLabelStackLayout = GroupStack(ContactStreamStackLayout, ContactInviteStackLayout, ContactNewStackLayout);
            headerStackLayout.Children.Add(ContactLabelStackLayout);

            // Follower actions
            FollowerStreamLabel = ActionLabel(90);
            FollowerStreamLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            FollowerStreamFrame = ActionFrame(FollowerStreamLabel);
            FollowerStreamStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 0, 0), StreamTapped, FollowerStreamFrame);
            FollowerStreamStackLayout.IsVisible = false;

            FollowLabel = ActionLabel(90);
            FollowFrame = ActionFrame(FollowLabel);
            FollowStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 10, 0), FollowTapped, FollowFrame);

            FollowerLabelStackLayout = GroupStack(FollowerStreamStackLayout, FollowStackLayout);
            headerStackLayout.Children.Add(FollowerLabelStackLayout);

            // Hashtag actions
            HashStreamLabel = ActionLabel(90);
            HashStreamLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            HashStreamFrame = ActionFrame(HashStreamLabel);
            HashStreamStackLayout = ActionStack(LayoutOptions.StartAndExpand, new Thickness(-2, 0, 0, 0), StreamTapped, HashStreamFrame);
            HashStreamStackLayout.IsVisible = false;

            HashNewLabel = ActionLabel(90);
            HashNewFrame = ActionFrame(HashNewLabel);
            HashNewStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 0, 0), HashNewTapped, HashNewFrame);
            HashNewStackLayout.IsVisible = false;

            HashAddLabel = ActionLabel(90);
            HashAddFrame = ActionFrame(HashAddLabel);
            HashAddStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 10, 0), HashAddTapped, HashAddFrame);

            HashOkLabel = ActionLabel(90);
            HashOkFrame = ActionFrame(HashOkLabel);
            HashOkStackLayout = ActionStack(LayoutOptions.EndAndExpand, new Thickness(-2, 0, 10, 0), HashOkTapped, HashOkFrame);
            HashOkStackLayout.IsVisible = false;

            HashLabelStackLayout = GroupStack(HashStreamStackLayout, HashNewStackLayout, HashAddStackLayout, HashOkStackLayout);
            headerStackLayout.Children.Add(HashLabelStackLayout);

            PageGrid.Children.Add(headerStackLayout);

            // Tabs
            TabLabel0 = TabLabel(0, "    Following    ", TabContactTapped);
            TabLabel1 = TabLabel(1, "    Followers    ", TabFollowerTapped);
            TabLabel2 = TabLabel(2, "    Hashtags   ", TabHashTapped);
            TabBoxView0 = TabBox(0);
            TabBoxView1 = TabBox(1);
            TabBoxView2 = TabBox(2);

            TabGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(34, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 }
                }
            };
            TabGrid.Children.Add(TabLabel0);
            TabGrid.Children.Add(TabLabel1);
            TabGrid.Children.Add(TabLabel2);
            TabGrid.Children.Add(TabBoxView0);
            TabGrid.Children.Add(TabBoxView1);
            TabGrid.Children.Add(TabBoxView2);

            TabStackLayout = new StackLayout { Children = { TabGrid } };
            Grid.SetRow(TabStackLayout, 2);
            PageGrid.Children.Add(TabStackLayout);

            // Tab bar
            HomeButton = TabbarIcon("circle_black_96.png", 0.3);
            NewMainImage = Badge(LayoutOptions.End, LayoutOptions.Start, new Thickness(-32, -36, 0, 0));
            MessageButton = TabbarIcon("message_black_96.png", 0.3);
            NewNoteImage = Badge(LayoutOptions.Center, LayoutOptions.Center, new Thickness(55, -28, 0, 0));
            SearchButton = TabbarIcon("search_black_96.png", 1);
            ProfileButton = TabbarIcon("profile_black_96.png", 0.3);
            ProfileButton.AutomationId = "ProfileButton";
            NewEventImage = Badge(LayoutOptions.Center, LayoutOptions.Center, new Thickness(50, -28, 0, 0));

            TabbarGrid = new Grid
            {
                ColumnSpacing = 0,
                Padding = new Thickness(6, 8, 8, 4),
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(25, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(25, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(25, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(25, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 30 }
                }
            };
            Grid.SetRow(TabbarGrid, 4);
            TabbarGrid.Children.Add(TabbarStack(0, HomeButtonClicked, HomeButton, NewMainImage));
            TabbarGrid.Children.Add(TabbarStack(1, MessageButtonClicked, MessageButton, NewNoteImage));
            TabbarGrid.Children.Add(TabbarStack(2, SearchButtonClicked, SearchButton));
            TabbarGrid.Children.Add(TabbarStack(3, ProfileButtonClicked, ProfileButton, NewEventImage));
            PageGrid.Children.Add(TabbarGrid);

            WaitImage = new Image
            {
                WidthRequest = 32,
                HeightRequest = 32,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(WaitImage, 5);
            PageGrid.Children.Add(WaitImage);

            Content = PageGrid;
        }
    }
}
