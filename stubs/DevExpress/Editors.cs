// Stand-in for DevExpress's editors, which no registry here serves: buttons, labels, text
// boxes, a split container and a progress panel, built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        Horizontal
    }

    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject().Follow(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }

        public BorderStyles ButtonStyle
        {
            get { return FlatStyle == FlatStyle.Flat ? BorderStyles.NoBorder : BorderStyles.Default; }
            set
            {
                FlatStyle = value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = 0;
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject().Follow(this);
        }

        public AppearanceObject Appearance { get; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public object StyleController { get; set; }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.Blue;
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        /// <summary>
        /// In this stub, any click on the label raises HyperlinkClick, and the whole text is blue.
        /// DevExpress raises the event only for a click on a link marked in the text.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs());
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Appearance.Follow(this);
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public object StyleController { get; set; }
    }

    public class SplitGroupPanel : Panel
    {
        public int MinSize { get; set; }
    }

    /// <summary>
    /// Panel1 beside Panel2 (Horizontal), or over it, with a splitter between; PanelVisibility
    /// shows one panel alone or both.
    /// </summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        private readonly Splitter splitter = new Splitter();
        private bool horizontal = true;
        private int splitterPosition = 100;
        private SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2);
            Controls.Add(splitter);
            Controls.Add(Panel1);
            UpdatePanels();
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; UpdatePanels(); }
        }

        /// <summary>
        /// Dragging the splitter resizes Panel1 but leaves SplitterPosition unchanged here, and
        /// MinSize is never applied. In DevExpress, SplitterPosition follows the drag and the
        /// panels keep their minimum sizes.
        /// </summary>
        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; UpdatePanels(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; UpdatePanels(); }
        }

        private void UpdatePanels()
        {
            var dock = horizontal ? DockStyle.Left : DockStyle.Top;
            splitter.Dock = dock;
            Panel1.Dock = panelVisibility == SplitPanelVisibility.Panel1 ? DockStyle.Fill : dock;
            if (horizontal) Panel1.Width = splitterPosition; else Panel1.Height = splitterPosition;
            Panel1.Visible = panelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = panelVisibility != SplitPanelVisibility.Panel1;
            splitter.Visible = panelVisibility == SplitPanelVisibility.Both;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Warning
    }

    public class ErrorInfo
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    /// <summary>
    /// A row object that tells the grid what is wrong with it and its properties.
    /// </summary>
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }

    /// <summary>
    /// An error mark with its text beside a control; null or "" clears it.
    /// </summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }

        public void SetError(Control control, string errorText)
        {
            // Shown left of the control, so that a button beside it can't hide the mark.
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(control, errorText ?? "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// Shows a caption over a description.
    /// </summary>
    public class ProgressPanel : Panel
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly Label description = new Label { Dock = DockStyle.Fill };

        /// <summary>
        /// Only the two texts are shown here. The DevExpress ProgressPanel also shows an animated
        /// wait indicator beside them.
        /// </summary>
        public ProgressPanel()
        {
            Controls.Add(description);
            Controls.Add(caption);
            caption.Font = new Font(Font, FontStyle.Bold);
            Appearance = new AppearanceObject().Follow(this);
        }

        public AppearanceObject Appearance { get; }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }
    }
}
