/*
 * Holds shared static lists of full data records, short records, real-time records, survey
 * records, and separate time and depth series. Because the fields are static, every FormTormeNex
 * instance and other code see the same lists, which last for the whole process.
 */
namespace TORMENEX
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Resources;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using NationalInstruments.UI;

    public partial class FormTormeNex : Form
    {
        /// <summary>
        /// The Active lists are separate objects from DataRecordArray and its siblings, and nothing
        /// here copies between them.
        /// </summary>
        public static List<DataRecord> ActiveDataRecordArray = new List<DataRecord>();
        public static List<DataRecordShort> ActiveDataRecordShortArray = new List<DataRecordShort>();
        public static List<DataRecord> ActiveDataRecordArrayPlot = new List<DataRecord>();

        public static string ProjectFolder = "";
        public static List<DataRecord> DataRecordArray = new List<DataRecord>();
        public static List<DataRecordShort> DataRecordShortArray = new List<DataRecordShort>();
        public static List<DataRecordShort> RealtimeDataRecordArray = new List<DataRecordShort>();
        public static List<DataRecordShort> RealtimeDataRecordDepthArray = new List<DataRecordShort>();
        public static List<SurveyDataRecord> SurveyDataRecordArray = new List<SurveyDataRecord>();
        public static List<DataRecordShort> RealtimeDataRecordArrayForPlot = new List<DataRecordShort>();

        /// <summary>
        /// Nothing here ties TimeData and DepthData together, so their lengths are not kept equal.
        /// </summary>
        public static List<DateTime> TimeData = new List<DateTime>();
        public static List<double> DepthData = new List<double>();
    }
}
