/*
 * These tests cover the Help and About menu items of every screen. Browser puts a shell script
 * named iexplore.exe first on PATH; the script appends its arguments to a log, so a test can read
 * which addresses the program opened. The script, chmod and the ':' separator make this work only
 * on a Unix-like system. Screens, Icons and Bars are parallel arrays indexed by screen.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

public class HelpTests
{
    static readonly string[] Screens = { "frmBasic", "frmDrink", "frmTimetable", "frmReport" };
    static readonly string[] Icons = { "btnBasic", "btnDrink", "btnTimetable", "btnReport" };
    /// <summary>
    /// The suffix of each screen's menu item names; frmBasic's items have none.
    /// </summary>
    static readonly string[] Bars = { "", "1", "2", "3" };

    // Puts a browser first on PATH that writes down each address it is given; returns that list's file.
    static string Browser()
    {
        string dir = Path.Combine(Path.GetTempPath(), "alccontrol-browser");
        string log = Path.Combine(dir, "opened.txt");
        Directory.CreateDirectory(dir);
        // The old log is deleted, so only this test's openings are counted. The PATH change lasts
        // for the whole test process.
        File.Delete(log);
        File.WriteAllText(Path.Combine(dir, "iexplore.exe"), "#!/bin/sh\necho \"$*\" >> '" + log + "'\n");
        Process.Start("chmod", "+x " + Path.Combine(dir, "iexplore.exe")).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        return log;
    }

    /// <summary>
    /// Polls for up to ten seconds until the log has count lines, then returns what it holds, or an
    /// empty array if it was never written.
    /// </summary>
    static string[] Opened(string log, int count)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!(File.Exists(log) && File.ReadAllLines(log).Length >= count) && DateTime.Now < end) Thread.Sleep(50);
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    [Fact]
    public void HelpOpensTheHelpPageInTheBrowserFromEveryScreen()
    {
        string log = Browser();
        using (App app = new App())
        {
            for (int i = 0; i < 4; i++)
            {
                app.Click("frmBasic", Icons[i]);
                // Help opens no message box.
                Assert.Null(app.Menu(Screens[i], "mnHelp" + Bars[i]));
            }
            // Each of the four screens opens the same page, App.Dir + "/help.htm".
            Assert.Equal(Enumerable.Repeat(App.Dir + "/help.htm", 4), Opened(log, 4));
            Assert.Contains("Nápověda", File.ReadAllText(Path.Combine(App.Dir, "help.htm")));
        }
    }

    [Fact]
    public void AboutShowsTheProgramItsLinkOpensTheWebAndOkClosesIt()
    {
        string log = Browser();
        using (App app = new App())
        {
            for (int i = 0; i < 4; i++)
            {
                app.Click("frmBasic", Icons[i]);
                Assert.Null(app.Menu(Screens[i], "mnAbout" + Bars[i]));
                Assert.NotNull(App.Find("frmAbout"));
                // OK in About's menu hides frmAbout again.
                Assert.Null(app.Menu("frmAbout", "mnOk"));
                Assert.Null(App.Find("frmAbout"));
            }
            app.Menu("frmBasic", "mnAbout");
            Assert.Equal("O programu", app.Text("frmAbout", "lbAbout"));
            Assert.Equal("AlcControl 2.0", app.Text("frmAbout", "lbAlc"));
            Assert.All(new[] { "label7", "label8", "label9", "label10", "label11" }, l => Assert.NotEmpty(app.Text("frmAbout", l)));
            // The link button opens exactly one address, the program's web page.
            Assert.Null(app.Click("frmAbout", "btHyperlink"));
            Assert.Equal(new[] { "http://software.example" }, Opened(log, 1));
        }
    }
}
