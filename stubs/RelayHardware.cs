// Stand-in for the relay board's library (RelayHardware.ClassJsb283), which switches the camera's
// power. The number of relay modules comes from the environment variable WEBCAM_RELAY_MODULES
// (default 0); closing and opening a relay switch its state and report it on the console.
using System;

namespace RelayHardware
{
    public static class ClassJsb283
    {
        public static short GetNumberOfModules()
        {
            short count;
            return short.TryParse(Environment.GetEnvironmentVariable("WEBCAM_RELAY_MODULES"), out count) ? count : (short)0;
        }

        public static void CloseRelay(string relay)
        {
            Console.WriteLine("relay " + relay + " closed");
        }

        public static void OpenRelay(string relay)
        {
            Console.WriteLine("relay " + relay + " open");
        }
    }
}
