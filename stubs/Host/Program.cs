// Starts the app on the stand-in platform; it prints each page that appears and runs until
// Enter or the end of input.
using System;

namespace Host
{
    static class Program
    {
        static void Main()
        {
            StandInPlatform.Init();
            StandInPlatform.Ui.Run(() => StandInPlatform.Start(new SelteVio.App())).Wait();
            Console.ReadLine();
        }
    }
}
