// Stands in for Android.Views.View (padding and the insets listener) and Android.Views.Window (its DecorView).
namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        internal AndroidX.Core.View.IOnApplyWindowInsetsListener? InsetsListener { get; set; }

        /// <summary>
        /// Only stores the values here; Android's also requests a new layout.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }
    }

    public class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View();
    }
}
