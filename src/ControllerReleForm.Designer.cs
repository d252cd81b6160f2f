namespace DraleNor.Admin
{
    partial class ControllerReleForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ControllerReleDataGrid = new System.Windows.Forms.DataGridView();
            this.PortTextBox = new System.Windows.Forms.TextBox();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.Puerto = new System.Windows.Forms.Label();
            this.Bits = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BitsTextBox = new System.Windows.Forms.NumericUpDown();
            this.CleanFormBtn = new System.Windows.Forms.Button();
            this.IdTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UnlinkDeviceBtn = new System.Windows.Forms.Button();
            this.LinkDeviceBtn = new System.Windows.Forms.Button();
            this.TestControllerBtn = new System.Windows.Forms.Button();
            this.DeleteControllerBtn = new System.Windows.Forms.Button();
            this.SaveControllerReleBtn = new System.Windows.Forms.Button();
            this.EditControllerBtn = new System.Windows.Forms.Button();
            this.sqLiteCommandBuilder1 = new System.Data.SQLite.SQLiteCommandBuilder();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TestSpeedfaceConnectionBtn = new System.Windows.Forms.Button();
            this.CommKeyTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FaceReaderPortTextBox = new System.Windows.Forms.NumericUpDown();
            this.CleanFaceRaderFormBtn = new System.Windows.Forms.Button();
            this.FaceReaderIDTextBox = new System.Windows.Forms.TextBox();
            this.FaceReaderNameTextBox = new System.Windows.Forms.TextBox();
            this.DeleteFaceReaderBtn = new System.Windows.Forms.Button();
            this.SaveFaceReaderBtn = new System.Windows.Forms.Button();
            this.EditFaceReaderBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FaceReaderDatagridView = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.FaceReaderIpTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ControllerReleDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitsTextBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderPortTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderDatagridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ControllerReleDataGrid
            // 
            this.ControllerReleDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ControllerReleDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ControllerReleDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.ControllerReleDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ControllerReleDataGrid.Location = new System.Drawing.Point(365, 78);
            this.ControllerReleDataGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ControllerReleDataGrid.MultiSelect = false;
            this.ControllerReleDataGrid.Name = "ControllerReleDataGrid";
            this.ControllerReleDataGrid.ReadOnly = true;
            this.ControllerReleDataGrid.RowHeadersWidth = 51;
            this.ControllerReleDataGrid.RowTemplate.Height = 24;
            this.ControllerReleDataGrid.Size = new System.Drawing.Size(1070, 384);
            this.ControllerReleDataGrid.TabIndex = 0;
            this.ControllerReleDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ControllerReleDataGrid_CellFormatting);
            // 
            // PortTextBox
            // 
            this.PortTextBox.Location = new System.Drawing.Point(96, 140);
            this.PortTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PortTextBox.Name = "PortTextBox";
            this.PortTextBox.Size = new System.Drawing.Size(264, 32);
            this.PortTextBox.TabIndex = 2;
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(96, 78);
            this.NameTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(264, 32);
            this.NameTextBox.TabIndex = 1;
            // 
            // Puerto
            // 
            this.Puerto.AutoSize = true;
            this.Puerto.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Puerto.Location = new System.Drawing.Point(3, 146);
            this.Puerto.Name = "Puerto";
            this.Puerto.Size = new System.Drawing.Size(69, 28);
            this.Puerto.TabIndex = 5;
            this.Puerto.Text = "Puerto";
            // 
            // Bits
            // 
            this.Bits.AutoSize = true;
            this.Bits.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.Bits.Location = new System.Drawing.Point(5, 217);
            this.Bits.Name = "Bits";
            this.Bits.Size = new System.Drawing.Size(44, 28);
            this.Bits.TabIndex = 6;
            this.Bits.Text = "Bits";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 28);
            this.label3.TabIndex = 7;
            this.label3.Text = "Nombre";
            // 
            // BitsTextBox
            // 
            this.BitsTextBox.Location = new System.Drawing.Point(96, 210);
            this.BitsTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BitsTextBox.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BitsTextBox.Name = "BitsTextBox";
            this.BitsTextBox.Size = new System.Drawing.Size(264, 32);
            this.BitsTextBox.TabIndex = 3;
            this.BitsTextBox.Value = new decimal(new int[] {
            9600,
            0,
            0,
            0});
            // 
            // CleanFormBtn
            // 
            this.CleanFormBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.CleanFormBtn.FlatAppearance.BorderSize = 0;
            this.CleanFormBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanFormBtn.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.CleanFormBtn.Location = new System.Drawing.Point(76, 274);
            this.CleanFormBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CleanFormBtn.Name = "CleanFormBtn";
            this.CleanFormBtn.Size = new System.Drawing.Size(125, 39);
            this.CleanFormBtn.TabIndex = 5;
            this.CleanFormBtn.Text = "Limpiar";
            this.CleanFormBtn.UseVisualStyleBackColor = false;
            this.CleanFormBtn.Click += new System.EventHandler(this.CleanFormBtn_Click);
            // 
            // IdTextBox
            // 
            this.IdTextBox.Location = new System.Drawing.Point(12, 38);
            this.IdTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.IdTextBox.Name = "IdTextBox";
            this.IdTextBox.Size = new System.Drawing.Size(65, 32);
            this.IdTextBox.TabIndex = 9;
            this.IdTextBox.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 466);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel2.Size = new System.Drawing.Size(1439, 472);
            this.panel2.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.BitsTextBox);
            this.groupBox2.Controls.Add(this.UnlinkDeviceBtn);
            this.groupBox2.Controls.Add(this.CleanFormBtn);
            this.groupBox2.Controls.Add(this.LinkDeviceBtn);
            this.groupBox2.Controls.Add(this.IdTextBox);
            this.groupBox2.Controls.Add(this.TestControllerBtn);
            this.groupBox2.Controls.Add(this.NameTextBox);
            this.groupBox2.Controls.Add(this.DeleteControllerBtn);
            this.groupBox2.Controls.Add(this.SaveControllerReleBtn);
            this.groupBox2.Controls.Add(this.EditControllerBtn);
            this.groupBox2.Controls.Add(this.Bits);
            this.groupBox2.Controls.Add(this.ControllerReleDataGrid);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.Puerto);
            this.groupBox2.Controls.Add(this.PortTextBox);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Font = new System.Drawing.Font("Gontserrat", 12F);
            this.groupBox2.Location = new System.Drawing.Point(0, 8);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(1439, 464);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Controladoras";
            // 
            // UnlinkDeviceBtn
            // 
            this.UnlinkDeviceBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(137)))), ((int)(((byte)(61)))));
            this.UnlinkDeviceBtn.FlatAppearance.BorderSize = 0;
            this.UnlinkDeviceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnlinkDeviceBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnlinkDeviceBtn.ForeColor = System.Drawing.Color.White;
            this.UnlinkDeviceBtn.Image = global::DraleNor.Admin.recursos_imagenes.usb_desconectado_25;
            this.UnlinkDeviceBtn.Location = new System.Drawing.Point(629, 31);
            this.UnlinkDeviceBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.UnlinkDeviceBtn.Name = "UnlinkDeviceBtn";
            this.UnlinkDeviceBtn.Size = new System.Drawing.Size(299, 39);
            this.UnlinkDeviceBtn.TabIndex = 7;
            this.UnlinkDeviceBtn.Text = "Desvincular dispositivo";
            this.UnlinkDeviceBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.UnlinkDeviceBtn.UseVisualStyleBackColor = false;
            this.UnlinkDeviceBtn.Click += new System.EventHandler(this.UnlinkDeviceBtn_Click);
            // 
            // LinkDeviceBtn
            // 
            this.LinkDeviceBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(179)))), ((int)(((byte)(158)))));
            this.LinkDeviceBtn.FlatAppearance.BorderSize = 0;
            this.LinkDeviceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LinkDeviceBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkDeviceBtn.ForeColor = System.Drawing.Color.White;
            this.LinkDeviceBtn.Image = global::DraleNor.Admin.recursos_imagenes.usb_conectado_25;
            this.LinkDeviceBtn.Location = new System.Drawing.Point(365, 31);
            this.LinkDeviceBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LinkDeviceBtn.Name = "LinkDeviceBtn";
            this.LinkDeviceBtn.Size = new System.Drawing.Size(259, 39);
            this.LinkDeviceBtn.TabIndex = 6;
            this.LinkDeviceBtn.Text = "Vincular dispositivo";
            this.LinkDeviceBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.LinkDeviceBtn.UseVisualStyleBackColor = false;
            this.LinkDeviceBtn.Click += new System.EventHandler(this.LinkDeviceBtn_Click);
            // 
            // TestControllerBtn
            // 
            this.TestControllerBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(175)))), ((int)(((byte)(104)))));
            this.TestControllerBtn.FlatAppearance.BorderSize = 0;
            this.TestControllerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TestControllerBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestControllerBtn.ForeColor = System.Drawing.Color.White;
            this.TestControllerBtn.Image = global::DraleNor.Admin.recursos_imagenes.torniquete_icon_25;
            this.TestControllerBtn.Location = new System.Drawing.Point(1244, 31);
            this.TestControllerBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TestControllerBtn.Name = "TestControllerBtn";
            this.TestControllerBtn.Size = new System.Drawing.Size(157, 39);
            this.TestControllerBtn.TabIndex = 5;
            this.TestControllerBtn.Text = "Probar";
            this.TestControllerBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.TestControllerBtn.UseVisualStyleBackColor = false;
            this.TestControllerBtn.Click += new System.EventHandler(this.TestControllerBtn_Click);
            // 
            // DeleteControllerBtn
            // 
            this.DeleteControllerBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.DeleteControllerBtn.FlatAppearance.BorderSize = 0;
            this.DeleteControllerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteControllerBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteControllerBtn.ForeColor = System.Drawing.Color.White;
            this.DeleteControllerBtn.Image = global::DraleNor.Admin.recursos_imagenes.trash_icon_25;
            this.DeleteControllerBtn.Location = new System.Drawing.Point(1077, 30);
            this.DeleteControllerBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeleteControllerBtn.Name = "DeleteControllerBtn";
            this.DeleteControllerBtn.Size = new System.Drawing.Size(160, 39);
            this.DeleteControllerBtn.TabIndex = 4;
            this.DeleteControllerBtn.Text = " Eliminar";
            this.DeleteControllerBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DeleteControllerBtn.UseVisualStyleBackColor = false;
            this.DeleteControllerBtn.Click += new System.EventHandler(this.DeleteControllerBtn_Click);
            // 
            // SaveControllerReleBtn
            // 
            this.SaveControllerReleBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(175)))), ((int)(((byte)(104)))));
            this.SaveControllerReleBtn.FlatAppearance.BorderSize = 0;
            this.SaveControllerReleBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveControllerReleBtn.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.SaveControllerReleBtn.ForeColor = System.Drawing.Color.White;
            this.SaveControllerReleBtn.Image = global::DraleNor.Admin.recursos_imagenes.save_icon_25;
            this.SaveControllerReleBtn.Location = new System.Drawing.Point(208, 274);
            this.SaveControllerReleBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SaveControllerReleBtn.Name = "SaveControllerReleBtn";
            this.SaveControllerReleBtn.Size = new System.Drawing.Size(152, 39);
            this.SaveControllerReleBtn.TabIndex = 4;
            this.SaveControllerReleBtn.Text = "Guardar";
            this.SaveControllerReleBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveControllerReleBtn.UseVisualStyleBackColor = false;
            this.SaveControllerReleBtn.Click += new System.EventHandler(this.SaveControllerReleBtn_Click);
            // 
            // EditControllerBtn
            // 
            this.EditControllerBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.EditControllerBtn.FlatAppearance.BorderSize = 0;
            this.EditControllerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditControllerBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditControllerBtn.ForeColor = System.Drawing.Color.White;
            this.EditControllerBtn.Image = global::DraleNor.Admin.recursos_imagenes.edit_icon_25;
            this.EditControllerBtn.Location = new System.Drawing.Point(935, 31);
            this.EditControllerBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EditControllerBtn.Name = "EditControllerBtn";
            this.EditControllerBtn.Size = new System.Drawing.Size(137, 39);
            this.EditControllerBtn.TabIndex = 3;
            this.EditControllerBtn.Text = " Editar";
            this.EditControllerBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditControllerBtn.UseVisualStyleBackColor = false;
            this.EditControllerBtn.Click += new System.EventHandler(this.EditControllerBtn_Click);
            // 
            // sqLiteCommandBuilder1
            // 
            this.sqLiteCommandBuilder1.DataAdapter = null;
            this.sqLiteCommandBuilder1.QuoteSuffix = "]";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1439, 462);
            this.panel1.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.TestSpeedfaceConnectionBtn);
            this.groupBox1.Controls.Add(this.CommKeyTextBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.FaceReaderPortTextBox);
            this.groupBox1.Controls.Add(this.CleanFaceRaderFormBtn);
            this.groupBox1.Controls.Add(this.FaceReaderIDTextBox);
            this.groupBox1.Controls.Add(this.FaceReaderNameTextBox);
            this.groupBox1.Controls.Add(this.DeleteFaceReaderBtn);
            this.groupBox1.Controls.Add(this.SaveFaceReaderBtn);
            this.groupBox1.Controls.Add(this.EditFaceReaderBtn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.FaceReaderDatagridView);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.FaceReaderIpTextBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Gontserrat", 12F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(1439, 462);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lectores faciales";
            // 
            // TestSpeedfaceConnectionBtn
            // 
            this.TestSpeedfaceConnectionBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(175)))), ((int)(((byte)(104)))));
            this.TestSpeedfaceConnectionBtn.FlatAppearance.BorderSize = 0;
            this.TestSpeedfaceConnectionBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TestSpeedfaceConnectionBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestSpeedfaceConnectionBtn.ForeColor = System.Drawing.Color.White;
            this.TestSpeedfaceConnectionBtn.Image = global::DraleNor.Admin.recursos_imagenes.enlazar_25;
            this.TestSpeedfaceConnectionBtn.Location = new System.Drawing.Point(675, 31);
            this.TestSpeedfaceConnectionBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TestSpeedfaceConnectionBtn.Name = "TestSpeedfaceConnectionBtn";
            this.TestSpeedfaceConnectionBtn.Size = new System.Drawing.Size(253, 39);
            this.TestSpeedfaceConnectionBtn.TabIndex = 12;
            this.TestSpeedfaceConnectionBtn.Text = "Probar conexión";
            this.TestSpeedfaceConnectionBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.TestSpeedfaceConnectionBtn.UseVisualStyleBackColor = false;
            this.TestSpeedfaceConnectionBtn.Click += new System.EventHandler(this.TestSpeedfaceConnectionBtn_Click);
            // 
            // CommKeyTextBox
            // 
            this.CommKeyTextBox.Location = new System.Drawing.Point(95, 205);
            this.CommKeyTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CommKeyTextBox.Name = "CommKeyTextBox";
            this.CommKeyTextBox.Size = new System.Drawing.Size(264, 32);
            this.CommKeyTextBox.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.label5.Location = new System.Drawing.Point(5, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 28);
            this.label5.TabIndex = 11;
            this.label5.Text = "Clave";
            // 
            // FaceReaderPortTextBox
            // 
            this.FaceReaderPortTextBox.Location = new System.Drawing.Point(96, 267);
            this.FaceReaderPortTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FaceReaderPortTextBox.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.FaceReaderPortTextBox.Name = "FaceReaderPortTextBox";
            this.FaceReaderPortTextBox.Size = new System.Drawing.Size(264, 32);
            this.FaceReaderPortTextBox.TabIndex = 4;
            this.FaceReaderPortTextBox.Value = new decimal(new int[] {
            4370,
            0,
            0,
            0});
            // 
            // CleanFaceRaderFormBtn
            // 
            this.CleanFaceRaderFormBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.CleanFaceRaderFormBtn.FlatAppearance.BorderSize = 0;
            this.CleanFaceRaderFormBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanFaceRaderFormBtn.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.CleanFaceRaderFormBtn.Location = new System.Drawing.Point(75, 325);
            this.CleanFaceRaderFormBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CleanFaceRaderFormBtn.Name = "CleanFaceRaderFormBtn";
            this.CleanFaceRaderFormBtn.Size = new System.Drawing.Size(125, 39);
            this.CleanFaceRaderFormBtn.TabIndex = 6;
            this.CleanFaceRaderFormBtn.Text = "Limpiar";
            this.CleanFaceRaderFormBtn.UseVisualStyleBackColor = false;
            this.CleanFaceRaderFormBtn.Click += new System.EventHandler(this.CleanFaceRaderFormBtn_Click);
            // 
            // FaceReaderIDTextBox
            // 
            this.FaceReaderIDTextBox.Location = new System.Drawing.Point(12, 38);
            this.FaceReaderIDTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FaceReaderIDTextBox.Name = "FaceReaderIDTextBox";
            this.FaceReaderIDTextBox.Size = new System.Drawing.Size(65, 32);
            this.FaceReaderIDTextBox.TabIndex = 9;
            this.FaceReaderIDTextBox.Visible = false;
            // 
            // FaceReaderNameTextBox
            // 
            this.FaceReaderNameTextBox.Location = new System.Drawing.Point(96, 78);
            this.FaceReaderNameTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FaceReaderNameTextBox.Name = "FaceReaderNameTextBox";
            this.FaceReaderNameTextBox.Size = new System.Drawing.Size(264, 32);
            this.FaceReaderNameTextBox.TabIndex = 1;
            // 
            // DeleteFaceReaderBtn
            // 
            this.DeleteFaceReaderBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.DeleteFaceReaderBtn.FlatAppearance.BorderSize = 0;
            this.DeleteFaceReaderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteFaceReaderBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteFaceReaderBtn.ForeColor = System.Drawing.Color.White;
            this.DeleteFaceReaderBtn.Image = global::DraleNor.Admin.recursos_imagenes.trash_icon_25;
            this.DeleteFaceReaderBtn.Location = new System.Drawing.Point(509, 31);
            this.DeleteFaceReaderBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeleteFaceReaderBtn.Name = "DeleteFaceReaderBtn";
            this.DeleteFaceReaderBtn.Size = new System.Drawing.Size(160, 39);
            this.DeleteFaceReaderBtn.TabIndex = 8;
            this.DeleteFaceReaderBtn.Text = " Eliminar";
            this.DeleteFaceReaderBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DeleteFaceReaderBtn.UseVisualStyleBackColor = false;
            this.DeleteFaceReaderBtn.Click += new System.EventHandler(this.DeleteFaceReaderBtn_Click);
            // 
            // SaveFaceReaderBtn
            // 
            this.SaveFaceReaderBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(175)))), ((int)(((byte)(104)))));
            this.SaveFaceReaderBtn.FlatAppearance.BorderSize = 0;
            this.SaveFaceReaderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveFaceReaderBtn.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.SaveFaceReaderBtn.ForeColor = System.Drawing.Color.White;
            this.SaveFaceReaderBtn.Image = global::DraleNor.Admin.recursos_imagenes.save_icon_25;
            this.SaveFaceReaderBtn.Location = new System.Drawing.Point(207, 325);
            this.SaveFaceReaderBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SaveFaceReaderBtn.Name = "SaveFaceReaderBtn";
            this.SaveFaceReaderBtn.Size = new System.Drawing.Size(152, 39);
            this.SaveFaceReaderBtn.TabIndex = 5;
            this.SaveFaceReaderBtn.Text = "Guardar";
            this.SaveFaceReaderBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveFaceReaderBtn.UseVisualStyleBackColor = false;
            this.SaveFaceReaderBtn.Click += new System.EventHandler(this.SaveFaceReaderBtn_Click);
            // 
            // EditFaceReaderBtn
            // 
            this.EditFaceReaderBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.EditFaceReaderBtn.FlatAppearance.BorderSize = 0;
            this.EditFaceReaderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditFaceReaderBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditFaceReaderBtn.ForeColor = System.Drawing.Color.White;
            this.EditFaceReaderBtn.Image = global::DraleNor.Admin.recursos_imagenes.edit_icon_25;
            this.EditFaceReaderBtn.Location = new System.Drawing.Point(365, 31);
            this.EditFaceReaderBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EditFaceReaderBtn.Name = "EditFaceReaderBtn";
            this.EditFaceReaderBtn.Size = new System.Drawing.Size(137, 39);
            this.EditFaceReaderBtn.TabIndex = 7;
            this.EditFaceReaderBtn.Text = " Editar";
            this.EditFaceReaderBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EditFaceReaderBtn.UseVisualStyleBackColor = false;
            this.EditFaceReaderBtn.Click += new System.EventHandler(this.EditFaceReaderBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gontserrat", 10.2F);
            this.label1.Location = new System.Drawing.Point(5, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 28);
            this.label1.TabIndex = 6;
            this.label1.Text = "Puerto";
            // 
            // FaceReaderDatagridView
            // 
            this.FaceReaderDatagridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FaceReaderDatagridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FaceReaderDatagridView.BackgroundColor = System.Drawing.Color.White;
            this.FaceReaderDatagridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FaceReaderDatagridView.Location = new System.Drawing.Point(365, 78);
            this.FaceReaderDatagridView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FaceReaderDatagridView.MultiSelect = false;
            this.FaceReaderDatagridView.Name = "FaceReaderDatagridView";
            this.FaceReaderDatagridView.ReadOnly = true;
            this.FaceReaderDatagridView.RowHeadersWidth = 51;
            this.FaceReaderDatagridView.RowTemplate.Height = 24;
            this.FaceReaderDatagridView.Size = new System.Drawing.Size(1070, 286);
            this.FaceReaderDatagridView.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 28);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nombre";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 28);
            this.label4.TabIndex = 5;
            this.label4.Text = "Ip";
            // 
            // FaceReaderIpTextBox
            // 
            this.FaceReaderIpTextBox.Location = new System.Drawing.Point(96, 141);
            this.FaceReaderIpTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FaceReaderIpTextBox.Name = "FaceReaderIpTextBox";
            this.FaceReaderIpTextBox.Size = new System.Drawing.Size(264, 32);
            this.FaceReaderIpTextBox.TabIndex = 2;
            // 
            // ControllerReleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1439, 938);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ControllerReleForm";
            this.Load += new System.EventHandler(this.ControllerReleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ControllerReleDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitsTextBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderPortTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderDatagridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView ControllerReleDataGrid;
        private System.Windows.Forms.TextBox PortTextBox;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Button SaveControllerReleBtn;
        private System.Windows.Forms.Label Puerto;
        private System.Windows.Forms.Label Bits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Data.SQLite.SQLiteCommandBuilder sqLiteCommandBuilder1;
        private System.Windows.Forms.TextBox IdTextBox;
        private System.Windows.Forms.Button CleanFormBtn;
        private System.Windows.Forms.NumericUpDown BitsTextBox;
        private System.Windows.Forms.Button TestControllerBtn;
        private System.Windows.Forms.Button DeleteControllerBtn;
        private System.Windows.Forms.Button EditControllerBtn;
        private System.Windows.Forms.Button LinkDeviceBtn;
        private System.Windows.Forms.Button UnlinkDeviceBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown FaceReaderPortTextBox;
        private System.Windows.Forms.Button CleanFaceRaderFormBtn;
        private System.Windows.Forms.TextBox FaceReaderIDTextBox;
        private System.Windows.Forms.TextBox FaceReaderNameTextBox;
        private System.Windows.Forms.Button DeleteFaceReaderBtn;
        private System.Windows.Forms.Button SaveFaceReaderBtn;
        private System.Windows.Forms.Button EditFaceReaderBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView FaceReaderDatagridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox FaceReaderIpTextBox;
        private System.Windows.Forms.TextBox CommKeyTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button TestSpeedfaceConnectionBtn;
    }
}
