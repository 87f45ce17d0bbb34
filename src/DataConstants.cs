namespace TORMENEX
{
    /// <summary>
    /// Tag indices used by the full realtime load (FormTormeNex.ReqProjectDataFromDB). A tag index
    /// is a record's stored datatype minus one, i.e. a position in DataTag, so each name points at
    /// the DataTag channel carrying that quantity. Field current, standpipe pressure, torque and RPM
    /// are carried by no channel of this tool and get indices no record has.
    /// </summary>
    public static class TAG_INDEX
    {
        public const short TI_SURVEYHOLEINC = (short)DataTag.INC;
        public const short TI_SURVEYHOLEAZIMUTH = (short)DataTag.AZ;
        public const short TI_SURVEYBOXHS = (short)DataTag.GTF;
        public const short TI_SURVEYBOXDIP = (short)DataTag.DIP;
        public const short TI_TEMPERATURENOW = (short)DataTag.TEMP;
        public const short TI_SURVEYBOXBX = (short)DataTag.BX;
        public const short TI_SURVEYBOXBY = (short)DataTag.BY;
        public const short TI_SURVEYBOXBZ = (short)DataTag.BZ;
        public const short TI_SURVEYBOXBTOTAL = (short)DataTag.BT;
        public const short TI_SURVEYBOXGX = (short)DataTag.GX;
        public const short TI_SURVEYBOXGY = (short)DataTag.GY;
        public const short TI_SURVEYBOXGZ = (short)DataTag.GZ;
        public const short TI_SURVEYBOXGTOTAL = (short)DataTag.GT;
        public const short TI_TEMPERATUREMAX = (short)DataTag.TEMP1;
        public const short TI_TEMPERATUREMIN = (short)DataTag.TEMP2;
        public const short TI_GR = (short)DataTag.GAMMA;
        public const short TI_VIBRATION = (short)DataTag.VIBX;
        // Resistivity channels ATBHX .. RPCECSLX form one contiguous range.
        public const short TI_LWDRESFE2 = (short)DataTag.ATBHX;
        public const short TI_LWDEWXC2MSRACT = (short)DataTag.RPCECSLX;
        public const short TI_UBITEMP = (short)DataTag.TRX;
        public const short TI_ROP = (short)DataTag.ROP;
        public const short TI_ROP_FILTERED = (short)DataTag.ROPA;
        public const short TI_HOOKLOAD = (short)DataTag.HKLD;
        public const short TI_WEIGHTONBIT = (short)DataTag.WOB;
        public const short TI_ECD = (short)DataTag.ECD;
        // The uncorrected gamma kept next to the corrected one.
        public const short TI_GR_KCI_CORRECTED = (short)DataTag.GAMMARAW;
        public const short TI_FIELDSCURRENT = 1000;
        public const short TI_SPP = 1001;
        public const short TI_TORQUEBARIAPI = 1002;
        public const short TI_RPM = 1003;
    }

    /// <summary>
    /// Stored drilling modes, as named by the DrillingMode strings shown in the grids (mode + 1):
    /// 0 Drilling, 1 Ream Out, 2 Ream In, 3 Trip I/O. Both ream modes move the bit without drilling
    /// ahead.
    /// </summary>
    public static class DRILLINGMODE
    {
        public const byte DM_REAMING = 1;
        public const byte DM_CIRCLING = 2;
    }

    /// <summary>Drilling mode given to records that are not tied to one mode (depth-port records).</summary>
    public enum DrillingModeEnum
    {
        MixedValue = 0
    }

    /// <summary>Columns of the depth-data grids.</summary>
    public enum DataGridViewColumnsScale
    {
        RecordIndex,
        DateTimeStamp,
        Depth,
        TVDepth,
        Visibility,
        DrillingMode,
        Tag,
        DataValue
    }

    /// <summary>The value that marks a missing reading.</summary>
    public static class IDataShort
    {
        public const double ERROR_CODE_FLOAT = -999.25;
    }

    /// <summary>PlotInfo.YAxisType: 0 measured depth, 1 true vertical depth, 2 time.</summary>
    public enum DisplayYAxisType
    {
        MD = 0,
        TVD = 1,
        Time = 2
    }
}
