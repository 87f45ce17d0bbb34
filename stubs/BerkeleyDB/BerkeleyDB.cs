// Stand-in for the Berkeley DB .NET API (namespace BerkeleyDB): only the members TORMENEX calls,
// handing on to Debian's libdb5.3, the real Berkeley DB engine, through the small C shim bdbshim.c
// (libbdbshim.so, built with gcc next to this assembly). Files are real Berkeley DB B-tree files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace BerkeleyDB
{
    /// <summary>
    /// The Berkeley DB .NET enum also has ALWAYS, which this stub lacks.
    /// </summary>
    public enum CreatePolicy { NEVER, IF_NEEDED }

    public class BTreeDatabaseConfig
    {
        public CreatePolicy Creation { get; set; }
    }

    public class DatabaseEntry
    {
        public DatabaseEntry()
        {
        }

        public DatabaseEntry(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; set; }
    }

    public class BTreeDatabase
    {
        private IntPtr db;
        private readonly List<BTreeCursor> cursors = new List<BTreeCursor>();

        private BTreeDatabase(IntPtr db)
        {
            this.db = db;
        }

        public static BTreeDatabase Open(string Filename, BTreeDatabaseConfig cfg)
        {
            // The program names files with Windows separators; libdb takes the path as it is.
            string file = Filename.Replace('\\', Path.DirectorySeparatorChar);
            IntPtr handle;
            Native.Check(Native.bdbshim_open(file, cfg.Creation == CreatePolicy.IF_NEEDED ? 1 : 0, out handle), file);
            return new BTreeDatabase(handle);
        }

        public void Put(DatabaseEntry key, DatabaseEntry data)
        {
            Native.Check(Native.bdbshim_put(Handle, key.Data, key.Data.Length, data.Data, data.Data.Length), null);
        }

        public void Delete(DatabaseEntry key)
        {
            Native.Check(Native.bdbshim_del(Handle, key.Data, key.Data.Length), null);
        }

        public BTreeCursor Cursor()
        {
            IntPtr dbc;
            Native.Check(Native.bdbshim_cursor(Handle, out dbc), null);
            BTreeCursor cursor = new BTreeCursor(dbc);
            cursors.Add(cursor);
            return cursor;
        }

        public void Close()
        {
            if (db == IntPtr.Zero)
                return;
            // libdb closes a handle's open cursors with it; close them first so none is left dangling.
            foreach (BTreeCursor cursor in cursors)
                cursor.Close();
            cursors.Clear();
            int ret = Native.bdbshim_close(db);
            db = IntPtr.Zero;
            Native.Check(ret, null);
        }

        private IntPtr Handle
        {
            get
            {
                if (db == IntPtr.Zero)
                    throw new InvalidOperationException("Database is closed");
                return db;
            }
        }
    }

    public class BTreeCursor
    {
        private const int MOVE_FIRST = 0, MOVE_NEXT = 1, MOVE_LAST = 2, MOVE_EXACT = 3, MOVE_RANGE = 4;
        private IntPtr dbc;

        internal BTreeCursor(IntPtr dbc)
        {
            this.dbc = dbc;
        }

        public KeyValuePair<DatabaseEntry, DatabaseEntry> Current { get; private set; }

        public bool MoveFirst()
        {
            return Get(MOVE_FIRST, null);
        }

        public bool MoveNext()
        {
            return Get(MOVE_NEXT, null);
        }

        public bool MoveLast()
        {
            return Get(MOVE_LAST, null);
        }

        /// <summary>
        /// Moves to the given key, or with exact false to the smallest key at or after it.
        /// </summary>
        public bool Move(DatabaseEntry key, bool exact)
        {
            return Get(exact ? MOVE_EXACT : MOVE_RANGE, key.Data);
        }

        public void Close()
        {
            if (dbc == IntPtr.Zero)
                return;
            int ret = Native.bdbshim_cursor_close(dbc);
            dbc = IntPtr.Zero;
            Native.Check(ret, null);
        }

        private bool Get(int move, byte[] setkey)
        {
            if (dbc == IntPtr.Zero)
                throw new InvalidOperationException("Cursor is closed");
            IntPtr key, data;
            int keylen, datalen;
            int ret = Native.bdbshim_cursor_get(dbc, move, setkey, setkey == null ? 0 : setkey.Length,
                                                out key, out keylen, out data, out datalen);
            if (ret == Native.NotFound)
                return false;
            Native.Check(ret, null);
            Current = new KeyValuePair<DatabaseEntry, DatabaseEntry>(new DatabaseEntry(Copy(key, keylen)),
                                                                     new DatabaseEntry(Copy(data, datalen)));
            return true;
        }

        private static byte[] Copy(IntPtr p, int length)
        {
            byte[] bytes = new byte[length];
            Marshal.Copy(p, bytes, 0, length);
            return bytes;
        }
    }

    internal static class Native
    {
        private const string Lib = "bdbshim";

        [DllImport(Lib)] internal static extern int bdbshim_open(string file, int create, out IntPtr db);
        [DllImport(Lib)] internal static extern int bdbshim_close(IntPtr db);
        [DllImport(Lib)] internal static extern int bdbshim_put(IntPtr db, byte[] key, int keylen, byte[] data, int datalen);
        [DllImport(Lib)] internal static extern int bdbshim_del(IntPtr db, byte[] key, int keylen);
        [DllImport(Lib)] internal static extern int bdbshim_cursor(IntPtr db, out IntPtr dbc);
        [DllImport(Lib)] internal static extern int bdbshim_cursor_close(IntPtr dbc);
        [DllImport(Lib)] internal static extern int bdbshim_cursor_get(IntPtr dbc, int move, byte[] setkey, int setkeylen,
                                                                       out IntPtr key, out int keylen, out IntPtr data, out int datalen);
        [DllImport(Lib)] private static extern int bdbshim_notfound();
        [DllImport(Lib)] private static extern IntPtr bdbshim_strerror(int err);

        internal static readonly int NotFound = bdbshim_notfound();

        internal static void Check(int ret, string file)
        {
            if (ret != 0)
                throw new IOException(Marshal.PtrToStringAnsi(bdbshim_strerror(ret)) + (file == null ? "" : ": " + file));
        }
    }
}
