// Stand-in for Basic4ppc's runtime library Dbasic.EnhancedControls (outside code, written from its callers in src/).
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
    public interface IEnhancedControl
    {
        void AddRunTimeEvent(string eventName, string subName);
    }

    public class CEnhancedObject
    {
        public Hashtable htShemotAzamim = new Hashtable();
        readonly b4p prog;

        public CEnhancedObject(b4p prog) { this.prog = prog; }

        public object GetControlStringOrRef(string module, string name)
        {
            return prog.htControls[("__" + module + "_" + name).ToLowerInvariant()];
        }

        // Joins a standard event of a control (Click, GotFocus, ...) to the program's sub of that name.
        public void AddRunTimeEvent(object control, string name, string eventName, string subName)
        {
            control.GetType().GetEvent(eventName).AddEventHandler(control, new EventHandler((s, e) => CallSub(subName, e as SubArgs)));
        }

        internal void CallSub(string subName, SubArgs args)
        {
            typeof(b4p).GetMethod(subName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(prog, args == null ? null : args.Values);
        }
    }

    // The values an event hands to its sub.
    public class SubArgs : EventArgs
    {
        public readonly object[] Values;
        public SubArgs(params object[] values) { Values = values; }
    }

    public class CEnhancedForm : Form, IEnhancedControl
    {
        // The Pocket PC's screen under the title bar and the menu.
        static readonly Rectangle Area = new Rectangle(0, 0, 240, 268);
        public bool cancelClose;
        public Graphics graphics;
        public Graphics foreGraphics;
        readonly b4p prog;
        readonly Bitmap background;
        Bitmap foreground;
        string showSub, closeSub;

        public CEnhancedForm(b4p prog)
        {
            this.prog = prog;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            Menu = new MainMenu();
            background = new Bitmap(Area.Width, Area.Height);
            graphics = Graphics.FromImage(background);
            graphics.Clear(BackColor);
        }

        protected override void OnLoad(EventArgs e)
        {
            ClientSize = Area.Size;
            base.OnLoad(e);
        }

        public void AddRunTimeEvent(string eventName, string subName)
        {
            if (eventName == "Show") showSub = subName; else closeSub = subName;
        }

        public bool ForeLayer
        {
            get { return foreground != null; }
            set
            {
                if (!value || foreground != null) return;
                foreground = new Bitmap(Area.Width, Area.Height);
                foreGraphics = Graphics.FromImage(foreground);
                foreGraphics.Clear(prog.transColor);
            }
        }

        public void show()
        {
            if (showSub != null) prog.CEnhancedObject.CallSub(showSub, null);
            if (prog.mainForm == null) prog.mainForm = this;
            else { Show(); BringToFront(); Activate(); }
            prog.shownForm = this;
        }

        public void close() { Hide(); }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            cancelClose = false;
            if (!prog.quitFlag && closeSub != null) prog.CEnhancedObject.CallSub(closeSub, null);
            if (!prog.quitFlag && (cancelClose || this != prog.mainForm))
            {
                e.Cancel = true;
                if (!cancelClose) Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this == prog.mainForm) prog.CloseProgram();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(background, 0, 0);
            if (foreground == null) return;
            using (ImageAttributes clear = new ImageAttributes())
            {
                clear.SetColorKey(prog.transColor, prog.transColor);
                e.Graphics.DrawImage(foreground, Area, 0, 0, Area.Width, Area.Height, GraphicsUnit.Pixel, clear);
            }
        }

        public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
        {
            if (!box) using (Pen pen = new Pen(color)) g.DrawLine(pen, x1, y1, x2, y2);
            else if (fill) using (SolidBrush brush = new SolidBrush(color)) g.FillRectangle(brush, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1) + 1, Math.Abs(y2 - y1) + 1);
            else using (Pen pen = new Pen(color)) g.DrawRectangle(pen, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            Invalidate();
        }

        public void polygon(Graphics g, string[] xs, int xStart, string[] ys, int yStart, int count, Color color, bool fill)
        {
            Point[] points = new Point[count];
            for (int i = 0; i < count; i++)
                points[i] = new Point((int)double.Parse(xs[xStart + i], b4p.cul), (int)double.Parse(ys[yStart + i], b4p.cul));
            if (fill) using (SolidBrush brush = new SolidBrush(color)) g.FillPolygon(brush, points);
            else using (Pen pen = new Pen(color)) g.DrawPolygon(pen, points);
            Invalidate();
        }

        public void drawString(Graphics g, string text, double size, int x1, int y1, int x2, int y2, Color color)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, (float)size))
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, new RectangleF(x1, y1, x2 - x1, y2 - y1));
            Invalidate();
        }
    }

    public class CEnhancedTable : DataGrid
    {
        public DataTable dataTable = new DataTable("table");
        readonly b4p prog;
        readonly DataGridTableStyle style = new DataGridTableStyle();

        public CEnhancedTable(b4p prog)
        {
            this.prog = prog;
            dataTable.Locale = b4p.cul;
            // Names that differ in case are two keys, as the program compares them.
            dataTable.CaseSensitive = true;
            dataTable.DefaultView.AllowNew = false;
            // The device's table keeps its rows in the order they came: the report starts at the first.
            AllowSorting = false;
            ReadOnly = true;
            CaptionVisible = false;
            style.MappingName = dataTable.TableName;
            TableStyles.Add(style);
            DataSource = dataTable.DefaultView;
            // Mono's DataGrid fails and stops taking a current row when the current row is the last and goes: it moves up first.
            dataTable.RowDeleting += (s, e) => { int last = dataTable.DefaultView.Count - 1; if (IsHandleCreated && CurrentRowIndex == last && last > 0) CurrentRowIndex = last - 1; };
        }

        public void AddCol(Type type, string name, int width, bool primaryKey)
        {
            DataColumn column = dataTable.Columns.Add(name, type);
            if (primaryKey) dataTable.PrimaryKey = new DataColumn[] { column };
            style.GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = name, HeaderText = name, Width = width, ReadOnly = true });
            DataSource = null;
            DataSource = dataTable.DefaultView;
        }

        object Typed(int col, object value)
        {
            Type type = dataTable.Columns[col].DataType;
            return value is string && type != typeof(string) ? Convert.ChangeType(value, type, b4p.cul) : value;
        }

        public void AddRow(params object[] values)
        {
            object[] row = new object[values.Length];
            for (int i = 0; i < values.Length; i++) row[i] = Typed(i, values[i]);
            // Mono's DataGrid breaks its current cell when the first row comes while it is bound: it is bound again after.
            bool first = dataTable.Rows.Count == 0;
            if (first) DataSource = null;
            dataTable.Rows.Add(row);
            if (first) DataSource = dataTable.DefaultView;
        }

        public object GetCell(string col, int row, bool asString)
        {
            object value = dataTable.DefaultView[row][col];
            return asString ? Convert.ToString(value, b4p.cul) : value;
        }

        public void SetCell(string col, int row, string value)
        {
            dataTable.DefaultView[row].Row[col] = Typed(dataTable.Columns.IndexOf(col), value);
        }

        string FullPath(string file) { return Path.Combine(prog.b4pdir, file); }

        public void LoadCSV(string file, char separator, bool headers, bool addColumns)
        {
            string[] lines = File.ReadAllLines(FullPath(file), Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] == "") continue;
                ArrayList fields = SplitCSV(lines[i], separator);
                if (i == 0 && headers)
                {
                    if (addColumns) foreach (string field in fields) dataTable.Columns.Add(field);
                    continue;
                }
                AddRow(fields.ToArray());
            }
        }

        static ArrayList SplitCSV(string line, char separator)
        {
            ArrayList fields = new ArrayList();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == separator && !quoted) { fields.Add(field.ToString()); field.Length = 0; }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }

        public void SaveCSV(string file, char separator, bool headers)
        {
            using (StreamWriter writer = new StreamWriter(FullPath(file), false, Encoding.UTF8))
            {
                if (headers)
                {
                    string[] names = new string[dataTable.Columns.Count];
                    for (int c = 0; c < names.Length; c++) names[c] = dataTable.Columns[c].ColumnName;
                    writer.WriteLine(JoinCSV(names, separator));
                }
                foreach (DataRowView row in dataTable.DefaultView)
                {
                    string[] fields = new string[dataTable.Columns.Count];
                    for (int c = 0; c < fields.Length; c++) fields[c] = Convert.ToString(row[c], b4p.cul);
                    writer.WriteLine(JoinCSV(fields, separator));
                }
            }
        }

        static string JoinCSV(string[] fields, char separator)
        {
            for (int i = 0; i < fields.Length; i++)
                if (fields[i].IndexOf(separator) >= 0 || fields[i].IndexOf('"') >= 0)
                    fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
            return string.Join(separator.ToString(), fields);
        }
    }

    public class CEnhancedCombo : ComboBox
    {
        public event EventHandler SelectionChanged;

        public CEnhancedCombo() { DropDownStyle = ComboBoxStyle.DropDownList; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0 && SelectionChanged != null)
                SelectionChanged(this, new SubArgs(SelectedIndex.ToString(b4p.cul), SelectedItem.ToString()));
        }
    }

    public class CEnhancedTextBox : TextBox { }
    public class CEnhancedLabel : Label { }
    public class CEnhancedCheckBox : CheckBox { }
    public class CEnhancedPanel : Panel { }
    public class CEnhancedImage : PictureBox { }

    public class CEnhancedImageButton : Button
    {
        public Image MyBitmap { get { return Image; } set { Image = value; } }
    }

    public class CEnhancedMenu : MenuItem { }
}
