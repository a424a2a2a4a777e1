/*
 * Drives device index 0 through the native wrappers in a fixed order: open it, set the DIO
 * direction, write one digital output value, close it, then wait for a key.
 */
using System;

namespace do_one_point
{
    internal sealed class Module1
    {
        
        [STAThread]
        public static void Main()
        {
            int ret;
            int DevIndex = 0;


            ret = Spcidev.OpenDevice(DevIndex);
            if (ret < 0) return;

            ret = Spcidev.SetDioDir(DevIndex, 0);
            if (ret < 0) return;

            // As a 32-bit int, -1 has every bit set, so this writes an all-ones pattern.
            ret = Spcidev.SetDoValue(DevIndex, -1);
            if (ret < 0) return;
            Console.WriteLine("Success.");
            
            ret = Spcidev.CloseDevice(DevIndex);

            Console.WriteLine("press any key to quit.");
            Console.ReadKey();
        }


    }
}
