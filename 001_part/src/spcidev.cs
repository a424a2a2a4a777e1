/*
 * Declares static P/Invoke entry points into the native spcidev.dll for a device addressed by an
 * integer index, covering analog input and output, digital input and output, counters, triggers,
 * clocks and DIO direction. Every function returns an int status, and Main treats a negative
 * status as failure. The caller opens a device with OpenDevice, passes the same DevIndex to every
 * other call, and finishes with CloseDevice. Scalars cross the boundary by value as 32-bit
 * integers or floats. A ref parameter passes the address of a caller variable that the native code
 * fills in.
 */
using System.Runtime.InteropServices;

namespace do_one_point
{
    /// <summary>
    /// Holds no state; every member is an extern static whose body lives in the native library, so
    /// the class only fixes names, parameter types and marshaling for those calls.
    /// </summary>
    internal sealed class Spcidev
    {
        /// <summary>
        /// The library is loaded on the first call to any member rather than at startup, so a
        /// missing spcidev.dll surfaces as DllNotFoundException at that first call. With Cdecl the
        /// caller removes the arguments from the stack, so this must match how the native functions
        /// were built or the stack is corrupted. Main checks this call for a negative result before
        /// touching the device further.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "OpenDevice", 
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int OpenDevice(int DevIndex);//设备打开

        /// <summary>
        /// Takes only the index, so it must receive the same value given to OpenDevice; Main calls
        /// it last, after the output write.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "CloseDevice",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int CloseDevice(int DevIndex);//关闭设备

        /// <summary>
        /// Model is passed as a pointer to the caller's uint; the native code writes through it,
        /// and the caller's variable holds the result once the call returns.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDeviceModel",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDeviceModel(int DevIndex, ref uint Model);//获得设备型号信息

        /// <summary>
        /// Follows the same ref pattern as GetDeviceModel; C# requires the variable to be
        /// definitely assigned before it is passed by ref, so initialize it first.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDeviceSN",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDeviceSN(int DevIndex, ref uint SN);//获得设备序列号

        /// <summary>
        /// Reads a raw 32-bit register at OffsetAddress; the offset is passed unchanged as an
        /// unsigned value, so this side checks no range and any offset reaches the native code.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "ReadDevice",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ReadDevice(int DevIndex, uint OffsetAddress, ref uint Value);//指定设备寄存器读32位数据

        /// <summary>
        /// Counterpart of ReadDevice: writes Value to the register at OffsetAddress, passed by
        /// value as an unsigned 32-bit word.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "WriteDevice",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int WriteDevice(int DevIndex, uint OffsetAddress, uint Value);//指定设备寄存器写32位数据

        /// <summary>
        /// The count comes back through the ref argument, which keeps it separate from the int
        /// status that is returned.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDriverFifoUsedw",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDriverFifoUsedw(int DevIndex, ref uint DriverFifoUsedw);//获得缓存中的数据个数

        [DllImport("spcidev.dll", EntryPoint = "AiReady",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int AiReady(int DevIndex, uint ReadyOrNot);//启动就绪

        [DllImport("spcidev.dll", EntryPoint = "SetAiConnectType",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiConnectType(int DevIndex, uint AiConnectType);//设置AI连接方式

        [DllImport("spcidev.dll", EntryPoint = "SetAiChannelSellect",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiChannelSellect(int DevIndex, uint AiChannelSellect);//选择AI通道

        [DllImport("spcidev.dll", EntryPoint = "SetAiSampleMode",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiSampleMode(int DevIndex, uint AiSampleMode);//Ai采集方式

        /// <summary>
        /// Unlike the other AI settings, this one names a channel, so the range is set per channel
        /// and several channels need one call each; the range comes first and the channel second.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetAiRange",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiRange(int DevIndex, uint AiRange, uint AiChannel);//设置AI采集量程

        [DllImport("spcidev.dll", EntryPoint = "SetAiSamplePeriod",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiSamplePeriod(int DevIndex, uint AiSamplePeriod);//设置Ai采集周期

        [DllImport("spcidev.dll", EntryPoint = "SetAiOneShotCount",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiOneShotCount(int DevIndex, uint AiOneShotCount);//设置Ai单次采集次数

        [DllImport("spcidev.dll", EntryPoint = "SetAiTrigSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiTrigSource(int DevIndex, uint AiTrigSource);//Ai触发源

        /// <summary>
        /// Delivers one sample through a ref float, which is a pointer to a 32-bit float that the
        /// native side fills; assign the caller's variable before the call.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetAiOnePoint",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetAiOnePoint(int DevIndex, uint AiChannel, ref float AiValue);//获取Ai单点值

        /// <summary>
        /// Only a pointer to one float crosses the boundary, and no array length is marshaled. If
        /// the native side writes Points values, pass the first element of a buffer with at least
        /// Points slots, for example ref buf[0] for float[] buf = new float[1000] with Points 1000.
        /// AiFifoUsdw receives a second value through its own pointer, and Timeout is a signed int.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetAiData",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetAiData(int DevIndex, uint Points, ref float AiValue, ref uint AiFifoUsdw, int Timeout);//连续读取AI缓存数据

        /// <summary>
        /// The AO calls take an AoChannel argument, unlike their AI and DI counterparts, so each
        /// output channel is armed and configured separately.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "AoReady",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int AoReady(int DevIndex, uint AoChannel, uint ReadyOrNot);//模拟量输出启动触发

        [DllImport("spcidev.dll", EntryPoint = "SetAoMode",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoMode(int DevIndex, uint AoChannel, uint AoMode);//设置输出方式

        [DllImport("spcidev.dll", EntryPoint = "SetAoSamplePeriod",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoSamplePeriod(int DevIndex, uint AoChannel, uint AoSamplePeriod);//设置输出周期

        [DllImport("spcidev.dll", EntryPoint = "SetAoNCycleCount",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoNCycleCount(int DevIndex, uint AoChannel, uint AoNCycleCount);//设置模拟量输出周期次数

        [DllImport("spcidev.dll", EntryPoint = "SetAoTrigSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoTrigSource(int DevIndex, uint AoChannel, uint AoTrigSource);//设置模拟量输出触发源

        [DllImport("spcidev.dll", EntryPoint = "SetAoValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoValue(int DevIndex, uint AoChannel, float AoValue);//设置输出值

        [DllImport("spcidev.dll", EntryPoint = "SetAoPowerOnValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoPowerOnValue(int DevIndex, uint AoChannel, float AoPowerOnValue);//设置模拟量输出上电输出值

        /// <summary>
        /// Each call carries a single float rather than an array, so loading N samples takes N
        /// calls, for example 1024 calls for 1024 samples; ClearAoFifo takes the same channel
        /// argument.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetAoFifo",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoFifo(int DevIndex, uint AoChannel, float AoWaveData);//设置模拟量输出波形数据

        [DllImport("spcidev.dll", EntryPoint = "ClearAoFifo",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearAoFifo(int DevIndex, uint AoChannel);//模拟量输出FIFO清空

        [DllImport("spcidev.dll", EntryPoint = "DiReady",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int DiReady(int DevIndex, uint ReadyOrNot);//数字量输入启动触发

        [DllImport("spcidev.dll", EntryPoint = "SetDiSampleMode",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiSampleMode(int DevIndex, uint DiSampleMode);//数字量输入采样方式

        [DllImport("spcidev.dll", EntryPoint = "SetDiSamplePeriod",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiSamplePeriod(int DevIndex, uint DiSamplePeriod);//数字量输入周期

        [DllImport("spcidev.dll", EntryPoint = "SetDiOneShotCount",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiOneShotCount(int DevIndex, uint DiOneShotCount);//数字量输入每次循环采集点数

        [DllImport("spcidev.dll", EntryPoint = "SetDiTrigSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiTrigSource(int DevIndex, uint DiTrigSource);//数字量输入触发源

        /// <summary>
        /// Part is passed through as given, and the result comes back through the ref uint as one
        /// 32-bit word.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDiStatus",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDiStatus(int DevIndex, uint Part, ref uint DiValue);//读取DI单点

        /// <summary>
        /// Uses the same buffer pattern as GetAiData but with uint elements; for example, with
        /// Points 256, refer to the first element of a uint[256].
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDiData",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDiData(int DevIndex, uint Points, ref uint DiValue, ref uint DiFifoUsdw, int Timeout);//连续读取DI缓存数据

        [DllImport("spcidev.dll", EntryPoint = "SetDiIntLevel",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiIntLevel(int DevIndex, uint DiIntLevel);//数字量输入中断电平是否触发

        [DllImport("spcidev.dll", EntryPoint = "SetDiIntSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiIntSource(int DevIndex, uint DiIntSource);//数字量输入中断触发源

        [DllImport("spcidev.dll", EntryPoint = "SetDiIntEn",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiIntEn(int DevIndex, uint DiIntEn);//数字量输入中断使能

        [DllImport("spcidev.dll", EntryPoint = "SetDiSensitivity",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiSensitivity(int DevIndex, uint DiSensitivity);//数字量输入消抖滤波

        [DllImport("spcidev.dll", EntryPoint = "SetDiCountEn",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiCountEn(int DevIndex, uint DiCountEn);//数字量输入计数通道使能

        /// <summary>
        /// Takes a signed int where the neighbouring DI settings take uint; both are 32 bits wide,
        /// so a caller switching between them keeps the same bit pattern.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetDiCountEdge",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiCountEdge(int DevIndex, int DiCountEdge);//数字量输入设置计数沿属性

        /// <summary>
        /// DiChan selects the counter channel and the count arrives through the ref uint;
        /// ClearDiCountValue takes the same channel argument.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "GetDiCountValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int GetDiCountValue(int DevIndex, uint DiChan, ref uint DiCountValue);//数字量输入获取计数通道的计数值

        [DllImport("spcidev.dll", EntryPoint = "ClearDiCountValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearDiCountValue(int DevIndex, uint DiChan);//数字量输入清空计数通道的计数值

        [DllImport("spcidev.dll", EntryPoint = "DoReady",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int DoReady(int DevIndex, uint ReadyOrNot);//数字量输出启动触发

        [DllImport("spcidev.dll", EntryPoint = "SetDoMode",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoMode(int DevIndex, uint DoMode);//数字量输出方式

        [DllImport("spcidev.dll", EntryPoint = "SetDoSamplePeriod",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoSamplePeriod(int DevIndex, uint DoSamplePeriod);//数字量输出周期

        [DllImport("spcidev.dll", EntryPoint = "SetDoNCycleCount",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoNCycleCount(int DevIndex, uint DoNCycleCount);//设置数字量输出周期次数

        [DllImport("spcidev.dll", EntryPoint = "SetDoTrigSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoTrigSource(int DevIndex, uint DoTrigSource);//数字量输出触发源选择

        /// <summary>
        /// DoValue is a signed int, so Main can pass -1 directly; as a 32-bit pattern that has
        /// every bit set, the same as 0xFFFFFFFF as a uint.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetDoValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoValue(int DevIndex, int DoValue);//数字量输出单点输出

        [DllImport("spcidev.dll", EntryPoint = "SetDoPowerOnValue",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoPowerOnValue(int DevIndex, uint DoPowerOnValue);//数字量输出上电输出值

        /// <summary>
        /// Like SetAoFifo, this hands over one value per call, but it takes no channel argument
        /// because the DO functions take only the device index.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetDoFifo",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoFifo(int DevIndex, uint DoWaveData);//数字量输出波形数据

        [DllImport("spcidev.dll", EntryPoint = "ClearDoFifo",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearDoFifo(int DevIndex);//数字量输出FIFO清空

        /// <summary>
        /// The four soft-trigger calls pair with Clear calls of the same shape further down; only
        /// the AO pair takes a channel.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetAiSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAiSoftTrig(int DevIndex);//软件触发Ai

        [DllImport("spcidev.dll", EntryPoint = "SetDiSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDiSoftTrig(int DevIndex);//软件触发Di

        [DllImport("spcidev.dll", EntryPoint = "SetAoSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetAoSoftTrig(int DevIndex, uint AoChannel);//软件触发Ao

        [DllImport("spcidev.dll", EntryPoint = "SetDoSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDoSoftTrig(int DevIndex);//软件触发Do

        [DllImport("spcidev.dll", EntryPoint = "SetExtTrigInEdge",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetExtTrigInEdge(int DevIndex, uint TrigEdge);//设置数字量外部触发沿

        [DllImport("spcidev.dll", EntryPoint = "ClearAiSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearAiSoftTrig(int DevIndex);//清除软件触发Ai

        [DllImport("spcidev.dll", EntryPoint = "ClearDiSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearDiSoftTrig(int DevIndex);//清除软件触发Di

        [DllImport("spcidev.dll", EntryPoint = "ClearAoSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearAoSoftTrig(int DevIndex, uint AoChannel);//清除软件触发Ao

        [DllImport("spcidev.dll", EntryPoint = "ClearDoSoftTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearDoSoftTrig(int DevIndex);//清除软件触发Do

        [DllImport("spcidev.dll", EntryPoint = "ClearExtTrig",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int ClearExtTrig(int DevIndex);//清除外部触发信号

        /// <summary>
        /// SetClockSource and SetSyncClkDir take no channel and act on the device index alone.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetClockSource",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetClockSource(int DevIndex, uint ClockSource);//设置时钟源

        [DllImport("spcidev.dll", EntryPoint = "SetSyncClkDir",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetSyncClkDir(int DevIndex, uint Direction);//设置同步时钟方向

        /// <summary>
        /// DioDir is a signed int, while SetDioDirDefault below takes a uint; both marshal as
        /// 32-bit values. Main calls this with 0 right after OpenDevice and before SetDoValue, so
        /// the direction is set before the output write.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetDioDir",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDioDir(int DevIndex, int DioDir);//设置DIO方向

        /// <summary>
        /// To pass the same bits here as to SetDioDir, cast the value; for example,
        /// unchecked((uint)-1) equals 0xFFFFFFFF.
        /// </summary>
        [DllImport("spcidev.dll", EntryPoint = "SetDioDirDefault",
                                         CallingConvention = CallingConvention.Cdecl)]
        public extern static int SetDioDirDefault(int DevIndex, uint DioDirDefault);//设置DIO默认方向

    }
}
