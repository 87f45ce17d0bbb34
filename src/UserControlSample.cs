using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// One tile of the realtime samples panel: a tag's name and unit, its last value and the time
    /// of that value.
    /// </summary>
    public partial class UserControlSample : UserControl
    {
        public UserControlSample()
        {
            InitializeComponent();
        }

        public void ShowValue(string tag, string unit, string value, string time)
        {
            labelTag.Text = tag;
            labelUnit.Text = unit;
            UpdateValue(value, time);
        }

        public void UpdateValue(string value, string time)
        {
            labelValue.Text = value;
            labelTime.Text = time;
        }
    }
}
