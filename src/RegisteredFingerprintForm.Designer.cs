using System;

namespace DraleNor.Admin
{
    partial class RegisteredFingerprintForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGridUsers = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.FilterByFaceReaderBtn = new System.Windows.Forms.Button();
            this.FaceReaderComboBox = new System.Windows.Forms.ComboBox();
            this.DeleteFromFaceReaderBtn = new System.Windows.Forms.Button();
            this.FaceReaderDataGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SearchFingerprintButton = new System.Windows.Forms.Button();
            this.SearchFingerprintTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridUsers)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderDataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridUsers
            // 
            this.DataGridUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridUsers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridUsers.BackgroundColor = System.Drawing.Color.White;
            this.DataGridUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridUsers.Location = new System.Drawing.Point(3, 85);
            this.DataGridUsers.Name = "DataGridUsers";
            this.DataGridUsers.ReadOnly = true;
            this.DataGridUsers.RowHeadersWidth = 51;
            this.DataGridUsers.RowTemplate.Height = 24;
            this.DataGridUsers.Size = new System.Drawing.Size(1331, 289);
            this.DataGridUsers.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.SearchFingerprintButton);
            this.groupBox1.Controls.Add(this.SearchFingerprintTextBox);
            this.groupBox1.Controls.Add(this.DeleteBtn);
            this.groupBox1.Controls.Add(this.DataGridUsers);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Gontserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1337, 377);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Huellas";
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.DeleteBtn.FlatAppearance.BorderSize = 0;
            this.DeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteBtn.ForeColor = System.Drawing.Color.White;
            this.DeleteBtn.Image = global::DraleNor.Admin.recursos_imagenes.trash_icon_25;
            this.DeleteBtn.Location = new System.Drawing.Point(6, 40);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(161, 39);
            this.DeleteBtn.TabIndex = 1;
            this.DeleteBtn.Text = " Eliminar";
            this.DeleteBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DeleteBtn.UseVisualStyleBackColor = false;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.SearchButton);
            this.groupBox2.Controls.Add(this.SearchTextBox);
            this.groupBox2.Controls.Add(this.FilterByFaceReaderBtn);
            this.groupBox2.Controls.Add(this.FaceReaderComboBox);
            this.groupBox2.Controls.Add(this.DeleteFromFaceReaderBtn);
            this.groupBox2.Controls.Add(this.FaceReaderDataGrid);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Gontserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(3, 386);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1337, 378);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rostros";
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(142)))), ((int)(((byte)(241)))));
            this.SearchButton.FlatAppearance.BorderSize = 0;
            this.SearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchButton.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchButton.ForeColor = System.Drawing.Color.White;
            this.SearchButton.Location = new System.Drawing.Point(1192, 48);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(136, 32);
            this.SearchButton.TabIndex = 5;
            this.SearchButton.Text = "Buscar";
            this.SearchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SearchButton.UseVisualStyleBackColor = false;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextBox.Location = new System.Drawing.Point(908, 48);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(278, 32);
            this.SearchTextBox.TabIndex = 4;
            // 
            // FilterByFaceReaderBtn
            // 
            this.FilterByFaceReaderBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.FilterByFaceReaderBtn.FlatAppearance.BorderSize = 0;
            this.FilterByFaceReaderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilterByFaceReaderBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterByFaceReaderBtn.ForeColor = System.Drawing.Color.White;
            this.FilterByFaceReaderBtn.Location = new System.Drawing.Point(389, 41);
            this.FilterByFaceReaderBtn.Name = "FilterByFaceReaderBtn";
            this.FilterByFaceReaderBtn.Size = new System.Drawing.Size(133, 39);
            this.FilterByFaceReaderBtn.TabIndex = 3;
            this.FilterByFaceReaderBtn.Text = "Filtrar";
            this.FilterByFaceReaderBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.FilterByFaceReaderBtn.UseVisualStyleBackColor = false;
            this.FilterByFaceReaderBtn.Click += new System.EventHandler(this.FilterByFaceReaderBtn_Click);
            // 
            // FaceReaderComboBox
            // 
            this.FaceReaderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FaceReaderComboBox.FormattingEnabled = true;
            this.FaceReaderComboBox.Location = new System.Drawing.Point(3, 38);
            this.FaceReaderComboBox.Name = "FaceReaderComboBox";
            this.FaceReaderComboBox.Size = new System.Drawing.Size(380, 42);
            this.FaceReaderComboBox.TabIndex = 2;
            // 
            // DeleteFromFaceReaderBtn
            // 
            this.DeleteFromFaceReaderBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.DeleteFromFaceReaderBtn.FlatAppearance.BorderSize = 0;
            this.DeleteFromFaceReaderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteFromFaceReaderBtn.Font = new System.Drawing.Font("Gontserrat", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteFromFaceReaderBtn.ForeColor = System.Drawing.Color.White;
            this.DeleteFromFaceReaderBtn.Image = global::DraleNor.Admin.recursos_imagenes.trash_icon_25;
            this.DeleteFromFaceReaderBtn.Location = new System.Drawing.Point(528, 42);
            this.DeleteFromFaceReaderBtn.Name = "DeleteFromFaceReaderBtn";
            this.DeleteFromFaceReaderBtn.Size = new System.Drawing.Size(161, 39);
            this.DeleteFromFaceReaderBtn.TabIndex = 1;
            this.DeleteFromFaceReaderBtn.Text = " Eliminar";
            this.DeleteFromFaceReaderBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DeleteFromFaceReaderBtn.UseVisualStyleBackColor = false;
            this.DeleteFromFaceReaderBtn.Click += new System.EventHandler(this.DeleteFromFaceReaderBtn_Click);
            // 
            // FaceReaderDataGrid
            // 
            this.FaceReaderDataGrid.AllowUserToAddRows = false;
            this.FaceReaderDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FaceReaderDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FaceReaderDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.FaceReaderDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FaceReaderDataGrid.Location = new System.Drawing.Point(3, 86);
            this.FaceReaderDataGrid.Name = "FaceReaderDataGrid";
            this.FaceReaderDataGrid.ReadOnly = true;
            this.FaceReaderDataGrid.RowHeadersWidth = 51;
            this.FaceReaderDataGrid.RowTemplate.Height = 24;
            this.FaceReaderDataGrid.Size = new System.Drawing.Size(1331, 292);
            this.FaceReaderDataGrid.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1343, 767);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // SearchFingerprintButton
            // 
            this.SearchFingerprintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFingerprintButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(142)))), ((int)(((byte)(241)))));
            this.SearchFingerprintButton.FlatAppearance.BorderSize = 0;
            this.SearchFingerprintButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearchFingerprintButton.Font = new System.Drawing.Font("Gontserrat", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchFingerprintButton.ForeColor = System.Drawing.Color.White;
            this.SearchFingerprintButton.Location = new System.Drawing.Point(1192, 47);
            this.SearchFingerprintButton.Name = "SearchFingerprintButton";
            this.SearchFingerprintButton.Size = new System.Drawing.Size(136, 32);
            this.SearchFingerprintButton.TabIndex = 7;
            this.SearchFingerprintButton.Text = "Buscar";
            this.SearchFingerprintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SearchFingerprintButton.UseVisualStyleBackColor = false;
            this.SearchFingerprintButton.Click += new System.EventHandler(this.SearchFingerprintButton_Click);
            // 
            // SearchFingerprintTextBox
            // 
            this.SearchFingerprintTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFingerprintTextBox.Location = new System.Drawing.Point(908, 47);
            this.SearchFingerprintTextBox.Name = "SearchFingerprintTextBox";
            this.SearchFingerprintTextBox.Size = new System.Drawing.Size(278, 32);
            this.SearchFingerprintTextBox.TabIndex = 6;
            // 
            // RegisteredFingerprintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1343, 767);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RegisteredFingerprintForm";
            this.Text = "RegisteredFingerprintForm";
            this.Load += new System.EventHandler(this.RegisteredFingerprintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridUsers)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaceReaderDataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DataGridUsers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button DeleteFromFaceReaderBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView FaceReaderDataGrid;
        private System.Windows.Forms.Button FilterByFaceReaderBtn;
        private System.Windows.Forms.ComboBox FaceReaderComboBox;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.TextBox SearchTextBox;
        private System.Windows.Forms.Button SearchFingerprintButton;
        private System.Windows.Forms.TextBox SearchFingerprintTextBox;
    }

    public class FaceReaderUser
    {
        public string UserId { get; set; }
        public string Name { get; set; }
        public string FaceRegistered { get; set; }
    }
}
