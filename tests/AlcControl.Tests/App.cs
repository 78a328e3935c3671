// Drives the real program: starts it with new b4p(...) on its own UI thread, finds its forms and controls,
// acts on them on that thread, and answers the message boxes they open.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

sealed class App : IDisposable
{
    /// <summary>
    /// The program keeps drinks.csv and alc.ini, and reads help.htm, in the folder of its own
    /// assembly, so tests look for them here.
    /// </summary>
    public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
    readonly Thread thread;
    readonly Form main;
    IAsyncResult pending;

    // Starts the program, from a clean folder unless told otherwise.
    public App(bool clean = true)
    {
        // With both files gone the program starts from its built-in defaults. File.Delete does
        // nothing when a file is missing.
        if (clean) { File.Delete(Path.Combine(Dir, "drinks.csv")); File.Delete(Path.Combine(Dir, "alc.ini")); }
        // The b4p constructor runs the program and returns only when it quits, so this thread ends
        // exactly when the program does. It is a background thread so a program left running
        // cannot keep the test process alive.
        thread = new Thread(() => new b4p(new string[0])) { IsBackground = true };
        // Windows Forms needs an STA thread, and this must be set before Start.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Find sees only visible forms, so this waits until the main form is actually shown.
        Wait(() => Find("frmBasic") != null);
        main = Find("frmBasic");
    }

    static void Wait(Func<bool> condition)
    {
        // Polls every 20 ms and fails the test after 15 s.
        DateTime end = DateTime.Now.AddSeconds(15);
        while (!condition()) { Assert.True(DateTime.Now < end, "timed out"); Thread.Sleep(20); }
    }

    static Form[] Forms()
    {
        // OpenForms can change while the program's thread opens or closes forms, which makes
        // enumeration throw, so it retries until a snapshot succeeds. Hidden or disposed forms
        // count as absent.
        while (true) try { return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible).ToArray(); }
            catch (InvalidOperationException) { }
    }

    // The shown form of that name, or null.
    public static Form Find(string name) { return Forms().FirstOrDefault(f => f.Name == name); }

    /// <summary>
    /// A message box is recognised by the class name of its form, not by its title.
    /// </summary>
    static Form Box() { return Forms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"); }

    /// <summary>
    /// Invoke runs on the program's UI thread and blocks until done. Controls may be touched only
    /// there.
    /// </summary>
    public T Ui<T>(Func<T> read) { return (T)main.Invoke(read); }

    /// <summary>
    /// Searches nested controls too. Throws if the form is not shown or the name does not exist.
    /// </summary>
    public static T Get<T>(string form, string name) where T : Control { return (T)Find(form).Controls.Find(name, true)[0]; }

    public string Text(string form, string name) { return Ui(() => Get<Control>(form, name).Text); }

    // The rows that a table shows, each as its cells joined by ';'.
    public string[] Rows(string form, string name)
    {
        // DefaultView gives rows in the order shown, e.g. after a header click sorts them. Cells
        // are formatted with b4p.cul, so they compare to fixed text like "Rum;37.5;40".
        return Ui(() => Get<CEnhancedTable>(form, name).dataTable.DefaultView.Cast<DataRowView>()
            .Select(r => string.Join(";", r.Row.ItemArray.Select(v => Convert.ToString(v, b4p.cul)))).ToArray());
    }

    // Does what the user does, on the program's thread; returns the text of the message box it opens, or null.
    public string Act(Action action)
    {
        // BeginInvoke, not Invoke: the action may open a modal box, and Invoke would block until
        // someone answered it.
        pending = main.BeginInvoke(action);
        return Next();
    }

    public string Click(string form, string name) { return Act(() => Get<Button>(form, name).PerformClick()); }

    public string Menu(string form, string name)
    {
        // Looks in top-level menu items and their direct sub-items only. A deeper item is not
        // found and First throws.
        return Act(() => Find(form).Menu.MenuItems.Cast<MenuItem>()
            .SelectMany(m => new[] { m }.Concat(m.MenuItems.Cast<MenuItem>())).First(m => m.Name == name).PerformClick());
    }

    // Presses a button ("Yes", "No", "OK") of the open message box; returns the text of the next one, or null.
    public string Answer(string button)
    {
        Form box = Box();
        Button pressed = Buttons(box).First(b => b.Text == button);
        // Clicked asynchronously on the box's thread, because closing the box resumes the action
        // that is still pending.
        box.BeginInvoke(new Action(pressed.PerformClick));
        // Without this wait, Next could find the box just answered and return its text again.
        Wait(() => box.IsDisposed || !box.Visible);
        return Next();
    }

    static Button[] Buttons(Form box)
    {
        // Reads the box's private "buttons" field. Unused slots are null and are dropped.
        return ((Button[])box.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box)).Where(b => b != null).ToArray();
    }

    string Next()
    {
        // Ends when the pending action has finished, or as soon as a box opens inside it.
        Wait(() => pending.IsCompleted || Box() != null);
        Form box = Box();
        return box == null ? null : (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
    }

    /// <summary>
    /// True only if the program quit within 10 s.
    /// </summary>
    public bool Ended { get { return thread.Join(10000); } }

    // Quits the program through its own question, answering Yes (No to an error box, which then quits).
    public void Dispose()
    {
        // Up to 10 rounds: each waits 100 ms for the program to end, then closes the main form or
        // answers the open box.
        for (int i = 0; i < 10 && !thread.Join(100); i++)
        {
            Form box = Box();
            // BeginInvoke needs a live handle, so a main form that is disposed or has no handle is
            // left alone.
            if (box == null) { if (main.IsHandleCreated && !main.IsDisposed) Act(() => main.Close()); }
            else Answer(box.Text == "Basic4ppc" ? "No" : Buttons(box).Any(b => b.Text == "Yes") ? "Yes" : "OK");
        }
        thread.Join(10000);
    }
}
