/*
 * Runs an access-control screen that drives a fingerprint reader, shows each scan, and displays
 * the identified person's data for a few seconds before returning to the company welcome panel. On
 * Load, Init creates the capture object with this form as its event handler and fills the welcome
 * panel, then Start begins capturing; FormClosed calls Stop. Control-updating helpers go through
 * Invoke so they can be called from reader callbacks, and a completed sample is handed to a
 * background task that ends in DrawPicture. UpdateUserData and ShowUserDoesNotExists hide the
 * welcome panel and restart a timer whose tick clears the scan and shows the panel again.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DPFP;
using DPFP.Capture;
using DPFP.Processing;
using DraleNor.Admin.Logic;
using System.Media;

namespace DraleNor.Admin
{
    /// <summary>
    /// Base form for fingerprint-driven check-in; the reader's callbacks come back to the virtual
    /// On* methods here, and derived classes can override Process, ProcessAsync and Init to add
    /// identification.
    /// </summary>
    public class CaptureFormAccessControl : Form, DPFP.Capture.EventHandler
    {
        /// <summary>
        /// One-shot countdown that returns the screen to the welcome panel; it is restarted on each
        /// shown result and stops itself on its first tick.
        /// </summary>
        private Timer clearScreenTimer;
        /// <summary>
        /// Milliseconds a result stays on screen after the last identification.
        /// </summary>
        private const int ClearDelay = 5000; // 5 segundos
        protected DPFP.Capture.Capture Capturer;
        /// <summary>
        /// Starts true; Init turns it off when the capture object cannot be created, and Start and
        /// Load then skip capturing.
        /// </summary>
        protected bool EnableFingerprint { get; set; } = true;

        public CaptureFormAccessControl()
        {
            InitializeComponent();
            // In the designer's container, so that disposing the form stops and disposes the timer too.
            clearScreenTimer = new Timer(components);
            clearScreenTimer.Interval = ClearDelay;
            clearScreenTimer.Tick += ClearScreenTimer_Tick;
        }

        private void SetCompanyData()
        {
            // The result may be null, in which case the designer's default logo and welcome text
            // stay.
            var companyData = Admin.Logic.CompanyDataLogic.Instance.Get();

            if (companyData != null)
            {
                // An empty or null path keeps the built-in logo instead of trying to load a file.
                if (companyData.ImagenPath != "" && companyData.ImagenPath != null)
                {
                    try
                    {
                        MainSectionPictureBox.Image = Image.FromFile(companyData.ImagenPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("No fue posible encontrar el archivo: " + ex.Message,"Error logo" ,MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                
                MainSectionTextBox.Text = companyData.WelcomeMessage;
                // Selecting everything first makes the centering apply to the whole welcome
                // message, not just the caret position.
                MainSectionTextBox.SelectAll();
                MainSectionTextBox.SelectionAlignment = HorizontalAlignment.Center;

            }
        }

        /// <summary>
        /// Must run before Start, since Start does nothing until Capturer is set. When the
        /// fingerprint reader is disabled it returns early, so the company data is not loaded in
        /// that case.
        /// </summary>
        protected virtual void Init()
        {
            if (!EnableFingerprint)
            {
                SetPrompt("Lector de huellas deshabilitado.");
                return;
            }

            try
            {
                Capturer = new DPFP.Capture.Capture();
                if (Capturer != null)
                {
                    // Routes the reader's connect, touch, quality and completion callbacks to this
                    // form's On* methods.
                    Capturer.EventHandler = this;
                }
                else
                {
                    SetPrompt("No se puede iniciar la operación de captura.");
                }
            }
            catch (Exception)
            {
                EnableFingerprint = false;
                SetPrompt("No se puede iniciar la operación de captura.");
            }

            // Failures while loading company data are swallowed so the form still opens with its
            // designer defaults.
            try
            {
                SetCompanyData();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Returns silently when capturing is disabled or no capture object exists; a failing
        /// StartCapture only changes the prompt.
        /// </summary>
        protected void Start()
        {
            if (!EnableFingerprint || Capturer == null)
                return;

            try
            {
                Capturer.StartCapture();
                SetPrompt("Utilizando el lector de huellas digitales, escanee su huella.");
            }
            catch (Exception)
            {
                SetPrompt("No se puede iniciar la captura.");
            }
        }

        protected void Stop()
        {
            if (Capturer == null)
                return;

            try
            {
                Capturer.StopCapture();
            }
            catch (Exception)
            {
                SetPrompt("No se puede detener la captura.");
            }
        }

        /// <summary>
        /// Runs Process synchronously and returns an already finished task, so awaiting it adds no
        /// real asynchrony; exceptions from Process are swallowed here.
        /// </summary>
        protected virtual Task ProcessAsync(DPFP.Sample sample)
        {
            try
            {
                Process(sample);
            }
            catch (Exception)
            {
                // Omitir errores en el procesamiento de la muestra
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Default handling just shows the scan; DrawPicture takes ownership of the converted
        /// bitmap and disposes it.
        /// </summary>
        protected virtual void Process(DPFP.Sample Sample)
        {
            DrawPicture(ConvertSampleToBitmap(Sample));
        }

        /// <summary>
        /// Raised by the reader with a finished sample; processing runs on a thread-pool task so
        /// the callback returns at once, and any exception there is discarded.
        /// </summary>
        public virtual void OnComplete(object Capture, string ReaderSerialNumber, DPFP.Sample Sample)
        {
            MakeReport("La muestra de huella digital fue capturada.");
            SetPrompt("Escanee la misma huella digital nuevamente.");

            // Process the sample in the background.
            Task.Run(async () =>
            {
                try
                {
                    // Procesar la muestra de manera asíncrona sin bloquear la UI
                    await ProcessAsync(Sample).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // Omitir errores en el procesamiento de la muestra
                }
            });
        }

        public virtual void OnFingerGone(object Capture, string ReaderSerialNumber)
        {
            MakeReport("El dedo fue retirado del lector de huellas digitales.");
        }

        public virtual void OnFingerTouch(object Capture, string ReaderSerialNumber)
        {
            MakeReport("El lector de huellas digitales fue tocado.");
        }

        public virtual void OnReaderConnect(object Capture, string ReaderSerialNumber)
        {
            MakeReport("El lector de huellas digitales fue conectado.");
        }

        public virtual void OnReaderDisconnect(object Capture, string ReaderSerialNumber)
        {
            MakeReport("El lector de huellas digitales fue desconectado.");
        }

        public virtual void OnSampleQuality(object Capture, string ReaderSerialNumber, CaptureFeedback CaptureFeedback)
        {
            // Any feedback other than Good, including None, is reported as bad quality.
            if (CaptureFeedback == CaptureFeedback.Good)
                MakeReport("La calidad de la muestra de huella digital es buena.");
            else
                MakeReport("La calidad de la muestra de huella digital es mala.");
        }

        protected Bitmap ConvertSampleToBitmap(DPFP.Sample Sample)
        {
            // ConvertToPicture fills the bitmap through its ref argument; the caller owns the
            // returned bitmap.
            SampleConversion Convertor = new SampleConversion();
            Bitmap bitmap = null;
            Convertor.ConvertToPicture(Sample, ref bitmap);
            return bitmap;
        }

        /// <summary>
        /// Returns null unless the extractor reports Good feedback, so callers must check for null
        /// before matching or enrolling.
        /// </summary>
        protected DPFP.FeatureSet ExtractFeatures(DPFP.Sample Sample, DPFP.Processing.DataPurpose Purpose)
        {
            DPFP.Processing.FeatureExtraction Extractor = new DPFP.Processing.FeatureExtraction();
            CaptureFeedback feedback = CaptureFeedback.None;
            DPFP.FeatureSet features = new DPFP.FeatureSet();
            Extractor.CreateFeatureSet(Sample, Purpose, ref feedback, ref features);
            if (feedback == CaptureFeedback.Good)
                return features;
            else
                return null;
        }


        protected void SetStatus(string status)
        {
            try
            {
                // Invoke runs the update on the UI thread and blocks the caller until it finishes;
                // if the form's handle is gone the exception is ignored.
                this.Invoke(new MethodInvoker(() =>
                {
                    StatusLine.Text = status;
                }));
            }
            catch (Exception)
            {
                // Omitir el error si el formulario no puede ser invocado
            }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-enters itself through Invoke and
        /// returns. A null user throws at the image check and is swallowed by the outer catch,
        /// leaving the previous screen.
        /// </summary>
        protected void UpdateUserData(Usuario user_data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                        {
                            UpdateUserData(user_data);
                        }
                    ));
                    return;
                }

                // Hide gym logo
                CompanyDataPanel.Visible = false;

                // Resetear el temporizador cada vez que llega un cliente
                clearScreenTimer.Stop();
                // Stop then Start restarts the 5-second countdown, so the screen clears 5 seconds
                // after the latest check-in, not the first.
                clearScreenTimer.Start();

                //Actualiza la imagen
                if (!string.IsNullOrEmpty(user_data.ClientImage))
                {
                    try
                    {

                        // Load fetches synchronously from the path or URL; any failure leaves the
                        // picture empty.
                        UserPictureBox.Load(user_data.ClientImage);

                    }
                    catch
                    {
                        // Opción en caso de error
                        UserPictureBox.Image = null;
                    }
                }
                else
                {
                    // Opción en caso de que ClientImage esté vacío o no sea correcto
                    UserPictureBox.Image = null;
                }

                //Actualiza la información del usuario
                UserDataRichTextBox.Clear();

                // Obtener el nombre del tipo de usuario
                var userTypeName = user_data?.UserType?.Name ?? "Desconocido";

                // Anyone who is not "Cliente" takes this branch, including a user with no type,
                // who shows as "Desconocido".
                if (userTypeName != "Cliente")
                {
                    // Non-client users never keep a photo, even if one was just loaded above.
                    UserPictureBox.Image = null;

                    UserNameLabel.Text = "Hola, bienvenido " + user_data.UserFullName + "!";

                    UserStatus.Text = userTypeName;
                    UserStatus.BackColor = ColorTranslator.FromHtml("#3B71CA");

                    // Mostrar información del empleado
                    AppendRichText("Tipo de usuario: ", userTypeName);
                }
                else
                {
                    switch (user_data.MembershipStatus)
                    {
                        case "Activo":
                            UserNameLabel.Text = "Hola, bienvenido " + user_data.UserFullName + "!";
                            break;
                        case "Suspendido":
                            UserNameLabel.Text = "Estimado/a " + user_data.UserFullName + ", tu membresía ha sido suspendida";
                            break;
                        default:
                            // Any status other than "Activo" or "Suspendido" shows only the name,
                            // or an empty label when the name is null.
                            UserNameLabel.Text = user_data.UserFullName ?? "";
                            break;
                    }

                    // Mostrar información del cliente
                    if (!string.IsNullOrEmpty(user_data.Message))
                    {
                        UserStatus.Text = "N/a";
                        UserStatus.BackColor = Color.FromArgb(220, 223, 227);
                        // The message already ends in two line breaks and AppendRichText adds two
                        // more, so it is followed by four.
                        AppendRichText("", user_data.Message + "\n\n");
                    }
                    else
                    {
                        UserStatus.Text = user_data.MembershipStatus;
                        // An unparsable color string throws here, and the outer catch then leaves
                        // the remaining detail lines unwritten.
                        UserStatus.BackColor = ColorTranslator.FromHtml(user_data.MembershipStatusColor);

                        AppendRichText("Fecha de último pago: ", user_data.LastPaymentDate);
                        // The label text for the suspension date comes from the user data itself,
                        // with a space added before the value.
                        AppendRichText(user_data.SuspensionDateLabel + " ", user_data.SuspensionDate);
                        AppendRichText("Plan: ", user_data.Plan);
                    }
                }

                // Written for both employees and clients, always as the last line.
                AppendRichText("Fecha de Check-In: ", user_data.CurrentDate);
            }
            catch (Exception)
            {
                // Omitir el error si no se puede actualizar la UI
            }
        }

        /// <summary>
        /// The selection font is set before each append to style the text added next. If
        /// regularText is empty only the bold part is written, with no line break, so the next
        /// label continues on the same line; e.g. ("Plan: ", "") then ("Fecha: ", "x") gives "Plan:
        /// Fecha: x".
        /// </summary>
        private void AppendRichText(string boldText, string regularText = "")
        {
            if (!string.IsNullOrEmpty(boldText))
            {
                UserDataRichTextBox.SelectionFont = new Font(UserDataRichTextBox.Font, FontStyle.Bold);
                UserDataRichTextBox.AppendText(boldText);
            }

            if (!string.IsNullOrEmpty(regularText))
            {
                UserDataRichTextBox.SelectionFont = new Font(UserDataRichTextBox.Font, FontStyle.Regular);
                UserDataRichTextBox.AppendText(regularText + "\n\n");
            }
        }

        private void ClearScreenTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once per restart.
            clearScreenTimer.Stop();
            // Clears (and disposes) the fingerprint scan and shows the logo panel again over the member data.
            Image scan = Picture.Image;
            Picture.Image = null;
            scan?.Dispose();
            StatusLine.Text = "Ready";
            CompanyDataPanel.Visible = true;
        }

        // Show a message that the user does not exist
        protected void ShowUserDoesNotExists()
        {
            try
            {
                // Always marshals through Invoke, which also works when already on the UI thread;
                // errors from a closed form are ignored.
                this.Invoke(new MethodInvoker(() =>
                {
                    CompanyDataPanel.Visible = false;

                    // Resetear el temporizador cada vez que llega un cliente
                    clearScreenTimer.Stop();
                    // Restarted like a real check-in, so the not-recognized message also clears
                    // after 5 seconds.
                    clearScreenTimer.Start();

                    // Clear the user picture box
                    UserPictureBox.Image = null;

                    // Update the user status
                    UserStatus.Text = "N/a";
                    UserStatus.BackColor = Color.FromArgb(220, 223, 227);

                    // Update the user name label
                    UserNameLabel.Text = "Usuario no reconocido";

                    // Update the user data rich text box
                    UserDataRichTextBox.Text = "No se reconoce el usuario, es posible que no exista en el sistema.";
                }));
            }
            catch (Exception)
            {
                // Handle any exceptions
            }
        }


        /// <summary>
        /// Prompt is hidden in the designer, so these messages are set but not shown unless a
        /// derived class makes it visible.
        /// </summary>
        protected void SetPrompt(string prompt)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    Prompt.Text = prompt;
                }));
            }
            catch (Exception)
            {
                // Omitir el error si el formulario no puede ser invocado
            }
        }

        /// <summary>
        /// Appends one line per reader event to the scrolling log box; each call blocks until the
        /// UI thread has written it.
        /// </summary>
        protected void MakeReport(string message)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    StatusText.AppendText(message + "\r\n");
                }));
            }
            catch (Exception)
            {
                // Omitir el error si el formulario no puede ser invocado
            }
        }

        /// <summary>
        /// Takes ownership of the bitmap: it is disposed inside the UI-thread delegate after being
        /// copied.
        /// </summary>
        private void DrawPicture(Bitmap bitmap)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // A resized copy is made so the scan fills the box at its current size; the scan
                    // and the copy shown before are disposed.
                    Image previous = Picture.Image;
                    // The copy is scaled to the box's current size, 242 by 257 as designed,
                    // stretching the scan to fit.
                    Picture.Image = new Bitmap(bitmap, Picture.Size);// fit the image into the picture box
                    previous?.Dispose();
                    bitmap.Dispose();
                }));
            }
            catch (Exception)
            {
                // Omitir el error si el formulario no puede ser invocado
            }
        }

        private void CaptureFormAccessControl_Load(object sender, EventArgs e)
        {
            Init();
            // Checked again because Init may have disabled capturing when the capture object
            // failed to start.
            if (EnableFingerprint && Capturer != null)
            {
                Start();
            }
        }

        private void CaptureFormAccessControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the reader when the form closes; Stop does nothing if Init never created a
            // capture object.
            Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing the container also stops and disposes the clear-screen timer and the
                // context menu created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI Components
        /// <summary>
        /// Container for components without a window; the constructor adds the timer to it so
        /// Dispose cleans it up.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox StatusText;
        private System.Windows.Forms.PictureBox Picture;
        private System.Windows.Forms.TextBox Prompt;
        private System.Windows.Forms.Label StatusLine;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox UserPictureBox;
        private TextBox UserStatus;
        private TextBox UserNameLabel;
        private ContextMenuStrip contextMenuStrip1;
        private RichTextBox UserDataRichTextBox;
        private Panel CompanyDataPanel;
        private TableLayoutPanel tableLayoutPanel3;
        private PictureBox pictureBox3;
        private Label label1;
        private PictureBox MainSectionPictureBox;
        private RichTextBox MainSectionTextBox;
        private Label label2;
        /// <summary>
        /// Protected so derived forms can read a typed membership code as an alternative to a
        /// fingerprint.
        /// </summary>
        protected TextBox MembershipCodeTextBox;


        /// <summary>
        /// Builds the layout: a left column with the scan, status line and membership code box, a
        /// bottom log strip, and a main area where the company welcome panel fills the space above
        /// the user-data controls until hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            StatusText = new TextBox();
            Picture = new PictureBox();
            Prompt = new TextBox();
            StatusLine = new Label();
            panel2 = new Panel();
            panel3 = new Panel();
            label2 = new Label();
            MembershipCodeTextBox = new TextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel4 = new Panel();
            CompanyDataPanel = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            pictureBox3 = new PictureBox();
            label1 = new Label();
            MainSectionTextBox = new RichTextBox();
            MainSectionPictureBox = new PictureBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            UserPictureBox = new PictureBox();
            UserStatus = new TextBox();
            UserNameLabel = new TextBox();
            UserDataRichTextBox = new RichTextBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            ((System.ComponentModel.ISupportInitialize)Picture).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel4.SuspendLayout();
            CompanyDataPanel.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
                ((System.ComponentModel.ISupportInitialize)MainSectionPictureBox).BeginInit();
                tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)UserPictureBox).BeginInit();
            SuspendLayout();
            // 
            // StatusText
            // 
            StatusText.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            StatusText.BackColor = SystemColors.Window;
            StatusText.Location = new Point(825, 12);
            StatusText.Margin = new Padding(4);
            StatusText.Multiline = true;
            StatusText.Name = "StatusText";
            StatusText.ReadOnly = true;
            StatusText.ScrollBars = ScrollBars.Both;
            StatusText.Size = new Size(577, 64);
            StatusText.TabIndex = 5;
            // 
            // Picture
            // 
            Picture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Picture.BackColor = SystemColors.Window;
            Picture.BorderStyle = BorderStyle.Fixed3D;
            Picture.Location = new Point(7, 7);
            Picture.Margin = new Padding(4);
            Picture.Name = "Picture";
            Picture.Size = new Size(242, 257);
            Picture.TabIndex = 6;
            Picture.TabStop = false;
            // 
            // Prompt
            // 
            Prompt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Prompt.BorderStyle = BorderStyle.FixedSingle;
            Prompt.Location = new Point(16, 18);
            Prompt.Margin = new Padding(4);
            Prompt.Name = "Prompt";
            Prompt.ReadOnly = true;
            Prompt.Size = new Size(531, 22);
            Prompt.TabIndex = 7;
            Prompt.Visible = false;
            // 
            // StatusLine
            // 
            StatusLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            StatusLine.BackColor = Color.White;
            StatusLine.BorderStyle = BorderStyle.Fixed3D;
            StatusLine.Font = new Font("Gontserrat", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            StatusLine.Location = new Point(7, 268);
            StatusLine.Margin = new Padding(4, 0, 4, 0);
            StatusLine.Name = "StatusLine";
            StatusLine.Size = new Size(242, 35);
            StatusLine.TabIndex = 10;
            StatusLine.Text = "[Status line]";
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(Prompt);
            panel2.Controls.Add(StatusText);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 708);
            panel2.Name = "panel2";
            panel2.Size = new Size(1416, 90);
            panel2.TabIndex = 12;
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(label2);
            panel3.Controls.Add(MembershipCodeTextBox);
            panel3.Controls.Add(tableLayoutPanel2);
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(290, 708);
            panel3.TabIndex = 13;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Gontserrat", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(11, 355);
            label2.Name = "label2";
            label2.Size = new Size(202, 28);
            label2.TabIndex = 15;
            label2.Text = "Código de membresia";
            // 
            // MembershipCodeTextBox
            // 
            MembershipCodeTextBox.Font = new Font("Gontserrat", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MembershipCodeTextBox.Location = new Point(16, 386);
            MembershipCodeTextBox.Name = "MembershipCodeTextBox";
            MembershipCodeTextBox.Size = new Size(256, 32);
            MembershipCodeTextBox.TabIndex = 8;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(Picture, 0, 0);
            tableLayoutPanel2.Controls.Add(StatusLine, 0, 1);
            tableLayoutPanel2.Location = new Point(16, 22);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(3);
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 88.56209F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 11.43791F));
            tableLayoutPanel2.Size = new Size(256, 306);
            tableLayoutPanel2.TabIndex = 14;
            // 
            // panel4
            // 
            panel4.BackColor = Color.White;
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(CompanyDataPanel);
            panel4.Controls.Add(tableLayoutPanel1);
            panel4.Controls.Add(UserNameLabel);
            panel4.Controls.Add(UserDataRichTextBox);
            panel4.Dock = DockStyle.Fill;
            panel4.Font = new Font("Gontserrat", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel4.Location = new Point(290, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(1126, 708);
            panel4.TabIndex = 10;
            // 
            // CompanyDataPanel
            // 
            CompanyDataPanel.Controls.Add(tableLayoutPanel3);
            CompanyDataPanel.Controls.Add(MainSectionTextBox);
            CompanyDataPanel.Controls.Add(MainSectionPictureBox);
            CompanyDataPanel.Dock = DockStyle.Fill;
            CompanyDataPanel.Location = new Point(0, 0);
            CompanyDataPanel.Name = "CompanyDataPanel";
            CompanyDataPanel.Size = new Size(1124, 706);
            CompanyDataPanel.TabIndex = 17;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Bottom;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.34653F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.65347F));
            tableLayoutPanel3.Controls.Add(pictureBox3, 1, 0);
            tableLayoutPanel3.Controls.Add(label1, 0, 0);
            tableLayoutPanel3.Location = new Point(406, 651);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(303, 34);
            tableLayoutPanel3.TabIndex = 18;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBox3.Image = Properties.Resources.dralenor_loog;
            pictureBox3.Location = new Point(201, 3);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(99, 28);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 12;
            pictureBox3.TabStop = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Gontserrat", 12F);
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(181, 34);
            label1.TabIndex = 13;
            label1.Text = "Desarrollado por";
            // 
            // MainSectionTextBox
            // 
            MainSectionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MainSectionTextBox.BackColor = Color.White;
            MainSectionTextBox.BorderStyle = BorderStyle.None;
            MainSectionTextBox.Font = new Font("Gontserrat", 22.15F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MainSectionTextBox.Location = new Point(40, 269);
            MainSectionTextBox.Name = "MainSectionTextBox";
            MainSectionTextBox.ReadOnly = true;
            MainSectionTextBox.RightToLeft = RightToLeft.No;
            MainSectionTextBox.Size = new Size(1044, 371);
            MainSectionTextBox.TabIndex = 17;
            MainSectionTextBox.Text = "Bienvenido, preparate para dar tu mejor versión. Tu entrenamiento empieza aquí.";
            // 
            // MainSectionPictureBox
            // 
            MainSectionPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MainSectionPictureBox.Image = Properties.Resources.dralenor_loog;
            MainSectionPictureBox.InitialImage = null;
            MainSectionPictureBox.Location = new Point(40, 22);
            MainSectionPictureBox.Name = "MainSectionPictureBox";
            MainSectionPictureBox.Size = new Size(1044, 241);
            MainSectionPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            MainSectionPictureBox.TabIndex = 16;
            MainSectionPictureBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(UserPictureBox, 0, 0);
            tableLayoutPanel1.Controls.Add(UserStatus, 0, 1);
            tableLayoutPanel1.Location = new Point(12, 22);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(5);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 85.54572F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.45428F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(351, 408);
            tableLayoutPanel1.TabIndex = 13;
            // 
            // UserPictureBox
            // 
            UserPictureBox.BackColor = Color.White;
            UserPictureBox.BorderStyle = BorderStyle.Fixed3D;
            UserPictureBox.Location = new Point(8, 8);
            UserPictureBox.Name = "UserPictureBox";
            UserPictureBox.Size = new Size(335, 334);
            UserPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            UserPictureBox.TabIndex = 11;
            UserPictureBox.TabStop = false;
            // 
            // UserStatus
            // 
            UserStatus.BackColor = Color.White;
            UserStatus.BorderStyle = BorderStyle.None;
            UserStatus.Font = new Font("Gontserrat", 16.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            UserStatus.ForeColor = Color.White;
            UserStatus.Location = new Point(8, 348);
            UserStatus.Multiline = true;
            UserStatus.Name = "UserStatus";
            UserStatus.ReadOnly = true;
            UserStatus.Size = new Size(335, 52);
            UserStatus.TabIndex = 15;
            UserStatus.TextAlign = HorizontalAlignment.Center;
            // 
            // UserNameLabel
            // 
            UserNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UserNameLabel.BackColor = Color.White;
            UserNameLabel.BorderStyle = BorderStyle.None;
            UserNameLabel.Cursor = Cursors.Default;
            UserNameLabel.Font = new Font("Gontserrat", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            UserNameLabel.Location = new Point(382, 29);
            UserNameLabel.Multiline = true;
            UserNameLabel.Name = "UserNameLabel";
            UserNameLabel.ReadOnly = true;
            UserNameLabel.Size = new Size(725, 96);
            UserNameLabel.TabIndex = 16;
            // 
            // UserDataRichTextBox
            // 
            UserDataRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UserDataRichTextBox.BackColor = Color.White;
            UserDataRichTextBox.BorderStyle = BorderStyle.None;
            UserDataRichTextBox.Font = new Font("Gontserrat", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UserDataRichTextBox.Location = new Point(382, 144);
            UserDataRichTextBox.Name = "UserDataRichTextBox";
            UserDataRichTextBox.ReadOnly = true;
            UserDataRichTextBox.Size = new Size(725, 286);
            UserDataRichTextBox.TabIndex = 16;
            UserDataRichTextBox.Text = "";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(61, 4);
            // 
            // CaptureFormAccessControl
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1416, 798);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "CaptureFormAccessControl";
            Text = "CaptureFormAccessControl";
            FormClosed += CaptureFormAccessControl_FormClosed;
            Load += CaptureFormAccessControl_Load;
            ((System.ComponentModel.ISupportInitialize)Picture).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            CompanyDataPanel.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
                ((System.ComponentModel.ISupportInitialize)MainSectionPictureBox).EndInit();
                tableLayoutPanel1.ResumeLayout(false);
                tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)UserPictureBox).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
