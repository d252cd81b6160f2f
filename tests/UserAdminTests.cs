/*
 * Drives the administrator-accounts screen through the main window and checks the results both in
 * its grid and directly against UserAdminLogic. Each test resets the database, so the only account
 * at the start is "admin" with password "admin". The tests cover adding with validation, listing,
 * password storage, deleting, editing with and without a new password, and refusing to delete the
 * last administrator. Screen actions run inside Ui.Run, and shown messages are read back from
 * Ui.Messages in the order they appeared.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class UserAdminTests
    {
        /// <summary>
        /// Checks credentials through the logic singleton, not the login screen, so a result
        /// reflects what is stored and not what the grid shows.
        /// </summary>
        private static bool CanLogIn(string user, string password) =>
            UserAdminLogic.Instance.Login(new UserAdmin { Username = user, Password = password });

        /// <summary>
        /// After a click, the main form's PanelMain.Tag holds the form now shown in its panel, so
        /// the cast returns the administrator screen.
        /// </summary>
        private static Form OpenScreen()
        {
            var main = Ui.LogIn();
            Ui.Click(main, "UserAdminBtn");
            return (Form)main.PanelMain.Tag;
        }

        private static void Add(Form screen, string user, string password)
        {
            Ui.Type(screen, "UsernameTextBox", user);
            Ui.Type(screen, "PasswordTextBox", password);
            Ui.Click(screen, "SaveUserAdminBtn");
        }

        [Fact]
        public void AdministratorIsAddedListedAndDeleted()
        {
            // Starts from a known database whose only account is the seeded one, which the grid
            // and login assertions depend on.
            Db.Reset();
            Ui.Run(() =>
            {
                var screen = OpenScreen();
                Add(screen, "recepcion", "");
                // An empty password is rejected, so only the second call below creates
                // "recepcion".
                Assert.Equal("Asegurese de llenar los campos correctamente.", Ui.Messages[0]);
                Add(screen, "recepcion", "clave1");

                var grid = Ui.Grid(screen, "UserAdminDataGrid");
                Assert.Equal(new[] { "admin", "recepcion" }, Ui.Column(grid, "Username"));
                // The grid's right edge must stay inside its parent, so the list is not cut off.
                Assert.True(grid.Right < grid.Parent.Width, "the list lies inside the screen");
                Assert.True(CanLogIn("recepcion", "clave1"));
                // The database holds salted hashes, never the passwords themselves.
                var stored = UserAdminLogic.Instance.UserAdminList().Select(u => u.Password).ToList();
                // No stored value may equal a plain password, neither the seeded "admin" nor the
                // new "clave1".
                Assert.Empty(stored.Intersect(new[] { "admin", "clave1" }));

                Ui.Select(grid, "Username", "recepcion");
                Ui.Click(screen, "DeleteUserAdminBtn");
                Assert.Equal(new[] { "admin" }, Ui.Column(grid, "Username"));
                // Deleting removes the account itself, so the old credentials stop working as well
                // as the row vanishing.
                Assert.False(CanLogIn("recepcion", "clave1"));
            });
        }

        [Fact]
        public void EditingWithBlankPasswordKeepsTheOldOne()
        {
            Db.Reset();
            Ui.Run(() =>
            {
                var screen = OpenScreen();
                Add(screen, "recepcion", "clave1");
                Ui.Select(Ui.Grid(screen, "UserAdminDataGrid"), "Username", "recepcion");
                Ui.Click(screen, "EditUserAdminBtn");
                // Edit mode never loads the stored hash into the password box, so saving with it
                // left blank keeps the old password, as the login check below proves.
                Assert.Equal("", Ui.Find<TextBox>(screen, "PasswordTextBox").Text);
                Ui.Type(screen, "UsernameTextBox", "caja");
                Ui.Click(screen, "SaveUserAdminBtn");

                Assert.True(CanLogIn("caja", "clave1"));
                // Renaming replaces the old username and adds no second account.
                Assert.False(CanLogIn("recepcion", "clave1"));

                Ui.Select(Ui.Grid(screen, "UserAdminDataGrid"), "Username", "caja");
                Ui.Click(screen, "EditUserAdminBtn");
                Ui.Type(screen, "PasswordTextBox", "clave2");
                Ui.Click(screen, "SaveUserAdminBtn");
                Assert.True(CanLogIn("caja", "clave2"));
            });
        }

        [Fact]
        public void LastAdministratorIsNotDeleted()
        {
            Db.Reset();
            Ui.Run(() =>
            {
                var screen = OpenScreen();
                var grid = Ui.Grid(screen, "UserAdminDataGrid");
                Ui.Select(grid, "Username", "admin");
                Ui.Click(screen, "DeleteUserAdminBtn");

                // Index 1 is read, so the test expects one earlier message before the refusal.
                Assert.Equal("No es posible eliminar el último administrador.", Ui.Messages[1]);
                Assert.Equal(new[] { "admin" }, Ui.Column(grid, "Username"));
                // The seeded account still works after the refused delete.
                Assert.True(CanLogIn("admin", "admin"));
            });
        }
    }
}
