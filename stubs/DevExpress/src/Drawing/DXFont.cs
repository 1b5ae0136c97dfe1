// Stand-in for DevExpress Drawing: a font description, turned into a System.Drawing font where drawn.
using System;
using System.Drawing;

namespace DevExpress.Drawing {
    [Flags]
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    public enum DXStringTrimming { None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class DXFont {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }

        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public bool Bold => (Style & DXFontStyle.Bold) != 0;

        public Font ToFont() => new Font(Name, Size, (FontStyle)(int)Style);

        public static implicit operator Font(DXFont font) => font?.ToFont();
    }
}
