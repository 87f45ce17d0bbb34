namespace TORMENEX
{
    /// <summary>
    /// Drilling modes of depth-file records as FormMemoryData.ProcessDrillingDataRecordArray tells
    /// them apart; mode 0 there means stopped. Inside FormMemoryData the name DrillingMode is its
    /// string[] field, so the enum is named there as global::TORMENEX.DrillingMode.
    /// </summary>
    public enum DrillingMode
    {
        streamingin = 1,
        tripout = 2,
        circulating = 3
    }
}
