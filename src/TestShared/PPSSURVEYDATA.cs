using System.Runtime.InteropServices;

namespace TestShared
{
    /// <summary>
    /// One survey station as stored in Project_SurveyData_Local.db and
    /// Project_Extra_SurveyData_Local.db. The fields keep the order of the server's "S;" tuples;
    /// the marshalled value is 68 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PPSSURVEYDATA
    {
        public int recordid;
        public uint timestamp;
        public float depth;
        public float tvdepth;
        public float valueAZ;
        public float valueINC;
        public float valueTF;
        public float valueDIP;
        public float valueGT;
        public float valueBT;
        public float valueGX;
        public float valueGY;
        public float valueGZ;
        public float valueBX;
        public float valueBY;
        public float valueBZ;
        public byte valid;
        public byte visible;
        public byte drillingmode;
        public byte status;
    }
}
