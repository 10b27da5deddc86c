// Stand-in for DevExpress's BarManager, which no registry here serves: bars of buttons docked at
// the top of the form, built on a WinForms ToolStrip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Top
    }

    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// On EndInit each bar docked at the top becomes a strip of its items' buttons, in link order,
    /// inside the top dock control of Form.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public ItemCollection<Bar> Bars { get; } = new ItemCollection<Bar>();
        public ItemCollection<BarDockControl> DockControls { get; } = new ItemCollection<BarDockControl>();
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            var topDock = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
            // This stub builds only top-docked bars and ignores DockRow, DockCol, MainMenu and
            // OptionsBar. DevExpress docks bars on every edge and places them by row and column.
            foreach (var bar in Bars.Where(b => b.DockStyle == BarDockStyle.Top))
            {
                foreach (var link in bar.LinksPersistInfo)
                {
                    var item = link.Item;
                    // Buttons always show both caption and glyph here, whatever PaintStyle says.
                    // In DevExpress, a Standard item on a toolbar shows only its glyph when it has
                    // one.
                    var button = new ToolStripButton(item.Caption, item.Glyph) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
                    button.Click += (s, e) => item.RaiseItemClick();
                    bar.Strip.Items.Add(button);
                }
                topDock?.Controls.Add(bar.Strip);
            }
        }
    }

    public class Bar
    {
        internal ToolStrip Strip { get; } = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }

        public bool Visible
        {
            get { return Strip.Visible; }
            set { Strip.Visible = value; }
        }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        public event ItemClickEventHandler ItemClick;

        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// Sizes itself to the bars it holds, so a hidden bar leaves no gap.
    /// </summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }
}
