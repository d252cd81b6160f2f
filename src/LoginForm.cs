using System;
using System.Drawing;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Inicio de sesión de los administradores; al entrar abre MainForm y vuelve a mostrarse al cerrar sesión.
    /// </summary>
    public class LoginForm : Form
    {
        private Label UsernameLabel;
        private Label PasswordLabel;
        private TextBox UsernameTextBox;
        private TextBox PasswordTextBox;
        private Button LoginBtn;
        private PictureBox LogoPictureBox;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            if (UsernameTextBox.Text == "" || PasswordTextBox.Text == "")
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!UserAdminLogic.Instance.Login(new UserAdmin { Username = UsernameTextBox.Text, Password = PasswordTextBox.Text }))
            {
                MessageBox.Show("Usuario o contraseña incorrectos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PasswordTextBox.Text = "";
            Hide();
            var mainForm = new MainForm();
            // Cerrar sesión vuelve a esta ventana; cerrar la ventana principal termina el programa.
            mainForm.FormClosed += (s, args) =>
            {
                if (mainForm.LoggedOut) Show();
                else Close();
            };
            mainForm.Show();
        }

        private void InitializeComponent()
        {
            UsernameLabel = new Label();
            PasswordLabel = new Label();
            UsernameTextBox = new TextBox();
            PasswordTextBox = new TextBox();
            LoginBtn = new Button();
            LogoPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).BeginInit();
            SuspendLayout();

            // LogoPictureBox
            LogoPictureBox.Image = Properties.Resources.dralenor_loog;
            LogoPictureBox.Location = new Point(40, 20);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(300, 90);
            LogoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            LogoPictureBox.TabStop = false;

            // UsernameLabel
            UsernameLabel.AutoSize = true;
            UsernameLabel.Location = new Point(40, 125);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Text = "Usuario";

            // UsernameTextBox
            UsernameTextBox.Location = new Point(40, 150);
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new Size(300, 32);
            UsernameTextBox.TabIndex = 0;

            // PasswordLabel
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new Point(40, 195);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Text = "Contraseña";

            // PasswordTextBox
            PasswordTextBox.Location = new Point(40, 220);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new Size(300, 32);
            PasswordTextBox.TabIndex = 1;
            PasswordTextBox.UseSystemPasswordChar = true;

            // LoginBtn
            LoginBtn.BackColor = Color.FromArgb(60, 175, 104);
            LoginBtn.FlatAppearance.BorderSize = 0;
            LoginBtn.FlatStyle = FlatStyle.Flat;
            LoginBtn.ForeColor = Color.White;
            LoginBtn.Location = new Point(40, 275);
            LoginBtn.Name = "LoginBtn";
            LoginBtn.Size = new Size(300, 40);
            LoginBtn.TabIndex = 2;
            LoginBtn.Text = "Iniciar sesión";
            LoginBtn.UseVisualStyleBackColor = false;
            LoginBtn.Click += LoginBtn_Click;

            // LoginForm
            AcceptButton = LoginBtn;
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(380, 345);
            Controls.Add(LogoPictureBox);
            Controls.Add(UsernameLabel);
            Controls.Add(UsernameTextBox);
            Controls.Add(PasswordLabel);
            Controls.Add(PasswordTextBox);
            Controls.Add(LoginBtn);
            Font = new Font("Gontserrat", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "LoginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Iniciar sesión";
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
