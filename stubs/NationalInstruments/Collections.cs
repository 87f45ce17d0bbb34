// Stand-in for the National Instruments Measurement Studio graph collections (a commercial UI
// library that can't be had here): plots, axes, cursors and annotations in the order the code adds
// them, each knowing the graph that holds it.
using System.Collections.ObjectModel;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public class EntityCollection<T> : Collection<T> where T : ControlEntity
    {
        private readonly XYGraph owner;

        internal EntityCollection(XYGraph owner)
        {
            this.owner = owner;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Graph = owner;
            owner.EntityChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            item.Graph = owner;
            owner.EntityChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.EntityChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.EntityChanged();
        }
    }

    public class ScatterPlotCollection : EntityCollection<ScatterPlot>
    {
        internal ScatterPlotCollection(XYGraph owner) : base(owner) { }
    }

    public class XAxisCollection : EntityCollection<XAxis>
    {
        internal XAxisCollection(XYGraph owner) : base(owner) { }
    }

    public class YAxisCollection : EntityCollection<YAxis>
    {
        internal YAxisCollection(XYGraph owner) : base(owner) { }
    }

    public class XYCursorCollection : EntityCollection<XYCursor>
    {
        internal XYCursorCollection(XYGraph owner) : base(owner) { }
    }

    public class XYAnnotationCollection : EntityCollection<XYAnnotation>
    {
        internal XYAnnotationCollection(XYGraph owner) : base(owner) { }
    }
}
