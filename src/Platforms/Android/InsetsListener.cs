/*
 * Wraps a delegate as an AndroidX window-insets listener: each insets callback passes the insets
 * to the stored function and returns its result, without passing on the view.
 */
using Android.Views;
using AndroidX.Core.View;
using Java.Lang;
using System;
using Object = Java.Lang.Object;

namespace ELDEVO.Platforms.Android
{
    public class InsetsListener : Object, IOnApplyWindowInsetsListener
    {
        private readonly Func<WindowInsetsCompat, WindowInsetsCompat> _onApply;

        public InsetsListener(Func<WindowInsetsCompat, WindowInsetsCompat> onApply)
        {
            _onApply = onApply;
        }

        public WindowInsetsCompat OnApplyWindowInsets(global::Android.Views.View v, WindowInsetsCompat insets)
        {
            return _onApply(insets);
        }
    }
}
