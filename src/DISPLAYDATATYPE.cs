namespace TORMENEX
{
    /// <summary>
    /// The views DisplayData(flag, ...) redraws; the values are the flag numbers the callers pass.
    /// </summary>
    public enum DISPLAYDATATYPE
    {
        DISPLAY_DEPTHDATA = 3,
        DISPLAY_JOBDATA = 4,
        DISPLAY_MERGEDDATA = 5,
        DISPLAY_SELECTEDDATA = 6
    }
}
