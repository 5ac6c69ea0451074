/*
 * Builds a page of twelve tappable square tiles of random size, one of them enlarged as the "open"
 * tile, and places them on an absolute layout without overlap. On each appearance TileGridBeg
 * recreates every tile and records its sizes in TileA, then TilePos asks TileFit for a position
 * for each tile in index order and hides tiles that find no room. Tapping another tile makes
 * TileOpen2 shrink the old open tile back to its stored base size, enlarge the tapped one and lay
 * everything out again. TileA, TileOpenId and the StackLayoutA and FrameA arrays are the state all
 * these methods share.
 */
using Lib;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TilePage : ContentPage
    {
        private const int FitInc = 12;
        private const int TileCountMax = 12;
        private const int TileHeight = 90;
        private const int TileHeightMax = 225;
        private const int TileRadius = 8;
        private const int TileWidth = 90;
        private const int TileWidthMax = 225;
        /// <summary>
        /// One past the highest tile index that found a place in the most recent TilePos pass; only
        /// tiles below it get new bounds.
        /// </summary>
        private static int TileX = 0;
        private static int TileZ = 1024;
        private static int TileOpenId;
        /// <summary>
        /// One row per tile index: 0 X, 1 Y, 2 current width, 3 current height, 4 base width, 5
        /// base height, 6 current round flag, 7 base round flag.
        /// </summary>
        private int[,] TileA = new int[TileZ, 8];
        /// <summary>
        /// Seeded from a fresh Guid hash, so sizes, shapes and insets differ on each page instance.
        /// </summary>
        public Random Rnd = new Random(Guid.NewGuid().GetHashCode());
        private StackLayout[] StackLayoutA = new StackLayout[TileCountMax];
        private Frame[] FrameA = new Frame[TileCountMax];
        public TilePage()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Passes the top safe-area inset on iOS 11 and later, and -1 on any other platform or
            // version.
            App.PageOnAppearing(this, Device.RuntimePlatform == "iOS" && Lib.Lib.VersionCompare(Xamarin.Essentials.DeviceInfo.VersionString, "11.0") >= 0 ? Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>()).Top : -1);
            // Rebuilds the whole grid on every appearance, with tile 0 opened.
            TileGridBeg(0);
        }
        private void TileGridBeg(int Id)
        {
            int W, H;
            int W0, H0;
            int R, Z;
            TileOpenId = Id;
            for (int i = 0; i < TileCountMax; i++)
            {
                // The upper bound of Next is exclusive, so the base side is 90 to 137 and each
                // tile is square.
                W0 = Rnd.Next(TileWidth, TileWidth + FitInc * 4);
                H0 = W0;
                // One chance in three of a round tile, whose radius is half the side, so it draws
                // as a circle.
                if (Rnd.Next(0, 3) == 0)
                {
                    Z = 1;
                    R = W0 / 2;
                }
                else
                {
                    Z = 0;
                    R = TileRadius;
                }
                // Base size and shape are stored before the open-tile override below, so TileOpen2
                // can later restore them.
                TileA[i, 4] = W0;
                TileA[i, 5] = H0;
                TileA[i, 7] = Z;
                if (i == Id)
                {
                    W = TileWidthMax;
                    H = TileHeightMax;
                    Z = 0;
                    R = TileRadius;
                }
                else
                {
                    W = W0;
                    H = H0;
                }
                TileA[i, 2] = W;
                TileA[i, 3] = H;
                TileA[i, 6] = Z;
                // Removes the view left from an earlier appearance so the layout does not gain a
                // second copy.
                if (StackLayoutA[i] != null)
                    TileAbsoluteLayout.Children.Remove(StackLayoutA[i]);
                StackLayoutA[i] = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 0, 0),
                    HeightRequest = H,
                    WidthRequest = W,
                    ClassId = i.ToString()
                };
                var tap = new TapGestureRecognizer();
                // The index is read back from the tapped layout's ClassId rather than from the
                // loop variable.
                tap.Tapped += (s, e) => TileOpen(Lib.Lib.ConvertIntString(((StackLayout)s).ClassId), TileWidthMax, TileHeightMax);
                StackLayoutA[i].GestureRecognizers.Add(tap);
                FrameA[i] = new Frame
                {
                    Padding = 0,
                    HasShadow = false,
                    CornerRadius = R,
                    BackgroundColor = Color.White,
                    IsClippedToBounds = true,
                    Margin = new Thickness(0, 0, 0, 0),
                    BorderColor = Color.Transparent,
                    HeightRequest = H,
                    WidthRequest = W
                };
                // Caption strip; the -40 top margin pulls it up over the bottom of the frame.
                // TileOpen2 finds it by the ClassId "UserNameStackLayout", and only the open tile
                // shows it.
                var t = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(4, -40, 0, 0),
                    Padding = 0,
                    HeightRequest = 24,
                    ClassId = "UserNameStackLayout",
                    IsVisible = false
                };
                var t0 = new Frame()
                {
                    Padding = 0,
                    HasShadow = false,
                    CornerRadius = TileCountMax,
                    BorderColor = Color.Transparent,
                    BackgroundColor = Color.White,
                    Opacity = 0.4
                };
                var t1 = new Label()
                {
                    FontSize = TileCountMax,
                    TextColor = Color.FromHex("000000"),
                    WidthRequest = 100,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "Test"
                };
                StackLayoutA[i].Children.Add(FrameA[i]);
                t0.Content = t1;
                t.Children.Add(t0);
                StackLayoutA[i].Children.Add(t);
                if (i == Id)
                    t.IsVisible = true;
                TileAbsoluteLayout.Children.Add(StackLayoutA[i]);
            }
            TilePos();
        }
        private void TileOpen(int Id, double Width, double Height)
        {
            if (Id == TileOpenId)
                TileOpen1();
            else
                TileOpen2(Id, Width, Height);
        }
        private void TileOpen1()
        {
        }
        private void TileOpen2(int Id, double Width, double Height)
        {
            // Restores the previously open tile to its base size and shape before the tapped tile
            // is enlarged.
            TileA[TileOpenId, 2] = TileA[TileOpenId, 4];
            TileA[TileOpenId, 3] = TileA[TileOpenId, 5];
            TileA[TileOpenId, 6] = TileA[TileOpenId, 7];
            TileA[Id, 2] = TileWidthMax;
            TileA[Id, 3] = TileHeightMax;
            TileA[Id, 6] = 0;
            // Placement runs again because the changed sizes no longer fit the old positions.
            TilePos();
            ((StackLayout)StackLayoutA[TileOpenId].Children.Where(x => x.ClassId == "UserNameStackLayout").FirstOrDefault()).IsVisible = false;
            ((StackLayout)StackLayoutA[Id].Children.Where(x => x.ClassId == "UserNameStackLayout").FirstOrDefault()).IsVisible = true;
            // Updated last, because the two lookups above still need the old open index.
            TileOpenId = Id;
        }
        private void TilePos()
        {
            for (int i = 0; i < TileCountMax; i++)
            {
                // Each tile gets a new random left inset of 6 to 35 and a margin of 2. Tiles are
                // fitted in index order because TileFit only checks lower indexes, so each new
                // tile avoids the ones already placed.
                if (TileFit(i, Rnd.Next(6, 36), 0, 0, 0, 2))
                {
                    TileX = i + 1;
                    StackLayoutA[i].IsVisible = true;
                }
                else
                    StackLayoutA[i].IsVisible = false;
            }
            // Hidden tiles below TileX also get bounds here, but they stay invisible.
            for (int i = 0; i < TileX; i++)
            {
                AbsoluteLayout.SetLayoutBounds(StackLayoutA[i], new Rectangle(TileA[i, 0], TileA[i, 1], TileA[i, 2], TileA[i, 3]));
                TilePosStackLayout(StackLayoutA[i], TileA[i, 2], TileA[i, 3]);
                // A round flag of 1 gives a radius of half the width. With equal sides, that draws
                // a circle.
                TilePosFrame(FrameA[i], TileA[i, 2], TileA[i, 3], TileA[i, 6] == 1 ? TileA[i, 2] / 2 : TileRadius);
            }
        }
        private void TilePosStackLayout(StackLayout s0, double Width, double Height)
        {
            // Size changes are posted to the main thread, then this element and the page are made
            // to lay out again.
            Device.BeginInvokeOnMainThread(() =>
            {
                s0.WidthRequest = Width;
                s0.HeightRequest = Height;
                s0.ForceLayout();
                ForceLayout();
            });
        }
        private void TilePosFrame(Frame s0, double Width, double Height, int Radius)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                s0.WidthRequest = Width;
                s0.HeightRequest = Height;
                s0.CornerRadius = Radius;
                s0.ForceLayout();
                ForceLayout();
            });
        }
        /// <summary>
        /// Scans the display in FitInc steps, row by row, for the first top-left point where tile
        /// Id fits inside the insets and the margin, and does not touch any visible tile with a
        /// lower index. On success it stores X and Y in TileA; on failure they keep their old values.
        /// </summary>
        private bool TileFit(int Id, int Left, int Top, int Right, int Bottom, int Margin)
        {
            bool R = true;
            int X = 0;
            int Y;
            int W, H;
            int W0, H0;
            W0 = TileA[Id, 2];
            H0 = TileA[Id, 3];
            for (Y = 0; Y < AppLib.MetricDisplayHeight; Y += FitInc)
            {
                for (X = 0; X < AppLib.MetricDisplayWidth; X += FitInc)
                {
                    R = true;
                    // Worked example: with Left 20 and Margin 2, X - 2 < 20 rejects X = 0 and X =
                    // 12, so the first column tried is X = 24. With Top 0, Y must be at least 2,
                    // so the first row tried is Y = 12.
                    if (X - Margin < Left || X + W0 + Margin > AppLib.MetricDisplayWidth - Right || Y - Margin < Top || Y + H0 + Margin > AppLib.MetricDisplayHeight - Bottom)
                        R = false;
                    else
                    {
                        for (int i = 0; i < Id; i++)
                        {
                            if (!StackLayoutA[i].IsVisible)
                                continue;
                            W = TileA[i, 0];
                            H = TileA[i, 1];
                            // The intervals overlap when they come within Margin of each other.
                            // Worked example: placed tile at X 0 with width 200 and Margin 2.
                            // Candidate X = 204 passes, because 204 > 202 and 0 + 2 < 204.
                            if ((X + Margin >= W && X <= W + TileA[i, 2] + Margin) || W + Margin >= X && W <= X + W0 + Margin)
                                if ((Y + Margin >= H && Y <= H + TileA[i, 3] + Margin) || H + Margin >= Y && H <= Y + H0 + Margin)
                                {
                                    R = false;
                                    break;
                                }
                        }
                        // Stops at the first clear point, so X and Y keep the values the next
                        // lines store.
                        if (R)
                            break;
                    }
                }
                if (R)
                    break;
            }
            if (R)
            {
                TileA[Id, 0] = X;
                TileA[Id, 1] = Y;
            }
            return R;
        }
        private void BackButtonClicked(object sender, EventArgs e)
        {
            // Sets App.BackF before Menu.GoBack runs.
            App.BackF = "m";
            Menu.GoBack();
        }
    }
}
