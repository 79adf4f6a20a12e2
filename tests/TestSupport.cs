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
    Exception error;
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
            // Mono fires no timer again before its tick returns, so what this answer opens in turn
            // is answered by a timer of its own.
            System.Windows.Forms.Timer inner = new System.Windows.Forms.Timer { Interval = 100 };
            inner.Tick += (s, e) => Answer();
            inner.Start();
            try { Answer(form); }
            catch (Exception e)
            {
                // Thrown out of a timer, it would open WinForms' own error window; it is kept for Dispose.
                if (error == null) error = e;
                form.Close();
            }
            finally { inner.Dispose(); }
        }
    }

    void Answer(Form form)
    {
        Action<Form> handler;
        if (form.GetType().Name == "MessageBoxForm")
        {
            Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            string text = buttons.Count > 0 ? buttons.Dequeue() : null;
            form.Controls.OfType<Button>().First(b => text == null || b.Text.Replace("&", "") == text).PerformClick();
        }
        else if (form.GetType().Name == "DialogForm")
        {
            if (paths.Count == 0) { form.Close(); return; }
            ComboBox name = AllControls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = paths.Dequeue();
            ((Button)form.AcceptButton).PerformClick();
        }
        else if (handlers.TryGetValue(form.GetType(), out handler))
        {
            handler(form);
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
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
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

/// <summary>
/// The main window's menus and the article form, filled in as a user would.
/// </summary>
static class Articles
{
    public static void Menu(MDIMain main, string item)
    {
        foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
            if (menu.DropDownItems.ContainsKey(item)) { menu.DropDownItems[item].PerformClick(); return; }
        throw new ArgumentException(item);
    }

    public static void Select(string id)
    {
        DataGridView grid = Parametre.frmXtVente.gridXtEnVente;
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[8].Value.ToString() == id).Cells[1];
    }

    public static string[] Ids()
    {
        return Parametre.frmXtVente.gridXtEnVente.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Value.ToString()).ToArray();
    }

    /// <summary>Informatique - Ordinateurs - Portables (111), three clicks down the tree.</summary>
    public static void ChooseLaptops(FrmCategories form)
    {
        foreach (string level in new[] { "listBoxMere", "listBoxEnfant1", "listBoxEnfant2" })
        {
            ListBox list = Ui.Find<ListBox>(form, level);
            list.SelectedIndex = 0;
            Ui.Raise(list, "OnClick");
        }
        Ui.Find<Button>(form, "buttonOK").PerformClick();
    }

    /// <summary>Every field a direct sale needs, the conditions accepted.</summary>
    public static void Fill(FrmProduitDetail form, string title, string price)
    {
        Ui.Find<TextBox>(form, "textTitle").Text = title;
        Ui.Find<RichTextBox>(form, "richTextDescription").Text = "Décrit pour le test.";
        Ui.Find<ComboBox>(form, "comboWarranty").SelectedIndex = 1;
        Ui.Find<ComboBox>(form, "comboState").SelectedIndex = 0;
        Ui.Find<TextBox>(form, "textNbArticles").Text = "1";
        Ui.Find<ComboBox>(form, "comboTypeVente").SelectedIndex = 0;
        Ui.Find<TextBox>(form, "textDirectPrice1").Text = price;
        Ui.Find<ComboBox>(form, "comboDisponibility").SelectedIndex = 0;
        Ui.Find<ComboBox>(form, "comboShippingType").SelectedIndex = 1;
        Ui.Find<TextBox>(form, "textShippingPrice1").Text = "7";
        Ui.Find<ComboBox>(form, "comboPayementCondition").SelectedIndex = 1;
        Ui.Find<CheckBox>(form, "checkCash").Checked = true;
        Ui.Find<ComboBox>(form, "comboDays").SelectedIndex = 2;
        Ui.Find<ComboBox>(form, "comboHours").SelectedIndex = 0;
        Ui.Find<CheckBox>(form, "checkValidateAll").Checked = true;
    }

    public static void Save(FrmProduitDetail form)
    {
        Ui.Find<Button>(form, "buttonValider").PerformClick();
    }

    /// <summary>A picture of the given colour in the temp folder.</summary>
    public static string Picture(string name, System.Drawing.Color colour)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(400, 300))
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap)) g.Clear(colour);
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        return path;
    }

    /// <summary>The local data file's article element.</summary>
    public static XElement Local(string id)
    {
        return XDocument.Load(Parametre.sDataFileXml).Root.Elements("article").SingleOrDefault(a => (string)a.Attribute("id") == id);
    }
}

static class Site
{
    /// <summary>Changes an article on the site, as another session there would.</summary>
    public static void Set(string id, string element, string value)
    {
        XDocument data = XDocument.Load(Stand.SiteData);
        data.Root.Element("articles").Elements("article").Single(a => (string)a.Attribute("id") == id).SetElementValue(element, value);
        data.Save(Stand.SiteData);
    }
}
