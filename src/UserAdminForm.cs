/*
 * Lists program administrators in a grid and lets the user add, edit and delete them. The hidden
 * IdTextBox is the state the handlers share: empty means the boxes describe a new administrator, a
 * number means Editar loaded an existing one, and Save sends Id 0 or that number. Editar copies
 * the selected row into the boxes but blanks the password, which is why Save accepts a blank
 * password only when an Id is present. After a successful save or delete the form is cleared and
 * the grid reloaded from UserAdminLogic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Administradores del programa: alta, edición (una contraseña vacía conserva la anterior) y baja;
    /// UserAdminLogic.Delete nunca elimina al último.
    /// </summary>
    public class UserAdminForm : Form
    {
        private GroupBox UserAdminGroupBox;
        private DataGridView UserAdminDataGrid;
        private TextBox IdTextBox;
        private Label UsernameLabel;
        private Label PasswordLabel;
        private TextBox UsernameTextBox;
        private TextBox PasswordTextBox;
        private Button SaveUserAdminBtn;
        private Button CleanFormBtn;
        private Button EditUserAdminBtn;
        private Button DeleteUserAdminBtn;

        public UserAdminForm()
        {
            InitializeComponent();
        }

        private void UserAdminForm_Load(object sender, EventArgs e)
        {
            ShowUserAdminDataGrid();
        }

        private void ShowUserAdminDataGrid()
        {
            // With column generation off, only the two columns added below appear, so the Password
            // property of each UserAdmin gets no column.
            UserAdminDataGrid.AutoGenerateColumns = false;
            UserAdminDataGrid.DataSource = UserAdminLogic.Instance.UserAdminList();
            // Columns are rebuilt on every refresh; without Clear each save or delete would add
            // another ID and Usuario column.
            UserAdminDataGrid.Columns.Clear();

            UserAdminDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Id", HeaderText = "ID", Name = "Id" });
            UserAdminDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Username", HeaderText = "Usuario", Name = "Username" });
        }

        private void CleanForm()
        {
            IdTextBox.Text = "";
            UsernameTextBox.Text = "";
            PasswordTextBox.Text = "";
        }

        private void SaveUserAdminBtn_Click(object sender, EventArgs e)
        {
            // A new administrator needs a password; when editing, an empty one keeps the current one.
            if (UsernameTextBox.Text == "" || (IdTextBox.Text == "" && PasswordTextBox.Text == ""))
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                var userAdmin = new UserAdmin()
                {
                    Id = string.IsNullOrWhiteSpace(IdTextBox.Text) ? 0 : int.Parse(IdTextBox.Text),
                    Username = UsernameTextBox.Text,
                    Password = PasswordTextBox.Text
                };

                // A false result leaves the boxes filled, so the user can correct them and press
                // Guardar again.
                if (UserAdminLogic.Instance.Save(userAdmin))
                {
                    CleanForm();
                    ShowUserAdminDataGrid();
                    MessageBox.Show("Se actualizarón los datos correctamente.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No fue posible agregar el registro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error, asegurese de llenar los campos correctamente. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private UserAdmin GetSelectedUserAdmin()
        {
            // CurrentRow is null when the grid is empty or has no current cell; the Editar and
            // Eliminar handlers then stop without acting.
            if (UserAdminDataGrid.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            // The bound item is an element of the list given to DataSource; as yields null for any
            // other type, and callers then stop just as with no selection.
            return UserAdminDataGrid.CurrentRow.DataBoundItem as UserAdmin;
        }

        private void EditUserAdminBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedUserAdmin();
            if (m == null) return;
            IdTextBox.Text = m.Id.ToString();
            UsernameTextBox.Text = m.Username;
            // Blanking the password means an edit that changes only the username sends an empty
            // password.
            PasswordTextBox.Text = "";
        }

        private void DeleteUserAdminBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedUserAdmin();
            if (m == null) return;

            if (MessageBox.Show(
                $"¿Eliminar administrador {m.Username}?",
                "Eliminar administrador",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Any false result from Delete is shown with the last-administrator message, and the
            // grid is left as it was.
            if (!UserAdminLogic.Instance.Delete(m))
            {
                MessageBox.Show("No es posible eliminar el último administrador.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Clearing also drops an Id loaded by Editar, so a later save cannot target the
            // deleted record.
            CleanForm();
            ShowUserAdminDataGrid();
        }

        private void CleanFormBtn_Click(object sender, EventArgs e)
        {
            CleanForm();
        }

        private void InitializeComponent()
        {
            UserAdminGroupBox = new GroupBox();
            UserAdminDataGrid = new DataGridView();
            IdTextBox = new TextBox();
            UsernameLabel = new Label();
            PasswordLabel = new Label();
            UsernameTextBox = new TextBox();
            PasswordTextBox = new TextBox();
            SaveUserAdminBtn = new Button();
            CleanFormBtn = new Button();
            EditUserAdminBtn = new Button();
            DeleteUserAdminBtn = new Button();
            ((System.ComponentModel.ISupportInitialize)UserAdminDataGrid).BeginInit();
            UserAdminGroupBox.SuspendLayout();
            SuspendLayout();

            // UserAdminDataGrid
            UserAdminDataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            UserAdminDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            UserAdminDataGrid.BackgroundColor = Color.White;
            UserAdminDataGrid.Location = new Point(365, 78);
            UserAdminDataGrid.MultiSelect = false;
            UserAdminDataGrid.Name = "UserAdminDataGrid";
            UserAdminDataGrid.ReadOnly = true;
            UserAdminDataGrid.Size = new Size(900, 400);

            // IdTextBox
            IdTextBox.Location = new Point(12, 38);
            IdTextBox.Name = "IdTextBox";
            IdTextBox.Visible = false;

            // UsernameLabel
            UsernameLabel.AutoSize = true;
            UsernameLabel.Font = new Font("Gontserrat", 10.2F);
            UsernameLabel.Location = new Point(5, 81);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Text = "Usuario";

            // UsernameTextBox
            UsernameTextBox.Location = new Point(120, 78);
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new Size(240, 32);
            UsernameTextBox.TabIndex = 1;

            // PasswordLabel
            PasswordLabel.AutoSize = true;
            PasswordLabel.Font = new Font("Gontserrat", 10.2F);
            PasswordLabel.Location = new Point(5, 143);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Text = "Contraseña";

            // PasswordTextBox
            PasswordTextBox.Location = new Point(120, 140);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new Size(240, 32);
            PasswordTextBox.TabIndex = 2;
            PasswordTextBox.UseSystemPasswordChar = true;

            // Buttons
            FormStyle.SetupButton(CleanFormBtn, "CleanFormBtn", "Limpiar", Color.FromArgb(220, 223, 227), null, new Point(50, 200), CleanFormBtn_Click);
            FormStyle.SetupButton(SaveUserAdminBtn, "SaveUserAdminBtn", "Guardar", Color.FromArgb(60, 175, 104), recursos_imagenes.save_icon_25, new Point(208, 200), SaveUserAdminBtn_Click);
            FormStyle.SetupButton(EditUserAdminBtn, "EditUserAdminBtn", " Editar", Color.FromArgb(0, 192, 192), recursos_imagenes.edit_icon_25, new Point(365, 31), EditUserAdminBtn_Click);
            FormStyle.SetupButton(DeleteUserAdminBtn, "DeleteUserAdminBtn", " Eliminar", Color.FromArgb(220, 53, 69), recursos_imagenes.trash_icon_25, new Point(521, 31), DeleteUserAdminBtn_Click);

            // UserAdminGroupBox
            UserAdminGroupBox.BackColor = Color.White;
            UserAdminGroupBox.Size = new Size(1300, 520);
            UserAdminGroupBox.Controls.Add(UserAdminDataGrid);
            UserAdminGroupBox.Controls.Add(IdTextBox);
            UserAdminGroupBox.Controls.Add(UsernameLabel);
            UserAdminGroupBox.Controls.Add(UsernameTextBox);
            UserAdminGroupBox.Controls.Add(PasswordLabel);
            UserAdminGroupBox.Controls.Add(PasswordTextBox);
            UserAdminGroupBox.Controls.Add(CleanFormBtn);
            UserAdminGroupBox.Controls.Add(SaveUserAdminBtn);
            UserAdminGroupBox.Controls.Add(EditUserAdminBtn);
            UserAdminGroupBox.Controls.Add(DeleteUserAdminBtn);
            UserAdminGroupBox.Dock = DockStyle.Fill;
            UserAdminGroupBox.Font = new Font("Gontserrat", 12F);
            UserAdminGroupBox.Name = "UserAdminGroupBox";
            UserAdminGroupBox.TabStop = false;
            UserAdminGroupBox.Text = "Administradores";

            // UserAdminForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1300, 520);
            Controls.Add(UserAdminGroupBox);
            Name = "UserAdminForm";
            Text = "Administradores";
            Load += UserAdminForm_Load;
            ((System.ComponentModel.ISupportInitialize)UserAdminDataGrid).EndInit();
            UserAdminGroupBox.ResumeLayout(false);
            UserAdminGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
