// Stand-in for DevExpress's LayoutControl, which no registry here serves: each item's control
// placed at the item's location and size, with its caption beside it, on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public class LayoutAppearances
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;

        public LayoutAppearances Appearance { get; } = new LayoutAppearances();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                root.Owner = this;
                LayoutItems();
            }
        }

        /// <summary>
        /// Places each item's control, and its caption when TextVisible is on, in the item's
        /// bounds; an item with Visibility Never is hidden with its control.
        /// </summary>
        internal void LayoutItems()
        {
            // Only LayoutControlItems directly in the root group are placed here. Nested groups
            // and their items are skipped, unlike DevExpress, which lays out the whole item tree.
            var items = root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null).ToList();
            foreach (var item in items.Where(i => i.TextVisible))
            {
                if (item.Caption == null)
                {
                    item.Caption = new Label { AutoSize = true };
                    root.AppearanceItemCaption.ApplyTo(item.Caption);
                    Controls.Add(item.Caption);
                }
                item.Caption.Text = item.Text;
            }
            // One caption column, wide enough for the longest caption.
            var captionWidth = items.Where(i => i.TextVisible).Select(i => Math.Max(i.TextSize.Width, i.Caption.PreferredWidth) + 5).DefaultIfEmpty(0).Max();
            foreach (var item in items)
            {
                var visible = item.Visibility != LayoutVisibility.Never;
                var textWidth = item.TextVisible ? captionWidth : 0;
                var height = item.Size.Height - item.Spacing.Top - item.Spacing.Bottom;
                if (item.TextVisible)
                {
                    item.Caption.Location = new Point(item.Location.X, item.Location.Y + item.Spacing.Top + (height - item.Caption.PreferredHeight) / 2);
                    item.Caption.Visible = visible;
                }
                // Each control is put at its item's own Location and Size. MinSize,
                // SizeConstraintsType and FillControlToClientArea are ignored, unlike DevExpress,
                // which derives item bounds from the layout tree and these constraints.
                item.Control.Bounds = new Rectangle(item.Location.X + textWidth + 2, item.Location.Y + item.Spacing.Top + 2,
                    item.Size.Width - textWidth - 4, height - 4);
                item.Control.Visible = visible;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (root != null) LayoutItems();
        }
    }

    public abstract class BaseLayoutItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public LayoutControlGroup()
        {
            Items.Changed += () =>
            {
                foreach (var item in Items.OfType<LayoutControlItem>()) item.Group = this;
                Owner?.LayoutItems();
            };
        }

        internal LayoutControl Owner { get; set; }

        public ItemCollection<BaseLayoutItem> Items { get; } = new ItemCollection<BaseLayoutItem>();
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// Ignored in this stub; DevExpress draws the group's border and caption when this is true.
        /// </summary>
        public bool GroupBordersVisible { get; set; }
        public Utils.Padding Padding { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        private LayoutVisibility visibility;

        internal Label Caption { get; set; }
        internal LayoutControlGroup Group { get; set; }

        public Control Control { get; set; }
        public bool FillControlToClientArea { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Spacing { get; set; }

        /// <summary>
        /// Takes effect at once, also after the layout is shown.
        /// </summary>
        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Group?.Owner?.LayoutItems();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never
    }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}
