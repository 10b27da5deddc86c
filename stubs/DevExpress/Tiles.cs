// Stand-in for DevExpress's TileControl, which no registry here serves: groups of clickable
// tiles, built on System.Windows.Forms.
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize
    {
        Medium,
        Wide
    }

    public class TileItemEventArgs : EventArgs
    {
    }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Each group is a heading over its tiles; the tiles flow left to right and wrap, and are
    /// laid out again whenever a group or its items change.
    /// </summary>
    public class TileControl : Panel
    {
        private const int TileHeight = 120;
        private const int Indent = 8;

        public TileControl()
        {
            AutoScroll = true;
            Groups.Changed += LayoutTiles;
        }

        public ItemCollection<TileGroup> Groups { get; } = new ItemCollection<TileGroup>();
        public AppearanceObject AppearanceGroupText { get; } = new AppearanceObject();
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        /// <summary>
        /// Ignored in this stub: tiles cannot be dragged at all, whereas DevExpress lets the user
        /// drag them between groups when this is on.
        /// </summary>
        public bool AllowDragTilesBetweenGroups { get; set; }
        public bool AllowGroupHighlighting { get; set; }
        public bool AllowItemHover { get; set; }
        public Size DragSize { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public int MaxId { get; set; }
        /// <summary>
        /// Ignored: groups are always stacked top to bottom here, whereas DevExpress's TileControl
        /// places groups side by side in horizontal orientation.
        /// </summary>
        public Orientation Orientation { get; set; }
        public bool ShowGroupText { get; set; }

        /// <summary>
        /// A Wide tile is twice as wide as a Medium one.
        /// </summary>
        public Size GetItemSize(TileItem item)
        {
            return new Size(item.ItemSize == TileItemSize.Wide ? 2 * TileHeight : TileHeight, TileHeight);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayoutTiles();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutTiles();
        }

        internal void LayoutTiles()
        {
            SuspendLayout();
            foreach (var old in Controls.Cast<Control>().ToList()) old.Dispose();
            var y = Padding.Top + AutoScrollPosition.Y;
            foreach (var group in Groups)
            {
                group.Owner = this;
                if (ShowGroupText)
                {
                    var heading = new Label { Text = group.Text, AutoSize = true, Location = new Point(Padding.Left, y) };
                    AppearanceGroupText.ApplyTo(heading);
                    Controls.Add(heading);
                    y += heading.PreferredHeight + Indent;
                }
                var x = Padding.Left;
                var rowHeight = 0;
                foreach (var item in group.Items)
                {
                    var size = GetItemSize(item);
                    if (x > Padding.Left && x + size.Width > ClientSize.Width - Padding.Right)
                    {
                        x = Padding.Left;
                        y += rowHeight + Indent;
                    }
                    Controls.Add(CreateTile(item, new Rectangle(new Point(x, y), size)));
                    x += size.Width + Indent;
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
                y += rowHeight + 2 * Indent;
            }
            ResumeLayout();
        }

        private Button CreateTile(TileItem item, Rectangle bounds)
        {
            var tile = new Button
            {
                Bounds = bounds,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.TopLeft,
                BackColor = Color.FromArgb(0, 114, 198),
                ForeColor = Color.White,
                Text = item.DisplayText
            };
            tile.FlatAppearance.BorderSize = 0;
            AppearanceItem.Normal.ApplyTo(tile);
            item.AppearanceItem.Normal.ApplyTo(tile);
            tile.Click += (s, e) => item.RaiseItemClick();
            return tile;
        }
    }

    public class TileGroup
    {
        public TileGroup()
        {
            Items.Changed += () => Owner?.LayoutTiles();
        }

        internal TileControl Owner { get; set; }

        public ItemCollection<TileItem> Items { get; } = new ItemCollection<TileItem>();
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class TileItemElement
    {
        public string Text { get; set; }
    }

    public class TileItem
    {
        public event TileItemClickEventHandler ItemClick;

        public string Text { get; set; }
        public ItemCollection<TileItemElement> Elements { get; } = new ItemCollection<TileItemElement>();
        public TileItemSize ItemSize { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Text, or else the elements' texts one to a line; with AllowHtmlText on, br tags
        /// become line breaks and other tags are dropped.
        /// </summary>
        internal string DisplayText
        {
            get
            {
                // Elements are simply joined one per line, unlike DevExpress, which places each
                // element by its own alignment within the tile.
                var text = string.IsNullOrEmpty(Text) ? string.Join("\n", Elements.Select(e => e.Text)) : Text;
                if (AllowHtmlText != DefaultBoolean.True) return text;
                // Tags are stripped to plain text in this stub, whereas DevExpress renders them as
                // formatting such as bold or colour.
                return Regex.Replace(Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "");
            }
        }

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new TileItemEventArgs());
        }
    }
}
