/*
 * Checks the client and staff lists loaded from a gateway, their search box, and the settings
 * screen that holds the gateway connection. One test fills both lists from StandIn.Gateway(),
 * waits until the data arrives, and searches each. Another points the screen at the gateway with
 * the key "otra-clave" and expects a load error containing 401. A third starts with no API data
 * and expects the clients button to open settings, where saving twice overwrites the single stored
 * record.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class UserListTests
    {
        [Fact]
        public void ClientsAndStaffAreListedFromTheGatewayAndSearched()
        {
            Db.Reset();
            // The using block disposes the gateway when the test ends, after the UI run has
            // finished.
            using (var gateway = StandIn.Gateway())
            {
                Ui.UseGateway(gateway);
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    Ui.Click(main, "ClientsBtn");
                    var clients = (Form)main.PanelMain.Tag;
                    var grid = Ui.Grid(clients, "UsersGridView");
                    // Rows appear only once the gateway has answered, so the test polls until the
                    // Estado column exists and all four clients are present, not asserting right
                    // away.
                    Ui.WaitFor(() => grid.Columns.Contains("Estado") && Ui.Column(grid, "Nombre").Count == 4, "the clients");
                    Assert.Equal(new[] { "Ana", "Luis", "María", "Pedro" }, Ui.Column(grid, "Nombre"));
                    Assert.Equal(new[] { "M-1001", "M-1002", "M-1003", "M-1004" }, Ui.Column(grid, "CodigoMembresia"));
                    Assert.Equal(new[] { "Activo", "Suspendido", "Activo", "Activo" }, Ui.Column(grid, "Estado"));
                    Assert.Equal(new[] { "No", "No", "No", "No" }, Ui.Column(grid, "Huella"));

                    // The upper-case term still finds "Suspendido", so the search ignores case and
                    // also looks at the Estado column, not only at names.
                    Ui.Type(clients, "SearchTextBox", "SUSPENDIDO");
                    Ui.Click(clients, "SearchButton");
                    Assert.Equal(new[] { "Luis" }, Ui.Column(grid, "Nombre"));

                    Ui.Click(main, "StaffBtn");
                    var staff = (Form)main.PanelMain.Tag;
                    grid = Ui.Grid(staff, "UsersGridView");
                    // The staff screen loads separately, so the test waits again, this time for
                    // TipoUsuario and two rows.
                    Ui.WaitFor(() => grid.Columns.Contains("TipoUsuario") && Ui.Column(grid, "Nombre").Count == 2, "the staff");
                    Assert.Equal(new[] { "Entrenador", "Recepcionista" }, Ui.Column(grid, "TipoUsuario"));
                    Assert.Equal(new[] { "201", "202" }, Ui.Column(grid, "ExternalID"));
                    // "sofía" in lower case matches "Sofía", accent included.
                    Ui.Type(staff, "SearchTextBox", "sofía");
                    Ui.Click(staff, "SearchButton");
                    Assert.Equal(new[] { "Sofía" }, Ui.Column(grid, "Nombre"));
                    // The ExternalID data column is shown under the header "ID Externo".
                    Assert.Contains("ID Externo", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                });
            }
        }

        [Fact]
        public void WrongApiKeyShowsTheLoadError()
        {
            Db.Reset();
            using (var gateway = StandIn.Gateway())
            {
                Ui.UseGateway(gateway, "otra-clave");
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    Ui.Click(main, "ClientsBtn");
                    Ui.WaitForMessage("Error al cargar datos: ");
                    // The message starts with the load-error prefix, and the status code is
                    // appended after it.
                    Assert.Contains("401", Ui.Messages[0]);
                    // A failed load leaves the client list in the panel and does not switch to
                    // settings.
                    Assert.IsType<UserListForm>(main.PanelMain.Tag);
                });
            }
        }

        [Fact]
        public void ClientsWithoutApiOpenSettingsWhichInsertThenOverwrite()
        {
            Db.Reset();
            Ui.Run(() =>
            {
                var main = Ui.LogIn();
                Ui.Click(main, "ClientsBtn");
                Ui.WaitForMessage("Por favor, proporcione los datos del API");
                // With no API record stored, opening clients shows the prompt at Messages[0] and
                // puts SettingsForm in the panel.
                var settings = Assert.IsType<SettingsForm>(main.PanelMain.Tag);

                Ui.Click(settings, "SaveSettingsBtn");
                // Saving empty fields gives the validation message at index 1, after the prompt,
                // and stores nothing.
                Assert.Equal("Asegurese de llenar los campos correctamente.", Ui.Messages[1]);
                Assert.Null(APILogic.Instance.Get());

                // Both passes write to the same record, so the second must overwrite the first
                // rather than add a second entry.
                foreach (var (host, welcome) in new[] { ("localhost:8443", "Bienvenido"), ("gateway.local:9000", "Hola de nuevo") })
                {
                    Ui.Type(settings, "UrlGatewayTextBox", host);
                    // The key and image path come from the welcome text's length, so "Bienvenido"
                    // (10) gives "clave-10" and "Hola de nuevo" (13) gives "clave-13".
                    Ui.Type(settings, "ApiKeyTextBox", "clave-" + welcome.Length);
                    Ui.Type(settings, "WelcomeMessageTextBox", welcome);
                    Ui.Type(settings, "ImagePathTextBox", "/tmp/logo-" + welcome.Length + ".png");
                    Ui.Click(settings, "SaveSettingsBtn");
                    Assert.Equal("Se actualizarón los datos correctamente.", Ui.Messages[Ui.Messages.Count - 1]);

                    API api = APILogic.Instance.Get();
                    Assert.Equal((host, "clave-" + welcome.Length), (api.UrlGateway, api.ApiKey));
                    CompanyData company = CompanyDataLogic.Instance.Get();
                    Assert.Equal((welcome, "/tmp/logo-" + welcome.Length + ".png"), (company.WelcomeMessage, company.ImagenPath));
                }

                // Reopening settings must show the values from the second save.
                Ui.Click(main, "SettingsBtn");
                var reopened = (Form)main.PanelMain.Tag;
                Assert.Equal("gateway.local:9000", Ui.Find<TextBox>(reopened, "UrlGatewayTextBox").Text);
                Assert.Equal("Hola de nuevo", Ui.Find<TextBox>(reopened, "WelcomeMessageTextBox").Text);
            });
        }
    }
}
