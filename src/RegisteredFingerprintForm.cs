/*
 * Manages two user lists on one admin form: the upper grid shows users from the application's own
 * store through UserLogic, and the lower grid shows users read live from a face reader picked in
 * the combo, whose items come from FaceReaderLogic. Each grid has an in-memory snapshot field that
 * its search button filters and rebinds with hand-built columns. The upper snapshot is rebuilt on
 * load and after every delete. The lower snapshot is rebuilt only when the filter button connects
 * to a reader, so the face search needs a prior successful listing. The two delete buttons remove
 * the selected user from the store or from the device.
 */
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DraleNor.Admin
{
    public partial class RegisteredFingerprintForm : Form
    {
        /// <summary>
        /// Users read from the device by the last successful connection in
        /// FilterByFaceReaderBtn_Click. It is null until then. SearchButton_Click filters this list
        /// rather than the grid's source, so each search starts again from the full listing.
        /// </summary>
        private List<FaceReaderUser> originalUserList;

        /// <summary>
        /// Copy of the stored users, rebuilt on every call to ShowRegisteredFingerprint.
        /// SearchFingerprintButton_Click filters it.
        /// </summary>
        private List<DraleNor.Admin.Model.User> origialFingerprintList;

        public RegisteredFingerprintForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the upper grid first, then the reader combo. With no readers, the combo is
        /// disabled and shows a placeholder item; SelectedFaceReaderIp checks Enabled, so that
        /// placeholder is never parsed as an address.
        /// </summary>
        private void RegisteredFingerprintForm_Load(object sender, EventArgs e)
        {
            ShowRegisteredFingerprint();

            var faceReaders = FaceReaderLogic.Instance.FaceReaderList();

            if(faceReaders.Count > 0)
            {
                foreach (var faceReader in faceReaders)
                {
                    // SelectedFaceReaderIp parses this "Name - IP" text format back into the
                    // address, so both places must change together.
                    FaceReaderComboBox.Items.Add($"{faceReader.Name} - {faceReader.IpAddress}");
                }
            } else
            {
                FaceReaderComboBox.Enabled = false;
                FaceReaderComboBox.Items.Add("Sin lectores registrados");
                FaceReaderComboBox.Text = "Sin lectores registrados";
            }
        }

        private void ShowRegisteredFingerprint()
        {
            // With auto-generation off, only the six columns added below are shown, whatever
            // properties the user objects carry.
            DataGridUsers.AutoGenerateColumns = false;

            // Obtener la lista de usuarios
            var list = UserLogic.Instance.UserList();

            // Asignar la lista como DataSource
            DataGridUsers.DataSource = list;
            // The columns are cleared and added again on each call so there are always exactly
            // six. Their names "Id", "FirstName" and "LastName" are the keys that
            // GetSelectedControllerRele reads.
            DataGridUsers.Columns.Clear();

            // A new list replaces the old snapshot, so a search made after a delete no longer
            // finds the deleted user.
            this.origialFingerprintList = new List<DraleNor.Admin.Model.User>();

            // Creamos las columnas manualmente si es necesario
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "ID", Name = "Id" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UUID", HeaderText = "UUID", Name = "UUID" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Username", HeaderText = "Usuario", Name = "Username" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FirstName", HeaderText = "Nombre", Name = "FirstName" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LastName", HeaderText = "Apellido", Name = "LastName" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UserType", HeaderText = "Tipo de Usuario", Name = "UserType" });

            // Copies the six displayed fields of each loaded user into a separate object that the
            // search filters.
            foreach (var item in list)
            {
                this.origialFingerprintList.Add(new DraleNor.Admin.Model.User
                {
                    Id = item.Id,
                    UUID = item.UUID,
                    Username = item.Username,
                    FirstName = item.FirstName,
                    LastName = item.LastName,
                    UserType = item.UserType
                });
            }
        }

        /// <summary>
        /// Confirms with the user, then deletes a User object built from the current row, which
        /// carries only Id, FirstName and LastName. Afterwards it reloads the grid, which also
        /// drops any search filter in effect.
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            DraleNor.Admin.Model.User item = GetSelectedControllerRele(DataGridUsers);
            if (item != null)
            {
                if (MessageBox.Show("¿Eliminar usuario " + item.FirstName + " " + item.LastName + "?",
                  "Eliminar usuario",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    UserLogic.Instance.Delete(item);
                    ShowRegisteredFingerprint();
                }
            }
        }

        /// <summary>
        /// Builds a User from the current row's cells by column name. A null cell becomes 0 for Id
        /// and "" for the names. When no row is current, it shows a notice and returns null, and
        /// the caller then does nothing.
        /// </summary>
        public DraleNor.Admin.Model.User GetSelectedControllerRele(DataGridView dgv)
        {
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un registro", "Info",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            DataGridViewRow row = dgv.CurrentRow;
            DraleNor.Admin.Model.User item = new DraleNor.Admin.Model.User()
            {
                Id = (row.Cells["Id"].Value != null) ? Convert.ToInt32(row.Cells["Id"].Value) : 0,
                FirstName = (row.Cells["FirstName"].Value != null) ? row.Cells["FirstName"].Value.ToString() : "",
                LastName = (row.Cells["LastName"].Value != null) ? row.Cells["LastName"].Value.ToString() : ""
            };
            return item;
        }

        /// <summary>
        /// The IP of the reader chosen in the combo, or null after telling the user that none is.
        /// </summary>
        private string SelectedFaceReaderIp()
        {
            if (FaceReaderComboBox.SelectedItem == null || !FaceReaderComboBox.Enabled)
            {
                MessageBox.Show("Selecciona un lector facial.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // The combo item text is "Name - IP"; the IP is the part after the last '-', since
            // the reader name may hold hyphens too.
            return FaceReaderComboBox.SelectedItem.ToString().Split('-').Last().Trim();
        }

        /// <summary>
        /// Resolves the chosen reader, connects over the network, reads every enrolled user, tests
        /// each one for a stored face, and binds the result to the lower grid. If the connection
        /// fails, the grid and originalUserList keep whatever the previous listing left.
        /// </summary>
        private void FilterByFaceReaderBtn_Click(object sender, EventArgs e)
        {
            string ipAddress = SelectedFaceReaderIp();
            if (ipAddress == null)
                return;

            var faceReader = new Model.FaceReader
            {
                IpAddress = ipAddress
            };

            // The combo supplies only the IP. The port, comm key and name used below come from
            // this stored reader record.
            var selectedFaceReader = FaceReaderLogic.Instance.GetFaceReaderByIp(faceReader);

            // The device calls below block the UI thread, so the wait cursor is shown until the
            // end of the method, on both the success and the failure path.
            this.Cursor = Cursors.WaitCursor;

            // Inicializamos el objeto zkemkeeper
            zkemkeeper.CZKEM czkem = new zkemkeeper.CZKEM();

            // Parámetros de conexión
            var address = selectedFaceReader.IpAddress;
            var port = selectedFaceReader.Port;
            int password = selectedFaceReader.CommKey;
            int machineNumber = 1;

            // Estable la contraseña de comunicación
            czkem.SetCommPassword(password);

            // Intentamos conectar con el dispositivo
            if (czkem.Connect_Net(address, port))
            {
                // Creamos el DataTable que será el origen de datos del DataGridView
                DataTable tablaUsuarios = new DataTable();
                // The snapshot is reset only once the connection has succeeded. If reading the
                // users then fails, it stays empty rather than stale.
                this.originalUserList = new List<FaceReaderUser>();
                // The grid generates its columns from these DataTable column names. "ID Usuario"
                // is the name DeleteFromFaceReaderBtn_Click reads the id from.
                tablaUsuarios.Columns.Add("ID Usuario");
                tablaUsuarios.Columns.Add("Nombre");
                tablaUsuarios.Columns.Add("Rostro Registrado");

                // Leemos los usuarios registrados
                string dwEnrollNumber = "";
                string name = "";
                string password2 = "";
                int privilege = 0;
                bool enabled = false;

                if (czkem.ReadAllUserID(machineNumber))
                {
                    // Each call yields one user through the out parameters. The loop ends when the
                    // call returns false.
                    while (czkem.SSR_GetAllUserInfo(1, out dwEnrollNumber, out name, out password2, out privilege, out enabled))
                    {
                        string rostroRegistrado = "No";

                        // Variables para verificar si se tomó rostro
                        string tmpData = "";
                        int tmpLength = 0;

                        // Only the success of this call matters. The face data written into
                        // tmpData is discarded, and a failure leaves the answer "No".
                        if (czkem.GetUserFaceStr(1, dwEnrollNumber, 50, ref tmpData, ref tmpLength))
                        {
                            rostroRegistrado = "Sí"; // Se encontró el rostro
                        }


                        // Each user goes into both the displayed table and the search snapshot
                        // with the same three values, so an empty search shows the same rows.
                        tablaUsuarios.Rows.Add(dwEnrollNumber, name, rostroRegistrado);
                        this.originalUserList.Add(new FaceReaderUser
                        {
                            UserId = dwEnrollNumber,
                            Name = name,
                            FaceRegistered = rostroRegistrado
                        });
                    }
                }

                // Asignamos la tabla con usuarios al DataGridView, sin las columnas de una búsqueda
                FaceReaderDataGrid.Columns.Clear();
                // Because the columns were cleared just before, the grid regenerates them from the
                // DataTable and drops the three hand-made columns left by a search.
                FaceReaderDataGrid.DataSource = tablaUsuarios;

                // Desconectar
                czkem.Disconnect();
            }
            else
            {
                MessageBox.Show("No fue posible conectarse al lector " + selectedFaceReader.Name, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Deletes every selected row's user from the chosen reader, one device call per row. A
        /// failed delete keeps its row and shows the device's error code. A successful delete
        /// removes the row from the grid. An exception is shown and the loop goes on with the next
        /// row.
        /// </summary>
        private void DeleteFromFaceReaderBtn_Click(object sender, EventArgs e)
        {
            if(FaceReaderDataGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("Selecciona al menos un usuario para eliminar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string ipAddress = SelectedFaceReaderIp();
            if (ipAddress == null)
                return;

            // The wait cursor is set before the confirmation prompt and reset at the end on every
            // path past this point; the earlier returns never change it.
            this.Cursor = Cursors.WaitCursor;

            DialogResult result = MessageBox.Show("¿Desea eliminar los usuarios seleccionados del SpeedFace?", "Eliminar usuarios", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // Inicializamos el objeto zkemkeeper
                zkemkeeper.CZKEM czkem = new zkemkeeper.CZKEM();

                // The chosen reader is looked up again here rather than reused from the last
                // listing, so switching the combo between filtering and deleting targets the newly
                // selected reader.
                var faceReader = new Model.FaceReader
                {
                    IpAddress = ipAddress
                };

                // The port and comm key come from the stored record, as in the filter button.
                var selectedFaceReader = FaceReaderLogic.Instance.GetFaceReaderByIp(faceReader);

                // Parámetros de conexión
                var address = selectedFaceReader.IpAddress;
                var port = selectedFaceReader.Port;
                int password = selectedFaceReader.CommKey;

                czkem.SetCommPassword(password);

                if (czkem.Connect_Net(address, port))
                {
                    int machineNumber = 1;

                    foreach (DataGridViewRow row in FaceReaderDataGrid.SelectedRows)
                    {
                        try
                        {
                            // The column named "ID Usuario" exists under both bindings: generated
                            // from the DataTable by the filter button, or added by hand in
                            // SearchButton_Click.
                            string userId = row.Cells["ID Usuario"].Value.ToString();

                            // 12 indica eliminar usuario y su info
                            if (!czkem.SSR_DeleteEnrollDataExt(machineNumber, userId, 12))
                            {
                                int errorCode = 0;
                                czkem.GetLastError(ref errorCode);
                                MessageBox.Show($"Error al eliminar usuario {userId}. Código de error: {errorCode}");
                            }
                            else
                            {
                                // Removing the row also removes it from the bound DataTable or
                                // BindingList. originalUserList is not touched and is rebuilt only
                                // by the filter button.
                                FaceReaderDataGrid.Rows.Remove(row);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Ocurrio un error inesperado. Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Refrescar datos del dispositivo para que se vea reflejado inmediatamente
                    czkem.RefreshData(machineNumber);

                    // Desconectar
                    czkem.Disconnect();

                    // Shown after the loop whether or not some rows failed, since failures were
                    // already reported one by one.
                    MessageBox.Show("Eliminación completada.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else
                {
                    // Nothing was sent to the device, so the grid is left unchanged.
                    MessageBox.Show("No fue posible conectarse al lector " + selectedFaceReader.Name, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Matches the lowercased search text against the lowercased Name and FaceRegistered, but
        /// against UserId as it stands. For example, "sí" matches "Sí", and an empty text matches
        /// every user. Before any listing, originalUserList is null, and the empty catch leaves the
        /// grid as it was.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                string filtro = SearchTextBox.Text.ToLower();

                // ✅ Usa la lista original, no el DataSource
                var listaFiltrada = originalUserList
                    .Where(u =>
                        u.UserId.ToString().Contains(filtro) ||
                        u.Name.ToLower().Contains(filtro) ||
                        u.FaceRegistered.ToLower().Contains(filtro)
                    ).ToList();

                // Asignamos la nueva lista filtrada; un BindingList deja quitar filas al eliminar
                FaceReaderDataGrid.DataSource = new BindingList<FaceReaderUser>(listaFiltrada);
                // Columns are cleared and rebuilt after binding, because the grid would otherwise
                // keep the columns of the DataTable bound by the filter button. The id column keeps
                // the name "ID Usuario", which the delete button reads.
                FaceReaderDataGrid.Columns.Clear();

                // Creamos las columnas manualmente si es necesario
                FaceReaderDataGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UserId", HeaderText = "ID Usuario", Name = "ID Usuario" });
                // These names differ from the DataTable's generated ones except for "ID Usuario",
                // the only column any other code reads by name.
                FaceReaderDataGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Nombre", Name = "Name" });
                FaceReaderDataGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FaceRegistered", HeaderText = "Rostro Registrado", Name = "FaceRegistered" });

            }
            catch (Exception)
            {

            }
        }

        private void SearchFingerprintButton_Click(object sender, EventArgs e)
        {
            // Works on the snapshot taken in ShowRegisteredFingerprint, which runs again after each
            // delete. A null UUID, Username, name or UserType in any entry makes this query throw.
            string filtro = SearchFingerprintTextBox.Text.ToLower();

            // ✅ Usa la lista original, no el DataSource
            var listaFiltrada = origialFingerprintList
                .Where(u =>
                    u.Id.ToString().Contains(filtro) ||
                    u.UUID.ToLower().Contains(filtro) ||
                    u.Username.ToLower().Contains(filtro) ||
                    u.FirstName.ToLower().Contains(filtro) ||
                    u.LastName.ToLower().Contains(filtro) ||
                    u.UserType.ToLower().Contains(filtro)
                ).ToList();

            // Asignamos la nueva lista filtrada
            DataGridUsers.DataSource = listaFiltrada;
            // The columns are cleared after binding and rebuilt with the same names as in
            // ShowRegisteredFingerprint, so GetSelectedControllerRele and DeleteBtn_Click keep
            // working on filtered rows. For example, the text "2" matches a user whose Id is 12.
            DataGridUsers.Columns.Clear();

            // Creamos las columnas manualmente si es necesario
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "ID", Name = "Id" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UUID", HeaderText = "UUID", Name = "UUID" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Username", HeaderText = "Usuario", Name = "Username" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FirstName", HeaderText = "Nombre", Name = "FirstName" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LastName", HeaderText = "Apellido", Name = "LastName" });
            DataGridUsers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "UserType", HeaderText = "Tipo de Usuario", Name = "UserType" });
        }
    }
}
