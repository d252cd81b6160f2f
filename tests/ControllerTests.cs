/*
 * Checks how the devices screen handles relay controllers: adding, editing and deleting them,
 * testing their port, and linking and unlinking fingerprint, barcode and face readers. Each test
 * resets the database and may save controllers directly through ControllerReleLogic. It then opens
 * the screen from the main form, works it through Ui and checks grid columns, the texts in
 * Ui.Messages and the logic layer's lookups. Dialogs opened by a click are handled by callbacks
 * registered with Ui.When before that click.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class ControllerTests
    {
        private static Form OpenDevices()
        {
            var main = Ui.LogIn();
            Ui.Click(main, "DevicesBtn");
            // The devices screen is shown inside the main form's panel, whose Tag holds the form.
            return (Form)main.PanelMain.Tag;
        }

        /// <summary>
        /// Only name and port are typed; the bits box keeps its value, which for a new controller
        /// shows as 9600 in the grid below.
        /// </summary>
        private static void Save(Form devices, string name, string port)
        {
            Ui.Type(devices, "NameTextBox", name);
            Ui.Type(devices, "PortTextBox", port);
            Ui.Click(devices, "SaveControllerReleBtn");
        }

        [Fact]
        public void ControllersAreAddedEditedDeletedAndAnEmptyNameIsRefused()
        {
            Db.Reset();
            Ui.Run(() =>
            {
                var devices = OpenDevices();
                var grid = Ui.Grid(devices, "ControllerReleDataGrid");
                Save(devices, "", "/dev/ttyS0");
                // The empty name is refused with a message and nothing is added: the grid
                // afterwards lists only the two named controllers.
                Assert.Equal("Asegurese de llenar los campos correctamente.", Ui.Messages.Last());
                Save(devices, "Entrada", "/dev/ttyS0");
                Save(devices, "Salida", "/dev/ttyS1");
                Assert.Equal(new[] { "Entrada", "Salida" }, Ui.Column(grid, "Name"));
                // 'No' in DispositivoVinculado means no reader is linked yet.
                Assert.Equal(new[] { "No", "No" }, Ui.Column(grid, "DispositivoVinculado"));

                Ui.Select(grid, "Name", "Salida");
                // Edit loads Salida into the form, so the next save changes that row instead of
                // adding a third; name and bits change while the port stays /dev/ttyS1.
                Ui.Click(devices, "EditControllerBtn");
                Ui.Find<NumericUpDown>(devices, "BitsTextBox").Value = 19200;
                Save(devices, "Gimnasio", "/dev/ttyS1");
                Assert.Equal(new[] { "Entrada", "Gimnasio" }, Ui.Column(grid, "Name"));
                // Entrada keeps the 9600 it was saved with, and Gimnasio has the 19200 set while
                // editing.
                Assert.Equal(new[] { "9600", "19200" }, Ui.Column(grid, "BitsPerSecond"));

                Ui.Select(grid, "Name", "Entrada");
                Ui.Click(devices, "DeleteControllerBtn");
                Assert.Equal(new[] { "Gimnasio" }, Ui.Column(grid, "Name"));
                // The delete is checked in the database too, not only on the grid.
                Assert.Equal(new[] { "Gimnasio" }, ControllerReleLogic.Instance.ControllerReleList().Select(c => c.Name));
            });
        }

        [Fact]
        public void ProbarSendsTheOpenThenTheCloseFrameAndReportsAMissingPort()
        {
            Db.Reset();
            using (var relay = new Relay())
            {
                ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Entrada", Port = relay.Port, BitsPerSecond = 9600 });
                // The second controller names a port that does not exist, so testing it takes the
                // error path.
                ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Sin puerto", Port = "/dev/no-existe", BitsPerSecond = 9600 });
                Ui.Run(() =>
                {
                    var devices = OpenDevices();
                    var grid = Ui.Grid(devices, "ControllerReleDataGrid");
                    Ui.Select(grid, "Name", "Entrada");
                    Ui.Click(devices, "TestControllerBtn");
                    Ui.WaitForMessage("Se envió la señal correctamente a la controladora");
                    // The success message is awaited before the relay is read, and the relay then
                    // holds exactly one open-then-close sequence.
                    Assert.Equal(Relay.OpenThenClose, relay.Received());

                    Ui.Select(grid, "Name", "Sin puerto");
                    Ui.Click(devices, "TestControllerBtn");
                    Ui.WaitForMessage("Error en controladora: ");
                });
            }
        }

        [Fact]
        public void ReadersAreLinkedAndUnlinkedAndASecondBarcodeReaderIsRefused()
        {
            Db.Reset();
            ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Entrada", Port = "/dev/ttyS0", BitsPerSecond = 9600 });
            ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Salida", Port = "/dev/ttyS1", BitsPerSecond = 9600 });
            FaceReaderLogic.Instance.Save(new FaceReader { Name = "Recepción", IpAddress = "127.0.0.1", Port = 4370, CommKey = 0 });
            Ui.Run(() =>
            {
                var devices = OpenDevices();
                var grid = Ui.Grid(devices, "ControllerReleDataGrid");

                // Link selects the controller row, registers the callback for the device type
                // dialog and then clicks link or unlink; the callback has to be in place before
                // the click that opens the dialog.
                void Link(string controller, string action, System.Action<SelectDeviceTypeForm> choose)
                {
                    Ui.Select(grid, "Name", controller);
                    Ui.When(choose);
                    Ui.Click(devices, action == "link" ? "LinkDeviceBtn" : "UnlinkDeviceBtn");
                }

                Link("Entrada", "link", select =>
                {
                    // Choosing the fingerprint reader opens an enrollment dialog, so its callback
                    // is also registered before that click.
                    Ui.When<EnrollFingerprintReaderForm>(enroll =>
                    {
                        Readers.Touch("LECTOR-7", Readers.Finger(1));
                        // A touch on the reader links that reader's serial; the state label shows
                        // when the link is done.
                        Ui.WaitFor(() => Ui.Find<Label>(enroll, "FingerprintReaderStateLabel").Text == "Estado: lector vinculado", "the link");
                        Ui.Click(enroll, "closeBtn");
                    });
                    Ui.Click(select, "FingerprintReaderBtn");
                });
                Assert.Equal(new[] { "LECTOR-7", "" }, Ui.Column(grid, "FingerprintReaderSerial"));

                // Closed with the window's own button, the dialog no longer takes touches.
                Link("Salida", "link", select =>
                {
                    Ui.When<EnrollFingerprintReaderForm>(enroll => enroll.Close());
                    Ui.Click(select, "FingerprintReaderBtn");
                });
                Readers.Touch("LECTOR-8", Readers.Finger(2));
                // Pumps the message loop for about 1.5 s (75 × 20 ms), so a dialog still listening
                // would have had time to take the touch.
                for (int i = 0; i < 75; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                string reader = System.IO.Path.Combine(DPFP.Capture.Capture.ReadersFolder, "LECTOR-8");
                // Exactly one file is still in LECTOR-8's folder after the touch; the folder is
                // then removed so it does not remain for later tests.
                Assert.Single(System.IO.Directory.GetFiles(reader));
                System.IO.Directory.Delete(reader, true);
                // Salida stays unlinked, so the closed dialog did not link LECTOR-8.
                Assert.Equal(new[] { "LECTOR-7", "" }, Ui.Column(grid, "FingerprintReaderSerial"));

                // One fingerprint reader opens one controller's turnstile.
                Link("Salida", "link", select =>
                {
                    Ui.When<EnrollFingerprintReaderForm>(enroll =>
                    {
                        Readers.Touch("LECTOR-7", Readers.Finger(1));
                        Ui.WaitFor(() => Ui.Find<Label>(enroll, "FingerprintReaderStateLabel").Text == "Estado: error", "the refusal");
                        // LECTOR-7 is already on Entrada, so linking it to Salida is refused and
                        // the grid stays as it was.
                        Assert.Equal("El lector ya se encuentra vinculado a otra controladora.", Ui.Find<RichTextBox>(enroll, "RichMessageBox").Text);
                        Ui.Click(enroll, "closeBtn");
                    });
                    Ui.Click(select, "FingerprintReaderBtn");
                });
                Assert.Equal(new[] { "LECTOR-7", "" }, Ui.Column(grid, "FingerprintReaderSerial"));

                Link("Entrada", "link", select =>
                {
                    Ui.Click(select, "BarcodeReaderBtn");
                    Ui.Type(select, "VIDTextBox", "0C2E");
                    Ui.Type(select, "PIDTextBox", "0B61");
                    Ui.Click(select, "SaveBarcodeReaderBtn");
                });
                // Entrada now shows 'Sí' after the barcode reader is saved.
                Assert.Equal(new[] { "Sí", "No" }, Ui.Column(grid, "DispositivoVinculado"));

                Link("Salida", "link", select =>
                {
                    Ui.Click(select, "BarcodeReaderBtn");
                    Ui.Type(select, "VIDTextBox", "05E0");
                    Ui.Type(select, "PIDTextBox", "1200");
                    Ui.Click(select, "SaveBarcodeReaderBtn");
                    select.Close();
                });
                Assert.Equal("Ya hay un lector de códigos de barras vinculado a otra controladora.", Ui.Messages.Last());
                // The refusal leaves Salida unlinked.
                Assert.Equal(new[] { "Sí", "No" }, Ui.Column(grid, "DispositivoVinculado"));

                Link("Salida", "link", select =>
                {
                    Ui.Click(select, "FaceReaderBtn");
                    // Saving without a choice links the face reader the dialog offers; Recepción
                    // is the only one saved, so it ends up on Salida.
                    Ui.Click(select, "SaveFaceReaderBtn");
                });
                Assert.Equal(new[] { "", "Recepción" }, Ui.Column(grid, "FaceReaderName"));
                // The lookup by IP finds Salida, the controller that now holds Recepción's
                // address.
                Assert.Equal("Salida", ControllerReleLogic.Instance.GetControllerByFaceReaderIp("127.0.0.1").Name);

                Link("Entrada", "unlink", select => Ui.Click(select, "FingerprintReaderBtn"));
                Link("Entrada", "unlink", select => Ui.Click(select, "BarcodeReaderBtn"));
                Link("Salida", "unlink", select => Ui.Click(select, "FaceReaderBtn"));
                // After the three unlinks, neither controller has a reader.
                Assert.Equal(new[] { "No", "No" }, Ui.Column(grid, "DispositivoVinculado"));
                Assert.Equal(new[] { "", "" }, Ui.Column(grid, "FaceReaderName"));
                // Unlinked columns hold NULL, which the lookups never match.
                Assert.Null(ControllerReleLogic.Instance.GetAnyControllerByPIDVID());
                Assert.Null(ControllerReleLogic.Instance.GetControllerByFingerprintReaderSerial("LECTOR-7"));
                Assert.Null(ControllerReleLogic.Instance.GetControllerByFaceReaderIp("127.0.0.1"));
            });
        }
    }
}
