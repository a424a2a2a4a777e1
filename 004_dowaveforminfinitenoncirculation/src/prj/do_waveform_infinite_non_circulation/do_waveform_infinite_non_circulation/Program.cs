/*
 * Drives one device through a continuous digital-output run. It opens the device, sets the DIO
 * direction, then clears and configures the FIFO, mode, sample period and trigger source. It
 * preloads the hardware FIFO, arms output and soft-triggers it, then keeps topping up the FIFO
 * while output plays. Every call's int result is checked, and any negative value is returned at
 * once as the process exit code.
 */
using System;

namespace do_waveform_infinite_non_circulation
{
    class Program
    {
        static int Main(string[] args)
        {
            int rt;

            int DevIndex = 0;

            int i, j;
            uint ulValue;

            Random rnd = new Random();

            //打开当前PCI设备
            rt = Spcidevdll.OpenDevice(DevIndex);
            if (rt < 0)
            {
                return rt;
            }

            //DIO口全部设为输出
            rt = Spcidevdll.SetDioDir(DevIndex, 0);
            if (rt < 0)
            {
                return rt;
            }

            //清空DO硬件FIFO
            rt = Spcidevdll.ClearDoFifo(DevIndex);
            if (rt < 0)
            {
                return rt;
            }
            //设置DO工作模式
            rt = Spcidevdll.SetDoMode(DevIndex, 2);
            if (rt < 0)
            {
                return rt;
            }
            //设置DO采样时钟
            rt = Spcidevdll.SetDoSamplePeriod(DevIndex, 100000);
            if (rt < 0)
            {
                return rt;
            }
            //设置DO触发信号来源
            rt = Spcidevdll.SetDoTrigSource(DevIndex, 18);
            if (rt < 0)
            {
                return rt;
            }
            //将数据发送到DO硬件FIFO，做到"无缝隙"输出
            for (i = 0; i < 1000; i++)
            {
                // Random.Next returns 0 to int.MaxValue - 1, so the cast to uint never sets bit
                // 31; for example, 2147483646 becomes 0x7FFFFFFE.
                ulValue = (uint)rnd.Next();

                rt = Spcidevdll.SetDoFifo(DevIndex, ulValue);
                if (rt < 0)
                {
                    return rt;
                }
            }

            //等待DO就绪
            rt = Spcidevdll.DoReady(DevIndex, 1);
            if (rt < 0)
            {
                return rt;
            }

            //产生一个软触发，启动DO工作
            rt = Spcidevdll.SetDoSoftTrig(DevIndex);
            if (rt < 0)
            {
                return rt;
            }

            //发送数据，注意数据发送和上述硬件FIFO数据输出的先后顺序
            for (i = 0; i < 10; i++)
            {
                // Ten batches of 1000 words, each followed by a 100 ms pause, keep refilling the
                // FIFO while output runs; a negative return from any write ends the run.
                for (j = 0; j < 1000; j++)
                {
                    ulValue = (uint)rnd.Next();

                    rt = Spcidevdll.SetDoFifo(DevIndex, ulValue);
                    if (rt < 0)
                    {
                        return rt;
                    }
                }

                System.Threading.Thread.Sleep(100);
            }

           
            Console.WriteLine("press any key to quit.");
            Console.ReadKey();

                     //清除软触发
            rt = Spcidevdll.ClearDoSoftTrig(DevIndex);
            if (rt < 0)
            {
                return rt;
            }

            //DO停止工作
            rt = Spcidevdll.DoReady(DevIndex, 0);
            if (rt < 0)
            {
                return rt;
            }

            //关闭当前设备
            rt = Spcidevdll.CloseDevice(DevIndex);
            return rt;
        }
    }
}
