/*
 * Runs one software-triggered analog input capture on device 0, then exits. It opens the device,
 * configures the connect type, channel selection, sample mode, period, a range for each channel, a
 * count of 1000 and the trigger source. It then arms the capture, triggers it, blocks for 1000
 * points, clears the trigger, disarms and closes. Any negative status ends Main at once and
 * becomes the exit code.
 */
using System;
namespace ai_oneshot
{
	class Program
	{
		static int Main(string[] args)
		{
			int ret;
			uint i;
			int DevIndex = 0;
			// Holds more than the 1000 points read below, because GetAiData receives no array
			// length.
			float[] AiValue = new float[8000];
			uint AiFifoUsdw = 0;
			ret = Spcidevdll.OpenDevice(DevIndex);
			if (ret < 0)
				return ret;
			ret = Spcidevdll.SetAiConnectType(DevIndex,0);
			if (ret < 0)
				return ret;
			ret = Spcidevdll.SetAiChannelSellect(DevIndex, 0xFF);
			ret = Spcidevdll.SetAiSampleMode(DevIndex, 1);
			if (ret < 0)
				return ret;
			ret = Spcidevdll.SetAiSamplePeriod(DevIndex,10000);
			if (ret < 0)
				return ret;
			for (i = 0; i < 8; i++)
			{
				ret = Spcidevdll.SetAiRange(DevIndex, 1, i);
				if (ret < 0)
					return ret;
			}
			ret = Spcidevdll.SetAiOneShotCount(DevIndex, 1000);
			if (ret < 0)
				return ret;
			ret = Spcidevdll.SetAiTrigSource(DevIndex,0);
			if (ret < 0)
				return ret;
			// Start the acquisition
			ret = Spcidevdll.AiReady(DevIndex,1);
			if (ret < 0)
				return ret;
			// Start single analog input acquisition by software trigger
			ret = Spcidevdll.SetAiSoftTrig(DevIndex);
			if (ret < 0)
				return ret;
			// Block and wait for data acquisition to complete
			ret = Spcidevdll.GetAiData(DevIndex, 1000, AiValue, ref AiFifoUsdw, 2000);
			if (ret < 0)
				return ret;
			else
				Console.WriteLine("GetAiData Success.");
			// The software trigger must be cleared after the acquisition is completed! otherwise restart cannot be sampled
			ret = Spcidevdll.ClearAiSoftTrig(DevIndex);
			if (ret < 0)
				return ret;
			// Stop sampling
			ret = Spcidevdll.AiReady(DevIndex,0);
			if (ret < 0)
				return ret;
			// Close devices
			ret = Spcidevdll.CloseDevice(DevIndex);
			// CloseDevice's status becomes the process exit code.
			return ret;
		}
	}
}
