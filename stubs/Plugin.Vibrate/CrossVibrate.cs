// Stand-in for the Plugin.Vibrate package, which no registry here serves. Vibration is a
// device, so this only prints what the phone would do: VIBRATE N ms.
using System;

namespace Plugin.Vibrate
{
    public static class CrossVibrate
    {
        public static Vibrate Current { get; } = new Vibrate();
    }

    public class Vibrate
    {
        public void Vibration(TimeSpan duration)
        {
            Console.WriteLine($"VIBRATE {(int)duration.TotalMilliseconds} ms");
        }
    }
}
