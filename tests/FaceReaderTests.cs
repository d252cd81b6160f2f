/*
 * Works the face reader screens against a device from StandIn.FaceReader, reached over TCP on
 * 127.0.0.1. The first test manages a reader entry on the devices screen and uses its connection
 * test to tell apart a wrong key, a right key and a stopped device. The others export users from
 * the clients and staff screens to the device, or write them directly with zkemkeeper.CZKEM. They
 * then list, search and delete those users on the registered users screen, checking the grid
 * columns and Ui.Messages.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class FaceReaderTests
    {
        private static void Fill(Form devices, string name, int port, int key)
        {
            Ui.Type(devices, "FaceReaderNameTextBox", name);
            Ui.Type(devices, "FaceReaderIpTextBox", "127.0.0.1");
            Ui.Type(devices, "FaceReaderPortTextBox", port.ToString());
            Ui.Type(devices, "CommKeyTextBox", key.ToString());
            Ui.Click(devices, "SaveFaceReaderBtn");
        }

        [Fact]
        public void FaceReaderIsAddedEditedTestedAndDeleted()
        {
            Db.Reset();
            var device = StandIn.FaceReader(commKey: 7);
            Ui.Run(() =>
            {
                var main = Ui.LogIn();
                Ui.Click(main, "DevicesBtn");
                var devices = (Form)main.PanelMain.Tag;
                var grid = Ui.Grid(devices, "FaceReaderDatagridView");

                // Key 8 does not match the device's 7, so the device refuses CONNECT and the
                // connection test reports failure.
                Fill(devices, "Entrada", device.Port, 8);
                Assert.Equal(new[] { "Entrada" }, Ui.Column(grid, "Name"));
                Ui.Click(devices, "TestSpeedfaceConnectionBtn");
                Assert.Equal("No fue posible conectarse al lector Entrada", Ui.Messages.Last());

                Ui.Select(grid, "Name", "Entrada");
                Ui.Click(devices, "EditFaceReaderBtn");
                // Edit loads the saved entry, port included, so only name and key are typed over.
                Assert.Equal(device.Port.ToString(), Ui.Find<Control>(devices, "FaceReaderPortTextBox").Text);
                Ui.Type(devices, "FaceReaderNameTextBox", "Recepción");
                // Key 7 matches the device, so the next connection test succeeds.
                Ui.Type(devices, "CommKeyTextBox", "7");
                Ui.Click(devices, "SaveFaceReaderBtn");
                Assert.Equal(new[] { "Recepción" }, Ui.Column(grid, "Name"));
                Assert.Equal(new[] { "7" }, Ui.Column(grid, "CommKey"));

                Ui.Select(grid, "Name", "Recepción");
                Ui.Click(devices, "TestSpeedfaceConnectionBtn");
                Assert.Equal("Se ha establecido la conexión correctamente con el lector Recepción", Ui.Messages.Last());

                // Once the device is stopped, the same test fails to connect.
                device.Dispose();
                Ui.Click(devices, "TestSpeedfaceConnectionBtn");
                Assert.Equal("No fue posible conectarse al lector Recepción", Ui.Messages.Last());

                // Recepción is still the selected row, so it is the one deleted.
                Ui.Click(devices, "DeleteFaceReaderBtn");
                Assert.Empty(Ui.Column(grid, "Name"));
                Assert.Empty(FaceReaderLogic.Instance.FaceReaderList());
            });
            device.Dispose();
        }

        [Fact]
        public void UsersAreExportedToTheFaceReaderListedSearchedAndDeletedThere()
        {
            Db.Reset();
            using (var gateway = StandIn.Gateway())
            using (var device = StandIn.FaceReader())
            {
                Ui.UseGateway(gateway);
                FaceReaderLogic.Instance.Save(new FaceReader { Name = "Entrada", IpAddress = "127.0.0.1", Port = device.Port, CommKey = 0 });
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    Ui.Click(main, "ClientsBtn");
                    var clients = (Form)main.PanelMain.Tag;
                    // The clients grid is polled until all four rows are there, before exporting.
                    Ui.WaitFor(() => Ui.Column(Ui.Grid(clients, "UsersGridView"), "Nombre").Count == 4, "the clients");
                    Ui.When<EnrollFaceReaderForm>(export =>
                    {
                        Ui.Click(export, "ExportBtn");
                        export.Close();
                    });
                    Ui.Click(clients, "ExportToSpeedfaceBtn");
                    // Of the four clients, three have a numeric external ID and are exported and
                    // the fourth is skipped: 3 + 1 = 4.
                    Assert.Equal("Usuarios exportados: 3\nOmitidos (sin ID externo numérico): 1\nCon error: 0", Ui.Messages.Last());

                    Ui.Click(main, "StaffBtn");
                    var staff = (Form)main.PanelMain.Tag;
                    var staffGrid = Ui.Grid(staff, "UsersGridView");
                    Ui.WaitFor(() => Ui.Column(staffGrid, "Nombre").Count == 2, "the staff");
                    // Only the selected staff member, Carlos, is exported, so the message starts
                    // with a count of 1.
                    Ui.Select(staffGrid, "Nombre", "Carlos");
                    Ui.When<EnrollFaceReaderForm>(export =>
                    {
                        Ui.Click(export, "ExportBtn");
                        export.Close();
                    });
                    Ui.Click(staff, "ExportSelectedUsersToSpeedface");
                    Assert.StartsWith("Usuarios exportados: 1\n", Ui.Messages.Last());

                    Ui.Click(main, "RegisteredFingerprintBtn");
                    var registered = (Form)main.PanelMain.Tag;
                    var faces = Ui.Grid(registered, "FaceReaderDataGrid");
                    Ui.Find<ComboBox>(registered, "FaceReaderComboBox").SelectedIndex = 0;
                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    // The device lists the exported users by their numeric IDs: 101 to 103 for the
                    // clients and 201 for Carlos.
                    Assert.Equal(new[] { "101", "102", "103", "201" }, Ui.Column(faces, "ID Usuario"));
                    Assert.Equal(new[] { "Ana Torres", "Luis Gómez", "María López", "Carlos Ruiz" }, Ui.Column(faces, "Nombre"));
                    // The export sends user data only, so no one has a face yet.
                    Assert.All(Ui.Column(faces, "Rostro Registrado"), face => Assert.Equal("No", face));

                    Assert.Equal("face given to 201", device.Command("face 201"));
                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    // The list is read again from the device after the face command, so only 201
                    // turns to 'Sí'.
                    Assert.Equal(new[] { "No", "No", "No", "Sí" }, Ui.Column(faces, "Rostro Registrado"));

                    Ui.Type(registered, "SearchTextBox", "lópez");
                    Ui.Click(registered, "SearchButton");
                    // 'lópez' finds 'López', so the search ignores case.
                    Assert.Equal(new[] { "María López" }, Ui.Column(faces, "Name"));

                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    // The filter reloads the full list, and ClearSelection drops any row already
                    // selected, so only 102 is deleted; the later list without 102 confirms it.
                    faces.ClearSelection();
                    Ui.Select(faces, "ID Usuario", "102");
                    Ui.Click(registered, "DeleteFromFaceReaderBtn");
                    Assert.Equal("Eliminación completada.", Ui.Messages.Last());
                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    Assert.Equal(new[] { "101", "103", "201" }, Ui.Column(faces, "ID Usuario"));
                });
            }
        }

        [Fact]
        public void FaceReaderNamedWithHyphenIsListedAndUsersFoundBySearchAreDeleted()
        {
            Db.Reset();
            using (var device = StandIn.FaceReader())
            {
                // The reader's name holds a hyphen, and it must still be listed and chosen at
                // index 0.
                FaceReaderLogic.Instance.Save(new FaceReader { Name = "Entrada-Norte", IpAddress = "127.0.0.1", Port = device.Port, CommKey = 0 });
                var czkem = new zkemkeeper.CZKEM();
                Assert.True(czkem.Connect_Net("127.0.0.1", device.Port));
                czkem.SSR_SetUserInfo(1, "101", "Ana Torres", "", 0, true);
                czkem.SSR_SetUserInfo(1, "103", "María López", "", 0, true);
                // E-7 is not numeric, so it could not come from the export; it is written
                // directly, and the list must still show it.
                czkem.SSR_SetUserInfo(1, "E-7", "Visitante", "", 0, true);
                czkem.Disconnect();
                Ui.Run(() =>
                {
                    var main = Ui.LogIn();
                    Ui.Click(main, "RegisteredFingerprintBtn");
                    var registered = (Form)main.PanelMain.Tag;
                    var faces = Ui.Grid(registered, "FaceReaderDataGrid");
                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    // Filtering before a reader is chosen gives only this message.
                    Assert.Equal("Selecciona un lector facial.", Ui.Messages.Last());

                    Ui.Find<ComboBox>(registered, "FaceReaderComboBox").SelectedIndex = 0;
                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    Assert.Equal(new[] { "101", "103", "E-7" }, Ui.Column(faces, "ID Usuario"));

                    Ui.Type(registered, "SearchTextBox", "lópez");
                    Ui.Click(registered, "SearchButton");
                    Ui.Select(faces, "ID Usuario", "103");
                    Ui.Click(registered, "DeleteFromFaceReaderBtn");
                    // Ui.Messages holds the run's messages in order: the warning about choosing a
                    // reader, a single confirmation before the delete, and the result.
                    Assert.Equal(new[] { "Selecciona un lector facial.", "¿Desea eliminar los usuarios seleccionados del SpeedFace?", "Eliminación completada." }, Ui.Messages);
                    // The searched list is emptied after the delete, since its only row was
                    // removed.
                    Assert.Empty(Ui.Column(faces, "ID Usuario"));

                    Ui.Click(registered, "FilterByFaceReaderBtn");
                    // Reloading shows that only 103 left the device.
                    Assert.Equal(new[] { "101", "E-7" }, Ui.Column(faces, "ID Usuario"));
                    // The headers are still those of the face list after the search and the
                    // delete.
                    Assert.Equal(new[] { "ID Usuario", "Nombre", "Rostro Registrado" }, faces.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                });
            }
        }
    }
}
