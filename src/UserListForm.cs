/*
 * Shows the users of one type fetched from the gateway API in a grid, lets an operator search
 * them, record a fingerprint for one, and pass the listed or selected rows to EnrollFaceReaderForm
 * for a "sync". On load, LoadUsers reads the gateway host and key from APILogic, fetches JSON,
 * flattens each Usuario into a UsuarioTabla row, keeps the full list in originalUserList and
 * rebinds the grid through AddColumns. A capture runs from CaptureFingerprintForm's OnTemplate
 * event into OnTemplate, which hands the template to SaveUserDraleNor to PUT it as base64, replace
 * the local copy in UserLogic and reload the list. The user type given to the constructor steers
 * the query string, the columns shown and the type stored locally.
 */
using DPFP;
using DraleNor.Admin.Logic;
using DraleNor.Class;
using DraleNor.Admin.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DraleNor.Admin
{
    /// <summary>
    /// One user record as the list endpoint returns it; the JsonProperty names map its snake_case
    /// keys. LoadUsers copies only UUID, ExternalID, Username, FirstName, LastName, Status,
    /// UserType, Fingerprint and Memberships into the grid rows.
    /// </summary>
    public class Usuario
    {
        [JsonProperty("uuid")]
        public string UUID { get; set; }

        [JsonProperty("external_id")]
        public string ExternalID { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        /// <summary>
        /// Arrives as a nested object; LoadUsers keeps only its name as Estado, or "" when the
        /// object or its name is missing.
        /// </summary>
        [JsonProperty("status")]
        public StatusObj Status { get; set; }

        [JsonProperty("base64_fingerprint")]
        public string Fingerprint { get; set; }

        [JsonProperty("can_access")]
        public bool CanAccess { get; set; }

        [JsonProperty("user_full_name")]
        public string UserFullName { get; set; }

        [JsonProperty("last_payment_date")]
        public string LastPaymentDate { get; set; }

        [JsonProperty("suspension_date")]
        public string SuspensionDate { get; set; }

        [JsonProperty("suspension_date_label")]
        public string SuspensionDateLabel { get; set; }

        [JsonProperty("plan")]
        public string Plan { get; set; }

        [JsonProperty("membership_status")]
        public string MembershipStatus { get; set; }

        [JsonProperty("membership_status_color")]
        public string MembershipStatusColor { get; set; }

        [JsonProperty("client_image")]
        public string ClientImage { get; set; }

        [JsonProperty("current_date")]
        public string CurrentDate { get; set; }

        [JsonProperty("user_type")]
        public UserTypeObj UserType { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// A user may hold several memberships; LoadUsers joins their codes with ", ", so codes
        /// "A1" and "B2" become "A1, B2".
        /// </summary>
        [JsonProperty("user_membership")]
        public List<MembershipObj> Memberships { get; set; }
    }

    public class StatusObj
    {
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class UserTypeObj
    {
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class MembershipObj
    {
        [JsonProperty("membership_code")]
        public string Code { get; set; }
    }

    /// <summary>
    /// Flat row bound to the grid. Rows built by LoadUsers hold "" instead of null in every string,
    /// which SearchButton_Click depends on when it lowercases each field.
    /// </summary>
    public class UsuarioTabla
    {
        public string UUID { get; set; }
        public string ExternalID { get; set; }
        public string Usuario { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Estado { get; set; }
        public string TipoUsuario { get; set; }
        public string FingerprintBase64 { get; set; }
        /// <summary>
        /// Shown in the grid instead of the base64 itself: an empty or null fingerprint reads "No",
        /// anything else "Sí". GetSelectedUser copies this text back into FingerprintBase64, which
        /// is why RegisterFingerprintBtn_Click compares that field with "No".
        /// </summary>
        public string Huella
        {
            get { return string.IsNullOrEmpty(FingerprintBase64) ? "No" : "Sí"; }
        }
        public string CodigoMembresia { get; set; }
    }
    public partial class UserListForm : Form
    {
        /// <summary>
        /// Used by every LoadUsers call on this form; its default headers are cleared and the
        /// Authorization key set again before each request.
        /// </summary>
        private readonly HttpClient _httpClient = new HttpClient();
        private MainForm _mainForm;
        /// <summary>
        /// Holds the last template delivered to OnTemplate; each capture overwrites it.
        /// </summary>
        private DPFP.Template Template;
        /// <summary>
        /// Full, unfiltered result of the last successful LoadUsers. Searches filter this list, so
        /// a new search never narrows an earlier search result; while it is null the search button
        /// does nothing.
        /// </summary>
        private List<UsuarioTabla> originalUserList;
        /// <summary>
        /// Sent as the user_type query value, compared with "staff" and "client" in AddColumns, and
        /// stored as UserType on the local User after an upload.
        /// </summary>
        private string _user_type = "";

        /// <summary>
        /// mainForm is kept so LoadUsers can open SettingsForm in it when the API data is missing.
        /// </summary>
        public UserListForm(MainForm mainForm, string user_type)
        {
            InitializeComponent();
            _mainForm = mainForm;
            _user_type = user_type;
        }

        /// <summary>
        /// Any failure, whether network, a non-success status or JSON that does not parse, ends in
        /// the catch's message box before the grid is rebound, so the grid keeps what it showed.
        /// </summary>
        private async Task LoadUsers()
        {
            try
            {
                API apidata = APILogic.Instance.Get();
                string url = "";
                string apikey = "";

                // Both the host and the key must be non-empty; otherwise the operator is sent to
                // the settings form and nothing is fetched.
                if (apidata != null && apidata.UrlGateway != "" && apidata.ApiKey != "")
                {
                   // The stored value is only the host; the scheme and path are added here, with
                   // the user type as the query value.
                   url = "https://" + apidata.UrlGateway + "/api/user/fingerprint/?user_type=" + _user_type;
                   apikey = apidata.ApiKey;
                }
                else
                {
                    MessageBox.Show("Por favor, proporcione los datos del API", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Abrir el formulario de ajustes
                    _mainForm.OpenForm(new SettingsForm());
                    return;
                }

                _httpClient.DefaultRequestHeaders.Clear();
                // The key is sent as the whole Authorization header value, with no scheme word in
                // front.
                _httpClient.DefaultRequestHeaders.Add("Authorization", apikey);

                var response = await _httpClient.GetAsync(url);
                // Throws on a non-success status, which the catch below reports.
                response.EnsureSuccessStatusCode();

                var json = await response.Content.ReadAsStringAsync();

                // Eliminar encabezado si lo hubiera
                if (!string.IsNullOrEmpty(json) && json.StartsWith("b'"))
                {
                    // Strips a b'...' wrapper, e.g. b'[{"uuid":"1"}]' becomes [{"uuid":"1"}]; the
                    // closing quote is removed only when present.
                    json = json.Substring(2);
                    if (json.EndsWith("'"))
                    {
                        json = json.Substring(0, json.Length - 1);
                    }
                }

                var usuarios = JsonConvert.DeserializeObject<List<Usuario>>(json);
                // A JSON null body gives null, so the grid is bound to an empty list instead.
                if (usuarios == null)
                {
                    usuarios = new List<Usuario>();
                }

                var usuariosTabla = new List<UsuarioTabla>();
                
                foreach (var u in usuarios)
                {
                    // Each missing value falls back to "", so later lowercasing in the search
                    // cannot hit null; a missing membership list gives "" as well.
                    usuariosTabla.Add(new UsuarioTabla
                    {
                        UUID = u?.UUID ?? "",
                        ExternalID = u?.ExternalID ?? "",
                        Usuario = u?.Username ?? "",
                        Nombre = u?.FirstName ?? "",
                        Apellido = u?.LastName ?? "",
                        Estado = u?.Status?.Name ?? "",
                        TipoUsuario = u?.UserType?.Name ?? "",
                        FingerprintBase64 = u?.Fingerprint ?? "",
                        CodigoMembresia = u?.Memberships != null
                            ? string.Join(", ", u.Memberships.Select(m => m.Code))
                            : ""
                    });
                }

                // Guardar lista original
                originalUserList = usuariosTabla;

                // Permitir columnas automáticas solo para mostrar
                UsersGridView.AutoGenerateColumns = true;

                // Enlazar datos
                UsersGridView.DataSource = originalUserList;

                // Limpiar columnas automáticas
                UsersGridView.Columns.Clear();

                // Agregar columnas con nombre de propiedad como DataPropertyName
                AddColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al cargar datos: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handlers must be async void to await; LoadUsers catches its own exceptions, so
        /// none escape here.
        /// </summary>
        private async void UserListForm_Load(object sender, EventArgs e)
        {
            await LoadUsers();
        }

        /// <summary>
        /// Invoke runs the body on the form's UI thread, where the message boxes and the grid
        /// reload done by SaveUserDraleNor belong.
        /// </summary>
        private void OnTemplate(DPFP.Template template, UsuarioTabla usuario)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                Template = template;
                // A null template means the capture produced nothing usable; otherwise its bytes
                // go to SaveUserDraleNor, whose task is started here and whose outcome appears in
                // its own message boxes.
                if (Template != null)
                {
                    // Obtenemos la huella en formato de bytes
                    byte[] huellaBytes = Template.Bytes;

                    // Aquí la guarda en dralenor
                    SaveUserDraleNor(usuario, huellaBytes);
                }
                else
                {
                    MessageBox.Show("No se reconoció la huella. Intente nuevamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            })
            );
        }

        /// <summary>
        /// Define los datos del cliente que se mandaran al api para guardarse, entre ellos esta la huella que se convierte a base64 en formato string y así se mandara como json
        /// </summary>
        public async Task SaveUserDraleNor(UsuarioTabla usuario, byte[] streamHuella)
        {
            // Checked before any network call; an empty byte array is rejected like a null one.
            if (usuario == null || streamHuella == null || streamHuella.Length == 0)
            {
                MessageBox.Show("Usuario o huella no válidos, intentelo nuevamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                API apidata = APILogic.Instance.Get();

                if (apidata == null)
                {
                    MessageBox.Show("API no configurada", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // PUT targets the user's own resource, e.g. UUID "u1" ends the path in
                // /api/user/fingerprint/u1/.
                string url = "https://" + apidata.UrlGateway + "/api/user/fingerprint/" + usuario.UUID + "/";
                string apikey = apidata.ApiKey;
                // A separate client from _httpClient, disposed once this call finishes.
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Add("Authorization", apikey);

                    // Property names match the keys Usuario reads; the template bytes are
                    // base64-encoded, e.g. bytes 1, 2, 3 become "AQID".
                    var content = new StringContent(JsonConvert.SerializeObject(new
                    {

                        uuid = usuario.UUID,
                        external_id = usuario.ExternalID,
                        username = usuario.Usuario,
                        first_name = usuario.Nombre,
                        last_name = usuario.Apellido,
                        base64_fingerprint = Convert.ToBase64String(streamHuella)
                    }), Encoding.UTF8, "application/json");

                    //Debe hacer un PUT y actualizar el usuario
                    var response = await client.PutAsync(url, content);

                    // The local store is changed only after the server accepts the upload.
                    if (response.IsSuccessStatusCode)
                    {
                        // Copia local de la huella, la que usa el control de acceso; reemplaza la anterior.
                        foreach (var anterior in UserLogic.Instance.UserList().Where(u => u.UUID == usuario.UUID))
                            UserLogic.Instance.Delete(anterior);
                        // UserType comes from this form's _user_type, not from the row's
                        // TipoUsuario.
                        UserLogic.Instance.Save(new User
                        {
                            UUID = usuario.UUID,
                            Username = usuario.Usuario,
                            FirstName = usuario.Nombre,
                            LastName = usuario.Apellido,
                            FingerprintBase64 = Convert.ToBase64String(streamHuella),
                            UserType = _user_type
                        });
                        MessageBox.Show("Huella registrada correctamente", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Reloading makes the row read "Sí"; it also rebinds the full list,
                        // dropping any search result on screen while the search box keeps its
                        // text.
                        await LoadUsers();
                    }
                    else
                    {
                        // The server's response body is shown unchanged.
                        MessageBox.Show("Error al registrar la huella: " + await response.Content.ReadAsStringAsync(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excepción al enviar huella: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prompts and returns null when the grid has no current row. FingerprintBase64 receives
        /// the Huella cell text "No" or "Sí", not the base64.
        /// </summary>
        public UsuarioTabla GetSelectedUser(DataGridView dgv)
        {
            var fila = dgv.CurrentRow;
            if (fila == null)
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            // The columns shown in every mode are read back, and ExternalID, which the fingerprint
            // upload sends, from the bound record; Estado and CodigoMembresia stay null.
            return new UsuarioTabla
            {
                UUID = fila.Cells["UUID"].Value.ToString() ?? "",
                ExternalID = (fila.DataBoundItem as UsuarioTabla)?.ExternalID,
                Usuario = fila.Cells["Usuario"].Value.ToString() ?? "",
                Nombre = fila.Cells["Nombre"].Value.ToString() ?? "",
                Apellido = fila.Cells["Apellido"].Value.ToString() ?? "",
                FingerprintBase64 = fila.Cells["Huella"].Value.ToString() ?? "",
            };
        }

        /// <summary>
        /// Rows follow the current DataSource, so after a search only the matching rows are
        /// returned.
        /// </summary>
        public List<UsuarioTabla> GetAllUsers(DataGridView dgv)
        {
            List<UsuarioTabla> lista = new List<UsuarioTabla>();
            foreach (DataGridViewRow fila in dgv.Rows)
            {
                if (!fila.IsNewRow)
                    lista.Add(fila.DataBoundItem as UsuarioTabla);
            }
            return lista;
        }
        private void RegisterFingerprintBtn_Click(object sender, EventArgs e)
        {
            var selectedRecord = GetSelectedUser(UsersGridView);

            if (selectedRecord != null)
            {
                CaptureFingerprintForm cap = new CaptureFingerprintForm(selectedRecord);
                // A row showing "No" goes straight to capture; a row showing "Sí" is captured only
                // after the operator confirms replacing it.
                if (selectedRecord.FingerprintBase64 == "No")
                {
                    cap.OnTemplate += (template) => OnTemplate(template, selectedRecord);
                    cap.ShowDialog();
                }
                else
                {
                    if (MessageBox.Show($"El usuario {selectedRecord.Nombre} {selectedRecord.Apellido} ya tiene una huella registrada. ¿Deseas reemplazarla?", "Actualizar huella", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        cap.OnTemplate += (template) => OnTemplate(template, selectedRecord);
                        cap.ShowDialog();
                    }
                }
                // Reached in every path, including when replacement was declined and the dialog
                // was never shown.
                cap.Dispose();
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            if (originalUserList == null)
                return;

            // Both sides are lowercased, so "gar" matches Apellido "García"; an empty box matches
            // every row, since any string contains "".
            string filtro = SearchTextBox.Text.ToLower();

            // Estado, CodigoMembresia and TipoUsuario are searched even when the current user type
            // does not show them as columns.
            var resultado = originalUserList.Where(u =>
                u.UUID.ToLower().Contains(filtro) ||
                u.Usuario.ToLower().Contains(filtro) ||
                u.Nombre.ToLower().Contains(filtro) ||
                u.Apellido.ToLower().Contains(filtro) ||
                u.Estado.ToLower().Contains(filtro) ||
                u.CodigoMembresia.ToLower().Contains(filtro) ||
                u.TipoUsuario.ToLower().Contains(filtro)
            ).ToList();

            // Rebinding replaces the columns, so AddColumns builds the list's set again. Names must
            // stay "UUID", "Usuario", "Nombre", "Apellido" and "Huella" because GetSelectedUser
            // looks cells up by those names.
            UsersGridView.DataSource = resultado;
            UsersGridView.Columns.Clear();
            AddColumns();
        }

        /// <summary>
        /// The list's columns, for the whole list and for a search alike.
        /// </summary>
        private void AddColumns()
        {
            // Order: UUID, ExternalID for staff, Usuario, Nombre, Apellido, membership code and
            // Estado for client, TipoUsuario for staff, then Huella; any other type gets only the
            // five common columns.
            UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "UUID",
                HeaderText = "UUID",
                Name = "UUID"
            });

            // ExternalID is shown only for staff.
            if (_user_type == "staff")
            {
                UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "ExternalID",
                    HeaderText = "ID Externo",
                    Name = "ExternalID"
                });
            }

            UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Usuario",
                HeaderText = "Usuario",
                Name = "Usuario"
            });

            UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Nombre",
                HeaderText = "Nombre",
                Name = "Nombre"
            });

            UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Apellido",
                HeaderText = "Apellido",
                Name = "Apellido"
            });

            if (_user_type == "client")
            {
                UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "CodigoMembresia",
                    HeaderText = "Código de membresia",
                    Name = "CodigoMembresia"
                });

                UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "Estado",
                    HeaderText = "Estado",
                    Name = "Estado"
                });
            }

            if (_user_type == "staff")
            {
                UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "TipoUsuario",
                    HeaderText = "Tipo de Usuario",
                    Name = "TipoUsuario"
                });
            }

            // Binds to the computed Huella property, so the cell shows "No" or "Sí".
            UsersGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Huella",
                HeaderText = "Huella",
                Name = "Huella"
            });
        }

        private void ExportToSpeedfaceBtn_Click(object sender, EventArgs e)
        {
            var confirm = MessageBox.Show("Esta acción sincronizará a todos los usuarios con la SpeedFace que seleccione, ¿desea continuar?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (confirm == DialogResult.Yes)
            { 
                // Sends every row currently in the grid, which after a search means only the
                // matching rows.
                try
                {
                    // Lista de usuarios de la tabla con sus respectivos datos
                    List<UsuarioTabla> usuarioTabla = GetAllUsers(UsersGridView);

                    // Inicializo modal de lector de proceso de exportación
                    EnrollFaceReaderForm enrollFaceReaderForm = new EnrollFaceReaderForm(0, "sync", usuarioTabla);
                    // Modal; this handler resumes only when that form closes.
                    enrollFaceReaderForm.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ocurrio un error inesperado: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ExportSelectedUsersToSpeedface_Click(object sender, EventArgs e)
        {
            // SelectedRows counts only rows selected as whole rows; a selected cell alone leaves
            // it empty.
            if (UsersGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show("Selecciona al menos un usuario para exportar.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var usuariosSeleccionados = new List<UsuarioTabla>();
            foreach (DataGridViewRow fila in UsersGridView.SelectedRows)
            {
                if (!fila.IsNewRow)
                {
                    // The bound UsuarioTabla itself is passed, with the real FingerprintBase64
                    // rather than the "No"/"Sí" text GetSelectedUser reads from the cells.
                    usuariosSeleccionados.Add(fila.DataBoundItem as UsuarioTabla);
                }
            }

            // Abrir ventana de spin
            EnrollFaceReaderForm spin = new EnrollFaceReaderForm(0, "sync", usuariosSeleccionados);
            spin.ShowDialog();
        }
    }
}
