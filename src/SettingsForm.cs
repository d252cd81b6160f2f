/*
 * Shows the stored gateway connection and the welcome-screen data in four text boxes, and writes
 * both back as two separate records when Guardar is pressed. InitializeComponent builds the
 * controls and hooks SettingsForm_Load to Load and SaveSettingsBtn_Click to the button, so the
 * boxes are filled before the user can edit them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Ajustes: datos del API (host del gateway con su puerto, sin https://, y API key) y la pantalla de
    /// bienvenida del control de acceso (mensaje y ruta del logo).
    /// </summary>
    public class SettingsForm : Form
    {
        private GroupBox ApiGroupBox;
        private GroupBox CompanyDataGroupBox;
        private Label UrlGatewayLabel;
        private Label ApiKeyLabel;
        private Label WelcomeMessageLabel;
        private Label ImagePathLabel;
        private TextBox UrlGatewayTextBox;
        private TextBox ApiKeyTextBox;
        private TextBox WelcomeMessageTextBox;
        private TextBox ImagePathTextBox;
        private Button SaveSettingsBtn;

        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            API api = APILogic.Instance.Get();
            // Get can return null, as when nothing is stored yet; the matching boxes then stay
            // empty.
            if (api != null)
            {
                UrlGatewayTextBox.Text = api.UrlGateway;
                ApiKeyTextBox.Text = api.ApiKey;
            }

            CompanyData companyData = CompanyDataLogic.Instance.Get();
            if (companyData != null)
            {
                WelcomeMessageTextBox.Text = companyData.WelcomeMessage;
                ImagePathTextBox.Text = companyData.ImagenPath;
            }
        }

        private void SaveSettingsBtn_Click(object sender, EventArgs e)
        {
            // Only the gateway and key are required; the welcome message and logo path may be
            // blank. The test is against the empty string, so text of only spaces passes.
            if (UrlGatewayTextBox.Text == "" || ApiKeyTextBox.Text == "")
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                bool saved = APILogic.Instance.Save(new API { UrlGateway = UrlGatewayTextBox.Text, ApiKey = ApiKeyTextBox.Text });
                // &= does not short-circuit, so the welcome data is saved even when the API save
                // returned false; the success message needs both results true.
                saved &= CompanyDataLogic.Instance.Save(new CompanyData { WelcomeMessage = WelcomeMessageTextBox.Text, ImagenPath = ImagePathTextBox.Text });

                if (saved)
                    MessageBox.Show("Se actualizarón los datos correctamente.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("No fue posible agregar el registro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // An exception from the second save arrives after the first record has already
                // been written.
                MessageBox.Show("Ocurrió un error, asegurese de llenar los campos correctamente. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            ApiGroupBox = new GroupBox();
            CompanyDataGroupBox = new GroupBox();
            UrlGatewayLabel = new Label();
            ApiKeyLabel = new Label();
            WelcomeMessageLabel = new Label();
            ImagePathLabel = new Label();
            UrlGatewayTextBox = new TextBox();
            ApiKeyTextBox = new TextBox();
            WelcomeMessageTextBox = new TextBox();
            ImagePathTextBox = new TextBox();
            SaveSettingsBtn = new Button();
            ApiGroupBox.SuspendLayout();
            CompanyDataGroupBox.SuspendLayout();
            SuspendLayout();

            // UrlGatewayLabel
            UrlGatewayLabel.AutoSize = true;
            UrlGatewayLabel.Font = new Font("Gontserrat", 10.2F);
            UrlGatewayLabel.Location = new Point(10, 40);
            UrlGatewayLabel.Name = "UrlGatewayLabel";
            UrlGatewayLabel.Text = "Gateway (host:puerto)";

            // UrlGatewayTextBox
            UrlGatewayTextBox.Location = new Point(250, 36);
            UrlGatewayTextBox.Name = "UrlGatewayTextBox";
            UrlGatewayTextBox.Size = new Size(500, 32);
            UrlGatewayTextBox.TabIndex = 0;

            // ApiKeyLabel
            ApiKeyLabel.AutoSize = true;
            ApiKeyLabel.Font = new Font("Gontserrat", 10.2F);
            ApiKeyLabel.Location = new Point(10, 90);
            ApiKeyLabel.Name = "ApiKeyLabel";
            ApiKeyLabel.Text = "API key";

            // ApiKeyTextBox
            ApiKeyTextBox.Location = new Point(250, 86);
            ApiKeyTextBox.Name = "ApiKeyTextBox";
            ApiKeyTextBox.Size = new Size(500, 32);
            ApiKeyTextBox.TabIndex = 1;

            // ApiGroupBox
            ApiGroupBox.BackColor = Color.White;
            ApiGroupBox.Controls.Add(UrlGatewayLabel);
            ApiGroupBox.Controls.Add(UrlGatewayTextBox);
            ApiGroupBox.Controls.Add(ApiKeyLabel);
            ApiGroupBox.Controls.Add(ApiKeyTextBox);
            ApiGroupBox.Font = new Font("Gontserrat", 12F);
            ApiGroupBox.Location = new Point(20, 20);
            ApiGroupBox.Name = "ApiGroupBox";
            ApiGroupBox.Size = new Size(780, 140);
            ApiGroupBox.TabStop = false;
            ApiGroupBox.Text = "API";

            // WelcomeMessageLabel
            WelcomeMessageLabel.AutoSize = true;
            WelcomeMessageLabel.Font = new Font("Gontserrat", 10.2F);
            WelcomeMessageLabel.Location = new Point(10, 40);
            WelcomeMessageLabel.Name = "WelcomeMessageLabel";
            WelcomeMessageLabel.Text = "Mensaje de bienvenida";

            // WelcomeMessageTextBox
            WelcomeMessageTextBox.Location = new Point(250, 36);
            WelcomeMessageTextBox.Multiline = true;
            WelcomeMessageTextBox.Name = "WelcomeMessageTextBox";
            WelcomeMessageTextBox.Size = new Size(500, 100);
            WelcomeMessageTextBox.TabIndex = 2;

            // ImagePathLabel
            ImagePathLabel.AutoSize = true;
            ImagePathLabel.Font = new Font("Gontserrat", 10.2F);
            ImagePathLabel.Location = new Point(10, 160);
            ImagePathLabel.Name = "ImagePathLabel";
            ImagePathLabel.Text = "Ruta del logo";

            // ImagePathTextBox
            ImagePathTextBox.Location = new Point(250, 156);
            ImagePathTextBox.Name = "ImagePathTextBox";
            ImagePathTextBox.Size = new Size(500, 32);
            ImagePathTextBox.TabIndex = 3;

            // CompanyDataGroupBox
            CompanyDataGroupBox.BackColor = Color.White;
            CompanyDataGroupBox.Controls.Add(WelcomeMessageLabel);
            CompanyDataGroupBox.Controls.Add(WelcomeMessageTextBox);
            CompanyDataGroupBox.Controls.Add(ImagePathLabel);
            CompanyDataGroupBox.Controls.Add(ImagePathTextBox);
            CompanyDataGroupBox.Font = new Font("Gontserrat", 12F);
            CompanyDataGroupBox.Location = new Point(20, 180);
            CompanyDataGroupBox.Name = "CompanyDataGroupBox";
            CompanyDataGroupBox.Size = new Size(780, 210);
            CompanyDataGroupBox.TabStop = false;
            CompanyDataGroupBox.Text = "Pantalla de bienvenida";

            // SaveSettingsBtn
            SaveSettingsBtn.BackColor = Color.FromArgb(60, 175, 104);
            SaveSettingsBtn.FlatAppearance.BorderSize = 0;
            SaveSettingsBtn.FlatStyle = FlatStyle.Flat;
            SaveSettingsBtn.Font = new Font("Gontserrat", 10.2F);
            SaveSettingsBtn.ForeColor = Color.White;
            SaveSettingsBtn.Image = recursos_imagenes.save_icon_25;
            SaveSettingsBtn.Location = new Point(648, 405);
            SaveSettingsBtn.Name = "SaveSettingsBtn";
            SaveSettingsBtn.Size = new Size(152, 39);
            SaveSettingsBtn.TabIndex = 4;
            SaveSettingsBtn.Text = "Guardar";
            SaveSettingsBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            SaveSettingsBtn.UseVisualStyleBackColor = false;
            SaveSettingsBtn.Click += SaveSettingsBtn_Click;

            // SettingsForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Controls.Add(ApiGroupBox);
            Controls.Add(CompanyDataGroupBox);
            Controls.Add(SaveSettingsBtn);
            Name = "SettingsForm";
            Text = "Ajustes";
            Load += SettingsForm_Load;
            ApiGroupBox.ResumeLayout(false);
            ApiGroupBox.PerformLayout();
            CompanyDataGroupBox.ResumeLayout(false);
            CompanyDataGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
