namespace AlteDor
{
    /// <summary>
    /// None comes first, so it is the zero default of an unset result.
    /// </summary>
    public   enum PairResults
    {
        None,
        OK,
        Fail,
        PID_OK,
        PID_Fail,
        ReadFail,
    };

    public enum GamingProPairResults
    {
        None,
        OK,
        Fail,
        PID_OK,
        PID_Fail,
        ReadFail,
    };

    /// <summary>
    /// Columns of FormDriverSetup's USB list, in the order the designer adds them.
    /// </summary>
    public enum UsbColumIndex
    {
        USB_COLUM_VID,
        USB_COLUM_PID,
        USB_COLUM_DESCRIPTION,
        USB_COLUM_MANUFACTURER,
        USB_COLUM_DRIVERLESS,
        USB_COLUM_DEVICE_ID,
    };

    /// <summary>
    /// Only the sign counts: SwitchDriverSetupTab moves one step that way.
    /// </summary>
    public enum TabDirection
    {
        DIRECTION_PREVIOUSE = -1,
        DIRECTION_NEXT = 1,
    };

    /// <summary>
    /// The driver setup steps, by FormDriverSetup's tab index.
    /// </summary>
    public enum TabDrvSetup
    {
        STAGE_DRIVER_SELECT,
        STAGE_DRIVER_INFO,
        STAGE_DRIVER_CREATE,
    };

}
