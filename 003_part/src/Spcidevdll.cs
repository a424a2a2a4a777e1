/*
 * Declares the exports of spcidev.dll as static extern methods, with no managed logic between the
 * caller and the library. Every function takes the device index first, uses the C calling
 * convention and returns an Int32 status, which the caller in Main treats as failure when
 * negative. Other results come back through ref parameters or through [In, Out] arrays that the
 * runtime marshals across the boundary.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No EntryPoint is given, so each method binds by its exact C# name and renaming one breaks the
/// binding. The library is loaded on first call, so a missing DLL shows up then as
/// DllNotFoundException, and a missing export as EntryPointNotFoundException.
/// </summary>
public class Spcidevdll
{

    /************
     *DLL EXPORTS
     ************/

    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 OpenDevice(Int32 DevIndex);
    /// <summary>
    /// 关闭设备
    /// </summary>
    /// <param name="DevIndex">设备物理编号</param>
    /// <returns>操作结果</returns>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 CloseDevice(Int32 DevIndex);
    /// <summary>
    /// 获取板卡型号
    /// </summary>
    /// <param name="DevIndex">设备物理编号</param>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDeviceModel(Int32 DevIndex, ref UInt32 Model);
    /// <summary>
    /// Ref UInt32 values here and below are passed by address so native code can write them, and C#
    /// requires the variable to be assigned before the call, for example to 0.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDeviceSN(Int32 DevIndex, ref UInt32 SN);
    /// <summary>
    /// ReadDevice hands its result back through the ref Value, while WriteDevice passes Value by
    /// value, so only the read can change the caller's variable; OffsetAddress goes through with no
    /// managed-side check.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ReadDevice(Int32 DevIndex, UInt32 OffsetAddress, ref UInt32 Value);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 WriteDevice(Int32 DevIndex, UInt32 OffsetAddress, UInt32 Value);
    /// <summary>
    /// The count arrives through the ref parameter, separate from the Int32 status the call
    /// returns.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDriverFifoUsedw(Int32 DevIndex, ref UInt32 DriverFifoUsedw);
    /// <summary>
    /// AiReady, DiReady, DoReady and AoReady all take a ReadyOrNot flag; Main arms its output
    /// channel with 1 before triggering and releases it with 0 after clearing the trigger.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 AiReady(Int32 DevIndex, UInt32 ReadyOrNot);
    /// <summary>
    /// These input setters carry no channel argument, only the device index and one UInt32, except
    /// SetAiRange, which also names an AiChannel.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiConnectType(Int32 DevIndex, UInt32 AiConnectType);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiChannelSellect(Int32 DevIndex, UInt32 AiChannelSellect);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiSampleMode(Int32 DevIndex, UInt32 AiSampleMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiRange(Int32 DevIndex, UInt32 AiRange, UInt32 AiChannel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiSamplePeriod(Int32 DevIndex, UInt32 AiSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiOneShotCount(Int32 DevIndex, UInt32 AiOneShotCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiTrigSource(Int32 DevIndex, UInt32 AiTrigSource);
    /// <summary>
    /// GetAiOnePoint returns one float for the given channel through AiValue, unlike GetAiData,
    /// which fills a caller-supplied array.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetAiOnePoint(Int32 DevIndex, UInt32 AiChannel, ref float AiValue);
    /// <summary>
    /// Because of [In, Out], AiValue is marshaled both ways, so what native code stores is visible
    /// in the caller's array after return. Nothing here ties Points to the array length, so the
    /// caller keeps the two consistent. AiFifoUsdw comes back through its ref.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetAiData(Int32 DevIndex, UInt32 Points, [In, Out] float[] AiValue, ref UInt32 AiFifoUsdw, UInt32 Timeout);
    /// <summary>
    /// The analog output functions pass an AoChannel on their setters and on their triggers; Main
    /// uses channel 0 throughout, so switching channels means changing it on every call in the
    /// sequence.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 AoReady(Int32 DevIndex, UInt32 AoChannel, UInt32 ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoMode(Int32 DevIndex, UInt32 AoChannel, UInt32 AoMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoSamplePeriod(Int32 DevIndex, UInt32 AoChannel, UInt32 AoSamplePeriod);
    /// <summary>
    /// Main never calls SetAoNCycleCount and instead keeps writing to the FIFO in batches.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoNCycleCount(Int32 DevIndex, UInt32 AoChannel, UInt32 AoNCycleCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoTrigSource(Int32 DevIndex, UInt32 AoChannel, UInt32 AoTrigSource);
    /// <summary>
    /// SetAoValue and SetAoPowerOnValue pass one float by value, and SetAoFifo also takes one float
    /// per call, which is why Main makes 1000 calls to load each batch of 1000 points.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoValue(Int32 DevIndex, UInt32 AoChannel, float AoValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoPowerOnValue(Int32 DevIndex, UInt32 AoChannel, float AoPowerOnValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoFifo(Int32 DevIndex, UInt32 AoChannel, float AoWaveData);
    /// <summary>
    /// Main calls ClearAoFifo before any other output configuration, so the preloaded points follow
    /// the clear.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearAoFifo(Int32 DevIndex, UInt32 AoChannel);
    /// <summary>
    /// The digital input setters mirror the analog input ones, each taking one UInt32 and no
    /// channel argument.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 DiReady(Int32 DevIndex, UInt32 ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiSampleMode(Int32 DevIndex, UInt32 DiSampleMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiSamplePeriod(Int32 DevIndex, UInt32 DiSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiOneShotCount(Int32 DevIndex, UInt32 DiOneShotCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiTrigSource(Int32 DevIndex, UInt32 DiTrigSource);
    /// <summary>
    /// GetDiStatus selects what it reads with Part and writes the result through DiValue.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDiStatus(Int32 DevIndex, UInt32 Part, ref UInt32 DiValue);
    /// <summary>
    /// GetDiData follows the GetAiData pattern with UInt32 elements instead of floats: the [In,
    /// Out] array receives the values and DiFifoUsdw returns through its ref.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDiData(Int32 DevIndex, UInt32 Points, [In, Out] UInt32[] DiValue, ref UInt32 DiFifoUsdw, UInt32 Timeout);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiIntLevel(Int32 DevIndex, UInt32 DiIntLevel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiIntSource(Int32 DevIndex, UInt32 DiIntSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiIntEn(Int32 DevIndex, UInt32 DiIntEn);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiSensitivity(Int32 DevIndex, UInt32 DiSensitivity);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiCountEn(Int32 DevIndex, UInt32 DiCountEn);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiCountEdge(Int32 DevIndex, UInt32 DiCountEdge);
    /// <summary>
    /// The count functions address one input by DiChan; GetDiCountValue reads the count through its
    /// ref, while ClearDiCountValue has no result parameter.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 GetDiCountValue(Int32 DevIndex, UInt32 DiChan, ref UInt32 DiCountValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearDiCountValue(Int32 DevIndex, UInt32 DiChan);
    /// <summary>
    /// The digital output group takes no channel argument, and SetDoValue, SetDoPowerOnValue and
    /// SetDoFifo pass UInt32 words rather than floats.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 DoReady(Int32 DevIndex, UInt32 ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoMode(Int32 DevIndex, UInt32 DoMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoSamplePeriod(Int32 DevIndex, UInt32 DoSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoNCycleCount(Int32 DevIndex, UInt32 DoNCycleCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoTrigSource(Int32 DevIndex, UInt32 DoTrigSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoValue(Int32 DevIndex, UInt32 DoValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoPowerOnValue(Int32 DevIndex, UInt32 DoPowerOnValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoFifo(Int32 DevIndex, UInt32 DoWaveData);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearDoFifo(Int32 DevIndex);
    /// <summary>
    /// Software triggers come in Set and Clear pairs per subsystem; Main sets the output trigger
    /// only after preloading and arming, and clears it before releasing.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAiSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDiSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetAoSoftTrig(Int32 DevIndex, UInt32 AoChannel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDoSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetExtTrigInEdge(Int32 DevIndex, UInt32 TrigEdge);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearAiSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearDiSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearAoSoftTrig(Int32 DevIndex, UInt32 AoChannel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearDoSoftTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 ClearExtTrig(Int32 DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetClockSource(Int32 DevIndex, UInt32 ClockSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetSyncClkDir(Int32 DevIndex, UInt32 Direction);
    /// <summary>
    /// If fun comes from Marshal.GetFunctionPointerForDelegate, the delegate must stay referenced
    /// while native code may call it, because the garbage collector does not track the raw pointer.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetUserIsr(Int32 DevIndex, IntPtr fun);
    /// <summary>
    /// SetDioDir and SetDioDirDefault each pass a single UInt32 through unchecked on the managed
    /// side.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDioDir(Int32 DevIndex, UInt32 DioDir);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern Int32 SetDioDirDefault(Int32 DevIndex, UInt32 DioDirDefault);
}
