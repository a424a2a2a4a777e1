/*
 * Declares the managed entry points into the native spcidev.dll library, so that C# code can open
 * a device by index, configure and run its analog input, analog output, digital input and digital
 * output paths, and then close it. Each method is a static extern with the Cdecl convention. The
 * runtime loads the DLL on the first call, so a missing DLL or entry point shows up as an
 * exception at that call rather than at startup. Every function takes the device index first and
 * returns an int status, which the sample program treats as a failure when it is negative. The
 * sample's call order is OpenDevice, the Set* configuration calls, AiReady(1), a software trigger,
 * a data read, clearing the trigger, AiReady(0) and CloseDevice.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The class holds no fields, so all device state lives on the native side and is keyed by
/// DevIndex. Parameters marked ref UInt32 or ref float are passed as pointers that the native call
/// fills in, so the caller reads the result from the variable after the call returns. The float[]
/// and UInt32[] arguments of GetAiData and GetDiData are passed as pointers to their elements, and
/// the only count the native side receives is Points, so keep those arrays at least Points long.
/// SetUserIsr takes a raw function pointer. If that pointer comes from
/// Marshal.GetFunctionPointerForDelegate, the delegate has to stay referenced for as long as the
/// device may call it.
/// </summary>
public class Spcidevdll
{
	// OpenDevice
	[DllImport("spcidev.dll",EntryPoint = "OpenDevice",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 OpenDevice(Int32 DevIndex);
	// CloseDevice
	[DllImport("spcidev.dll",EntryPoint = "CloseDevice",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 CloseDevice(Int32 DevIndex);
	// GetDeviceModel
	[DllImport("spcidev.dll",EntryPoint = "GetDeviceModel",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 GetDeviceModel(Int32 DevIndex,ref UInt32 Model);
	// GetDeviceSN
	[DllImport("spcidev.dll",EntryPoint = "GetDeviceSN",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 GetDeviceSN(Int32 DevIndex,ref UInt32 SN);
	// ReadDevice
	[DllImport("spcidev.dll",EntryPoint = "ReadDevice",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 ReadDevice(Int32 DevIndex,UInt32 OffsetAddress,ref UInt32 Value);
	// WriteDevice
	[DllImport("spcidev.dll",EntryPoint = "WriteDevice",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 WriteDevice(Int32 DevIndex,UInt32 OffsetAddress,UInt32 Value);
	// GetDriverFifoUsedw
	[DllImport("spcidev.dll",EntryPoint = "GetDriverFifoUsedw",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 GetDriverFifoUsedw(Int32 DevIndex,ref UInt32 DriverFifoUsedw);
	// AiReady
	[DllImport("spcidev.dll",EntryPoint = "AiReady",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 AiReady(Int32 DevIndex,UInt32 ReadyOrNot);
	// SetAiConnectType
	[DllImport("spcidev.dll",EntryPoint = "SetAiConnectType",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiConnectType(Int32 DevIndex,UInt32 AiConnectType);
	// SetAiChannelSellect
	[DllImport("spcidev.dll",EntryPoint = "SetAiChannelSellect",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiChannelSellect(Int32 DevIndex,UInt32 AiChannelSellect);
	// SetAiSampleMode
	[DllImport("spcidev.dll",EntryPoint = "SetAiSampleMode",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiSampleMode(Int32 DevIndex,UInt32 AiSampleMode);
	// SetAiRange
	[DllImport("spcidev.dll",EntryPoint = "SetAiRange",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiRange(Int32 DevIndex,UInt32 AiRange,UInt32 AiChannel);
	// SetAiSamplePeriod
	[DllImport("spcidev.dll",EntryPoint = "SetAiSamplePeriod",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiSamplePeriod(Int32 DevIndex,UInt32 AiSamplePeriod);
	// SetAiOneShotCount
	[DllImport("spcidev.dll",EntryPoint = "SetAiOneShotCount",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiOneShotCount(Int32 DevIndex,UInt32 AiOneShotCount);
	// SetAiTrigSource
	[DllImport("spcidev.dll",EntryPoint = "SetAiTrigSource",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 SetAiTrigSource(Int32 DevIndex,UInt32 AiTrigSource);
	// GetAiOnePoint
	[DllImport("spcidev.dll",EntryPoint = "GetAiOnePoint",CallingConvention = CallingConvention.Cdecl)]
	public static extern Int32 GetAiOnePoint(Int32 DevIndex,UInt32 AiChannel,ref float AiValue);
	// GetAiData
	[DllImport("spcidev.dll", EntryPoint = "GetAiData", CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetAiData(Int32 DevIndex,UInt32 Points,float[] AiValue,ref UInt32 AiFifoUsdw,UInt32 Timeout);
	// AoReady
	[DllImport("spcidev.dll", EntryPoint = "AoReady", CallingConvention = CallingConvention.Cdecl)]
	 public static extern int AoReady(Int32 DevIndex, UInt32 AoChannel, UInt32 ReadyOrNot);
	// SetAoMode
	[DllImport("spcidev.dll", EntryPoint = "SetAoMode", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoMode(Int32 DevIndex, UInt32 AoChannel, UInt32 AoMode);
	// SetAoSamplePeriod
	[DllImport("spcidev.dll", EntryPoint = "SetAoSamplePeriod", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoSamplePeriod(Int32 DevIndex, UInt32 AoChannel, UInt32 AoSamplePeriod);
	// SetAoNCycleCount
	[DllImport("spcidev.dll", EntryPoint = "SetAoNCycleCount", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoNCycleCount(Int32 DevIndex, UInt32 AoChannel, UInt32 AoNCycleCount);
	// SetAoTrigSource
	[DllImport("spcidev.dll", EntryPoint = "SetAoTrigSource", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoTrigSource(Int32 DevIndex, UInt32 AoChannel, UInt32 AoTrigSource);
	// SetAoValue
	[DllImport("spcidev.dll", EntryPoint = "SetAoValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoValue(Int32 DevIndex, UInt32 AoChannel, float AoValue);
	// SetAoPowerOnValue
	[DllImport("spcidev.dll", EntryPoint = "SetAoPowerOnValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoPowerOnValue(Int32 DevIndex, UInt32 AoChannel, float AoPowerOnValue);
	// SetAoFifo
	[DllImport("spcidev.dll", EntryPoint = "SetAoFifo", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoFifo(Int32 DevIndex, UInt32 AoChannel, float AoWaveData);
	// ClearAoFifo
	[DllImport("spcidev.dll", EntryPoint = "ClearAoFifo", CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearAoFifo(Int32 DevIndex, UInt32 AoChannel);
	// DiReady
	[DllImport("spcidev.dll", EntryPoint = "DiReady", CallingConvention = CallingConvention.Cdecl)]
	public static extern int DiReady(Int32 DevIndex, UInt32 ReadyOrNot);
	// SetDiSampleMode
	[DllImport("spcidev.dll", EntryPoint = "SetDiSampleMode", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiSampleMode(Int32 DevIndex, UInt32 DiSampleMode);
	// SetDiSamplePeriod
	[DllImport("spcidev.dll", EntryPoint = "SetDiSamplePeriod", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiSamplePeriod(Int32 DevIndex, UInt32 DiSamplePeriod);
	// SetDiOneShotCount
	[DllImport("spcidev.dll", EntryPoint = "SetDiOneShotCount", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiOneShotCount(Int32 DevIndex, UInt32 DiOneShotCount);
	// SetDiTrigSource
	[DllImport("spcidev.dll", EntryPoint = "SetDiTrigSource", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiTrigSource(Int32 DevIndex, UInt32 DiTrigSource);
	// GetDiStatus
	[DllImport("spcidev.dll", EntryPoint = "GetDiStatus", CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetDiStatus(Int32 DevIndex, UInt32 Part, ref UInt32 DiValue);
	// GetDiData
	[DllImport("spcidev.dll", EntryPoint = "GetDiData", CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetDiData(Int32 DevIndex, UInt32 Points, UInt32[] DiValue, ref UInt32 DiFifoUsdw, UInt32 Timeout);
	// SetDiIntLevel
	[DllImport("spcidev.dll", EntryPoint = "SetDiIntLevel", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiIntLevel(Int32 DevIndex, UInt32 DiIntLevel);
	// SetDiIntSource
	[DllImport("spcidev.dll", EntryPoint = "SetDiIntSource", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiIntSource(Int32 DevIndex, UInt32 DiIntSource);
	// SetDiIntEn
	[DllImport("spcidev.dll", EntryPoint = "SetDiIntEn", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiIntEn(Int32 DevIndex, UInt32 DiIntEn);
	// SetDiSensitivity
	[DllImport("spcidev.dll", EntryPoint = "SetDiSensitivity", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiSensitivity(Int32 DevIndex, UInt32 DiSensitivity);
	// SetDiCountEn
	[DllImport("spcidev.dll", EntryPoint = "SetDiCountEn", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiCountEn(Int32 DevIndex, UInt32 DiCountEn);
	// SetDiCountEdge
	[DllImport("spcidev.dll", EntryPoint = "SetDiCountEdge", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiCountEdge(Int32 DevIndex, UInt32 DiCountEdge);
	// GetDiCountValue
	[DllImport("spcidev.dll", EntryPoint = "GetDiCountValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetDiCountValue(Int32 DevIndex, UInt32 DiChan, ref UInt32 DiCountValue);
	// ClearDiCountValue
	[DllImport("spcidev.dll", EntryPoint = "ClearDiCountValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearDiCountValue(Int32 DevIndex, UInt32 DiChan);
	// DoReady
	[DllImport("spcidev.dll", EntryPoint = "DoReady", CallingConvention = CallingConvention.Cdecl)]
	public static extern int DoReady(Int32 DevIndex, UInt32 ReadyOrNot);
	// SetDoMode
	[DllImport("spcidev.dll", EntryPoint = "SetDoMode", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoMode(Int32 DevIndex, UInt32 DoMode);
	// SetDoSamplePeriod
	[DllImport("spcidev.dll", EntryPoint = "SetDoSamplePeriod", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoSamplePeriod(Int32 DevIndex, UInt32 DoSamplePeriod);
	// SetDoNCycleCount
	[DllImport("spcidev.dll", EntryPoint = "SetDoNCycleCount", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoNCycleCount(Int32 DevIndex, UInt32 DoNCycleCount);
	// SetDoTrigSource
	[DllImport("spcidev.dll", EntryPoint = "SetDoTrigSource", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoTrigSource(Int32 DevIndex, UInt32 DoTrigSource);
	// SetDoValue
	[DllImport("spcidev.dll", EntryPoint = "SetDoValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoValue(Int32 DevIndex, UInt32 DoValue);
	// SetDoPowerOnValue
	[DllImport("spcidev.dll", EntryPoint = "SetDoPowerOnValue", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoPowerOnValue(Int32 DevIndex, UInt32 DoPowerOnValue);
	// SetDoFifo
	[DllImport("spcidev.dll", EntryPoint = "SetDoFifo", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoFifo(Int32 DevIndex, UInt32 DoWaveData);
	// ClearDoFifo
	[DllImport("spcidev.dll", EntryPoint = "ClearDoFifo", CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearDoFifo(Int32 DevIndex);
	// SetAiSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "SetAiSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAiSoftTrig(Int32 DevIndex);
	// SetDiSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "SetDiSoftTrig", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDiSoftTrig(Int32 DevIndex);
	// SetAoSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "SetAoSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetAoSoftTrig(Int32 DevIndex, UInt32 AoChannel);
	// SetDoSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "SetDoSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDoSoftTrig(Int32 DevIndex);
	// SetExtTrigInEdge
	[DllImport("spcidev.dll", EntryPoint = "SetExtTrigInEdge",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetExtTrigInEdge(Int32 DevIndex, UInt32 TrigEdge);
	// ClearAiSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "ClearAiSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearAiSoftTrig(Int32 DevIndex);
	// ClearDiSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "ClearDiSoftTrig", CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearDiSoftTrig(Int32 DevIndex);
	// ClearAoSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "ClearAoSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearAoSoftTrig(Int32 DevIndex, UInt32 AoChannel);
	// ClearDoSoftTrig
	[DllImport("spcidev.dll", EntryPoint = "ClearDoSoftTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearDoSoftTrig(Int32 DevIndex);
	// ClearExtTrig
	[DllImport("spcidev.dll", EntryPoint = "ClearExtTrig",CallingConvention = CallingConvention.Cdecl)]
	public static extern int ClearExtTrig(Int32 DevIndex);
	// SetClockSource
	[DllImport("spcidev.dll", EntryPoint = "SetClockSource", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetClockSource(Int32 DevIndex, UInt32 ClockSource);
	// SetSyncClkDir
	[DllImport("spcidev.dll",EntryPoint = "SetSyncClkDir",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetSyncClkDir(Int32 DevIndex,UInt32 Direction);
	// SetUserIsr
	[DllImport("spcidev.dll" ,EntryPoint = "SetUserIsr",CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetUserIsr(Int32 DevIndex,IntPtr fun);
	// SetDioDir
	[DllImport("spcidev.dll", EntryPoint = "SetDioDir", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDioDir(Int32 DevIndex, UInt32 DioDir);
	// SetDioDirDefault
	[DllImport("spcidev.dll", EntryPoint = "SetDioDirDefault", CallingConvention = CallingConvention.Cdecl)]
	public static extern int SetDioDirDefault(Int32 DevIndex, UInt32 DioDirDefault);
}
