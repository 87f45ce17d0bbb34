/*
 * res_calc: a plain stand-in for res_calc.dll, the tool maker's native WPR resistivity
 * calculation library, which can't be had here. FormMemoryData calls WPR_Init and WPR_ResCalc
 * through DllImport("res_calc.dll"); the build compiles this file with gcc into libres_calc.so
 * beside TORMENEX.exe, where Mono finds it for that name.
 *
 * The stand-in turns a propagation measurement between the two receivers into an apparent
 * resistivity with the plane-wave relation of a homogeneous formation: the wave decays by
 * dz/delta nepers and turns by dz/delta radians over the receiver spacing dz, and the skin depth
 * delta = sqrt(2 rho / (omega mu0)). It has no calibration files, borehole, mud or temperature
 * corrections, so mud resistivity, collar and hole size, calibration temperature and file are
 * taken and not used.
 */
#include <math.h>

#define NULL_VALUE (-999.25f)
#define MU0 (4.0e-7 * M_PI)
#define RECEIVER_SPACING 0.1524 /* m */

/* Nothing to load: the stand-in has no calibration tables. 0 means ready. */
int WPR_Init(const char *libDir, const char *hwDir)
{
    (void)libDir;
    (void)hwDir;
    return 0;
}

/* Resistivity (ohm.m) from a measurement x: attenuation in nepers or phase difference in
 * radians, at the given frequency. */
static float resistivity(double x, double frequency)
{
    double delta;
    if (!(x > 0.0))
        return NULL_VALUE;
    delta = RECEIVER_SPACING / x;
    return (float)(2.0 * M_PI * frequency * MU0 * delta * delta / 2.0);
}

/*
 * channel 4100..4107: raw1 is a processed measurement. Bit 0 of (channel - 4100) picks a phase
 * difference in degrees (1) or an attenuation in dB (0); bit 2 picks 400 kHz (1) or 2 MHz (0);
 * bit 1 (short or long transmitter spacing) does not change the plane-wave relation.
 * channel 4000..4007: raw1..raw4 are receiver amplitudes of the two transmitters; their
 * compensated log ratio 0.5 |ln(raw1/raw2) + ln(raw4/raw3)| is the measurement, read as phase in
 * radians for odd channels and as attenuation in nepers for even ones, with the same frequency bit.
 * Any other channel, or a measurement that gives no resistivity, returns -999.25.
 */
float WPR_ResCalc(unsigned int channel, float raw1, float raw2, float raw3, float raw4,
                  float calTemp, float mudRes, float collarSize, float holeSize, const char *calFile)
{
    unsigned int code;
    double frequency, x;
    (void)calTemp;
    (void)mudRes;
    (void)collarSize;
    (void)holeSize;
    (void)calFile;

    if (channel >= 4100 && channel <= 4107)
    {
        code = channel - 4100;
        frequency = (code & 4) ? 400.0e3 : 2.0e6;
        if (code & 1)
            x = fabs(raw1) * M_PI / 180.0;
        else
            x = fabs(raw1) / (20.0 / log(10.0)); /* dB to nepers */
        return resistivity(x, frequency);
    }
    if (channel >= 4000 && channel <= 4007)
    {
        code = channel - 4000;
        frequency = (code & 4) ? 400.0e3 : 2.0e6;
        if (!(raw1 > 0 && raw2 > 0 && raw3 > 0 && raw4 > 0))
            return NULL_VALUE;
        x = 0.5 * fabs(log(raw1 / raw2) + log(raw4 / raw3));
        return resistivity(x, frequency);
    }
    return NULL_VALUE;
}
