// Stand-in for the themed control toolkit the forms are designed with (not served here): each control
// is the matching WinForms control, showing its Values and the palette colours it can show. Text
// colours come from the palette, not from the parent, so each text control starts in ControlText.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        /// <summary>
        /// The mode is held only and picks no palette here, unlike Krypton, where it sets the look
        /// of the form and its controls.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }
        // The window frame belongs to the window manager: its palette is held only.
        public PaletteState StateActive { get; } = new PaletteState(null);
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            ForeColor = SystemColors.ControlText;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Values = new ContentValues(this, image => Image = image);
            StateCommon = new PaletteState(ApplyPalette);
            StateNormal = new PaletteState(ApplyPalette);
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; }
        public PaletteState StateNormal { get; }
        /// <summary>
        /// Disabled colours are held but never applied in this stub, whereas Krypton draws a
        /// disabled button with them.
        /// </summary>
        public PaletteState StateDisabled { get; } = new PaletteState(null);

        void ApplyPalette()
        {
            Color back = PaletteBase.First(StateNormal.Back.Fill, StateCommon.Back.Fill);
            Color fore = PaletteBase.First(StateNormal.Content.ShortText.Color1, StateCommon.Content.ShortText.Color1);
            if (!back.IsEmpty) BackColor = back;
            if (!fore.IsEmpty) ForeColor = fore;
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            ForeColor = SystemColors.ControlText;
            Values = new ContentValues(this, null);
            StateNormal = new PaletteContent(ApplyPalette);
        }

        /// <summary>
        /// The style is held only, whereas in Krypton it picks the label's palette.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
        public ContentValues Values { get; }
        public PaletteContent StateNormal { get; }

        void ApplyPalette()
        {
            if (!StateNormal.ShortText.Color1.IsEmpty) ForeColor = StateNormal.ShortText.Color1;
            if (StateNormal.ShortText.Font != null) Font = StateNormal.ShortText.Font;
        }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this, null);
        }

        public ContentValues Values { get; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            ForeColor = SystemColors.ControlText;
            Values = new ContentValues(this, null);
        }

        public LabelStyle LabelStyle { get; set; }
        public ContentValues Values { get; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            ForeColor = SystemColors.ControlText;
            Values = new ContentValues(this, null);
        }

        public ContentValues Values { get; }
    }

    public class KryptonNumericUpDown : NumericUpDown { }

    public class KryptonTextBox : TextBox { }

    public class KryptonRichTextBox : RichTextBox { }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            StateNormal = new PaletteGridState(ApplyPalette);
        }

        public PaletteGridState StateNormal { get; }
        public PaletteGridState StateDisabled { get; } = new PaletteGridState(null);

        IBindingList boundList;

        // Mono's grid leaves a bound list that goes from empty to one item without a current row;
        // a WinForms grid makes that item current, which raises SelectionChanged.
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (boundList != null) boundList.ListChanged -= BoundListChanged;
            boundList = DataSource as IBindingList;
            if (boundList != null) boundList.ListChanged += BoundListChanged;
        }

        void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    if (CurrentCell == null && Rows.Count > 0 && Columns.Count > 0) CurrentCell = Rows[0].Cells[0];
                }));
            }
        }

        void ApplyPalette()
        {
            if (!StateNormal.Background.Fill.IsEmpty) BackgroundColor = StateNormal.Background.Fill;
            if (!StateNormal.DataCell.Back.Fill.IsEmpty) DefaultCellStyle.BackColor = StateNormal.DataCell.Back.Fill;
            if (!StateNormal.DataCell.Content.Color1.IsEmpty) DefaultCellStyle.ForeColor = StateNormal.DataCell.Content.Color1;
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            StateNormal = new PaletteBack(ApplyPalette);
        }

        public PaletteBack StateNormal { get; }

        public void BeginInit() { }

        public void EndInit() { }

        void ApplyPalette()
        {
            if (!StateNormal.Fill.IsEmpty) BackColor = StateNormal.Fill;
        }
    }

    // A bordered container whose children go into Panel, which fills it inside the border.
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            ResizeRedraw = true;
            ForeColor = SystemColors.ControlText;
            StateNormal = new PaletteState(ApplyPalette);
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            ApplyPalette();
        }

        public KryptonPanel Panel { get; }
        public PaletteState StateNormal { get; }
        public PaletteState StateDisabled { get; } = new PaletteState(null);

        public void BeginInit() { }

        public void EndInit() { }

        // Room around Panel: the border, and a group box's caption.
        protected virtual Padding Frame => StateNormal.Border.Thickness;

        protected virtual Rectangle BorderBounds => ClientRectangle;

        protected void ApplyPalette()
        {
            Padding = Frame;
            if (!StateNormal.Back.Fill.IsEmpty) BackColor = StateNormal.Back.Fill;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StateNormal.Border.Paint(e.Graphics, BorderBounds);
        }
    }

    // A group with its heading as a caption over the top border (none when CaptionVisible is false).
    public class KryptonGroupBox : KryptonGroup
    {
        bool captionVisible = true;

        public KryptonGroupBox()
        {
            Values = new HeaderValues(ApplyPalette);
            ApplyPalette();
        }

        public HeaderValues Values { get; }

        public bool CaptionVisible
        {
            get => captionVisible;
            set
            {
                captionVisible = value;
                ApplyPalette();
            }
        }

        protected override Padding Frame
        {
            get
            {
                Padding frame = base.Frame;
                if (captionVisible) frame.Top = Font.Height + 2;
                return frame;
            }
        }

        protected override Rectangle BorderBounds
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (captionVisible) r = Rectangle.FromLTRB(r.Left, r.Top + Font.Height / 2, r.Right, r.Bottom);
                return r;
            }
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            ApplyPalette();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!captionVisible || string.IsNullOrEmpty(Values.Heading)) return;
            using (var font = new Font(Font, FontStyle.Bold))
            using (var back = new SolidBrush(BackColor))
            {
                Size size = TextRenderer.MeasureText(Values.Heading, font);
                var r = new Rectangle(8, 0, size.Width, Font.Height + 1);
                e.Graphics.FillRectangle(back, r);
                TextRenderer.DrawText(e.Graphics, Values.Heading, font, r, ForeColor);
            }
        }
    }

    // A fixed bar drawn as a line along its length.
    public class KryptonSeparator : Control, ISupportInitialize
    {
        public KryptonSeparator()
        {
            ResizeRedraw = true;
        }

        /// <summary>
        /// This separator stores AllowMove but can't be dragged, unlike Krypton's, which moves and
        /// raises splitter events when AllowMove is set.
        /// </summary>
        public bool AllowMove { get; set; }
        public bool DrawMoveIndicator { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width >= Height)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
            else
                e.Graphics.DrawLine(SystemPens.ControlDark, Width / 2, 0, Width / 2, Height);
        }
    }
}
