using BerkeleyDB;

namespace TestShared
{
    /// <summary>
    /// One Berkeley DB B-tree file of a run: FileName in Folder. OpenDB creates the file when it
    /// is missing; MyDB is the open database while it is open.
    /// </summary>
    public class MyDb
    {
        public BTreeDatabase MyDB;
        private readonly string Folder;
        private readonly string FileName;

        public MyDb(string folder, string fileName)
        {
            Folder = folder;
            FileName = fileName;
        }

        public void OpenDB()
        {
            BTreeDatabaseConfig config = new BTreeDatabaseConfig();
            config.Creation = CreatePolicy.IF_NEEDED;
            MyDB = BTreeDatabase.Open(Folder + "\\" + FileName, config);
        }

        public void CloseDB()
        {
            if (MyDB != null)
            {
                MyDB.Close();
                MyDB = null;
            }
        }
    }
}
