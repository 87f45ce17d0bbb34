/*
 * Holds shared static helpers that convert PPSDATA and PPSSURVEYDATA structures to and from raw
 * byte arrays, compute correction factors from hole and collar dimensions, and evaluate zero-order
 * Bessel functions. Each conversion copies through its own temporary unmanaged buffer, which it
 * allocates and frees within the call. CaculateGammaCorrection stores the collar factor on the
 * RunInfo it receives, and KCICorrection reuses that same collar factor to damp its outer term. y0
 * depends on j0 for arguments below 8.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TestShared;
namespace TORMENEX
{
    public static class GlobalClass
    {
        public static bool IsChanged = false;
        public static List<String> VELLABEXTools = new List<string>{"MWD", "LWD", "VELLABEX71-PT", "VELLABEX71-PTC","VELLABEX71-Elite", "VELLABEX71-GC" };
        /// <summary>
        /// Copies the whole array into unmanaged memory and reads a PPSDATA back from it, so the
        /// array must hold at least the structure's marshalled size. A null array throws when its
        /// Length is read.
        /// </summary>
        public static PPSDATA GetPPSDATAFromBuffer(byte[] bff)
        {
            IntPtr buffer = Marshal.AllocHGlobal(bff.Length);
            Marshal.Copy(bff, 0, buffer, bff.Length);
            PPSDATA thePPSDATA = (PPSDATA)Marshal.PtrToStructure(buffer, typeof(PPSDATA));
            Marshal.FreeHGlobal(buffer);
            return thePPSDATA;
        }
        public static byte[] GetBufferFromPPSDATA(PPSDATA thePPSDATA)
        {
            // A fixed 24 bytes are allocated and copied out, so the returned array is always 24
            // long.
            int iRawDataSize = 24;
            IntPtr buffer = Marshal.AllocHGlobal(iRawDataSize);
            Marshal.StructureToPtr(thePPSDATA, buffer, true);
            byte[] theData = new byte[iRawDataSize];
            Marshal.Copy(buffer, theData, 0, iRawDataSize);
            Marshal.FreeHGlobal(buffer);
            return theData;
        }
        /// <summary>
        /// Works like GetPPSDATAFromBuffer, but for PPSSURVEYDATA, so the array must cover that
        /// structure's marshalled size.
        /// </summary>
        public static PPSSURVEYDATA GetPPSSURVEYDATAFromBuffer(byte[] bff)
        {
            IntPtr buffer = Marshal.AllocHGlobal(bff.Length);
            Marshal.Copy(bff, 0, buffer, bff.Length);
            PPSSURVEYDATA thePPSDATA = (PPSSURVEYDATA)Marshal.PtrToStructure(buffer, typeof(PPSSURVEYDATA));
            Marshal.FreeHGlobal(buffer);
            return thePPSDATA;
        }
        public static byte[] GetBufferFromPPSSURVEYDATA(PPSSURVEYDATA thePPSDATA)
        {
            // The buffer takes the whole marshalled PPSSURVEYDATA (68 bytes).
            int iRawDataSize = Marshal.SizeOf(typeof(PPSSURVEYDATA));
            IntPtr buffer = Marshal.AllocHGlobal(iRawDataSize);
            Marshal.StructureToPtr(thePPSDATA, buffer, true);
            byte[] theData = new byte[iRawDataSize];
            Marshal.Copy(buffer, theData, 0, iRawDataSize);
            Marshal.FreeHGlobal(buffer);
            return theData;
        }
        /// <summary>
        /// Sets only collarcorrection on the passed RunInfo.
        /// </summary>
        public static void CaculateGammaCorrection(RunInfo runinfo,string muddensityunit)
        {
            runinfo.collarcorrection = CollarCorrection(runinfo.holesize, runinfo.pressurebarrel, runinfo.collarID, runinfo.collarOD);
        }
        /// <summary>
        /// The factor grows exponentially with wall thickness, for example OD 6.75 and ID 2.5 give
        /// a thickness of 2.125 and exp(0.911 × 2.125) ≈ 6.93.
        /// </summary>
        public static double CollarCorrection(double holesize,double pressurebarrel, double collarID,double collarOD)
        {
            double CollarDepth = ( collarOD - collarID) / 2;
            double CollarC = System.Math.Exp(0.911 * CollarDepth );
            return CollarC;
        }
        public static double MudCorrection(double holesize, double pressurebarrel, double collarID, double collarOD,double muddensity,string muddensityunit)
        {
            double MudDensity = 1;
            // Mud thickness is the annulus gap plus the bore gap. Hole 8.5, OD 6.75, ID 2.5 and
            // barrel 1.5 give (8.5 − 6.75 + 2.5 − 1.5) / 2 = 1.375.
            double MudDepth = (holesize - collarOD + collarID - pressurebarrel) / 2;
            // Any unit string other than exactly "lb/gal" has its density multiplied by 8.3454. At
            // 10 lb/gal and a thickness of 1.375 the result is exp(0.0137 × 10 × 1.375) ≈ 1.207.
            if (muddensityunit != "lb/gal")
                MudDensity = System.Math.Exp(0.0137 * muddensity * 8.3454 * MudDepth);
            else
                MudDensity = System.Math.Exp(0.0137 * muddensity * MudDepth);
            return MudDensity;
        }
        
        /// <summary>
        /// Applies the same quadratic in thickness to the inner and outer gaps, scaled by
        /// concentration. Only the outer term is divided by the collar factor. With the dimensions
        /// above, this gives 0.2318 + 0.3873 / 6.93 ≈ 0.288 per unit of concentration.
        /// </summary>
        public static double KCICorrection(double holesize, double pressurebarrel, double collarID, double collarOD, double KCIConcentration)
        {
            double ID_Depth = (collarID -pressurebarrel) / 2;
            double ID_Effect = KCIConcentration * (-0.019 * ID_Depth * ID_Depth + 0.441 * ID_Depth + 0.016);
            double OD_Depth = (holesize - collarOD) / 2;
            double OD_Effect = KCIConcentration * (-0.019 * OD_Depth * OD_Depth + 0.441 * OD_Depth + 0.016);
            double CollarC = CollarCorrection(holesize, pressurebarrel, collarID, collarOD);
            return ID_Effect +  OD_Effect /CollarC ;
        }
        #region Bessel functions
        /// <summary>
        /// For x below 8, a rational polynomial in x² is combined with (2/π)·j0(x)·ln x. Larger x
        /// uses the asymptotic form in z = 8/x, with a phase shift of π/4.
        /// </summary>
        public static double y0(double x)
        {
            double ax, z;
            if (x < 8.0)
            {
                ax = x * x;
                double xx = -2957821389.0 + ax * (7062834065.0 + ax * (-512359803.6 + ax * (10879881.29 + ax * (-86327.92757 + ax * 228.4622733))));
                double yy = 40076544269.0 + ax * (745249964.8 + ax * (7189466.438 + ax * (47447.2647 + ax * (226.1030244 + ax * 1.0))));
                return xx / yy + 0.636619772 * j0(x) * System.Math.Log(x);
            }
            else
            {
                z = 8.0 / x;
                double y1 = z * z;
                ax = x - 0.785398164;
                double xx = 1.0 + y1 * (-0.001098628627 + y1 * (0.00002734510407 + (y1) * (-0.000002073370639 + y1 * 0.0000002093887211)));
                double yy = -.01562499995 + y1 * (0.0001430488765 + y1 * (-0.0000069111476510 + y1 * (0.0000007621095161 + y1 * (-0.0000000934945152))));
                return System.Math.Sqrt(0.636619772 / x) * (System.Math.Sin(ax) * xx + z * System.Math.Cos(ax) * yy);
            }
        }
        public static double j0(double x)
        {
            double ax, z;
            // The argument's sign is dropped, since j0 is even. Below 8 a ratio of polynomials in
            // x² is returned, and above that an amplitude and phase series in 8/|x|.
            if ((ax = System.Math.Abs(x)) < 8.0)
            {
                z = x * x;
                double zz = 57568490574.0 + z * (-13362590354.0 + z * (651619640.7 + z * (-11214424.18 + z * (77392.33017 + z * (-184.9052456)))));
                double yy = 57568490411.0 + z * (1029532985.0 + z * (9494680.718 + z * (59272.64853 + z * (267.8532712 + z))));
                return zz / yy;
            }
            else
            {
                z = 8.0 / ax;
                double y = z * z;
                double xx = ax - 0.785398164;
                double yy = 1.0 + y * (-0.001098628627 + y * (0.00002734510407 + (y) * (-0.000002073370639 + (y) * 0.0000002093887211)));
                double zz = -.01562499995 + y * (0.0001430488765 + y * (-0.0000069111476510 + y * (0.0000007621095161 + y * (-0.0000000934935152))));
                return System.Math.Sqrt(0.636619772 / ax) * (System.Math.Cos(xx) * yy - z * System.Math.Sin(xx) * zz);
            }
        }
        #endregion
    }
}
