using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Google.Android.Exoplayer2;

namespace Local.Droid
{
    /// <summary>
    /// One slot of the watching pager: the container the pager shows (View) with the note's video
    /// (its player on a texture view) and label over it, and which note it holds: Index in
    /// LiveLib.NoteList (-1 empty) at pager Position, its chat and the status its source was made
    /// for (UriF).
    /// </summary>
    public class Page
    {
        public SimpleExoPlayer PlayerE;
        public TextureView SurfaceView0;
        public RelativeLayout View, LabelView, AdView;
        public Android.Gms.Ads.AdView AdView1;
        public int Index = -1, Position = -1;
        public string UriF = "", ChatId = "";

        public Page(Stream Stream0, Context Context0)
        {
            View = new RelativeLayout(Context0);
            View.LayoutParameters = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
        }

        /// <summary>
        /// True gives the player the slot's texture view and plays; false pauses and frees it.
        /// </summary>
        public void Play(bool PlayF)
        {
            if (PlayerE == null) return;
            View.Visibility = ViewStates.Visible;
            if (PlayF) PlayerE.SetVideoTextureView(SurfaceView0);
            else PlayerE.ClearVideoTextureView(SurfaceView0);
            PlayerE.PlayWhenReady = PlayF;
        }

        public void Pause()
        {
            if (PlayerE != null) PlayerE.PlayWhenReady = false;
        }

        public void SeekBegin() => PlayerE?.SeekTo(0);

        /// <summary>
        /// A tap pauses a playing video and plays a paused one.
        /// </summary>
        public void Click1()
        {
            if (PlayerE == null) return;
            if (PlayerE.PlayWhenReady) Pause();
            else Play(true);
        }
    }
}
