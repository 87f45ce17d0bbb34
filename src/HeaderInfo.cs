/*
 * Holds the header data of a report and the Windows Forms property-grid plumbing used to edit it.
 * HeaderInfo is the top-level object. Its properties are grouped by Category attributes, and its
 * lists are bound through Editor attributes to CollectionEditor subclasses. Those subclasses label
 * each list entry by one of its string fields, or relay grid edits through a static event. The
 * record classes give every field a non-null starting value so that new entries are ready to edit.
 * ToolInfo and ToolList describe a tool catalogue, and a Bitmap extension pair keeps an image's
 * file path in its Tag.
 */
using System;
using System.Collections.Generic;

namespace TORMENEX
{
    /// <summary>
    /// Root object shown in a property grid; every editable value is a public get/set property so
    /// the grid can read and write it by reflection, and most text values are strings, so entries
    /// are not checked or converted here.
    /// </summary>
    public class HeaderInfo
    {
        /// <summary>
        /// The category names carry letter and number prefixes because a categorized property grid
        /// sorts groups alphabetically, so "A. Customized Front Page" lists before "B.(Standard)
        /// 1-Company Info.", then "C. BHA", then "D. Job Events".
        /// </summary>
        [System.ComponentModel.Category("A. Customized Front Page")]
        public bool HeaderVisible { get; set; }
        [System.ComponentModel.Category("A. Customized Front Page")]
        public bool CustomizationEnabled { get; set; }
        [System.ComponentModel.Category("A. Customized Front Page")]
        public string Title { get; set; }
        /// <summary>
        /// The grid opens CustomizedItemCollectionEditor for this list, so each entry in the
        /// editor's member list is labelled by its Item text instead of its type name.
        /// </summary>
        [System.ComponentModel.Category("A. Customized Front Page")]
        [System.ComponentModel.Editor(typeof(CustomizedItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<HeaderItemRecord> CustomizedItemRecords { get; set; }

        /// <summary>
        /// Properties that share this exact category string appear together in one group; a
        /// category string that differs by even one character shows up as a separate group.
        /// </summary>
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string Company { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string Rig { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string Well { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string Field { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string WellID { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string County { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string State { get; set; }
        [System.ComponentModel.Category("B.(Standard) 1-Company Info.")]
        public string Country { get; set; }

        [System.ComponentModel.Category("B.(Standard) 2-Personnel")]
        public string Representative { get; set; }
        [System.ComponentModel.Category("B.(Standard) 2-Personnel")]
        public string Recorder { get; set; }
        [System.ComponentModel.Category("B.(Standard) 2-Personnel")]
        public string Geologist { get; set; }
        [System.ComponentModel.Category("B.(Standard) 2-Personnel")]
        public string DirectionalDriller { get; set; }


        /// <summary>
        /// Despite the group name, this group also holds the depth range and the measured and
        /// vertical totals, all as free text.
        /// </summary>
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string DepthStart { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string DepthEnd { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string DateStart { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string DateEnd { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string TotalMD { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string TotalTVD { get; set; }
        [System.ComponentModel.Category("B.(Standard) 3-Start & End Date")]
        public string SpudDate { get; set; }
        
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string Latitude { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string Longitude { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string WellLocation { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string JobNumber { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string FluidType { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string Viscosity { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string KB { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string DF { get; set; }
        [System.ComponentModel.Category("B.(Standard) 4-Job Info.")]
        public string GL { get; set; }

        /// <summary>
        /// Edits to entries of this list, and of the other lists using MyCollectionEditor, are
        /// passed on through the static MyCollectionEditor.MyPropertyValueChanged event.
        /// </summary>
        [System.ComponentModel.Category("B.(Standard) 5-Job Records")]
        [System.ComponentModel.Editor(typeof(MyCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<BoreholeRecord> BoreholeRecords { get; set; }
        [System.ComponentModel.Category("B.(Standard) 5-Job Records")]
        [System.ComponentModel.Editor(typeof(MyCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<CasingRecord> CasingRecords { get; set; }

        [System.ComponentModel.Category("B.(Standard) 6-Services")]
        public string Service1 { get; set; }
        [System.ComponentModel.Category("B.(Standard) 6-Services")]
        public string Service2 { get; set; }
        [System.ComponentModel.Category("B.(Standard) 6-Services")]
        public string Service3 { get; set; }

        /// <summary>
        /// MultilineStringEditor lets the grid edit this value in a multi-line text box, which
        /// suits the long default disclaimer set by the constructors.
        /// </summary>
        [System.ComponentModel.Category("B.(Standard) 7-Disclaimer&Comments")]
        [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Disclaimer { get; set; }
        [System.ComponentModel.Category("B.(Standard) 7-Disclaimer&Comments")]
        [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Comments { get; set; }

        [System.ComponentModel.Category("B.(Standard) 8-Back Page")]
        public bool BackPageVisible { get; set; }

        [System.ComponentModel.Category("C. BHA")]
        public bool BHAVisible { get; set; }
        /// <summary>
        /// ToolItemCollectionEditor labels each tool entry by its ToolType string; new entries
        /// start with ToolRecord's default type.
        /// </summary>
        [System.ComponentModel.Category("C. BHA")]
        [System.ComponentModel.Editor(typeof(ToolItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<ToolRecord> ToolString { get; set; }

        /// <summary>
        /// JobEvent items are edited through MyCollectionEditor, so each field change in an event
        /// is relayed to subscribers of MyPropertyValueChanged.
        /// </summary>
        [System.ComponentModel.Category("D. Job Events")]
        [System.ComponentModel.Editor(typeof(MyCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<JobEvent> JobEvents { get; set; }
        [System.ComponentModel.Category("D. Job Events")]
        public bool JobEventsVisible { get; set; }

        /// <summary>
        /// Leaves the object in the same state as the parameterless constructor; the projectType
        /// argument does not affect any field.
        /// </summary>
        public HeaderInfo(string projectType)
        {
            // All lists start empty rather than null, so editors and callers can add entries
            // straight away; Title, Company and the other plain strings stay null until set.
            BoreholeRecords = new List<BoreholeRecord>();
            CasingRecords = new List<CasingRecord>();
            JobEvents = new List<JobEvent>();
            CustomizedItemRecords = new List<HeaderItemRecord>();

            // Default disclaimer text is assigned in full here and again in the other constructor,
            // so changing it means editing both places.
            Disclaimer = "All interpretations are opinions based on inferences from electrical or other measurements and we cannot and do not guarantee in the accuracy or correctness of " +
            "any interpretation, and we shall not, except in the case of gross or willful negligence on our part, be liable or responsible for any loass, costs, damages, or expenses incurred or " +
            "sustained by anyone resulting from any interpretation made by any of our officers, agents or employees. These interpretations are also subject to our general terms and conditions " +
            "set out in our current Price Schedule.";

            // Every section visibility flag starts on, while CustomizationEnabled keeps its
            // default of false.
            BHAVisible = true;
            ToolString = new List<ToolRecord>();
            JobEventsVisible = true;
            BackPageVisible = true;
            HeaderVisible = true;
        }

        /// <summary>
        /// Parameterless form of the constructor; the designer and collection editors create
        /// objects through constructors like this one.
        /// </summary>
        public HeaderInfo()
        {
            BoreholeRecords = new List<BoreholeRecord>();
            CasingRecords = new List<CasingRecord>();
            JobEvents = new List<JobEvent>();
            CustomizedItemRecords = new List<HeaderItemRecord>();

            Disclaimer = "All interpretations are opinions based on inferences from electrical or other measurements and we cannot and do not guarantee in the accuracy or correctness of " +
            "any interpretation, and we shall not, except in the case of gross or willful negligence on our part, be liable or responsible for any loass, costs, damages, or expenses incurred or " +
            "sustained by anyone resulting from any interpretation made by any of our officers, agents or employees. These interpretations are also subject to our general terms and conditions " +
            "set out in our current Price Schedule.";

            BHAVisible = true;
            ToolString = new List<ToolRecord>();
            JobEventsVisible = true;
            BackPageVisible = true;
            HeaderVisible = true;
        }
    }

    /// <summary>
    /// A single sensor entry with its name and offset, both kept as text.
    /// </summary>
    public class SensorRecord
    {
        /// <summary>
        /// Conversion of Sensor to and from the grid's text goes through SensorTypeConverter.
        /// </summary>
        [System.ComponentModel.Category("Sensor")]
        [System.ComponentModel.TypeConverter(typeof(SensorTypeConverter))]
        public string Sensor { get; set; }
        [System.ComponentModel.Category("Sensor")]
        public string SensorOffset { get; set; }

        /// <summary>
        /// Both fields start as empty strings rather than null, so display code such as
        /// SensorItemCollectionEditor gets a string to show.
        /// </summary>
        public SensorRecord()
        {
            this.Sensor = "";
            SensorOffset = "";
        }
    }

    /// <summary>
    /// One entry in the BHA tool string, identified only by its ToolType text.
    /// </summary>
    public class ToolRecord
    {
        /// <summary>
        /// SchematicTypeConverter handles how the grid shows and parses ToolType.
        /// </summary>
        [System.ComponentModel.Category("ToolType")]
        [System.ComponentModel.TypeConverter(typeof(SchematicTypeConverter))]
        public string ToolType { get; set; }

        public ToolRecord()
        {
            // A newly added tool entry starts with this fixed type string, so it is never blank in
            // ToolItemCollectionEditor's list.
            ToolType = "VELLABEX71-PT";
        }
    }

    /// <summary>
    /// A free-form label and content row for the customized front page, with a line count and a
    /// full-width flag.
    /// </summary>
    public class HeaderItemRecord
    {
        public string Item { get; set; }
        public string ItemContent { get; set; }
        public int NumberOfLines { get; set; }
        public bool FullWidthRow { get; set; }

        /// <summary>
        /// New rows start blank, one line high and not spanning the full width.
        /// </summary>
        public HeaderItemRecord()
        {
            Item = "";
            ItemContent = "";
            NumberOfLines = 1;
            FullWidthRow = false;
        }
    }

    /// <summary>
    /// A dated job event row; Date and Time are plain strings, so no date format is enforced.
    /// </summary>
    public class JobEvent
    {
        [System.ComponentModel.Category("Date&Time")]
        public string Date {get; set;}
        [System.ComponentModel.Category("Date&Time")]
        public string Time { get; set; }
        public string Event { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// The parameterless form yields an all-empty event for the collection editor to fill in.
        /// </summary>
        public JobEvent()
        {
            Date = "";
            Time = "";
            Event = "";
            Remarks = "";
        }

        /// <summary>
        /// Copies the four arguments as given, including nulls, with no trimming or checks.
        /// </summary>
        public JobEvent(string edate, string etime, string ename, string remarks)
        {
            Date = edate;
            Time = etime;
            Event = ename;
            Remarks = remarks;
        }
    }

    /// <summary>
    /// One borehole interval by run and bit size; From and To are grouped under "Depth" in the
    /// grid.
    /// </summary>
    public class BoreholeRecord
    {
        public string Run { get; set; }
        public string BitSize { get; set; }
        [System.ComponentModel.Category("Depth")]
        public string From { get; set; }
        [System.ComponentModel.Category("Depth")]
        public string To { get; set; }

        /// <summary>
        /// Every field starts as an empty string so a new row shows blanks rather than null.
        /// </summary>
        public BoreholeRecord()
        {
            Run = "";
            BitSize = "";
            From = "";
            To = "";
        }
    }

    /// <summary>
    /// A casing interval with size, weight and a From/To depth range, all text and all starting
    /// empty.
    /// </summary>
    public class CasingRecord
    {
        public string Size { get; set; }
        public string Weight { get; set; }
        [System.ComponentModel.Category("Depth")]
        public string From { get; set; }
        [System.ComponentModel.Category("Depth")]
        public string To { get; set; }

        public CasingRecord()
        {
            Size = "";
            Weight = "";
            From = "";
            To = "";
        }
    }

#region MyCollectionEditor
    /// <summary>
    /// Collection editor for HeaderItemRecord lists that names each member by its Item text.
    /// </summary>
    public class CustomizedItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public CustomizedItemCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Casts the list member to HeaderItemRecord and hands its Item string to the base method.
        /// A member whose Item is "Operator" is therefore listed as "Operator". A member of any
        /// other type makes the cast throw InvalidCastException.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            HeaderItemRecord ToolRecord = new HeaderItemRecord();
            ToolRecord = (HeaderItemRecord)value;
            return base.GetDisplayText(ToolRecord.Item);
        }
    }

    /// <summary>
    /// Collection editor for SensorRecord lists; members are listed by their Sensor string.
    /// </summary>
    public class SensorItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public SensorItemCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Casts the member to SensorRecord and passes its Sensor text to the base display logic.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            SensorRecord ToolRecord = new SensorRecord();
            ToolRecord = (SensorRecord)value;
            return base.GetDisplayText(ToolRecord.Sensor);
        }
    }

    /// <summary>
    /// Collection editor for ToolRecord lists; members are listed by ToolType.
    /// </summary>
    public class ToolItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public ToolItemCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Casts the member to ToolRecord and passes ToolType to the base method, so a default new
        /// entry shows its default type string.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            ToolRecord ToolRecord = new ToolRecord();
            ToolRecord = (ToolRecord)value;
            return base.GetDisplayText(ToolRecord.ToolType);
        }
    }

    /// <summary>
    /// Collection editor for SpecificationRecord lists; members are listed by their Item text.
    /// </summary>
    public class SpecificationItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        public SpecificationItemCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Casts the member to SpecificationRecord and passes its Item string to the base method.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            SpecificationRecord Record = new SpecificationRecord();
            Record = (SpecificationRecord)value;
            return base.GetDisplayText(Record.Item);
        }
    }

    /// <summary>
    /// Collection editor that adds no display change but relays each property change made in its
    /// inner grid.
    /// </summary>
    public class MyCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        /// <summary>
        /// Static, so one subscription receives changes from every MyCollectionEditor instance; the
        /// sender passed on is the editor, not the grid.
        /// </summary>
        public static event MyPropertyValueChangedEventHandler MyPropertyValueChanged;
        public delegate void MyPropertyValueChangedEventHandler(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e);

        public MyCollectionEditor(Type type) : base(type)
        {
        }

        /// <summary>
        /// Builds the standard collection form and then reaches into its control tree to attach the
        /// change handler.
        /// </summary>
        protected override System.ComponentModel.Design.CollectionEditor.CollectionForm CreateCollectionForm()
        {
            System.ComponentModel.Design.CollectionEditor.CollectionForm form = base.CreateCollectionForm();

            // Expects the form's first control to be a TableLayoutPanel; the "as" cast yields null
            // otherwise and the hook-up is skipped.
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel = (form.Controls[0] as System.Windows.Forms.TableLayoutPanel);
            if (tableLayoutPanel != null)
            {
                // The handler is attached only when the panel's control at index 5 is a
                // PropertyGrid. With any other layout the form still works, but no change events
                // are relayed.
                if (tableLayoutPanel.Controls[5] is System.Windows.Forms.PropertyGrid)
                {
                    (tableLayoutPanel.Controls[5] as System.Windows.Forms.PropertyGrid).PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);
                }
            }

            // The form is returned whether or not the handler was attached.
            return form;
        }

        /// <summary>
        /// Forwards the grid's PropertyValueChanged arguments unchanged to the static event.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // The null check avoids invoking the event when no one has subscribed, which would
            // throw a NullReferenceException.
            if (MyPropertyValueChanged != null)
            {
                MyPropertyValueChanged(this, e);
            }
        }
    }
#endregion

    /// <summary>
    /// A name and value pair of specification text; SpecificationItemCollectionEditor lists it by
    /// Item.
    /// </summary>
    public class SpecificationRecord
    {
        [System.ComponentModel.Category("SpecificationRecord")]
        public string Item { get; set; }
        [System.ComponentModel.Category("SpecificationRecord")]
        public string Value { get; set; }

        public SpecificationRecord()
        {
            Item = "";
            Value = "";
        }
    }

    /// <summary>
    /// A named sensor with an offset, both text, used in ToolInfo.Sensors.
    /// </summary>
    public class Sensor
    {
        [System.ComponentModel.Category("Sensor")]
        public string Name { get; set; }
        [System.ComponentModel.Category("Sensor")]
        public string Offset { get; set; }

        public Sensor()
        {
            Name = "";
            Offset = "";
        }
    }

    /// <summary>
    /// Describes one tool in the catalogue: name, length, outer diameter, sensors and the path of a
    /// diagram image.
    /// </summary>
    public class ToolInfo
    {
        [System.ComponentModel.Category("General")]
        public string Name { get; set; }
        [System.ComponentModel.Category("General")]
        public string ToolLength { get; set; }
        [System.ComponentModel.Category("General")]
        public string ToolOD { get; set; }
        /// <summary>
        /// Sensor edits go through MyCollectionEditor, so changes are relayed through its static
        /// event.
        /// </summary>
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Editor(typeof(MyCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<Sensor> Sensors { get; set; }
        /// <summary>
        /// FileLocationEditor supplies the grid's editor for this path; the value is stored as a
        /// plain string.
        /// </summary>
        [System.ComponentModel.Category("Tool Diagram")]
        [System.ComponentModel.Description("Tool diagram image file location")]
        [System.ComponentModel.Editor(typeof(FileLocationEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ImageFileLocation { get; set; }

        /// <summary>
        /// Same defaults as the parameterless constructor except that the given name is used as is.
        /// </summary>
        public ToolInfo(string sName)
        {
            Name = sName;
            // The escaped quote makes the stored text 10" (ten with an inch mark), and ToolOD
            // becomes 1".
            ToolLength = "10\"";
            ToolOD = "1\"";
            ImageFileLocation = "";
            Sensors = new List<Sensor>();
        }

        /// <summary>
        /// Used when a tool is created with no name; it starts as "New Tool".
        /// </summary>
        public ToolInfo()
        {
            Name = "New Tool";
            ToolLength = "10\"";
            ToolOD = "1\"";
            ImageFileLocation = "";
            Sensors = new List<Sensor>();
        }
    }

    /// <summary>
    /// Wrapper holding the tool catalogue; the list starts empty rather than null.
    /// </summary>
    public class ToolList
    {
        public List<ToolInfo> ToolInfoList { get; set; }

        public ToolList()
        {
            ToolInfoList = new List<ToolInfo>();
        }
    }

    /// <summary>
    /// Extension methods that keep a file path on a Bitmap through its general-purpose Tag
    /// property.
    /// </summary>
    public static class BitmapExtension
    {
        /// <summary>
        /// Overwrites whatever the Tag held before, so any other use of Tag on the same bitmap is
        /// lost.
        /// </summary>
        public static void SetPath(this System.Drawing.Bitmap bitmap, string path)
        {
            bitmap.Tag = path;
        }

        public static string GetPath(this System.Drawing.Bitmap bitmap)
        {
            // The "as" cast returns null when no path was set or when Tag holds a non-string
            // object.
            return bitmap.Tag as string;

        }

    }
}
