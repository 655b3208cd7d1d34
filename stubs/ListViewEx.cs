// Stand-in for the ListViewEmbeddedControls library, which cannot be had here: a ListView that
// lays a control over one cell and keeps it there; a control whose row is gone is removed.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ListViewEmbeddedControls
{
    public class ListViewEx : ListView
    {
        private class Embedded
        {
            public Control Control;
            public int Column;
            public ListViewItem Item;
        }

        private readonly List<Embedded> embedded = new List<Embedded>();
        private readonly Timer keeper = new Timer();

        public ListViewEx()
        {
            keeper.Interval = 200;
            keeper.Tick += delegate { PlaceControls(); };
            keeper.Start();
        }

        public void AddEmbeddedControl(Control control, int column, int row)
        {
            embedded.Add(new Embedded { Control = control, Column = column, Item = Items[row] });
            Controls.Add(control);
            PlaceControls();
        }

        private void PlaceControls()
        {
            foreach (Embedded e in embedded.ToArray())
            {
                if (e.Item.ListView != this)
                {
                    embedded.Remove(e);
                    Controls.Remove(e.Control);
                    e.Control.Dispose();
                    continue;
                }
                e.Control.Bounds = e.Item.SubItems[e.Column].Bounds;
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceControls();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            PlaceControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) keeper.Dispose();
            base.Dispose(disposing);
        }
    }
}
