/*
 * Drives analog output channel 0 of device 0 through the Spcidevdll imports. It clears the output
 * FIFO, sets mode, sample period and trigger source, and preloads 1000 random points. It then arms
 * the channel, fires a software trigger and feeds ten more batches. After a keypress it undoes the
 * trigger, the arming and the open, in reverse order. Any negative status ends Main at once, with
 * that status as the exit code.
 */
using System;

namespace ao_waveform_infinite_non_circulation
{
    class Program
    {
        static int Main(string[] args)
        {
            int ret;
            // Every later call passes this same index, so all steps act on the device opened just
            // below.
            Int32 deviceIndex = 0;//设备逻辑编号
            int i, j;
            float ao;
            Random rd = new Random();

            ret = Spcidevdll.OpenDevice(deviceIndex);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.ClearAoFifo(deviceIndex, 0);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.SetAoMode(deviceIndex, 0, 2);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.SetAoSamplePeriod(deviceIndex, 0, 100000);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.SetAoTrigSource(deviceIndex, 0, 2);
            if (ret < 0)
            {
                return ret;
            }

            // The preload runs before AoReady and the software trigger, so points are already
            // queued when output is started.
            for (i = 0; i < 1000; i++)
            {
                // Next(0, 100) yields 0 to 99, and the float divisor keeps the division
                // fractional, so 37 becomes 0.37f and every point lies between 0.00 and 0.99.
                ao = rd.Next(0, 100) / 100.0f;
                ret = Spcidevdll.SetAoFifo(deviceIndex, 0, ao);
                if (ret < 0)
                {
                    return ret;
                }
            }

            ret = Spcidevdll.AoReady(deviceIndex, 0, 1);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.SetAoSoftTrig(deviceIndex, 0);
            if (ret < 0)
            {
                return ret;
            }

            // Ten batches of 1000 points, each followed by a 100 ms pause, bring the total written
            // to 11000 points.
            for (i = 0; i < 10; i++)
            {
                for (j = 0; j < 1000; j++)
                {
                    ao = rd.Next(0, 100) / 100.0f;
                    ret = Spcidevdll.SetAoFifo(deviceIndex, 0, ao);
                    if (ret < 0)
                    {
                        return ret;
                    }
                }
                System.Threading.Thread.Sleep(100);
            }

            Console.WriteLine("press any key to quit.");
            Console.ReadKey();


            // Shutdown mirrors setup: the trigger is cleared, then the channel is released with 0
            // after being armed with 1, and the close status becomes the exit code.
            ret = Spcidevdll.ClearAoSoftTrig(deviceIndex, 0);
            if (ret < 0)
            {
                return ret;
            }

            ret = Spcidevdll.AoReady(deviceIndex, 0, 0);
            if (ret < 0)
            {
                return ret;
            }


            ret = Spcidevdll.CloseDevice(deviceIndex);
            return ret;
        }
    }
}
