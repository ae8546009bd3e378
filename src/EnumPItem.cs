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

}
