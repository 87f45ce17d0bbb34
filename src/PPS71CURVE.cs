namespace TORMENEX
{
    /// <summary>
    /// Indexes into a merged record's valuelist. A record not tripping out holds the six tool
    /// readings at 0..5 and the seven depth-file values at 6..12, the last being the pipe
    /// velocity; a record tripping out (drilling mode 1) holds the same thirteen values at 13..25.
    /// </summary>
    public enum PPS71CURVE
    {
        IN_PPSP = 0,
        IN_TEMP = 1,
        IN_CCL = 2,
        IN_SPINNER = 3,
        IN_GR = 4,
        IN_PVEL = 12,
        OUT_PPSP = 13,
        OUT_TEMP = 14,
        OUT_CCL = 15,
        OUT_SPINNER = 16,
        OUT_GR = 17,
        OUT_PVEL = 25
    }
}
