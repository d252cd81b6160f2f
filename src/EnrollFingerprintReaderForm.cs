/*
 * Links a fingerprint reader to one controller. When the form loads, it starts a DPFP capture with
 * itself as the event handler. The first completed touch that reports a reader serial stops
 * capture and saves that serial on the controller through ControllerReleLogic. The SDK callback
 * moves to the UI thread with BeginInvoke before it touches controls or the database. Capture
 * stops on a save attempt, on the close button and when the form closes, while a touch without a
 * serial leaves it running so the user can retry.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DPFP.Capture;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    /// <summary>
    /// Captura un toque del lector (SDK DPFP) y vincula su serial a una controladora.
    /// </summary>
    public class EnrollFingerprintReaderForm : Form, DPFP.Capture.EventHandler
    {
        /// <summary>
        /// Live capture session, or null when stopped; InicializarCaptura and DetenerCaptura both
        /// rely on this null check.
        /// </summary>
        private Capture _captura;
        /// <summary>
        /// Serial from the latest completed touch, written in the SDK callback and read inside the
        /// UI-thread delegate; never null, because a null serial becomes an empty string.
        /// </summary>
        private string _ultimoSerial = "";
        /// <summary>
        /// Id of the controller whose row receives the reader serial.
        /// </summary>
        private readonly int _controllerId;

        private IContainer components;
        private Button closeBtn;
        private Label ControllerLabel;
        private Label FingerprintReaderStateLabel;
        private Label FingerprintReaderSerial;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private RichTextBox RichMessageBox;

        public EnrollFingerprintReaderForm(int ControllerId, string ControllerName)
        {
            InitializeComponent();
            this.Load += EnrollFingerprintReaderForm_Load;
            // Closing with the window's own button stops capture too, so no touch reaches a closed form.
            this.FormClosed += (s, e) => DetenerCaptura();
            _controllerId = ControllerId;
            // Appends the name to the designer text, e.g. "Controladora: " plus "Puerta 1" gives
            // "Controladora:  Puerta 1".
            ControllerLabel.Text += " " + ControllerName;
        }

        private void EnrollFingerprintReaderForm_Load(object sender, EventArgs e)
        {
            InicializarCaptura();
        }

        // ---------------------------------------------------------------
        // Captura DPFP
        // ---------------------------------------------------------------
        private void InicializarCaptura()
        {
            try
            {
                // Stops and detaches any earlier session first, so two sessions never deliver
                // events to this form at once.
                if (_captura != null)
                {
                    DetenerCaptura();
                }
                // If creating or starting fails, the message box reports it and the form stays
                // open with no capture running.
                _captura = new Capture();
                _captura.EventHandler = this;
                _captura.StartCapture();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo iniciar la captura del lector: " + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void DetenerCaptura()
        {
            try
            {
                if (_captura != null)
                {
                    // Clearing the handler and the field makes repeat calls do nothing, so the
                    // close button and FormClosed can both call this; any error while stopping is
                    // swallowed.
                    _captura.StopCapture();
                    _captura.EventHandler = null;
                    _captura = null;
                }
            }
            catch { }
        }

        public void OnComplete(object capture, string readerSerialNumber, DPFP.Sample sample)
        {
            _ultimoSerial = readerSerialNumber ?? "";
            // The SDK callback may arrive off the UI thread, so BeginInvoke queues the work on the
            // form's thread, which the controls require.
            this.BeginInvoke(new Action(() =>
            {
                if (!string.IsNullOrEmpty(_ultimoSerial))
                {
                    // Capture stops before saving, so only this touch is linked; after an error no
                    // further touches are read until the form is reopened.
                    DetenerCaptura();
                    try
                    {
                        ControllerRele cr = new ControllerRele();
                        cr.Id = _controllerId;
                        cr.FingerprintReaderSerial = _ultimoSerial;
                        // A false return means the controller no longer exists.
                        if (ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(cr))
                        {
                            FingerprintReaderStateLabel.Text = "Estado: lector vinculado";
                            FingerprintReaderSerial.Text = "Lector: " + _ultimoSerial;
                            RichMessageBox.Text = "Huella detectada, puede retirar su dedo del lector.\n" +
                                                  "Se ha vinculado el lector correctamente a la controladora.";
                        }
                        else
                        {
                            FingerprintReaderStateLabel.Text = "Estado: error";
                            RichMessageBox.Text = "No se encontró la controladora; el lector no se vinculó.";
                        }
                    }
                    catch (Exception ex)
                    {
                        FingerprintReaderStateLabel.Text = "Estado: error";
                        FingerprintReaderSerial.Text = "Lector: " + _ultimoSerial;
                        // Only the UNIQUE serial column refuses a reader linked to another controller.
                        RichMessageBox.Text = ex is SQLiteException sqlEx && sqlEx.ResultCode == SQLiteErrorCode.Constraint
                            ? "El lector ya se encuentra vinculado a otra controladora."
                            : "No se pudo vincular el lector: " + ex.Message;
                    }
                }
                else
                {
                    // Capture is still running here, so a later touch can retry the link.
                    MessageBox.Show("Se detectó un toque, pero no se obtuvo el serial del lector.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }));
        }

        // Eventos no utilizados: se dejan intencionalmente en blanco.
        public void OnFingerGone(object capture, string readerSerialNumber) { }
        public void OnFingerTouch(object capture, string readerSerialNumber) { }
        public void OnReaderConnect(object capture, string readerSerialNumber) { }
        public void OnReaderDisconnect(object capture, string readerSerialNumber) { }
        public void OnSampleQuality(object capture, string readerSerialNumber, CaptureFeedback captureFeedback) { }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            DetenerCaptura();
            Close();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the three labels in table rows 0, 2 and 4, each 32 px high with 8 px spacer rows
        /// between them; the message box is disabled so its status text can't be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnrollFingerprintReaderForm));
            closeBtn = new Button();
            ControllerLabel = new Label();
            FingerprintReaderStateLabel = new Label();
            FingerprintReaderSerial = new Label();
            groupBox1 = new GroupBox();
            RichMessageBox = new RichTextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            // closeBtn
            closeBtn.BackColor = Color.FromArgb(220, 223, 227);
            closeBtn.FlatAppearance.BorderSize = 0;
            closeBtn.FlatStyle = FlatStyle.Flat;
            closeBtn.ForeColor = Color.Black;
            closeBtn.Location = new Point(160, 248);
            closeBtn.Margin = new Padding(2);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new Size(83, 35);
            closeBtn.TabIndex = 0;
            closeBtn.Text = "Cerrar";
            closeBtn.UseVisualStyleBackColor = false;
            closeBtn.Click += closeBtn_Click;

            // ControllerLabel
            ControllerLabel.AutoSize = true;
            ControllerLabel.Location = new Point(2, 0);
            ControllerLabel.Margin = new Padding(2, 0, 2, 0);
            ControllerLabel.Name = "ControllerLabel";
            ControllerLabel.Size = new Size(116, 25);
            ControllerLabel.TabIndex = 2;
            ControllerLabel.Text = "Controladora: ";

            // FingerprintReaderStateLabel
            FingerprintReaderStateLabel.AutoSize = true;
            FingerprintReaderStateLabel.Location = new Point(2, 80);
            FingerprintReaderStateLabel.Margin = new Padding(2, 0, 2, 0);
            FingerprintReaderStateLabel.Name = "FingerprintReaderStateLabel";
            FingerprintReaderStateLabel.Size = new Size(208, 25);
            FingerprintReaderStateLabel.TabIndex = 3;
            FingerprintReaderStateLabel.Text = "Estado: esperando huella...";

            // FingerprintReaderSerial
            FingerprintReaderSerial.AutoSize = true;
            FingerprintReaderSerial.Location = new Point(2, 40);
            FingerprintReaderSerial.Margin = new Padding(2, 0, 2, 0);
            FingerprintReaderSerial.Name = "FingerprintReaderSerial";
            FingerprintReaderSerial.Size = new Size(193, 25);
            FingerprintReaderSerial.TabIndex = 4;
            FingerprintReaderSerial.Text = "Lector: aun no vinculado";

            // groupBox1
            groupBox1.BackColor = Color.White;
            groupBox1.Controls.Add(RichMessageBox);
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Controls.Add(closeBtn);
            groupBox1.FlatStyle = FlatStyle.Flat;
            groupBox1.Font = new Font("Gontserrat", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.Location = new Point(14, 11);
            groupBox1.Margin = new Padding(2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(2);
            groupBox1.Size = new Size(409, 289);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;

            // RichMessageBox
            RichMessageBox.Enabled = false;
            RichMessageBox.Location = new Point(15, 162);
            RichMessageBox.Margin = new Padding(2);
            RichMessageBox.Name = "RichMessageBox";
            RichMessageBox.Size = new Size(380, 82);
            RichMessageBox.TabIndex = 6;
            RichMessageBox.Text = "Coloque su dedo sobre el lector";

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(FingerprintReaderStateLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(FingerprintReaderSerial, 0, 2);
            tableLayoutPanel1.Controls.Add(ControllerLabel, 0, 0);
            tableLayoutPanel1.Location = new Point(15, 26);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 16f));
            tableLayoutPanel1.Size = new Size(380, 131);
            tableLayoutPanel1.TabIndex = 5;

            // EnrollFingerprintReaderForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(438, 318);
            Controls.Add(groupBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            MaximizeBox = false;
            MaximumSize = new Size(454, 357);
            MinimizeBox = false;
            MinimumSize = new Size(454, 357);
            Name = "EnrollFingerprintReaderForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vincular lector de huellas";
            Load += EnrollFingerprintReaderForm_Load;
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
