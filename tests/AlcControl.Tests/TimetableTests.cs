/*
 * Drives the drinking-timetable window and its report through the App harness and checks the combo
 * lists, the table rows, the delete prompts, the report values and the pixels of the drawn curve.
 * Each test opens its own App, reaches the timetable from the basic, drink or report window, and
 * adds rows with Add. Add picks combo indexes and does not type values. Results are read back as
 * text through Text, Rows and the string Click returns, which the tests compare with prompt text
 * or null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class TimetableTests
{
    static string[] Items(App app, string combo)
    {
        return app.Ui(() => App.Get<ComboBox>("frmTimetable", combo).Items.Cast<object>().Select(o => o.ToString()).ToArray());
    }

    static void Pick(App app, string combo, int index) { app.Ui(() => App.Get<ComboBox>("frmTimetable", combo).SelectedIndex = index); }

    /// <summary>
    /// The hour index is the hour and the minute index counts five-minute steps. So Add(app, 9, 1,
    /// 3) picks 9:05 and the fourth drink, Fernet.
    /// </summary>
    static string Add(App app, int hour, int fives, int drink)
    {
        Pick(app, "cbHH", hour);
        Pick(app, "cbMM", fives);
        Pick(app, "cbNapoj", drink);
        return app.Click("frmTimetable", "btnAddD");
    }

    // Adds a drink through the drink screen's panel.
    static void AddDrink(App app, string name, string percent, string ml)
    {
        app.Click("frmBasic", "btnDrink");
        app.Click("frmDrink", "btnAdd");
        DrinkTests.Fill(app, name, percent, ml);
        app.Click("frmDrink", "btnOK");
    }

    [Fact]
    public void TimetablePresetsNowListsDrinksAndVolumesAndAddsRows()
    {
        using (App app = new App())
        {
            AddDrink(app, "Medovina", "13", "75");
            DateTime before = DateTime.Now;
            app.Click("frmDrink", "btnTimetable1");
            DateTime after = DateTime.Now;
            string shown = app.Text("frmTimetable", "cbHH") + ":" + app.Text("frmTimetable", "cbMM");
            // The time shown is rounded down to five minutes, so 14:37 gives "14:35". Both clock
            // readings are accepted in case the click crosses a five-minute boundary.
            Assert.Contains(shown, new[] { before, after }.Select(t => t.Hour + ":" + t.Minute / 5 * 5));
            Assert.Equal(new[] { "Pivo 10°", "Pivo 12°", "Víno", "Fernet", "Slivovice", "Medovina" }, Items(app, "cbNapoj"));
            Assert.Equal(new[] { "20", "40", "50", "75", "100", "200", "300", "500" }, Items(app, "cbObjem"));
            // The first drink is preselected, so its 500 ml is shown. Picking index 5, the drink
            // added above, switches the volume to its 75 ml.
            Assert.Equal("500", app.Text("frmTimetable", "cbObjem"));
            Pick(app, "cbNapoj", 5);
            Assert.Equal("75", app.Text("frmTimetable", "cbObjem"));
            Assert.Null(Add(app, 9, 1, 3));
            Assert.Null(Add(app, 23, 11, 2));
            // Each row is time;drink;volume, with the volume taken from the chosen drink.
            Assert.Equal(new[] { "9:05;Fernet;50", "23:55;Víno;200" }, app.Rows("frmTimetable", "tblTimetable"));
        }
    }

    [Fact]
    public void DeleteRowAsksAndEmptyTimetableHasNothingToDelete()
    {
        using (App app = new App())
        {
            app.Click("frmBasic", "btnTimetable");
            // With no rows, delete reports the message at once and needs only OK.
            Assert.Equal("Není co smazat!", app.Click("frmTimetable", "btnDeleteD"));
            Assert.Null(app.Answer("OK"));
            Add(app, 20, 0, 0);
            Add(app, 21, 0, 2);
            // Selecting row 1, the 21:00 Víno row, makes the prompt name that drink.
            app.Ui(() => App.Get<DataGrid>("frmTimetable", "tblTimetable").CurrentCell = new DataGridCell(1, 0));
            Assert.Equal("Skutečně smazat nápoj: Víno?", app.Click("frmTimetable", "btnDeleteD"));
            // Answering No must leave both rows in place.
            Assert.Null(app.Answer("No"));
            Assert.Equal(2, app.Rows("frmTimetable", "tblTimetable").Length);
            app.Click("frmTimetable", "btnDeleteD");
            Assert.Null(app.Answer("Yes"));
            Assert.Equal(new[] { "20:00;Pivo 10°;500" }, app.Rows("frmTimetable", "tblTimetable"));
        }
    }

    // The highest level and the time of sobriety that the report shows.
    static string[] Report(App app) { return new[] { app.Text("frmReport", "lbMaxH"), app.Text("frmReport", "lbZTime") }; }

    // Clicks the timetable's column header at x, as the user does.
    static void Header(App app, int x)
    {
        // Ui takes a function with a result, so the lambda returns x.
        app.Ui(() =>
        {
            DataGrid grid = App.Get<DataGrid>("frmTimetable", "tblTimetable");
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });
            return x;
        });
    }

    static Bitmap Screen(App app)
    {
        return app.Ui(() =>
        {
            Form report = App.Find("frmReport");
            // Refresh repaints before the copy, because CopyFromScreen reads what is on screen.
            // The report must be visible and uncovered.
            report.Refresh();
            Rectangle area = report.RectangleToScreen(report.ClientRectangle);
            Bitmap shot = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            return shot;
        });
    }

    /// <summary>
    /// Counts the pixels in area that match. The area must lie inside the bitmap, or GetPixel
    /// throws.
    /// </summary>
    static int Count(Bitmap shot, Rectangle area, Func<Color, bool> match)
    {
        int n = 0;
        for (int x = area.Left; x < area.Right; x++)
            for (int y = area.Top; y < area.Bottom; y++)
                if (match(shot.GetPixel(x, y))) n++;
        return n;
    }

    [Fact]
    public void ReportShowsHighestLevelSoberTimeAndCurve()
    {
        using (App app = new App())
        {
            app.Click("frmBasic", "btnReport");
            // Before any drink, both values show "-".
            Assert.Equal(new[] { "-", "-" }, Report(app));
            app.Click("frmReport", "btnTimetable3");
            Add(app, 20, 0, 1);
            Assert.Null(app.Click("frmTimetable", "btnReport2"));
            Assert.Equal(new[] { "0.33", "22:45" }, Report(app));
            app.Click("frmReport", "btnTimetable3");
            Add(app, 21, 0, 3);
            Header(app, 120);
            Assert.Null(app.Click("frmTimetable", "btnReport2"));
            // The 21:00 Fernet raises the peak to 0.49 and pushes sobriety past midnight to 1:05.
            // The header click before it changes only the table.
            Assert.Equal(new[] { "0.49", "1:05" }, Report(app));

            Bitmap shot = Screen(app);
            Assert.Equal(Color.White.ToArgb(), shot.GetPixel(230, 100).ToArgb());
            Assert.Equal(Color.Cyan.ToArgb(), shot.GetPixel(200, 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(20, 100).ToArgb());
            // More than 200 pixels of the 255,0,128 curve colour must fall inside the plot
            // rectangle.
            Assert.True(Count(shot, new Rectangle(21, 41, 200, 120), c => c.ToArgb() == Color.FromArgb(255, 0, 128).ToArgb()) > 200);
            Assert.True(Count(shot, new Rectangle(5, 152, 11, 16), c => c.R < 200) > 5);
        }
    }

    [Fact]
    public void ReportCountsADrinkAfterMidnightOnTheNextDay()
    {
        using (App app = new App())
        {
            app.Click("frmBasic", "btnTimetable");
            Add(app, 23, 0, 1);
            // The 1:00 drink is taken as following the 23:00 one on the next day. Its alcohol
            // therefore adds to the earlier level, giving 0.42 and 4:31.
            Add(app, 1, 0, 1);
            app.Click("frmTimetable", "btnReport2");
            Assert.Equal(new[] { "0.42", "4:31" }, Report(app));
        }
    }

    [Fact]
    public void ReportOfNoAlcoholEndsAtItsTimeAndNeedsAWeight()
    {
        using (App app = new App())
        {
            AddDrink(app, "Nealko", "0", "500");
            app.Click("frmDrink", "btnTimetable1");
            Add(app, 20, 0, 5);
            Assert.Null(app.Click("frmTimetable", "btnReport2"));
            // A 0 % drink gives a peak of "0", and the sober time equals the drink's own time.
            Assert.Equal(new[] { "0", "20:00" }, Report(app));
            // With a weight of 0, the report shows no values, yet opening it raises no prompt.
            app.Ui(() => App.Get<TextBox>("frmBasic", "tbWeight").Text = "0");
            app.Click("frmReport", "btnTimetable3");
            Assert.Null(app.Click("frmTimetable", "btnReport2"));
            Assert.Equal(new[] { "-", "-" }, Report(app));
        }
    }
}
