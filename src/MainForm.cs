using System;
using System.Drawing;
using System.Windows.Forms;

namespace DraleNor.Admin
{
    /// <summary>
    /// Ventana principal: el menú de la izquierda abre cada pantalla dentro de PanelMain.
    /// </summary>
    public class MainForm : Form
    {
        public Panel PanelMain;
        private Panel MenuPanel;
        private Button ClientsBtn;
        private Button StaffBtn;
        private Button RegisteredFingerprintBtn;
        private Button DevicesBtn;
        private Button UserAdminBtn;
        private Button SettingsBtn;
        private Button AccessControlBtn;
        private Button LogoutBtn;

        /// <summary>
        /// True cuando la ventana se cerró con "Cerrar sesión".
        /// </summary>
        public bool LoggedOut { get; private set; }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Muestra el formulario dentro de PanelMain, en lugar del que hubiera.
        /// </summary>
        public void OpenForm(Form form)
        {
            PanelMain.Controls.Clear();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            PanelMain.Controls.Add(form);
            PanelMain.Tag = form;
            form.Show();
        }

        private void ClientsBtn_Click(object sender, EventArgs e) => OpenForm(new UserListForm(this, "client"));

        private void StaffBtn_Click(object sender, EventArgs e) => OpenForm(new UserListForm(this, "staff"));

        private void RegisteredFingerprintBtn_Click(object sender, EventArgs e) => OpenForm(new RegisteredFingerprintForm());

        private void DevicesBtn_Click(object sender, EventArgs e) => OpenForm(new ControllerReleForm());

        private void UserAdminBtn_Click(object sender, EventArgs e) => OpenForm(new UserAdminForm());

        private void SettingsBtn_Click(object sender, EventArgs e) => OpenForm(new SettingsForm());

        private void AccessControlBtn_Click(object sender, EventArgs e) => new AccessControlForm().Show();

        private void LogoutBtn_Click(object sender, EventArgs e)
        {
            LoggedOut = true;
            Close();
        }

        private void InitializeComponent()
        {
            PanelMain = new Panel();
            MenuPanel = new Panel();
            ClientsBtn = new Button();
            StaffBtn = new Button();
            RegisteredFingerprintBtn = new Button();
            DevicesBtn = new Button();
            UserAdminBtn = new Button();
            SettingsBtn = new Button();
            AccessControlBtn = new Button();
            LogoutBtn = new Button();
            MenuPanel.SuspendLayout();
            SuspendLayout();

            // Menu buttons, top to bottom
            var menu = new[]
            {
                (ClientsBtn, "ClientsBtn", "Clientes", recursos_imagenes.user_icon, (EventHandler)ClientsBtn_Click),
                (StaffBtn, "StaffBtn", "Staff", recursos_imagenes.staff_icon, StaffBtn_Click),
                (RegisteredFingerprintBtn, "RegisteredFingerprintBtn", "Huellas registradas", recursos_imagenes.fingerprint_icon, RegisteredFingerprintBtn_Click),
                (DevicesBtn, "DevicesBtn", "Dispositivos", recursos_imagenes.device_icon, DevicesBtn_Click),
                (UserAdminBtn, "UserAdminBtn", "Administradores", recursos_imagenes.admin_icon, UserAdminBtn_Click),
                (SettingsBtn, "SettingsBtn", "Ajustes", recursos_imagenes.settings_icon, SettingsBtn_Click),
                (AccessControlBtn, "AccessControlBtn", "Control de acceso", recursos_imagenes.torniquete_icon, AccessControlBtn_Click),
                (LogoutBtn, "LogoutBtn", "Cerrar sesión", recursos_imagenes.logout_icon, LogoutBtn_Click),
            };
            for (int i = 0; i < menu.Length; i++)
            {
                var (button, name, text, image, click) = menu[i];
                button.BackColor = Color.White;
                button.FlatAppearance.BorderSize = 0;
                button.FlatStyle = FlatStyle.Flat;
                button.Image = image;
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.Location = new Point(10, 20 + i * 55);
                button.Name = name;
                button.Size = new Size(240, 45);
                button.TabIndex = i;
                button.Text = text;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.UseVisualStyleBackColor = false;
                button.Click += click;
                MenuPanel.Controls.Add(button);
            }

            // MenuPanel
            MenuPanel.BackColor = Color.FromArgb(220, 223, 227);
            MenuPanel.Dock = DockStyle.Left;
            MenuPanel.Name = "MenuPanel";
            MenuPanel.Size = new Size(260, 900);

            // PanelMain
            PanelMain.BackColor = Color.White;
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Name = "PanelMain";

            // MainForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1700, 940);
            Controls.Add(PanelMain);
            Controls.Add(MenuPanel);
            Font = new Font("Gontserrat", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "MainForm";
            StartPosition = FormStartPosition.Manual;
            Text = "DraleNor - Administración";
            WindowState = FormWindowState.Maximized;
            MenuPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
