using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Exporta ("sync") los usuarios a un lector facial: cada usuario se guarda con su ID externo como
    /// número de usuario del lector; los que no tienen un ID externo numérico se omiten.
    /// </summary>
    public class EnrollFaceReaderForm : Form
    {
        private readonly List<UsuarioTabla> _users;

        private Label FaceReaderLabel;
        private ComboBox FaceReaderComboBox;
        private Button ExportBtn;
        private ProgressBar ExportProgressBar;
        private Label ProgressLabel;
        private RichTextBox SummaryTextBox;
        private Button CloseBtn;

        public EnrollFaceReaderForm(int id, string action, List<UsuarioTabla> users)
        {
            InitializeComponent();
            _users = users;
            ProgressLabel.Text = "Usuarios a exportar: " + users.Count;
            FaceReaderComboBox.DataSource = FaceReaderLogic.Instance.FaceReaderList();
            FaceReaderComboBox.DisplayMember = "Name";
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            if (!(FaceReaderComboBox.SelectedItem is FaceReader faceReader))
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            var dispositivo = new Services.Dispositivo(faceReader.IpAddress);
            int machineNumber = 1;
            if (!dispositivo.Conectar(faceReader.Port, faceReader.CommKey))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("No fue posible conectarse al lector " + faceReader.Name, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int exported = 0, skipped = 0, failed = 0;
            ExportProgressBar.Maximum = Math.Max(_users.Count, 1);
            ExportProgressBar.Value = 0;
            foreach (var user in _users)
            {
                // Readers number their users with digits by default, so a non-numeric external ID is skipped.
                if (!int.TryParse(user.ExternalID, out _))
                    skipped++;
                else if (dispositivo.Device.SSR_SetUserInfo(machineNumber, user.ExternalID, (user.Nombre + " " + user.Apellido).Trim(), "", 0, true))
                    exported++;
                else
                    failed++;

                ExportProgressBar.Value++;
                ProgressLabel.Text = $"Exportando {ExportProgressBar.Value} de {_users.Count}";
                ProgressLabel.Refresh();
            }

            dispositivo.Device.RefreshData(machineNumber);
            dispositivo.Desconectar();
            this.Cursor = Cursors.Arrow;

            SummaryTextBox.Text = $"Usuarios exportados: {exported}\nOmitidos (sin ID externo numérico): {skipped}\nCon error: {failed}";
            MessageBox.Show(SummaryTextBox.Text, "Exportación completada", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            FaceReaderLabel = new Label();
            FaceReaderComboBox = new ComboBox();
            ExportBtn = new Button();
            ExportProgressBar = new ProgressBar();
            ProgressLabel = new Label();
            SummaryTextBox = new RichTextBox();
            CloseBtn = new Button();
            SuspendLayout();

            // FaceReaderLabel
            FaceReaderLabel.AutoSize = true;
            FaceReaderLabel.Location = new Point(15, 20);
            FaceReaderLabel.Name = "FaceReaderLabel";
            FaceReaderLabel.Text = "Lector facial";

            // FaceReaderComboBox
            FaceReaderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FaceReaderComboBox.Location = new Point(15, 48);
            FaceReaderComboBox.Name = "FaceReaderComboBox";
            FaceReaderComboBox.Size = new Size(260, 32);

            // ExportBtn
            FormStyle.SetupButton(ExportBtn, "ExportBtn", "Exportar", Color.FromArgb(52, 179, 158), recursos_imagenes.icons8_exportar_25, new Point(285, 45), ExportBtn_Click);

            // ProgressLabel
            ProgressLabel.AutoSize = true;
            ProgressLabel.Location = new Point(15, 95);
            ProgressLabel.Name = "ProgressLabel";

            // ExportProgressBar
            ExportProgressBar.Location = new Point(15, 125);
            ExportProgressBar.Name = "ExportProgressBar";
            ExportProgressBar.Size = new Size(430, 25);

            // SummaryTextBox
            SummaryTextBox.Location = new Point(15, 165);
            SummaryTextBox.Name = "SummaryTextBox";
            SummaryTextBox.ReadOnly = true;
            SummaryTextBox.Size = new Size(430, 90);

            // CloseBtn
            FormStyle.SetupButton(CloseBtn, "CloseBtn", "Cerrar", Color.FromArgb(220, 223, 227), null, new Point(320, 268), CloseBtn_Click);

            // EnrollFaceReaderForm
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(460, 320);
            Controls.Add(FaceReaderLabel);
            Controls.Add(FaceReaderComboBox);
            Controls.Add(ExportBtn);
            Controls.Add(ProgressLabel);
            Controls.Add(ExportProgressBar);
            Controls.Add(SummaryTextBox);
            Controls.Add(CloseBtn);
            Font = new Font("Gontserrat", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnrollFaceReaderForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Exportar usuarios al lector facial";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
