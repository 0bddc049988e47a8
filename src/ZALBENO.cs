using System.Net.Sockets;

namespace ZALBENO
{
    /// <summary>
    /// Single byte on the wire: 0 means off and 1 means on.
    /// </summary>
    public enum ONOFF : byte
    {
        OFF = 0,
        ON = 1
    }

    public enum WIFI_STATUS : byte
    {
        CONNECTING = 0,
        CONNECTED = 1,
        FAILED = 2,
        OFF = 3
    }

    public enum SERVICE : byte
    {
        UDP = 1,
        TCP = 2
    }

    public enum INTERFACE : byte
    {
        SOFT_AP = 1,
        STATION = 2
    }

    /// <summary>
    /// These values match ResetSwitchState's payload byte: 0 is UP and 1 is DOWN.
    /// </summary>
    public enum RESET_SWITCH_POSITION : byte
    {
        UP = 0,
        DOWN = 1
    }

    /// <summary>
    /// Message type numbers for packets sent from bulb to app, held in 16 bits. They are listed out
    /// of numeric order, and each value must stay equal to the number the bulb sends.
    /// </summary>
    public enum BulbToApp : ushort
    {
        PanGateway = 3,
        PowerState = 22,
        WifiInfo = 17,
        WifiFirmwareState = 19,
        WifiState = 303,
        AccessPoint = 306,
        BulbLabel = 25,
        Tags = 28,
        TagLabels = 31,
        LightStatus = 107,
        TimeState = 6,
        ResetSwitchState = 8,
        DummyLoad = 11,
        MeshInfo = 13,
        MeshFirmwareState = 15,
        VersionState = 33,
        Info = 35,
        MCURailVoltage = 37,
    }

    /// <summary>
    /// Message type numbers for requests sent from app to bulb, held in 16 bits. None equals a
    /// BulbToApp value, so that one number names one packet class.
    /// </summary>
    public enum AppToBulb : ushort
    {
        GetPanGateway = 2,
        GetTime = 4,
        SetTime = 5,
        GetResetSwitch = 7,
        GetDummyLoad = 9,
        SetDummyLoad = 10,
        GetMeshInfo = 12,
        GetMeshFirmware = 14,
        GetVersion = 32,
        GetInfo = 34,
        GetMCURailVoltage = 36,
        Reboot = 38,
        SetFactoryTestMode = 39,
        DisableFactoryTestMode = 40,
        GetLightState = 101,
        SetLightColor = 102,
        SetDimAbsolute = 104,
        SetDimRelative = 105,
    }

    /// <summary>
    /// Current State of the discovery system.
    /// </summary>
    public enum NetworkState
    {
        /// <summary>
        /// Discovery service has not been initialized.
        /// </summary>
        UnInitialized = 0,
        /// <summary>
        /// Service is in the midst of discovery.
        /// </summary>
        Discovery = 1,
        /// <summary>
        /// Service is listening for responses.
        /// </summary>
        Initialized = 2
    }
}
