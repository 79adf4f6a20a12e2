using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using VelmeTia;
using VelmeTia.Utilitaires;
using Xunit;


/// <summary>
/// Runs test code on one thread, as WinForms wants every window on the thread that made it.
/// </summary>
static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
        Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { action(); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        });
        if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("the window thread is still busy");
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>A click on a control that only handles Click (list boxes, the grid's double-click).</summary>
    public static void Raise(Control control, string onEvent)
    {
        typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }
}

/// <summary>
/// While it lives, answers each modal window the program opens, as a user would: a message box
/// gets the next queued button (its first when none is queued) and its text is kept; a file
/// dialog gets the next queued path (Cancel when none); other windows go to their handler.
/// </summary>
sealed class Dialogs : IDisposable
{
    public readonly List<string> Messages = new List<string>();
    readonly Queue<string> buttons = new Queue<string>();
    readonly Queue<string> paths = new Queue<string>();
    readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
    readonly HashSet<Form> answered = new HashSet<Form>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

    public Dialogs()
    {
        timer.Tick += (s, e) => Answer();
        timer.Start();
    }

    public Dialogs Click(params string[] texts) { foreach (string t in texts) buttons.Enqueue(t); return this; }
    public Dialogs Choose(params string[] files) { foreach (string f in files) paths.Enqueue(f); return this; }
    public Dialogs On<T>(Action<T> handler) where T : Form { handlers[typeof(T)] = f => handler((T)f); return this; }

    void Answer()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!form.Visible || !form.Modal || !answered.Add(form)) continue;
            Action<Form> handler;
            if (form.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                string text = buttons.Count > 0 ? buttons.Dequeue() : null;
                form.Controls.OfType<Button>().First(b => text == null || b.Text.Replace("&", "") == text).PerformClick();
            }
            else if (form.GetType().Name == "DialogForm")
            {
                if (paths.Count == 0) { form.Close(); continue; }
                ComboBox name = AllControls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = paths.Dequeue();
                ((Button)form.AcceptButton).PerformClick();
            }
            else if (handlers.TryGetValue(form.GetType(), out handler))
            {
                handler(form);
            }
        }
    }

    static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control child in AllControls(c)) yield return child;
        }
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}

/// <summary>
/// The stand-ins' data (started by run.sh) and this user's local files, put back as they start.
/// </summary>
static class Stand
{
    public static readonly string Root = FindRoot();
    public static string SiteData { get { return Path.Combine(Root, "stubs", "run", "site.xml"); } }
    public static string FtpFolder { get { return Path.Combine(Root, "stubs", "run", "ftp"); } }

    static string FindRoot()
    {
        DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
        return dir.FullName;
    }

    public static void Reset()
    {
        File.Copy(Path.Combine(Root, "stubs", "Site", "seed.xml"), SiteData, true);
        if (Directory.Exists(FtpFolder)) Directory.Delete(FtpFolder, true);
        foreach (string file in Directory.GetFiles(Path.Combine(Root, "stubs", "ftp"), "*", SearchOption.AllDirectories))
        {
            string copy = FtpFolder + file.Substring(Path.Combine(Root, "stubs", "ftp").Length);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        foreach (string dir in new[] { Path.GetDirectoryName(Parametre.sDataFileLoginXml), Parametre.sRepertoireImage })
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
    }

    public static XElement SiteArticle(string id)
    {
        return XDocument.Load(SiteData).Root.Element("articles").Elements("article").SingleOrDefault(a => (string)a.Attribute("id") == id);
    }

    /// <summary>
    /// Logs the seeded seller in through the login form, as Program.Main makes it; the main
    /// window it opens loads the articles.
    /// </summary>
    public static MDIMain LogIn(bool remember = false)
    {
        if (Parametre.frmMain != null) Parametre.frmMain.Hide();
        Parametre.mExtern = new MessageExterne();
        FormLogin login = new FormLogin();
        login.Show();
        Ui.Find<TextBox>(login, "txtUser").Text = "vendeur";
        Ui.Find<TextBox>(login, "txtMotDePass").Text = "secret";
        Ui.Find<CheckBox>(login, "checkRemind").Checked = remember;
        Ui.Find<Button>(login, "bttVal").PerformClick();
        return Parametre.frmMain;
    }
}
