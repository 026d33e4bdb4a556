// Stands in for the item, colour, event and enum types of the vendored ImageListView library (not in the first commit).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.lib.imagelistview
{
    /// <summary>
    /// An entry of an ImageListView: either a file (its key is the path) or a virtual item whose
    /// thumbnail and source come from the adaptor it is added with.
    /// </summary>
    public class ImageListViewItem
    {
        internal ImageListView owner;
        internal Image thumbnail;
        internal bool loadTried;

        public ImageListViewItem(string filename, string text)
        {
            FileName = filename;
            VirtualItemKey = filename;
            Adaptor = ImageListView.FileAdaptor.Instance;
            Text = text;
        }

        public ImageListViewItem(object key, string text)
        {
            VirtualItemKey = key;
            Text = text;
        }

        public ImageListViewItem(object key) : this(key, "")
        {
        }

        public string FileName { get; private set; }
        public object VirtualItemKey { get; private set; }
        public ImageListView.ImageListViewItemAdaptor Adaptor { get; internal set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int Index { get { return owner == null ? -1 : owner.Items.list.IndexOf(this); } }

        public bool Selected
        {
            get { return owner != null && owner.selected.Contains(this); }
            set { if (owner != null) owner.SetSelected(this, value); }
        }
    }

    /// <summary>
    /// The colours the control draws with, read from a definition such as
    /// "ForeColor=#FFFFFF;SelectionColor=#3366CC;BorderColor=#808080" (names not given keep their defaults).
    /// </summary>
    public class ImageListViewColor
    {
        internal Color ForeColor = SystemColors.ControlText;
        internal Color SelectionColor = SystemColors.Highlight;
        internal Color BorderColor = Color.Gray;

        public ImageListViewColor(string definition)
        {
            foreach (string pair in definition.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nv = pair.Split('=');
                Color color = ColorTranslator.FromHtml(nv[1].Trim());
                switch (nv[0].Trim())
                {
                    case "ForeColor": ForeColor = color; break;
                    case "SelectionColor": SelectionColor = color; break;
                    case "BorderColor": BorderColor = color; break;
                }
            }
        }
    }

    public enum UseEmbeddedThumbnails
    {
        Never
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item, MouseButtons buttons)
        {
            Item = item;
            Buttons = buttons;
        }

        public ImageListViewItem Item { get; private set; }
        public MouseButtons Buttons { get; private set; }
    }

    public class ItemHoverEventArgs : EventArgs
    {
        public ItemHoverEventArgs(ImageListViewItem item)
        {
            Item = item;
        }

        public ImageListViewItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemDoubleClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);
}
