// Stand-in for LidorSystems.IntegralUI's style objects (LidorSystems.IntegralUI.Style,
// LidorSystems.IntegralUI.Drawing, LidorSystems.IntegralUI.Lists.Style) that the forms' Designer
// code sets on the lists. They hold the values given; the stand-in lists draw plainly without them.
using System.Drawing;
using System.Drawing.Text;

namespace LidorSystems.IntegralUI.Style
{
    public enum CornerShape { Square, Round }
    public enum LineStyle { None, Solid }

    public class BorderCornerShape
    {
        public CornerShape TopLeft { get; set; }
        public CornerShape TopRight { get; set; }
        public CornerShape BottomLeft { get; set; }
        public CornerShape BottomRight { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Drawing
{
    public class Margin
    {
        public Margin(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Lists.Style
{
    public class ListColumnFormatStyle
    {
        public LidorSystems.IntegralUI.Style.BorderCornerShape HeaderBorderCornerShape { get; set; }
    }

    public class ListViewGroupFormatStyle
    {
        public Font HeaderFont { get; set; }
        public TextRenderingHint TextRendering { get; set; }
    }

    public class ListViewGroupColorStyle
    {
        public Color HeaderTextColor { get; set; }
    }

    public class ListItemFormatStyle
    {
        public TextRenderingHint TextRendering { get; set; }
        public LidorSystems.IntegralUI.Style.LineStyle UnderlineStyle { get; set; }
        public LidorSystems.IntegralUI.Drawing.Margin Padding { get; set; }
    }
}
