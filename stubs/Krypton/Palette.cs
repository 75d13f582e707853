// Stand-in for the themed control toolkit the forms are designed with (not served here): the enums
// the designer code sets, the palette parts that hold colours, and the text/heading value holders.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, Office2010Silver }

    [Flags]
    public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8, All = Top | Bottom | Left | Right }

    // The designer casts its values from numbers; this stand-in draws every colour solid.
    public enum PaletteColorStyle { }

    public enum PaletteGraphicsHint { None }

    public enum PaletteImageEffect { Normal }

    public enum InheritBool { Inherit, True, False }

    public enum LabelStyle { NormalControl, NormalPanel }

    public enum HeaderStyle { DockInactive }

    // A palette part: each change tells its control (if any) to apply the palette again.
    public abstract class PaletteBase
    {
        protected readonly Action Changed;

        protected PaletteBase(Action changed)
        {
            Changed = changed;
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke();
        }

        internal static Color First(Color color, Color fallback) => color.IsEmpty ? fallback : color;
    }

    public class PaletteBack : PaletteBase
    {
        Color color1, color2;
        float colorAngle;
        PaletteColorStyle colorStyle;
        InheritBool draw;

        public PaletteBack(Action changed) : base(changed) { }

        public Color Color1 { get => color1; set => Set(ref color1, value); }
        public Color Color2 { get => color2; set => Set(ref color2, value); }
        public float ColorAngle { get => colorAngle; set => Set(ref colorAngle, value); }
        public PaletteColorStyle ColorStyle { get => colorStyle; set => Set(ref colorStyle, value); }
        public InheritBool Draw { get => draw; set => Set(ref draw, value); }

        // The colour to fill with, or Empty when none is set or drawing is switched off.
        internal Color Fill => draw == InheritBool.False ? Color.Empty : color1;
    }

    public class PaletteBorder : PaletteBack
    {
        PaletteDrawBorders drawBorders = PaletteDrawBorders.All;
        PaletteGraphicsHint graphicsHint;
        int rounding;

        public PaletteBorder(Action changed) : base(changed) { }

        public PaletteDrawBorders DrawBorders { get => drawBorders; set => Set(ref drawBorders, value); }
        public PaletteGraphicsHint GraphicsHint { get => graphicsHint; set => Set(ref graphicsHint, value); }
        /// <summary>
        /// Rounding is held only, so corners stay square here, whereas Krypton rounds them by this
        /// many pixels.
        /// </summary>
        public int Rounding { get => rounding; set => Set(ref rounding, value); }

        // One pixel on each side the border is drawn on.
        internal Padding Thickness => Draw == InheritBool.False ? Padding.Empty : new Padding(
            Side(PaletteDrawBorders.Left), Side(PaletteDrawBorders.Top), Side(PaletteDrawBorders.Right), Side(PaletteDrawBorders.Bottom));

        int Side(PaletteDrawBorders side) => (drawBorders & side) != 0 ? 1 : 0;

        internal void Paint(Graphics g, Rectangle r)
        {
            Padding t = Thickness;
            using (var pen = new Pen(First(Color1, SystemColors.ControlDark)))
            {
                if (t.Top > 0) g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                if (t.Bottom > 0) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                if (t.Left > 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                if (t.Right > 0) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
        }
    }

    public class PaletteText : PaletteBase
    {
        Color color1, color2;
        Font font;

        public PaletteText(Action changed) : base(changed) { }

        public Color Color1 { get => color1; set => Set(ref color1, value); }
        public Color Color2 { get => color2; set => Set(ref color2, value); }
        public Font Font { get => font; set => Set(ref font, value); }
    }

    public class PaletteImage : PaletteBase
    {
        PaletteImageEffect effect;

        public PaletteImage(Action changed) : base(changed) { }

        public PaletteImageEffect Effect { get => effect; set => Set(ref effect, value); }
    }

    // Content of a label, button or header: its short and long texts; a grid cell's colour is its own.
    public class PaletteContent : PaletteText
    {
        Padding padding = new Padding(-1);

        public PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteText(changed);
            LongText = new PaletteText(changed);
            Image = new PaletteImage(changed);
        }

        public PaletteText ShortText { get; }
        public PaletteText LongText { get; }
        public PaletteImage Image { get; }
        // -1 on a side means the default spacing.
        public Padding Padding { get => padding; set => Set(ref padding, value); }
    }

    public class PaletteState : PaletteBase
    {
        public PaletteState(Action changed) : base(changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    public class PaletteHeaderGroupState : PaletteState
    {
        InheritBool overlayHeaders;

        public PaletteHeaderGroupState(Action changed) : base(changed)
        {
            HeaderPrimary = new PaletteState(changed);
            HeaderSecondary = new PaletteState(changed);
        }

        public PaletteState HeaderPrimary { get; }
        public PaletteState HeaderSecondary { get; }
        public InheritBool OverlayHeaders { get => overlayHeaders; set => Set(ref overlayHeaders, value); }
    }

    public class PaletteGridState : PaletteBase
    {
        public PaletteGridState(Action changed) : base(changed)
        {
            Background = new PaletteBack(changed);
            DataCell = new PaletteState(changed);
        }

        public PaletteBack Background { get; }
        public PaletteState DataCell { get; }
    }

    // Values of a button, label or check box: Text is the control's own Text.
    public class ContentValues
    {
        readonly Control owner;
        readonly Action<Image> showImage;
        Image image;

        internal ContentValues(Control owner, Action<Image> showImage)
        {
            this.owner = owner;
            this.showImage = showImage;
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        /// <summary>
        /// Extra text is held only and the stub never shows it, while Krypton draws it beside Text
        /// in the long-text style.
        /// </summary>
        public string ExtraText { get; set; }
        public Image Image
        {
            get => image;
            set
            {
                image = value;
                // Only a button shows its image; for a label or check box it is held only, while
                // Krypton draws it beside the text.
                showImage?.Invoke(value);
            }
        }
        /// <summary>
        /// This colour is held only, while Krypton draws it as transparent in the image.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
    }

    // Values of a group box or header group: the heading and its image.
    public class HeaderValues
    {
        readonly Action changed;
        string heading;
        Image image;

        internal HeaderValues(Action changed)
        {
            this.changed = changed;
        }

        public string Heading
        {
            get => heading;
            set
            {
                heading = value;
                changed();
            }
        }
        public Image Image
        {
            get => image;
            set
            {
                image = value;
                changed();
            }
        }
        public string Description { get; set; }
        public Color ImageTransparentColor { get; set; }
    }
}
