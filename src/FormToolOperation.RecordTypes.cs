using System.Windows.Forms;
using TestShared;
using TcpComms;

namespace TORMENEX
{
	///<summary>Form to run the operations on the PPS 1.4"</summary>
	public partial class FormToolOperation : Form
	{
		#region VARIABLES
		
		//Device control variables
		public static string DeviceDescription 	= "PPS MOTOR SPINNER";

		/// <summary>
		/// Calibration record
		/// </summary>
		public struct CalibrationRecord
		{
			/// <summary>
			/// Both fields start at 0 in a new or default record. The record is a struct, so
			/// assigning it copies the values, and changing a copy leaves the original calibration
			/// unchanged.
			/// </summary>
			public int parameter1;
			/// <summary>Nominal RPS per PWM uint</summary>
			public int parameter2;
		}

		/// <summary>
		/// Cycle configuration records
		/// </summary>
		public struct CycleConfiguration
		{
			/// <summary>Clock (0) or counter clock wise (1)</summary>
			public int direction;
			/// <summary>ADC count readings</summary>
			public int speed;
			/// <summary>ADC count readings</summary>
			public int duration;
			/// <summary>Alternative start-stop cycle interval in ms</summary>
			public int alternativecycleinterval;
			/// <summary>Angular speed sampling rate in ms</summary>
			public int samplingrate;
		}
		#endregion
	}
}
