/// <summary>
/// The section numbers, the first byte of a section packet. Read requests ask for DeviceInfo as 1
/// and IdentityInfo as 2.
/// </summary>
internal enum ConfigSection
{
    DeviceInfo = 1,
    IdentityInfo,
    GeneralSettings,
    ButtonSettings,
    ShortMessage,
    MenuSettings,
    PowerOnPwd,
    GPSSettings,
    SignalingSystem,
    MDC,
    DigitalRedAlert,
    AnalogAddress,
    DigitalAddress,
    RxGroup,
    Zone,
    Channel,
    ScanSettings,
    Scan,
    Password
}
