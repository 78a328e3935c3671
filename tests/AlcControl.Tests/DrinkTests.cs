/*
 * These tests drive the drinks screen: adding, editing and deleting rows of tblDrinks through the
 * plOkno panel, the boxes that refuse bad or duplicate input, and keeping the list in drinks.csv
 * across runs. Open starts a clean App and shows frmDrink, so every test begins from the five
 * built-in drinks.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class DrinkTests
{
    static App Open()
    {
        App app = new App();
        app.Click("frmBasic", "btnDrink");
        return app;
    }

    /// <summary>
    /// Writes the name, percent and millilitre boxes in one UI call. The last assignment's value is
    /// Ui's result.
    /// </summary>
    internal static void Fill(App app, string name, string percent, string ml)
    {
        app.Ui(() =>
        {
            App.Get<TextBox>("frmDrink", "tbDrinkNN").Text = name;
            App.Get<TextBox>("frmDrink", "tbDrinkNA").Text = percent;
            return App.Get<TextBox>("frmDrink", "tbDrinkNO").Text = ml;
        });
    }

    static string[] Fields(App app)
    {
        return new[] { app.Text("frmDrink", "tbDrinkNN"), app.Text("frmDrink", "tbDrinkNA"), app.Text("frmDrink", "tbDrinkNO") };
    }

    static bool PanelShown(App app) { return app.Ui(() => App.Get<Panel>("frmDrink", "plOkno").Visible); }

    /// <summary>
    /// Makes row the grid's current row, which Edit and Delete act on. The row is returned only to
    /// give Ui a value.
    /// </summary>
    static void Select(App app, int row) { app.Ui(() => { App.Get<DataGrid>("frmDrink", "tblDrinks").CurrentCell = new DataGridCell(row, 0); return row; }); }

    [Fact]
    public void AddRefusesIncompleteAndUsedNamesAddsNewAndCloseDropsEntry()
    {
        using (App app = Open())
        {
            Assert.Null(app.Click("frmDrink", "btnAdd"));
            Assert.True(PanelShown(app));
            Assert.Equal("Přidat nápoj", app.Text("frmDrink", "lbAdd"));
            // An empty name and a non-numeric amount are both refused with the same box.
            Fill(app, "", "40", "50");
            Assert.Equal("Data jsou neúplná nebo v nesprávném formátu!", app.Click("frmDrink", "btnOK"));
            Assert.Null(app.Answer("OK"));
            Fill(app, "Rum", "40", "hodně");
            Assert.Equal("Data jsou neúplná nebo v nesprávném formátu!", app.Click("frmDrink", "btnOK"));
            Assert.Null(app.Answer("OK"));
            // "Fernet" is a built-in name, so it is refused and the table still has five rows.
            Fill(app, "Fernet", "40", "50");
            Assert.Equal("Zadaný název je již použit!", app.Click("frmDrink", "btnOK"));
            Assert.Null(app.Answer("OK"));
            Assert.Equal(5, app.Rows("frmDrink", "tblDrinks").Length);
            // "37,5" is stored and shown as 37.5. The new row comes last, at index 5, and the
            // panel hides.
            Fill(app, "Rum", "37,5", "40");
            Assert.Null(app.Click("frmDrink", "btnOK"));
            Assert.False(PanelShown(app));
            Assert.Equal("Rum;37.5;40", app.Rows("frmDrink", "tblDrinks")[5]);

            app.Click("frmDrink", "btnAdd");
            Fill(app, "Gin", "40", "50");
            // Close hides the panel, clears its three boxes and adds no row.
            Assert.Null(app.Click("frmDrink", "btnClose"));
            Assert.False(PanelShown(app));
            Assert.Equal(new[] { "", "", "" }, Fields(app));
            Assert.Equal(6, app.Rows("frmDrink", "tblDrinks").Length);
            app.Click("frmDrink", "btnAdd");
            // "fernet" differs from "Fernet" only in case and is accepted, so the name check is
            // expected to be case sensitive.
            Fill(app, "fernet", "40", "50");
            Assert.Null(app.Click("frmDrink", "btnOK"));
            Assert.Equal("fernet;40;50", app.Rows("frmDrink", "tblDrinks")[6]);
        }
    }

    [Fact]
    public void EditChangesTheSelectedDrink()
    {
        using (App app = Open())
        {
            // Row 2 is Víno. Edit fills the boxes with its values and retitles the panel.
            Select(app, 2);
            Assert.Null(app.Click("frmDrink", "btnEdit"));
            Assert.Equal("Upravit nápoj", app.Text("frmDrink", "lbAdd"));
            Assert.Equal(new[] { "Víno", "12", "200" }, Fields(app));
            Fill(app, "Fernet", "12", "200");
            Assert.Equal("Zadaný název je již použit!", app.Click("frmDrink", "btnOK"));
            Assert.Null(app.Answer("OK"));
            // The edit replaces row 2 in place, and every other row keeps its position.
            Fill(app, "Víno bílé", "11", "250");
            Assert.Null(app.Click("frmDrink", "btnOK"));
            Assert.Equal(new[] { "Pivo 10°;4;500", "Pivo 12°;5;500", "Víno bílé;11;250", "Fernet;42;50", "Slivovice;53;20" },
                app.Rows("frmDrink", "tblDrinks"));
        }
    }

    [Fact]
    public void DeleteAsksAndRemovesOnlyOnYes()
    {
        using (App app = Open())
        {
            // Row 3 is Fernet, and the question names it. No keeps all five rows.
            Select(app, 3);
            Assert.Equal("Skutečně smazat nápoj: Fernet?", app.Click("frmDrink", "btnDelete"));
            Assert.Null(app.Answer("No"));
            Assert.Equal(5, app.Rows("frmDrink", "tblDrinks").Length);
            app.Click("frmDrink", "btnDelete");
            Assert.Null(app.Answer("Yes"));
            Assert.Equal(new[] { "Pivo 10°;4;500", "Pivo 12°;5;500", "Víno;12;200", "Slivovice;53;20" }, app.Rows("frmDrink", "tblDrinks"));
            // No row is selected here: the current row stays at index 3, now Slivovice, as the
            // rows expected below show.
            app.Click("frmDrink", "btnDelete");
            Assert.Null(app.Answer("Yes"));
            Select(app, 0);
            Assert.Equal("Skutečně smazat nápoj: Pivo 10°?", app.Click("frmDrink", "btnDelete"));
            Assert.Null(app.Answer("Yes"));
            Assert.Equal(new[] { "Pivo 12°;5;500", "Víno;12;200" }, app.Rows("frmDrink", "tblDrinks"));
            // Two more deletes empty the table, and Delete then reports there is nothing to
            // delete.
            for (int i = 0; i < 2; i++) { app.Click("frmDrink", "btnDelete"); app.Answer("Yes"); }
            Assert.Equal("Není co smazat!", app.Click("frmDrink", "btnDelete"));
            Assert.Null(app.Answer("OK"));
        }
    }

    [Fact]
    public void DrinksAreKeptInCsvAcrossRuns()
    {
        string[] saved;
        using (App app = Open())
        {
            app.Click("frmDrink", "btnAdd");
            // The name holds quotes and the ';' separator, to test CSV quoting.
            Fill(app, "Rum \"Božkov\"; tuzemský", "37.5", "40");
            app.Click("frmDrink", "btnOK");
            saved = app.Rows("frmDrink", "tblDrinks");
            // Quitting with Yes is what writes drinks.csv.
            app.Menu("frmDrink", "mnExit1");
            app.Answer("Yes");
            Assert.True(app.Ended);
        }
        string[] lines = File.ReadAllLines(Path.Combine(App.Dir, "drinks.csv"), Encoding.UTF8);
        // The file has no header line: the first line is the first built-in drink.
        Assert.Equal("Pivo 10°;4;500", lines[0]);
        // The added drink is on the sixth line, its name quoted with its inner quotes doubled.
        Assert.Equal("\"Rum \"\"Božkov\"\"; tuzemský\";37.5;40", lines[5]);
        // The second start, without cleaning, reads drinks.csv back into the same rows.
        using (App app = new App(false))
        {
            app.Click("frmBasic", "btnDrink");
            Assert.Equal(saved, app.Rows("frmDrink", "tblDrinks"));
        }
    }
}
