using System.Runtime.InteropServices;

namespace TestShared
{
    /// <summary>
    /// One realtime or depth reading as stored in the run's Berkeley DB files (Project_Data_Local.db,
    /// Project_Depth_Data_Local.db, Project_Extra_Data_Local.db). GlobalClass marshals it to and from
    /// the stored 24-byte value; the fields keep the order of the server's "V;" tuples.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PPSDATA
    {
        public int recordid;
        public int datatype;
        public uint timestamp;
        public float depth;
        public float value;
        public byte valid;
        public byte visible;
        public byte drillingmode;
        public byte status;
    }
}
