using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace TORMENEX
{
    /// <summary>
    /// Drop-down list for SensorRecord.Sensor: the sensor names of the built-in tool catalogue.
    /// Other text may still be typed in.
    /// </summary>
    public class SensorTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "CCL", "GR", "Pressure", "Temperature" });
        }
    }

    /// <summary>
    /// Drop-down list for ToolRecord.ToolType: the tool names of GlobalClass.VELLABEXTools, which
    /// ReadToolListXML rebuilds from the tool catalogue.
    /// </summary>
    public class SchematicTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GlobalClass.VELLABEXTools.ToArray());
        }
    }

    /// <summary>
    /// "..." button for ToolInfo.ImageFileLocation: picks an image file and returns its path.
    /// </summary>
    public class FileLocationEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Image files (*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files (*.*)|*.*";
                dialog.FileName = value as string;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            return value;
        }
    }
}
