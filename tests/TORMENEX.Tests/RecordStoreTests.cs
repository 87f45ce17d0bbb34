using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BerkeleyDB;
using TestShared;
using TORMENEX;
using Xunit;

namespace TORMENEX.Tests
{
    /// <summary>
    /// The run's record store: records marshalled by GlobalClass and kept by MyDb in Berkeley DB
    /// B-tree files under 8-digit ASCII keys.
    /// </summary>
    public class RecordStoreTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "RecordStoreTests_" + Guid.NewGuid().ToString("N"));

        public RecordStoreTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static DatabaseEntry Key(int recordid)
        {
            return new DatabaseEntry(Encoding.ASCII.GetBytes(String.Format("{0:00000000}", recordid)));
        }

        [Fact]
        public void RecordsComeBackEqualInKeyOrder()
        {
            MyDb db = new MyDb(folder, "Project_Data_Local.db");
            db.OpenDB();
            foreach (int id in new[] { 12, 3, 100, 7 })
            {
                PPSDATA data = new PPSDATA();
                data.recordid = id;
                data.datatype = 21;
                data.timestamp = 1700000000u + (uint)id;
                data.depth = 1000.5f + id;
                data.value = id * 0.25f;
                data.valid = 1;
                data.visible = (byte)(id % 2);
                data.drillingmode = 2;
                data.status = 0;
                db.MyDB.Put(Key(id), new DatabaseEntry(GlobalClass.GetBufferFromPPSDATA(data)));
            }
            db.CloseDB();

            db.OpenDB();
            List<string> keys = new List<string>();
            List<PPSDATA> records = new List<PPSDATA>();
            BTreeCursor cursor = db.MyDB.Cursor();
            if (cursor.MoveFirst())
            {
                do
                {
                    keys.Add(Encoding.ASCII.GetString(cursor.Current.Key.Data));
                    records.Add(GlobalClass.GetPPSDATAFromBuffer(cursor.Current.Value.Data));
                }
                while (cursor.MoveNext());
            }
            cursor.Close();
            db.CloseDB();

            Assert.Equal(new[] { "00000003", "00000007", "00000012", "00000100" }, keys);
            Assert.Equal(new[] { 3, 7, 12, 100 }, records.ConvertAll(r => r.recordid));
            PPSDATA last = records[3];
            Assert.Equal(21, last.datatype);
            Assert.Equal(1700000100u, last.timestamp);
            Assert.Equal(1100.5f, last.depth);
            Assert.Equal(25f, last.value);
            Assert.Equal(1, last.valid);
            Assert.Equal(0, last.visible);
            Assert.Equal(2, last.drillingmode);
            Assert.Equal(1, records[1].visible);
        }

        [Fact]
        public void SurveyRecordRoundTripsEveryField()
        {
            PPSSURVEYDATA survey = new PPSSURVEYDATA();
            survey.recordid = 5;
            survey.timestamp = 1700000123u;
            survey.depth = 1523.25f;
            survey.tvdepth = 1498.5f;
            survey.valueAZ = 181.5f;
            survey.valueINC = 12.75f;
            survey.valueTF = 45.5f;
            survey.valueDIP = 60.125f;
            survey.valueGT = 1.0015f;
            survey.valueBT = 50123.5f;
            survey.valueGX = 0.125f;
            survey.valueGY = -0.25f;
            survey.valueGZ = 0.96875f;
            survey.valueBX = 12000.5f;
            survey.valueBY = -8000.25f;
            survey.valueBZ = 46000.75f;
            survey.valid = 1;
            survey.visible = 1;
            survey.drillingmode = 3;
            survey.status = 2;

            MyDb db = new MyDb(folder, "Project_SurveyData_Local.db");
            db.OpenDB();
            db.MyDB.Put(Key(survey.recordid), new DatabaseEntry(GlobalClass.GetBufferFromPPSSURVEYDATA(survey)));
            db.CloseDB();

            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            Assert.True(cursor.Move(Key(5), true));
            PPSSURVEYDATA back = GlobalClass.GetPPSSURVEYDATAFromBuffer(cursor.Current.Value.Data);
            db.CloseDB();

            foreach (System.Reflection.FieldInfo field in typeof(PPSSURVEYDATA).GetFields())
                Assert.True(field.GetValue(survey).Equals(field.GetValue(back)), field.Name);
        }

        [Fact]
        public void MissingDatabaseFileIsCreatedOnOpen()
        {
            string file = Path.Combine(folder, "Project_Extra_Data_Local.db");
            Assert.False(File.Exists(file));

            MyDb db = new MyDb(folder, "Project_Extra_Data_Local.db");
            db.OpenDB();
            BTreeCursor cursor = db.MyDB.Cursor();
            Assert.False(cursor.MoveLast());
            db.CloseDB();

            Assert.True(File.Exists(file));
        }
    }
}
