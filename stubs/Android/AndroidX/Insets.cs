// Stands in for AndroidX's Insets, WindowInsetsCompat, IOnApplyWindowInsetsListener and ViewCompat (insets only).
namespace AndroidX.Core.Graphics
{
    public sealed class Insets : Java.Lang.Object
    {
        private Insets(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }

        public static Insets Of(int left, int top, int right, int bottom) => new(left, top, right, bottom);
    }
}

namespace AndroidX.Core.View
{
    using AndroidX.Core.Graphics;

    public sealed class WindowInsetsCompat : Java.Lang.Object
    {
        private readonly Dictionary<int, Insets> _byType;

        private WindowInsetsCompat(Dictionary<int, Insets> byType) => _byType = byType;

        /// <summary>Insets that have all been used up.</summary>
        public static WindowInsetsCompat Consumed { get; } = new(new Dictionary<int, Insets>());

        /// <summary>The union (largest edge) of the insets of every type in the mask.</summary>
        public Insets GetInsets(int typeMask)
        {
            int l = 0, t = 0, r = 0, b = 0;
            foreach (var (type, i) in _byType)
                if ((type & typeMask) != 0)
                {
                    l = Math.Max(l, i.Left); t = Math.Max(t, i.Top);
                    r = Math.Max(r, i.Right); b = Math.Max(b, i.Bottom);
                }
            return Insets.Of(l, t, r, b);
        }

        public static class Type
        {
            public static int StatusBars() => 1;
            public static int NavigationBars() => 2;
            /// <summary>
            /// Status and navigation bars only in this stub; AndroidX's systemBars also includes
            /// the caption bar.
            /// </summary>
            public static int SystemBars() => StatusBars() | NavigationBars();
        }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly Dictionary<int, Insets> _byType = new();

            /// <summary>Sets the insets of each type bit in the mask.</summary>
            public Builder SetInsets(int typeMask, Insets insets)
            {
                for (int bit = 1; bit != 0 && bit <= typeMask; bit <<= 1)
                    if ((typeMask & bit) != 0)
                        _byType[bit] = insets;
                return this;
            }

            public WindowInsetsCompat Build() => new(new Dictionary<int, Insets>(_byType));
        }
    }

    public interface IOnApplyWindowInsetsListener
    {
        WindowInsetsCompat OnApplyWindowInsets(global::Android.Views.View v, WindowInsetsCompat insets);
    }

    /// <summary>
    /// Here insets reach only the view given; on Android a view group also dispatches them to its
    /// children.
    /// </summary>
    public static class ViewCompat
    {
        public static void SetOnApplyWindowInsetsListener(global::Android.Views.View view, IOnApplyWindowInsetsListener? listener)
            => view.InsetsListener = listener;

        /// <summary>Hands insets to a view: its listener's result, or the insets when it has none.</summary>
        public static WindowInsetsCompat DispatchApplyWindowInsets(global::Android.Views.View view, WindowInsetsCompat insets)
            => view.InsetsListener is { } listener ? listener.OnApplyWindowInsets(view, insets) : insets;
    }
}
