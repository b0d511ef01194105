using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal enum DividerCap
{
    None
}

internal enum DividerAlignment
{
    Center,
    Horizontal
}

/// <summary>
/// A divider: the control's area filled with a gradient from StartColor to EndColor.
/// </summary>
internal sealed class AccentLine : Control
{
    public DividerCap CapStyle { get; set; }

    public DividerAlignment LineAlignment { get; set; }

    public Color StartColor { get; set; }

    public Color EndColor { get; set; }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (Width < 1 || Height < 1)
            return;
        using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width + 1, Height + 1), StartColor, EndColor, LinearGradientMode.Horizontal))
        {
            e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
