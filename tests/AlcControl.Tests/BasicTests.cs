/*
 * These tests drive the main screen through App: how the weight field reads its text when focus
 * leaves it, how ticked settings are written to alc.ini on quit and read back on the next start,
 * and how quitting asks its question from every screen. Each test starts its own App. A default
 * App deletes drinks.csv and alc.ini first, so a test sees only the files it writes itself.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class BasicTests
{
    /// <summary>
    /// The exact question every quit path opens; tests compare message box texts against it.
    /// </summary>
    const string Quit = "Ukončit aplikaci AlcControl 2.0?";

    /// <summary>
    /// Sets the weight text and focuses the box in one UI call, then moves focus to cbGender
    /// through Act so the program handles the box losing focus. Returns the text of any message box
    /// that opens, or null.
    /// </summary>
    static string Leave(App app, string weight)
    {
        // Focus's bool is returned only because Ui needs a value to hand back.
        app.Ui(() => { TextBox box = App.Get<TextBox>("frmBasic", "tbWeight"); box.Text = weight; return box.Focus(); });
        return app.Act(() => App.Get<Control>("frmBasic", "cbGender").Focus());
    }

    [Fact]
    public void WeightTakesCommaAsPointAndRefusesNoNumber()
    {
        using (App app = new App())
        {
            // A comma passes with no box, and the box then shows a point: "85,5" becomes "85.5".
            Assert.Null(Leave(app, "85,5"));
            Assert.Equal("85.5", app.Text("frmBasic", "tbWeight"));
            Assert.Equal("Zadaná hmotnost není číslo!", Leave(app, "abc"));
            // OK closes the error box, and no further box follows.
            Assert.Null(app.Answer("OK"));
        }
    }

    [Fact]
    public void TickedSettingsAreWrittenOnQuitAndShownOnNextStart()
    {
        string[] combos = { "cbGender", "cbJednotkaH", "cbBodyType" };
        using (App app = new App())
        {
            app.Ui(() =>
            {
                // Gender and unit get index 1 and body type gets index 0. The Checked assignment
                // gives Ui its result.
                for (int i = 0; i < 3; i++) App.Get<ComboBox>("frmBasic", combos[i]).SelectedIndex = i == 2 ? 0 : 1;
                App.Get<TextBox>("frmBasic", "tbWeight").Text = "70";
                return App.Get<CheckBox>("frmBasic", "cbxIni").Checked = true;
            });
            Assert.Equal(Quit, app.Menu("frmBasic", "mnExit"));
            Assert.Null(app.Answer("Yes"));
            // Answering Yes ends the program's thread within Ended's ten seconds.
            Assert.True(app.Ended);
        }
        // The ini holds one line of four ';'-separated values in this order: gender index 1,
        // weight 70, unit index 1, body type index 0.
        Assert.Equal("1;70;1;0", File.ReadAllText(Path.Combine(App.Dir, "alc.ini")).Trim());
        // App(false) keeps alc.ini, so this start reads it and shows the items at the saved
        // indexes.
        using (App app = new App(false))
            Assert.Equal(new[] { "Žena", "70", "lb", "Štíhlá" },
                new[] { "cbGender", "tbWeight", "cbJednotkaH", "cbBodyType" }.Select(c => app.Text("frmBasic", c)));
    }

    [Fact]
    public void QuitAsksOnEveryScreenNoKeepsRunningYesSavesDrinksAndEnds()
    {
        string[] screens = { "frmBasic", "frmDrink", "frmTimetable", "frmReport" };
        string[] icons = { "btnBasic", "btnDrink", "btnTimetable", "btnReport" };
        using (App app = new App())
        {
            for (int i = 0; i < 4; i++)
            {
                app.Click("frmBasic", icons[i]);
                // frmBasic's exit item has no suffix, and the others add the screen's index, e.g.
                // mnExit2 on frmTimetable.
                Assert.Equal(Quit, app.Menu(screens[i], "mnExit" + (i == 0 ? "" : i.ToString())));
                Assert.Null(app.Answer("No"));
                // Answering No leaves the screen open and shown.
                Assert.NotNull(App.Find(screens[i]));
            }
            // Closing frmDrink from its window asks the same question. Answering No hides the
            // form, so Find, which lists only visible forms, gives null. The icon then shows it
            // again.
            Assert.Equal(Quit, app.Act(() => App.Find("frmDrink").Close()));
            Assert.Null(app.Answer("No"));
            Assert.Null(App.Find("frmDrink"));
            Assert.Null(app.Click("frmBasic", "btnDrink"));
            Assert.NotNull(App.Find("frmDrink"));
            Assert.Equal(Quit, app.Act(() => App.Find("frmDrink").Close()));
            Assert.Null(app.Answer("Yes"));
            Assert.True(app.Ended);
        }
        // Five lines are the five built-in drinks, saved on quit. No ini is expected because this
        // test never ticks cbxIni.
        Assert.Equal(5, File.ReadAllLines(Path.Combine(App.Dir, "drinks.csv")).Length);
        Assert.False(File.Exists(Path.Combine(App.Dir, "alc.ini")));
    }
}
