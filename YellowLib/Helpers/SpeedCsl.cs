// Debug log of the parts; goes to the debugger's trace listeners.
namespace YellowLib
{
    public static class SpeedCsl
    {
        public static void WriteLine(object value) => System.Diagnostics.Debug.WriteLine(value);
    }
}
