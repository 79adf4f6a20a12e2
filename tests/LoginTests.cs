/*
 * Checks the login form, the messages file, the remembered login and the forgotten-password box
 * against the site data and local files. Each test runs its body through Ui.Run, so every window
 * stays on one STA thread. When a click opens a modal message box, a live Dialogs instance answers
 * it with the box's first button and records its text for the asserts. State is shared between
 * tests through static Parametre and Utilisateur fields and through files on disk, so most tests
 * call Stand.Reset first.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using VelmeTia;
using VelmeTia.Objtes;
using VelmeTia.Utilitaires;
using Xunit;

public class LoginTests
{
    [Fact]
    public void LoginFormShowsItsLabelsFromTheMessagesFile()
    {
        Ui.Run(() =>
        {
            // The form is expected to take its captions from the MessageExterne set here, which is
            // built for the current Parametre.sLangue.
            Parametre.mExtern = new MessageExterne();
            FormLogin form = new FormLogin();
            Assert.Equal("Connexion", form.Text);
            Assert.Equal("Utilisateur", Ui.Find<Label>(form, "lblUser").Text);
            Assert.Equal("Mot de passe", Ui.Find<Label>(form, "lblPass").Text);
            Assert.Equal("&Connecter", Ui.Find<Button>(form, "bttVal").Text);
            Assert.Equal("Se souvenir du mot de passe", Ui.Find<CheckBox>(form, "checkRemind").Text);
        });
    }

    [Fact]
    public void LoginChecksTheFieldsAndTheSiteThenOpensTheMainWindow()
    {
        Ui.Run(() =>
        {
            // Reset restores the seeded site data and deletes the saved-login folder, so a login
            // saved by an earlier test can't fill in or submit this form.
            Stand.Reset();
            FormLogin form = new FormLogin();
            form.Show();
            TextBox user = Ui.Find<TextBox>(form, "txtUser");
            TextBox password = Ui.Find<TextBox>(form, "txtMotDePass");
            Button connect = Ui.Find<Button>(form, "bttVal");
            // Cleared so that the check after the failed attempts shows whether any of them opened
            // the main window.
            Parametre.frmMain = null;
            using (Dialogs dialogs = new Dialogs())
            {
                // Each click fails on a different check: first no user, then no password, then a
                // wrong password. Each failure opens one box, and the expected list follows that
                // order.
                connect.PerformClick();
                user.Text = "vendeur";
                connect.PerformClick();
                password.Text = "faux";
                connect.PerformClick();
                Assert.Equal(new[] { "Veuillez saisir votre nom d'utilisateur.", "Veuillez saisir votre mot de passe.",
                    "Nom d'utilisateur ou mot de passe incorrect." }, dialogs.Messages);
                Assert.Null(Parametre.frmMain);

                password.Text = "secret";
                connect.PerformClick();
                // Only messages after the first three are taken, so an empty range means the right
                // password opened no box.
                Assert.Empty(dialogs.Messages.GetRange(3, dialogs.Messages.Count - 3));
            }
            Assert.True(Parametre.frmMain.Visible);
            Assert.False(form.Visible);
            Assert.Equal("7", Utilisateur.sPersonId);
            // With checkRemind left unchecked, a successful login is expected to leave no
            // saved-login file behind.
            Assert.False(File.Exists(Parametre.sDataFileLoginXml));
        });
    }

    [Fact]
    public void PasswordIsSentAsTyped()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            // The added account's password holds +, & and =, which carry meaning in URL-encoded
            // form data. The login succeeds only if these characters reach the site unchanged.
            XDocument site = XDocument.Load(Stand.SiteData);
            site.Root.Add(new XElement("account", new XAttribute("id", "9"), new XAttribute("username", "pierre"),
                new XAttribute("password", "p+ss&w=rd"), new XAttribute("email", "pierre@example.org"),
                new XAttribute("type", "1"), new XAttribute("nb_credits", "1")));
            site.Save(Stand.SiteData);
            FormLogin form = new FormLogin();
            form.Show();
            Ui.Find<TextBox>(form, "txtUser").Text = "pierre";
            Ui.Find<TextBox>(form, "txtMotDePass").Text = "p+ss&w=rd";
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Find<Button>(form, "bttVal").PerformClick();
                Assert.Empty(dialogs.Messages);
            }
            // "9" is the id attribute given to the account added above.
            Assert.Equal("9", Utilisateur.sPersonId);
        });
    }

    [Fact]
    public void UnreadableSavedLoginIsReportedAndTheFormStaysUsable()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            Directory.CreateDirectory(Path.GetDirectoryName(Parametre.sDataFileLoginXml));
            // The saved-login file is cut off mid-attribute. Showing the form is expected to
            // report it in exactly one box, delete the file and leave the form enabled.
            File.WriteAllText(Parametre.sDataFileLoginXml, "<configuration><login user=\"vendeur\" pwd=");
            FormLogin form = new FormLogin();
            // Dialogs is created before Show because the box opens while the form is being shown.
            using (Dialogs dialogs = new Dialogs())
            {
                form.Show();
                Assert.Single(dialogs.Messages);
            }
            Assert.True(form.Enabled);
            Assert.False(File.Exists(Parametre.sDataFileLoginXml));
            form.Close();
        });
    }

    [Fact]
    public void MessagesFileSkipsTheLinesItCannotRead()
    {
        Ui.Run(() =>
        {
            string langue = Parametre.sLangue;
            string fichier = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "messages.xx.properties");
            // The blank line and the '#' line are expected to be skipped. For the repeated key
            // 210, the first value is expected to win.
            File.WriteAllLines(fichier, new[] { "210:Premier", "", "# commentaire", "210:Doublon", "211:Dernier" });
            try
            {
                Parametre.sLangue = "xx";
                MessageExterne messages = new MessageExterne();
                Assert.Equal(new[] { "Premier", "Dernier" }, new[] { messages.getMessage("210"), messages.getMessage("211") });
            }
            finally
            {
                // sLangue is static, so it is restored here along with the file to keep other
                // tests on their own language.
                Parametre.sLangue = langue;
                File.Delete(fichier);
            }
        });
    }

    [Fact]
    public void RememberedLoginFillsThePasswordAndLogsInAtTheNextStart()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            MDIMain first = Stand.LogIn(remember: true);
            // The remembered login is written to disk, but not as the plain password text.
            Assert.DoesNotContain("secret", File.ReadAllText(Parametre.sDataFileLoginXml));
            first.Hide();

            // When a login is saved, showing a new login form is expected to log in by itself and
            // open a fresh main window.
            FormLogin next = new FormLogin();
            next.Show();
            Assert.NotSame(first, Parametre.frmMain);
            Assert.True(Parametre.frmMain.Visible);

            FormLogin other = new FormLogin();
            TextBox user = Ui.Find<TextBox>(other, "txtUser");
            // The user name is typed in capitals and the form is never shown. Raising OnLeave is
            // expected to look the saved login up without regard to case and fill in the password.
            user.Text = "VENDEUR";
            Ui.Raise(user, "OnLeave");
            Assert.Equal("secret", Ui.Find<TextBox>(other, "txtMotDePass").Text);
        });
    }

    [Fact]
    public void ForgottenPasswordChecksTheAddressThenShowsTheSiteAnswer()
    {
        Ui.Run(() =>
        {
            Stand.Reset();
            FrmInPutBox box = new FrmInPutBox(ToolKit.getLabelExtra("306"), "LOGINOUBLIE");
            box.Show();
            Assert.Equal("&Valider", Ui.Find<Button>(box, "bttVal").Text);
            using (Dialogs dialogs = new Dialogs())
            {
                // An empty address and a malformed one both fail the format check. An address
                // unknown to the site gets the send-failure message, and the seeded seller's
                // address gets the success message.
                foreach (string address in new[] { "", "pas-une-adresse", "inconnu@example.org", "vendeur@example.org" })
                {
                    Ui.Find<TextBox>(box, "txtInPut").Text = address;
                    Ui.Find<Button>(box, "bttVal").PerformClick();
                }
                Assert.Equal(new[] { "Veuillez saisir une adresse e-mail valable.", "Veuillez saisir une adresse e-mail valable.",
                    "Votre mot de passe n'a pas pu être envoyé.", "Votre mot de passe vous a été envoyé par e-mail." }, dialogs.Messages);
            }
            // The box is shown non-modally, so it is closed here to keep it from staying open on
            // the shared thread.
            box.Close();
        });
    }
}
