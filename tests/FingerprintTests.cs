using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Class;
using DPFP.Processing;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class FingerprintTests
    {
        /// <summary>
        /// Expected UUID of the local record saved for Ana; the empty-template test also passes it.
        /// </summary>
        private const string AnaUuid = "6f1c2a10-0001-4c1e-9a01-000000000001";

        /// <summary>
        /// Takes the opened screen from PanelMain.Tag and waits until the Nombre column has count
        /// rows, 4 clients by default or 2 for staff, since the list fills after the click.
        /// </summary>
        private static Form OpenClients(MainForm main, string button = "ClientsBtn", int count = 4)
        {
            Ui.Click(main, button);
            var clients = (Form)main.PanelMain.Tag;
            Ui.WaitFor(() => Ui.Column(Ui.Grid(clients, "UsersGridView"), "Nombre").Count == count, "the list");
            return clients;
        }

        [Fact]
        public void MemberFingerprintIsRegisteredOnTheGatewayKeptLocallyListedAndDeleted()
        {
            Db.Reset();
            // Finger(3) gives 256 bytes, each (i*3+3) cut to a byte, so the same seed always gives
            // the same sample and TemplateOf can rebuild the expected template.
            var finger = Readers.Finger(3);
            using (var gateway = StandIn.Gateway())
            {
                Ui.UseGateway(gateway);
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    var clients = OpenClients(main);
                    var grid = Ui.Grid(clients, "UsersGridView");
                    Ui.Select(grid, "Nombre", "Ana");
                    Ui.When<CaptureFingerprintForm>(capture =>
                    {
                        Assert.Equal("Registrar huella de Ana Torres", capture.Text);
                        // Each touch waits until the reader folder is empty again, so samples are
                        // taken one by one.
                        for (int i = 0; i < Enrollment.SamplesNeeded; i++)
                            Readers.TouchAndWait("LECTOR-1", finger);
                        Ui.WaitForMessage("Huella registrada correctamente");
                        capture.Close();
                    });
                    Ui.Click(clients, "RegisterFingerprintBtn");

                    // The list is loaded again from the gateway, which now holds the fingerprint.
                    Ui.WaitFor(() => Ui.Column(grid, "Huella").SequenceEqual(new[] { "Sí", "No", "No", "No" }), "Ana's fingerprint on the gateway");
                    // Only Ana has a fingerprint, so the local list holds exactly one record, with
                    // the gateway's fields and the template.
                    var local = Assert.Single(UserLogic.Instance.UserList());
                    Assert.Equal((AnaUuid, "ana.torres", "Ana", "Torres", "client"), (local.UUID, local.Username, local.FirstName, local.LastName, local.UserType));
                    Assert.Equal(Readers.TemplateOf(finger), local.FingerprintBase64);

                    // A member that already has one is asked before it is replaced, here and locally.
                    Ui.Select(grid, "Nombre", "Ana");
                    // Ui.Answer is still Yes, so the replace question is accepted and the capture
                    // form opens again.
                    Ui.When<CaptureFingerprintForm>(capture =>
                    {
                        for (int i = 0; i < Enrollment.SamplesNeeded; i++)
                            Readers.TouchAndWait("LECTOR-1", Readers.Finger(4));
                        // The first success message is still in Messages, so the wait counts two
                        // of them.
                        Ui.WaitFor(() => Ui.Messages.Count(m => m == "Huella registrada correctamente") == 2, "the second registration");
                        capture.Close();
                    });
                    Ui.Click(clients, "RegisterFingerprintBtn");
                    // Messages[0] is the first success and Messages[1] the question shown before
                    // the second capture.
                    Assert.Contains("ya tiene una huella registrada. ¿Deseas reemplazarla?", Ui.Messages[1]);
                    // Still one local record, now holding Finger(4)'s template instead of the
                    // first one.
                    local = Assert.Single(UserLogic.Instance.UserList());
                    Assert.Equal(Readers.TemplateOf(Readers.Finger(4)), local.FingerprintBase64);

                    Ui.Click(main, "RegisteredFingerprintBtn");
                    var registered = (Form)main.PanelMain.Tag;
                    var fingerprints = Ui.Grid(registered, "DataGridUsers");
                    Assert.Equal(new[] { "Ana" }, Ui.Column(fingerprints, "FirstName"));
                    // "luis" matches no one; "TORRES" in capitals then finds Ana by her last name,
                    // so the search does not depend on case.
                    Ui.Type(registered, "SearchFingerprintTextBox", "luis");
                    Ui.Click(registered, "SearchFingerprintButton");
                    Assert.Empty(Ui.Column(fingerprints, "FirstName"));
                    Ui.Type(registered, "SearchFingerprintTextBox", "TORRES");
                    Ui.Click(registered, "SearchFingerprintButton");
                    Assert.Equal(new[] { "Ana" }, Ui.Column(fingerprints, "FirstName"));

                    Ui.Select(fingerprints, "FirstName", "Ana");
                    // The confirmation box, if any, is answered Yes; the row and the local record
                    // must both be gone.
                    Ui.Click(registered, "DeleteBtn");
                    Assert.Empty(Ui.Column(fingerprints, "FirstName"));
                    Assert.Empty(UserLogic.Instance.UserList());
                    // Searching again reloads the list, which proves the deletion was not only
                    // removed from the grid.
                    Ui.Click(registered, "SearchFingerprintButton");
                    Assert.Empty(Ui.Column(fingerprints, "FirstName"));
                });
            }
        }

        [Fact]
        public void StaffFingerprintIsRegisteredKeepingTheExternalId()
        {
            Db.Reset();
            using (var gateway = StandIn.Gateway())
            {
                Ui.UseGateway(gateway);
                Ui.Run(() =>
                {
                    // The staff list holds two members, so OpenClients waits for 2 rows.
                    var staff = OpenClients(Ui.LogIn(), "StaffBtn", 2);
                    var grid = Ui.Grid(staff, "UsersGridView");
                    Ui.Select(grid, "Nombre", "Carlos");
                    Ui.When<CaptureFingerprintForm>(capture =>
                    {
                        for (int i = 0; i < Enrollment.SamplesNeeded; i++)
                            Readers.TouchAndWait("LECTOR-1", Readers.Finger(6));
                        Ui.WaitForMessage("Huella registrada correctamente");
                        capture.Close();
                    });
                    Ui.Click(staff, "RegisterFingerprintBtn");

                    Ui.WaitFor(() => Ui.Column(grid, "Huella").SequenceEqual(new[] { "Sí", "No" }), "Carlos's fingerprint on the gateway");
                    // After the list reloads from the gateway, the ExternalID values 201 and 202
                    // are unchanged.
                    Assert.Equal(new[] { "201", "202" }, Ui.Column(grid, "ExternalID"));
                });
            }
        }

        [Fact]
        public void EmptyTemplateIsRefusedAndNothingIsSent()
        {
            Db.Reset();
            using (var gateway = StandIn.Gateway())
            {
                Ui.UseGateway(gateway);
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    var clients = (UserListForm)OpenClients(main);
                    // Called directly with a zero-length template, skipping the capture form.
                    clients.SaveUserDraleNor(new UsuarioTabla { UUID = AnaUuid, Nombre = "Ana", Apellido = "Torres" }, new byte[0]);
                    // Exactly one message: the refusal, and no success after it.
                    Assert.Equal("Usuario o huella no válidos, intentelo nuevamente.", Ui.Messages.Single());
                    Assert.Empty(UserLogic.Instance.UserList());

                    // Reopening reloads the list from the gateway; every Huella still reads No, so
                    // nothing was sent.
                    clients = (UserListForm)OpenClients(main);
                    Assert.All(Ui.Column(Ui.Grid(clients, "UsersGridView"), "Huella"), huella => Assert.Equal("No", huella));
                });
            }
        }

        [Fact]
        public void SamplesOfDifferentFingersStartTheEnrollmentOver()
        {
            Db.Reset();
            // No gateway is needed; only the capture form and its enrollment are tested.
            Ui.Run(() =>
            {
                var capture = new CaptureFingerprintForm(new UsuarioTabla { Nombre = "Ana", Apellido = "Torres" });
                var templates = new ConcurrentQueue<DPFP.Template>();
                // Every template the form raises is queued, so a failure (null) and a success can
                // be told apart by order.
                capture.OnTemplate += template => templates.Enqueue(template);
                Ui.Show(capture);

                Readers.TouchAndWait("LECTOR-1", Readers.Finger(3));
                // A sample from a different finger makes the enrollment fail, and the form raises
                // a null template.
                Readers.TouchAndWait("LECTOR-1", Readers.Finger(5));
                Ui.WaitFor(() => templates.Count == 1, "the failed enrollment");
                Assert.Null(templates.Single());

                // The form keeps taking samples after the failure; a full set from one finger
                // gives the template TemplateOf computes.
                for (int i = 0; i < Enrollment.SamplesNeeded; i++)
                    Readers.TouchAndWait("LECTOR-1", Readers.Finger(5));
                Ui.WaitFor(() => templates.Count == 2, "the template");
                Assert.Equal(Readers.TemplateOf(Readers.Finger(5)), System.Convert.ToBase64String(templates.Last().Bytes));
            });
        }
    }
}
