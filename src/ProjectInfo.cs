/*
 * Holds project-level settings and per-run parameters for a job. ProjectInfo keeps the project
 * name, type, logo path and unit labels, and RunInfo keeps one run's sensor offsets, collar and
 * hole sizes, tie-in values and dated mud-density and KCI zone lists. Every class sets its
 * defaults in a parameterless constructor. A new run therefore comes with one default zone in each
 * list, and its numbers start at fixed values rather than zero.
 */
using System;
using System.Collections.Generic;

namespace TORMENEX
{
    /// <summary>
    /// Project-wide labels and unit names, all kept as strings; nothing here checks or converts
    /// units.
    /// </summary>
    public class ProjectInfo
    {
        public string ProjectName { get; set; }
        public string ProjectType { get; set; }
        public string LogoImageFile { get; set; }
        public string DepthUnit { get; set; }
        public string TemperatureUnit { get; set; }
        public string PressureUnit { get; set; }
        public string HookloadUnit { get; set; }
        public string MudDensityUnit { get; set; }
        public string ROPUnit { get; set; }

        /// <summary>
        /// Starts with a placeholder name and a default unit set; DepthUnit "m" and ROPUnit
        /// "m(ft)/hr" are independent strings, so changing one does not update the other.
        /// </summary>
        public ProjectInfo()
        {
            ProjectName = "No project selected";
            LogoImageFile = "";
            DepthUnit = "m";
            TemperatureUnit = "degC";
            PressureUnit = "psi";
            HookloadUnit = "KDN";
            ProjectType = "MWD";
            MudDensityUnit = "lb/gal";
            ROPUnit = "m(ft)/hr";
        }
    }

    /// <summary>
    /// A mud density and correction factor tied to a time stamp.
    /// </summary>
    public class MudDensityZone
    {
        public DateTime datetime { get; set; }
        public double muddensity { get; set; }
        public double mudcorrection { get; set; }

        /// <summary>
        /// The time stamp is the moment of construction, so zones created at different times carry
        /// different times; the default density is 12 with a correction of 1.
        /// </summary>
        public MudDensityZone()
        {
            datetime = System.DateTime.Now;
            muddensity = 12;
            mudcorrection = 1; 
        }
    }

    /// <summary>
    /// A KCI concentration and correction tied to a time stamp; both numbers start at zero.
    /// </summary>
    public class KCIZone
    {
        public DateTime datetime { get; set; }
        public double KCIconcentration { get; set; }
        public double KCIcorrection { get; set; }

        public KCIZone()
        {
            datetime = System.DateTime.Now;
            KCIconcentration = 0;
            KCIcorrection = 0;
        }
    }

    /// <summary>
    /// Settings for one run; surveyoffset is a float while the other offsets are doubles.
    /// </summary>
    public class RunInfo
    {
        public string runname { get; set; }
        public float surveyoffset { get; set; }
        public double gammaoffset { get; set; }
        public double resistivityoffset { get; set; }
        public double temperatureoffset { get; set; }
        public double capacitanceoffset { get; set; }
        public double CCLoffset { get; set; }
        public double RTDoffset { get; set; }
        public double pressureoffset { get; set; }
        public double spinneroffset { get; set; }

        public double gammacoefficient { get; set; }

        public double azcorrect { get; set; }
        public double inccorrect { get; set; }
        public double collarsize { get; set; }
        public double holesize { get; set; }
        public double pressurebarrel { get; set; }
        public double collarID { get; set; }
        public double collarOD { get; set; }
        public double collardensity { get; set; }
        public double collarcorrection { get; set; }
        public double surfacemudresistivity { get; set; }
        public double surfacetemp { get; set; }

        public double aztiein { get; set; }
        public double inctiein { get; set; }
        public double depthtiein { get; set; }
        public double TVDtiein { get; set; }
        public double gttiein { get; set; }
        public double diptiein { get; set; }
        public double bttiein { get; set; }

        public double NStiein { get; set; }
        public double EWtiein { get; set; }

        public bool selected { get; set; }

        public List<MudDensityZone> MudDensityZoneList { get; set; }
        public List<KCIZone> KCIZoneList { get; set; }
        /// <summary>
        /// Each zone list is seeded with one default zone, so a fresh run never has an empty zone
        /// list unless a caller replaces or clears it.
        /// </summary>
        public RunInfo()
        {
            MudDensityZoneList = new List<MudDensityZone>();
            MudDensityZoneList.Add(new MudDensityZone());
            KCIZoneList = new List<KCIZone>();
            KCIZoneList.Add(new KCIZone());

            runname = "No run selected";
            surveyoffset = 8.5F;
            gammaoffset = 3.8;
            temperatureoffset = 0.5;
            resistivityoffset = 5.6;
            capacitanceoffset = 2.3;
            CCLoffset = 0;
            RTDoffset = 0;
            pressureoffset = 0;
            spinneroffset = 0;

            gammacoefficient = 1;

            // collarcorrection, NStiein and EWtiein get no value here and so keep the default of
            // 0.
            azcorrect = 0;
            inccorrect = 0;
            collarsize = 4.906;
            holesize = 8.33;
            surfacemudresistivity = 20;
            surfacetemp = 20;
            
            pressurebarrel = 1.875;
            collarID = 5.0;
            collarOD = 6.906;
            collardensity = 0.2796;

            aztiein = 0;
            inctiein = 0;
            depthtiein = 0;
            TVDtiein = 0;
            gttiein = 0;
            diptiein = 0;
            bttiein = 0;
            
            // A new run starts marked as selected.
            selected = true;
        }
    }

    /// <summary>
    /// A project's name, type and file times; the empty constructor leaves the strings null and
    /// both times at DateTime.MinValue.
    /// </summary>
    public class ProjectNameTypeTime
    {
        public string name { get; set; }
        public string type { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastWriteTime { get; set; }

        public ProjectNameTypeTime()
        { }
    }
}
