/*
 * Exposes the functions exported by spcidev.dll as static C# methods, grouped as analog input,
 * analog output, digital input, digital output, triggers, clocking and DIO direction. Every
 * function takes the device index first and returns an int, and Program treats any negative result
 * as failure and passes it straight back. Results other than that status come back through ref
 * parameters or caller-owned arrays. Program shows the digital-output call order: open, set
 * direction, clear and configure, preload the FIFO, ready, soft trigger, refill, clear the
 * trigger, unready, close.
 */
using System;
using System.Runtime.InteropServices;

public class Spcidevdll
{
    /// <summary>
    /// Cdecl tells the marshaler that the caller pops the arguments; every declaration here must
    /// match how the DLL exports its functions, or the stack is left unbalanced after each call.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int OpenDevice(int DevIndex);

    /// <summary>
    /// Program calls this last, after DO has been set not ready, and returns its result as the exit
    /// code.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int CloseDevice(int DevIndex);

    /// <summary>
    /// A ref uint goes to native code as a pointer to the caller's 32-bit variable, which the
    /// function overwrites; C# requires that variable to be assigned before the call.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDeviceModel(int DevIndex, ref uint Model);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDeviceSN(int DevIndex, ref uint SN);
    /// <summary>
    /// ReadDevice and WriteDevice take a raw offset address and a 32-bit value; ReadDevice returns
    /// the value through ref, and WriteDevice passes it by value.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ReadDevice(int DevIndex, uint OffsetAddress, ref uint Value);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int WriteDevice(int DevIndex, uint OffsetAddress, uint Value);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDriverFifoUsedw(int DevIndex, ref uint DriverFifoUsedw);

    /// <summary>
    /// Each Ready function takes ReadyOrNot as a uint flag; Program's DoReady calls pass 1 to arm
    /// before triggering and 0 to stop.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int AiReady(int DevIndex, uint ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiConnectType(int DevIndex, uint AiConnectType);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiChannelSellect(int DevIndex, uint AiChannelSellect);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiSampleMode(int DevIndex, uint AiSampleMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiRange(int DevIndex, uint AiRange, uint AiChannel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiSamplePeriod(int DevIndex, uint AiSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiOneShotCount(int DevIndex, uint AiOneShotCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiTrigSource(int DevIndex, uint AiTrigSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetAiOnePoint(int DevIndex, uint AiChannel, ref float AiValue);
    /// <summary>
    /// The float array is blittable, so the marshaler pins it and passes a pointer to its first
    /// element; values the native code writes land directly in the caller's array, and Points is
    /// the only count it receives.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetAiData(int DevIndex, uint Points, float[] AiValue, ref uint AiFifoUsdw, uint Timeout);

    /// <summary>
    /// Analog output calls take an AoChannel after the device index, so each channel is configured,
    /// loaded, triggered and cleared on its own.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int AoReady(int DevIndex, uint AoChannel, uint ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoMode(int DevIndex, uint AoChannel, uint AoMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoSamplePeriod(int DevIndex, uint AoChannel, uint AoSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoNCycleCount(int DevIndex, uint AoChannel, uint AoNCycleCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoTrigSource(int DevIndex, uint AoChannel, uint AoTrigSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoValue(int DevIndex, uint AoChannel, float AoValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoPowerOnValue(int DevIndex, uint AoChannel, float AoPowerOnValue);
    /// <summary>
    /// SetAoFifo, like SetDoFifo, pushes one sample per call, so a waveform is loaded by calling it
    /// in a loop.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoFifo(int DevIndex, uint AoChannel, float AoWaveData);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearAoFifo(int DevIndex, uint AoChannel);

    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int DiReady(int DevIndex, uint ReadyOrNot);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiSampleMode(int DevIndex, uint DiSampleMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiSamplePeriod(int DevIndex, uint DiSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiOneShotCount(int DevIndex, uint DiOneShotCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiTrigSource(int DevIndex, uint DiTrigSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDiStatus(int DevIndex, uint Part, ref uint DiValue);
    /// <summary>
    /// Same buffer rule as GetAiData: the uint array is pinned and filled in place, and DiFifoUsdw
    /// is written back through its pointer.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDiData(int DevIndex, uint Points, uint[] DiValue, ref uint DiFifoUsdw, uint Timeout);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiIntLevel(int DevIndex, uint DiIntLevel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiIntSource(int DevIndex, uint DiIntSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiIntEn(int DevIndex, uint DiIntEn);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiSensitivity(int DevIndex, uint DiSensitivity);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiCountEn(int DevIndex, uint DiCountEn);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiCountEdge(int DevIndex, uint DiCountEdge);
    /// <summary>
    /// Counter functions take DiChan to pick which input's count is read or cleared.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDiCountValue(int DevIndex, uint DiChan, ref uint DiCountValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearDiCountValue(int DevIndex, uint DiChan);

    /// <summary>
    /// Program calls DoReady(1) only after the FIFO preload and DoReady(0) after clearing the soft
    /// trigger, so output is armed with data present and stopped before the device closes.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int DoReady(int DevIndex, uint ReadyOrNot);
    /// <summary>
    /// Program passes mode 2, period 100000 and trigger source 18 to SetDoMode, SetDoSamplePeriod
    /// and SetDoTrigSource; the declarations accept any uint and place no range on these values.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoMode(int DevIndex, uint DoMode);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoSamplePeriod(int DevIndex, uint DoSamplePeriod);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoNCycleCount(int DevIndex, uint DoNCycleCount);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoTrigSource(int DevIndex, uint DoTrigSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoValue(int DevIndex, uint DoValue);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoPowerOnValue(int DevIndex, uint DoPowerOnValue);
    /// <summary>
    /// Each call queues one 32-bit word; Program makes 1000 calls before triggering and 10,000 more
    /// afterwards, 11,000 in all.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoFifo(int DevIndex, uint DoWaveData);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearDoFifo(int DevIndex);

    /// <summary>
    /// Soft-trigger functions take only the device index, except the analog output one, which also
    /// needs AoChannel; each Set call has a matching Clear call below.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAiSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDiSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetAoSoftTrig(int DevIndex, uint AoChannel);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDoSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetExtTrigInEdge(int DevIndex, uint TrigEdge);

    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearAiSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearDiSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearAoSoftTrig(int DevIndex, uint AoChannel);
    /// <summary>
    /// Program clears the DO soft trigger before setting DO not ready.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearDoSoftTrig(int DevIndex);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int ClearExtTrig(int DevIndex);

    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetClockSource(int DevIndex, uint ClockSource);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetSyncClkDir(int DevIndex, uint Direction);
    /// <summary>
    /// fun is an unmanaged function pointer; if it comes from
    /// Marshal.GetFunctionPointerForDelegate, the delegate must stay referenced while native code
    /// may call it, or the garbage collector can reclaim it.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetUserIsr(int DevIndex, IntPtr fun);

    /// <summary>
    /// Program passes 0, which its own comment describes as making every DIO line an output.
    /// </summary>
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDioDir(int DevIndex, uint DioDir);
    [DllImport("spcidev.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetDioDirDefault(int DevIndex, uint DioDirDefault);
}
