namespace TORMENEX
{
    /// <summary>
    /// Stored as int in TrackInfo.ScaleType and PlotInfo.YAxisType; DepthBased (0) is the default
    /// of both.
    /// </summary>
    public enum DisplayScaleType
    {
        DepthBased = 0
    }
}
