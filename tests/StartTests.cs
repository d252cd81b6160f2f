/*
 * Checks the seeded administrator login, first through UserAdminLogic directly and then through
 * the login window, then the main window's navigation and logout. The window test saves an API
 * address but starts no gateway. It first collects the two refusal messages, then logs in with the
 * same login window. Next it presses each navigation button and checks which screen replaces the
 * previous one in the main panel. Finally it logs out and checks that the login window is shown
 * again.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class StartTests
    {
        [Fact]
        public void SeededAdministratorLogsInAndWrongPasswordIsRefused()
        {
            Db.Reset();
            // Db.Reset makes the program seed the database again, so admin/admin is accepted and
            // any other password refused.
            Assert.True(UserAdminLogic.Instance.Login(new UserAdmin { Username = "admin", Password = "admin" }));
            Assert.False(UserAdminLogic.Instance.Login(new UserAdmin { Username = "admin", Password = "otra" }));
        }

        [Fact]
        public void LoginOpensMainWindowWhoseButtonsOpenEachScreenAndLogoutReturns()
        {
            Db.Reset();
            // An address and key are saved so that screens reading the API settings find them.
            APILogic.Instance.Save(new API { UrlGateway = "localhost:1", ApiKey = "clave" });
            Ui.Run(() =>
            {
                var login = Ui.Show(new LoginForm());
                // Clicking with empty fields gives the first refusal, and the wrong password gives
                // the second.
                Ui.Click(login, "LoginBtn");
                Ui.Type(login, "UsernameTextBox", "admin");
                Ui.Type(login, "PasswordTextBox", "mala");
                Ui.Click(login, "LoginBtn");
                Ui.WaitFor(() => Ui.Messages.Count == 2, "two refusals");
                Assert.Equal(new[] { "Asegurese de llenar los campos correctamente.", "Usuario o contraseña incorrectos." }, Ui.Messages);
                Assert.Empty(Application.OpenForms.OfType<MainForm>());

                // Reuses the open login window, which must be hidden once the main window is
                // shown.
                var main = Ui.LogIn(login);
                Assert.False(login.Visible);
                Ui.Click(main, "ClientsBtn");
                Assert.IsType<UserListForm>(main.PanelMain.Tag);
                Ui.Click(main, "StaffBtn");
                Assert.IsType<UserListForm>(main.PanelMain.Tag);
                Ui.Click(main, "RegisteredFingerprintBtn");
                Assert.IsType<RegisteredFingerprintForm>(main.PanelMain.Tag);
                Ui.Click(main, "DevicesBtn");
                Assert.IsType<ControllerReleForm>(main.PanelMain.Tag);
                Ui.Click(main, "UserAdminBtn");
                Assert.IsType<UserAdminForm>(main.PanelMain.Tag);
                Ui.Click(main, "SettingsBtn");
                Assert.IsType<SettingsForm>(main.PanelMain.Tag);
                // A single control in the panel means each screen replaced the one before it.
                Assert.Single(main.PanelMain.Controls);
                // Access control opens its own window outside the panel.
                Ui.Click(main, "AccessControlBtn");
                Assert.Single(Application.OpenForms.OfType<AccessControlForm>());

                // Logout closes the main window and shows the login window again.
                Ui.Click(main, "LogoutBtn");
                Application.DoEvents();
                Assert.True(login.Visible);
                Assert.Empty(Application.OpenForms.OfType<MainForm>());
            });
        }
    }
}
