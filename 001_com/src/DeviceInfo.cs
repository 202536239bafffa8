/*
 * Reads operating system, processor, memory, screen, device and graphics details from Unity's
 * SystemInfo and Screen. It copies them into a DataCollectionRequest and passes that to
 * RequestFactory. A static flag lets only the first call in a run send the request. Later calls
 * still build the request and can still write PlayerPrefs.
 */
using System;
using UnityEngine;
using com.think.messages;

public class DeviceInfo : MonoBehaviour
{
    static public void GetDeviceInfo()
    {
        DataCollectionRequest request = new DataCollectionRequest();

        string OperatingSystem = SystemInfo.operatingSystem;
        request.OperatingSystem = OperatingSystem;
        int ProcessorCount = SystemInfo.processorCount;
        request.ProcessorCount = ProcessorCount;

        string ProcessorType = SystemInfo.processorType;
        request.ProcessorType = ProcessorType;
        int SupportedRenderTargetCount = SystemInfo.supportedRenderTargetCount;
        request.SupportedRenderTargetCount = SupportedRenderTargetCount;
        int SystemMemorySize = SystemInfo.systemMemorySize;
        request.SystemMemorySize = SystemMemorySize;

        int GraphicsMemorySize = SystemInfo.graphicsMemorySize;
        request.GraphicsMemorySize = GraphicsMemorySize;
        int ScreenWidth = Screen.width;
        int ScreenHeight = Screen.height;
        request.ScreenWidth = ScreenWidth;
        request.ScreenHeight = ScreenHeight;
        string DeviceModel = SystemInfo.deviceModel;
        request.DeviceModel = DeviceModel;
        string DeviceName = SystemInfo.deviceName;
        request.DeviceName = DeviceName;
        // The deviceType enum is sent as its name string.
        string DeviceType = SystemInfo.deviceType.ToString();
        request.DeviceType = DeviceType;
        string DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
        request.DeviceUniqueIdentifier = DeviceUniqueIdentifier;

        int GraphicsDeviceID = SystemInfo.graphicsDeviceID;
        request.GraphicsDeviceID = GraphicsDeviceID;
        string GraphicsDeviceName = SystemInfo.graphicsDeviceName;
        request.GraphicsDeviceName = GraphicsDeviceName;
        string GraphicsDeviceVendor = SystemInfo.graphicsDeviceVendor;
        request.GraphicsDeviceVendor = GraphicsDeviceVendor;
        int GraphicsDeviceVendorID = SystemInfo.graphicsDeviceVendorID;
        request.GraphicsDeviceVendorID = GraphicsDeviceVendorID;
        string GraphicsDeviceVersion = SystemInfo.graphicsDeviceVersion;
        request.GraphicsDeviceVersion = GraphicsDeviceVersion;
        int GraphicsPixelFillrate = SystemInfo.graphicsPixelFillrate;
        request.GraphicsPixelFillrate = GraphicsPixelFillrate;
        int GraphicsShaderLevel = SystemInfo.graphicsShaderLevel;
        request.GraphicsShaderLevel = GraphicsShaderLevel;

        // Whenever GameCache.installedapp has a value, it is attached and SEND_INSTALLED_APP is
        // stored as 1. This happens on every call, including calls that send nothing.
        if (!string.IsNullOrEmpty(GameCache.installedapp))
        {
            request.Application = GameCache.installedapp;
            PlayerPrefs.SetInt(GameCache.SEND_INSTALLED_APP, 1);
        }

        if (sendDeviceInfo) {
            // The flag is cleared before the send call, so only the first call ever reaches
            // RequestFactory.
            sendDeviceInfo = false;
            RequestFactory.SendDataCollectionRequest(request);
        }
    }

    /// <summary>
    /// Because it is static, the flag is shared by the whole class and not by each component
    /// instance.
    /// </summary>
    static bool sendDeviceInfo = true;
}
