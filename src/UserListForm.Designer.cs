namespace DraleNor.Admin
{
    partial class UserListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UsersGridView = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ExportSelectedUsersToSpeedface = new System.Windows.Forms.Button();
            this.ExportToSpeedfaceBtn = new System.Windows.Forms.Button();
            this.SearchButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.RegisterFingerprintBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.UsersGridView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UsersGridView
            // 
            this.UsersGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UsersGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.UsersGridView.BackgroundColor = System.Drawing.Color.White;
            this.UsersGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.UsersGridView.Location = new System.Drawing.Point(4, 89);
            this.UsersGridView.Name = "UsersGridView";
            this.UsersGridView.RowHeadersWidth = 51;
            this.UsersGridView.RowTemplate.Height = 24;
            this.UsersGridView.Size = new System.Drawing.Size(1385, 646);
            this.UsersGridView.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.ExportSelectedUsersToSpeedface);
            this.groupBox1.Controls.Add(this.ExportToSpeedfaceBtn);
            this.groupBox1.Controls.Add(this.SearchButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.Controls.Add(this.RegisterFingerprintBtn);
            this.groupBox1.Controls.Add(this.UsersGridView);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Gontserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1395, 741);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Usuarios";
            // 
            // ExportSelectedUsersToSpeedface
            // 
            this.ExportSelectedUsersToSpeedface.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.ExportSelectedUsersToSpeedface.FlatAppearance.BorderSize = 0;
            this.ExportSelectedUsersToSpeedface.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportSelectedUsersToSpeedface.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportSelectedUsersToSpeedface.ForeColor = System.Drawing.Color.White;
            this.ExportSelectedUsersToSpeedface.Image = global::DraleNor.Admin.recursos_imagenes.icons8_exportar_25;
            this.ExportSelectedUsersToSpeedface.Location = new System.Drawing.Point(574, 42);
            this.ExportSelectedUsersToSpeedface.Name = "ExportSelectedUsersToSpeedface";
            this.ExportSelectedUsersToSpeedface.Size = new System.Drawing.Size(256, 41);
            this.ExportSelectedUsersToSpeedface.TabIndex = 5;
            this.ExportSelectedUsersToSpeedface.Text = "Exportar usuarios";
            this.ExportSelectedUsersToSpeedface.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExportSelectedUsersToSpeedface.UseVisualStyleBackColor = false;
            this.ExportSelectedUsersToSpeedface.Click += new System.EventHandler(this.ExportSelectedUsersToSpeedface_Click);
            // 
            // ExportToSpeedfaceBtn
            // 
            this.ExportToSpeedfaceBtn.BackColor = System.Drawing.Color.FromArgb(52, 179, 158);
            this.ExportToSpeedfaceBtn.FlatAppearance.BorderSize = 0;
            this.ExportToSpeedfaceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportToSpeedfaceBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportToSpeedfaceBtn.ForeColor = System.Drawing.Color.White;
            this.ExportToSpeedfaceBtn.Image = global::DraleNor.Admin.recursos_imagenes.sincronizar_icon_25;
            this.ExportToSpeedfaceBtn.Location = new System.Drawing.Point(246, 42);
            this.ExportToSpeedfaceBtn.Name = "ExportToSpeedfaceBtn";
            this.ExportToSpeedfaceBtn.Size = new System.Drawing.Size(322, 41);
            this.ExportToSpeedfaceBtn.TabIndex = 4;
            this.ExportToSpeedfaceBtn.Text = "Sincronizar con Speedface";
            this.ExportToSpeedfaceBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExportToSpeedfaceBtn.UseVisualStyleBackColor = false;
            this.ExportToSpeedfaceBtn.Click += new System.EventHandler(this.ExportToSpeedfaceBtn_Click);
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchButton.BackColor = System.Drawing.Color.FromArgb(55, 142, 241);
            this.SearchButton.FlatAppearance.BorderSize = 0;
            this.SearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchButton.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchButton.ForeColor = System.Drawing.Color.White;
            this.SearchButton.Location = new System.Drawing.Point(1253, 51);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(136, 32);
            this.SearchButton.TabIndex = 3;
            this.SearchButton.Text = "Buscar";
            this.SearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SearchButton.UseVisualStyleBackColor = false;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextBox.Location = new System.Drawing.Point(969, 51);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(278, 32);
            this.SearchTextBox.TabIndex = 2;
            // 
            // RegisterFingerprintBtn
            // 
            this.RegisterFingerprintBtn.BackColor = System.Drawing.Color.FromArgb(60, 175, 104);
            this.RegisterFingerprintBtn.FlatAppearance.BorderSize = 0;
            this.RegisterFingerprintBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegisterFingerprintBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegisterFingerprintBtn.ForeColor = System.Drawing.Color.White;
            this.RegisterFingerprintBtn.Image = global::DraleNor.Admin.recursos_imagenes.add_fingerprint_icon_25;
            this.RegisterFingerprintBtn.Location = new System.Drawing.Point(4, 42);
            this.RegisterFingerprintBtn.Name = "RegisterFingerprintBtn";
            this.RegisterFingerprintBtn.Size = new System.Drawing.Size(236, 41);
            this.RegisterFingerprintBtn.TabIndex = 1;
            this.RegisterFingerprintBtn.Text = "Registrar Huella";
            this.RegisterFingerprintBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RegisterFingerprintBtn.UseVisualStyleBackColor = false;
            this.RegisterFingerprintBtn.Click += new System.EventHandler(this.RegisterFingerprintBtn_Click);
            // 
            // UserListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1395, 741);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserListForm";
            this.Text = "UserListForm";
            this.Load += new System.EventHandler(this.UserListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UsersGridView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView UsersGridView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button RegisterFingerprintBtn;
        private System.Windows.Forms.TextBox SearchTextBox;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button ExportToSpeedfaceBtn;
        private System.Windows.Forms.Button ExportSelectedUsersToSpeedface;
    }
}
