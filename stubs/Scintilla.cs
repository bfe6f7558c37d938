// Stand-in for ScintillaNET 2.x's Scintilla editor. ScintillaNET 2.x is not served by NuGet, and it
// drives Windows' SciLexer.dll. This one is a RichTextBox, so editing is real. There is no lexer here,
// so there is no syntax colouring on this machine and no nasm.xml or Powershell.xml is needed:
// Configure() and the margin and style settings only keep their values. Markers are real: each line
// keeps its markers, and a line that carries a marker shows its text in that marker's ForeColor (Mono's
// RichTextBox draws SelectionColor but not SelectionBackColor) until its markers are deleted.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum MarginType
    {
        Symbol
    }

    public enum MarkerSymbol
    {
        Arrows
    }

    public class Margin
    {
        public int Width { get; set; }
        public bool IsMarkerMargin { get; set; }
        public MarginType Type { get; set; }
    }

    public class Marker
    {
        public MarkerSymbol Symbol { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Style
    {
        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// Margins, markers and styles by number; each number keeps its own settings.
    /// </summary>
    public class SettingCollection<T> where T : new()
    {
        private Dictionary<int, T> items = new Dictionary<int, T>();

        public T this[int index]
        {
            get
            {
                T item;
                if (!this.items.TryGetValue(index, out item))
                {
                    item = new T();
                    this.items[index] = item;
                }
                return item;
            }
        }
    }

    public class ConfigurationManager
    {
        public string CustomLocation { get; set; }
        public string Language { get; set; }

        public void Configure()
        {
        }
    }

    public class Scrolling
    {
        private Scintilla owner;

        internal Scrolling(Scintilla owner)
        {
            this.owner = owner;
        }

        public ScrollBars ScrollBars
        {
            get { return (ScrollBars)this.owner.ScrollBars; }
            set { this.owner.ScrollBars = (RichTextBoxScrollBars)value; }
        }

        public int XOffset { get; set; }
    }

    public class Line
    {
        private Scintilla owner;
        private int index;

        internal Line(Scintilla owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public void AddMarker(int marker)
        {
            this.owner.MarkersOf(this.index).Add(marker);
            this.owner.ColourLine(this.index);
        }

        public void DeleteMarker(int marker)
        {
            this.owner.MarkersOf(this.index).Remove(marker);
            this.owner.ColourLine(this.index);
        }
    }

    public class LineCollection
    {
        private Scintilla owner;

        internal LineCollection(Scintilla owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return this.owner.TextLines.Length; }
        }

        public Line this[int index]
        {
            get { return new Line(this.owner, index); }
        }
    }

    public class Scintilla : RichTextBox
    {
        private Dictionary<int, List<int>> markersOfLines = new Dictionary<int, List<int>>();

        public Scintilla()
        {
            this.Margins = new SettingCollection<Margin>();
            this.Markers = new SettingCollection<Marker>();
            this.Styles = new SettingCollection<Style>();
            this.ConfigurationManager = new ConfigurationManager();
            this.Scrolling = new Scrolling(this);
            this.Lines = new LineCollection(this);
            this.WordWrap = false;
        }

        public SettingCollection<Margin> Margins { get; private set; }
        public SettingCollection<Marker> Markers { get; private set; }
        public SettingCollection<Style> Styles { get; private set; }
        public ConfigurationManager ConfigurationManager { get; private set; }
        public Scrolling Scrolling { get; private set; }
        public new LineCollection Lines { get; private set; }

        internal string[] TextLines
        {
            get { return base.Lines; }
        }

        internal List<int> MarkersOf(int line)
        {
            List<int> markers;
            if (!this.markersOfLines.TryGetValue(line, out markers))
            {
                markers = new List<int>();
                this.markersOfLines[line] = markers;
            }
            return markers;
        }

        /// <summary>
        /// Shows the line in the colour of its newest marker, or in the editor's ForeColor when it has none.
        /// </summary>
        internal void ColourLine(int line)
        {
            string[] lines = base.Lines;
            if (line < 0 || line >= lines.Length)
            {
                return;
            }
            List<int> markers = this.MarkersOf(line);
            Color colour = markers.Count > 0 ? this.Markers[markers[markers.Count - 1]].ForeColor : this.ForeColor;
            int start = this.SelectionStart;
            int length = this.SelectionLength;
            this.Select(this.GetFirstCharIndexFromLine(line), lines[line].Length);
            this.SelectionColor = colour;
            this.Select(start, length);
        }
    }
}
