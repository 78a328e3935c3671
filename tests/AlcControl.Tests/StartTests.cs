/*
 * These tests check a fresh start: frmBasic's default values, the five built-in drinks of
 * tblDrinks, and that each screen's icon bar opens each other screen.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsDefaultsAndBuiltInDrinks()
    {
        using (App app = new App())
        {
            Assert.Equal("Základní údaje", app.Text("frmBasic", "lbBasic"));
            Assert.Equal(new[] { "Muž", "85", "kg", "Střední" },
                new[] { "cbGender", "tbWeight", "cbJednotkaH", "cbBodyType" }.Select(c => app.Text("frmBasic", c)));
            Assert.Null(app.Click("frmBasic", "btnDrink"));
            Assert.Equal(new[] { "Pivo 10°;4;500", "Pivo 12°;5;500", "Víno;12;200", "Fernet;42;50", "Slivovice;53;20" },
                app.Rows("frmDrink", "tblDrinks"));
        }
    }

    [Fact]
    public void IconBarOfEachScreenOpensTheOtherScreens()
    {
        string[] screens = { "frmBasic", "frmDrink", "frmTimetable", "frmReport" };
        string[] buttons = { "btnBasic", "btnDrink", "btnTimetable", "btnReport" };
        // A button's name is the target's icon name plus the suffix of the screen it sits on, e.g.
        // btnReport1 on frmDrink.
        string[] bars = { "", "1", "2", "3" };
        using (App app = new App())
        {
            for (int from = 0; from < 4; from++)
            {
                // Shows the screen under test. For frmBasic this changes nothing.
                app.Click("frmBasic", buttons[from]);
                for (int to = 0; to < 4; to++)
                {
                    if (to == from) continue;
                    Form target = App.Find(screens[to]);
                    // The target is hidden first, so the check after the click proves the click
                    // itself showed it, since Find lists only visible forms.
                    if (target != null) app.Ui(() => { target.Hide(); return 0; });
                    Assert.Null(app.Click(screens[from], buttons[to] + bars[from]));
                    Assert.NotNull(App.Find(screens[to]));
                }
            }
        }
    }
}
