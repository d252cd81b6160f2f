using System;
using System.Drawing;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Vincula ("link") o desvincula ("unlink") un lector de la controladora: lector de huellas, lector de
    /// códigos de barras o lector facial. Desvincular guarda valores vacíos, que los métodos Update
    /// convierten en NULL.
    /// </summary>
    public class SelectDeviceTypeForm : Form
    {
        private readonly ControllerRele _controller;
        private readonly string _action;

        private Label ControllerLabel;
        private Button FingerprintReaderBtn;
        private Button BarcodeReaderBtn;
        private Button FaceReaderBtn;
        private GroupBox BarcodeReaderGroupBox;
        private Label VIDLabel;
        private Label PIDLabel;
        private TextBox VIDTextBox;
        private TextBox PIDTextBox;
        private Button SaveBarcodeReaderBtn;
        private GroupBox FaceReaderGroupBox;
        private ComboBox FaceReaderComboBox;
        private Button SaveFaceReaderBtn;

        public SelectDeviceTypeForm(ControllerRele controller, string action)
        {
            InitializeComponent();
            _controller = controller;
            _action = action;
            Text = action == "link" ? "Vincular dispositivo" : "Desvincular dispositivo";
            ControllerLabel.Text += " " + controller.Name;
        }

        private bool ConfirmUnlink(string device)
        {
            return MessageBox.Show($"¿Desvincular el {device} de la controladora {_controller.Name}?", "Desvincular dispositivo",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        private void ShowResult(bool saved)
        {
            if (saved)
            {
                MessageBox.Show("Se actualizarón los datos correctamente.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("No fue posible agregar el registro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FingerprintReaderBtn_Click(object sender, EventArgs e)
        {
            if (_action == "link")
            {
                new EnrollFingerprintReaderForm(_controller.Id, _controller.Name).ShowDialog();
                Close();
            }
            else if (ConfirmUnlink("lector de huellas"))
            {
                ShowResult(ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(new ControllerRele { Id = _controller.Id, FingerprintReaderSerial = "" }));
            }
        }

        private void BarcodeReaderBtn_Click(object sender, EventArgs e)
        {
            if (_action == "link")
            {
                FaceReaderGroupBox.Visible = false;
                BarcodeReaderGroupBox.Visible = true;
            }
            else if (ConfirmUnlink("lector de códigos de barras"))
            {
                ShowResult(ControllerReleLogic.Instance.UpdateBarcodeReaderVIDPID(new ControllerRele { Id = _controller.Id, BarcodeReaderVID = "", BarcodeReaderPID = "" }));
            }
        }

        private void FaceReaderBtn_Click(object sender, EventArgs e)
        {
            if (_action == "link")
            {
                BarcodeReaderGroupBox.Visible = false;
                FaceReaderComboBox.DataSource = FaceReaderLogic.Instance.FaceReaderList();
                FaceReaderComboBox.DisplayMember = "Name";
                FaceReaderGroupBox.Visible = true;
            }
            else if (ConfirmUnlink("lector facial"))
            {
                ShowResult(ControllerReleLogic.Instance.UpdateFaceReaderIpAddress(new ControllerRele { Id = _controller.Id, FaceReaderName = "", FaceReaderIpAddress = "" }));
            }
        }

        private void SaveBarcodeReaderBtn_Click(object sender, EventArgs e)
        {
            if (VIDTextBox.Text == "" || PIDTextBox.Text == "")
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only one controller may have a barcode reader.
            var linked = ControllerReleLogic.Instance.GetAnyControllerByPIDVID();
            if (linked != null && linked.Id != _controller.Id)
            {
                MessageBox.Show("Ya hay un lector de códigos de barras vinculado a otra controladora.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ShowResult(ControllerReleLogic.Instance.UpdateBarcodeReaderVIDPID(new ControllerRele { Id = _controller.Id, BarcodeReaderVID = VIDTextBox.Text, BarcodeReaderPID = PIDTextBox.Text }));
        }

        private void SaveFaceReaderBtn_Click(object sender, EventArgs e)
        {
            if (!(FaceReaderComboBox.SelectedItem is FaceReader faceReader))
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ShowResult(ControllerReleLogic.Instance.UpdateFaceReaderIpAddress(new ControllerRele { Id = _controller.Id, FaceReaderName = faceReader.Name, FaceReaderIpAddress = faceReader.IpAddress }));
        }

        private void InitializeComponent()
        {
            ControllerLabel = new Label();
            FingerprintReaderBtn = new Button();
            BarcodeReaderBtn = new Button();
            FaceReaderBtn = new Button();
            BarcodeReaderGroupBox = new GroupBox();
            VIDLabel = new Label();
            PIDLabel = new Label();
            VIDTextBox = new TextBox();
            PIDTextBox = new TextBox();
            SaveBarcodeReaderBtn = new Button();
            FaceReaderGroupBox = new GroupBox();
            FaceReaderComboBox = new ComboBox();
            SaveFaceReaderBtn = new Button();
            BarcodeReaderGroupBox.SuspendLayout();
            FaceReaderGroupBox.SuspendLayout();
            SuspendLayout();

            // ControllerLabel
            ControllerLabel.AutoSize = true;
            ControllerLabel.Location = new Point(15, 15);
            ControllerLabel.Name = "ControllerLabel";
            ControllerLabel.Text = "Controladora: ";

            // Reader type buttons
            var teal = Color.FromArgb(52, 179, 158);
            FormStyle.SetupButton(FingerprintReaderBtn, "FingerprintReaderBtn", "Lector de huellas", teal, recursos_imagenes.fingerprint_icon, new Point(15, 50), FingerprintReaderBtn_Click);
            FormStyle.SetupButton(BarcodeReaderBtn, "BarcodeReaderBtn", "Lector de códigos de barras", teal, recursos_imagenes.usb_25, new Point(15, 95), BarcodeReaderBtn_Click);
            FormStyle.SetupButton(FaceReaderBtn, "FaceReaderBtn", "Lector facial", teal, recursos_imagenes.analizar_25, new Point(15, 140), FaceReaderBtn_Click);
            FingerprintReaderBtn.Size = BarcodeReaderBtn.Size = FaceReaderBtn.Size = new Size(330, 39);

            // VIDLabel, VIDTextBox, PIDLabel, PIDTextBox
            VIDLabel.AutoSize = true;
            VIDLabel.Location = new Point(10, 35);
            VIDLabel.Name = "VIDLabel";
            VIDLabel.Text = "VID";
            VIDTextBox.Location = new Point(60, 32);
            VIDTextBox.Name = "VIDTextBox";
            VIDTextBox.Size = new Size(250, 32);
            PIDLabel.AutoSize = true;
            PIDLabel.Location = new Point(10, 80);
            PIDLabel.Name = "PIDLabel";
            PIDLabel.Text = "PID";
            PIDTextBox.Location = new Point(60, 77);
            PIDTextBox.Name = "PIDTextBox";
            PIDTextBox.Size = new Size(250, 32);
            FormStyle.SetupButton(SaveBarcodeReaderBtn, "SaveBarcodeReaderBtn", "Guardar", Color.FromArgb(60, 175, 104), recursos_imagenes.save_icon_25, new Point(150, 122), SaveBarcodeReaderBtn_Click);

            // BarcodeReaderGroupBox
            BarcodeReaderGroupBox.Controls.Add(VIDLabel);
            BarcodeReaderGroupBox.Controls.Add(VIDTextBox);
            BarcodeReaderGroupBox.Controls.Add(PIDLabel);
            BarcodeReaderGroupBox.Controls.Add(PIDTextBox);
            BarcodeReaderGroupBox.Controls.Add(SaveBarcodeReaderBtn);
            BarcodeReaderGroupBox.Location = new Point(15, 190);
            BarcodeReaderGroupBox.Name = "BarcodeReaderGroupBox";
            BarcodeReaderGroupBox.Size = new Size(330, 170);
            BarcodeReaderGroupBox.TabStop = false;
            BarcodeReaderGroupBox.Text = "Lector de códigos de barras";
            BarcodeReaderGroupBox.Visible = false;

            // FaceReaderComboBox
            FaceReaderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FaceReaderComboBox.Location = new Point(10, 35);
            FaceReaderComboBox.Name = "FaceReaderComboBox";
            FaceReaderComboBox.Size = new Size(300, 32);
            FormStyle.SetupButton(SaveFaceReaderBtn, "SaveFaceReaderBtn", "Guardar", Color.FromArgb(60, 175, 104), recursos_imagenes.save_icon_25, new Point(150, 122), SaveFaceReaderBtn_Click);

            // FaceReaderGroupBox
            FaceReaderGroupBox.Controls.Add(FaceReaderComboBox);
            FaceReaderGroupBox.Controls.Add(SaveFaceReaderBtn);
            FaceReaderGroupBox.Location = new Point(15, 190);
            FaceReaderGroupBox.Name = "FaceReaderGroupBox";
            FaceReaderGroupBox.Size = new Size(330, 170);
            FaceReaderGroupBox.TabStop = false;
            FaceReaderGroupBox.Text = "Lector facial";
            FaceReaderGroupBox.Visible = false;

            // SelectDeviceTypeForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(360, 375);
            Controls.Add(ControllerLabel);
            Controls.Add(FingerprintReaderBtn);
            Controls.Add(BarcodeReaderBtn);
            Controls.Add(FaceReaderBtn);
            Controls.Add(BarcodeReaderGroupBox);
            Controls.Add(FaceReaderGroupBox);
            Font = new Font("Gontserrat", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectDeviceTypeForm";
            StartPosition = FormStartPosition.CenterParent;
            BarcodeReaderGroupBox.ResumeLayout(false);
            BarcodeReaderGroupBox.PerformLayout();
            FaceReaderGroupBox.ResumeLayout(false);
            FaceReaderGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
