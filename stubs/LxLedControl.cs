// Stand-in for LxLedControl, a third-party LED digit display that no registry serves: a label that
// shows its Text right- or left-aligned, keeping the LED style properties the designer sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class LxLedControl : Label, ISupportInitialize
{
    public enum Alignment { Left, Right }

    public LxLedControl()
    {
        Font = new Font(FontFamily.GenericMonospace, 18F, FontStyle.Bold);
    }

    public Color BackColor_1 { get; set; }
    public Color BackColor_2 { get; set; }
    public float BevelRate { get; set; }
    public Color FadedColor { get; set; }
    public Color FocusedBorderColor { get; set; }
    public int HighlightOpaque { get; set; }
    public int TotalCharCount { get; set; }

    public Alignment TextAlignment
    {
        get { return TextAlign == ContentAlignment.MiddleRight ? Alignment.Right : Alignment.Left; }
        set { TextAlign = value == Alignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
    }

    public void BeginInit() { }
    public void EndInit() { }
}
