// Stands in for Android.OS.Bundle, the saved state handed to OnCreate (always empty here).
namespace Android.OS;

public class Bundle : Java.Lang.Object
{
}
