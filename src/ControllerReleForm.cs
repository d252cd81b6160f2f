/*
 * Manages two lists of devices. One is relay controllers, addressed by serial port and bits per
 * second. The other is face readers, addressed by IP, port and communication key. On load, both
 * grids are filled from the singleton logic classes, with their columns rebuilt by hand. Each
 * section follows the same cycle: Edit copies the selected row into the input fields, including a
 * hidden id box; Save builds a model from those fields and passes it to the logic's Save, and only
 * on success clears the fields and reloads the grid. The test buttons either send the turnstile
 * signal through ControllerReleLogic or open and close a network connection to the selected
 * reader.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Ports;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;

namespace DraleNor.Admin
{
    public partial class ControllerReleForm : Form
    {
        public ControllerReleForm()
        {
            InitializeComponent();
        }

        private void SaveControllerReleBtn_Click(object sender, EventArgs e)
        {
            // Only empty strings are rejected, so a name or port of spaces passes. BitsTextBox
            // needs no check because the NumericUpDown always holds a number within its designer
            // range, up to 1,000,000.
            if(PortTextBox.Text == "" || NameTextBox.Text == "")
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            try
            {
                // A blank hidden id gives Id 0, while an id left there by Edit is sent as that
                // record's id. A non-numeric id would make int.Parse throw, which the catch below
                // reports.
                var controller = new ControllerRele()
                {
                    Id = string.IsNullOrWhiteSpace(IdTextBox.Text) ? 0 : int.Parse(IdTextBox.Text),
                    Port = PortTextBox.Text,
                    BitsPerSecond = (int)BitsTextBox.Value,
                    Name = NameTextBox.Text
                };


                // The fields are cleared only on success, which empties the hidden id so that the
                // next Save sends 0 again. On false, the input stays in place so the user can
                // retry.
                if (ControllerReleLogic.Instance.Save(controller))
                {
                    CleanForm();
                    ShowControllerReleDataGrid();
                    MessageBox.Show("Se actualizarón los datos correctamente.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No fue posible agregar el registro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Ocurrió un error, asegurese de llenar los campos correctamente. "+ ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clearing IdTextBox is what separates an edit from a new entry, because Save reads a
        /// blank id as 0. The value 9600 matches the designer's initial BitsTextBox value.
        /// </summary>
        private void CleanForm()
        {
            IdTextBox.Text = "";
            NameTextBox.Text = "";
            PortTextBox.Text = "";
            BitsTextBox.Value = 9600;
        }

        /// <summary>
        /// The grids are filled once here. After that, they are rebuilt only after a save, link or
        /// unlink, and only re-bound after a delete.
        /// </summary>
        private void ControllerReleForm_Load(object sender, EventArgs e)
        {
            ShowControllerReleDataGrid();
            ShowFaceReaderDataGrid();
        }

        /// <summary>
        /// DataSource is assigned before AutoGenerateColumns is turned off and the columns are
        /// cleared. This removes any columns generated by the binding and leaves exactly the seven
        /// fixed ones. The Name values set here are what CellFormatting compares against.
        /// </summary>
        private void ShowControllerReleDataGrid()
        {
            ControllerReleDataGrid.DataSource = DraleNor.Admin.Logic.ControllerReleLogic.Instance.ControllerReleList();
            ControllerReleDataGrid.ReadOnly = true;
            ControllerReleDataGrid.AutoGenerateColumns = false;
            ControllerReleDataGrid.Columns.Clear();

            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Id", HeaderText = "ID", Name = "Id" });
            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Name", HeaderText = "Nombre", Name = "Name" });
            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Port", HeaderText = "Puerto", Name = "Port" });
            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "BitsPerSecond", HeaderText = "Bits por segundo", Name = "BitsPerSecond" });
            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "FingerprintReaderSerial", HeaderText = "Lector de huellas", Name = "FingerprintReaderSerial" }); 
            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "FaceReaderName", HeaderText = "Lector facial", Name = "FaceReaderName" });

            ControllerReleDataGrid.Columns.Add(new DataGridViewTextBoxColumn()
            {
                HeaderText = "Dispositivo vinculado",
                Name = "DispositivoVinculado"
            });
        }

        // The "DispositivoVinculado" column has no DataPropertyName, so its text comes only from
        // this handler, subscribed once in the designer; it runs for every cell and reads the row's
        // bound ControllerRele before checking the column.
        private void ControllerReleDataGrid_CellFormatting(object s, DataGridViewCellFormattingEventArgs e)
        {
            var c = (ControllerRele)ControllerReleDataGrid.Rows[e.RowIndex].DataBoundItem;

            if (ControllerReleDataGrid.Columns[e.ColumnIndex].Name == "DispositivoVinculado")
            {
                // The controller counts as linked when either field is non-empty. For example, an
                // empty VID with a non-empty PID still shows "Sí".
                bool linked =
                    !string.IsNullOrEmpty(c.BarcodeReaderVID) ||
                    !string.IsNullOrEmpty(c.BarcodeReaderPID);

                e.Value = linked ? "Sí" : "No";
                // Setting FormattingApplied tells the grid to display e.Value as given, with no
                // further conversion.
                e.FormattingApplied = true;
            }
        }

        private void CleanFormBtn_Click(object sender, EventArgs e)
        {
                CleanForm();
        }

        /// <summary>
        /// A null controller throws before the try block, so it never reaches the message boxes
        /// below. delayMs and the token are passed unchanged to OpenTurnstileAsync.
        /// </summary>
        private async Task OpenTorniqueteAsync(ControllerRele controller_rele, int delayMs = 1000, System.Threading.CancellationToken ct = default)
        {
            if (controller_rele == null) throw new ArgumentNullException(nameof(controller_rele));

            try
            {
                // When called from a click handler, the await resumes on the UI thread, so the
                // message boxes below run there.
                await ControllerReleLogic.Instance.OpenTurnstileAsync(controller_rele, delayMs, ct);

                // The success message comes only after the port is closed again.
                MessageBox.Show("Se envió la señal correctamente a la controladora", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (OperationCanceledException)
            {
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error en controladora: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no current row, the user sees a prompt and the method returns null, which every
        /// caller treats as "do nothing". If the bound item is not a ControllerRele, the "as" cast
        /// also returns null, but no prompt is shown.
        /// </summary>
        public ControllerRele GetSelectedControllerRele(DataGridView dgv)
        {
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            return dgv.CurrentRow.DataBoundItem as ControllerRele;
        }

        /// <summary>
        /// Same contract as GetSelectedControllerRele, but for the face reader grid.
        /// </summary>
        public FaceReader GetSelectedFaceReader(DataGridView dgv)
        {
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un registro", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            return dgv.CurrentRow.DataBoundItem as FaceReader;
        }

        /// <summary>
        /// Filling IdTextBox here turns the next Save into a save of this record's id rather than
        /// id 0. The NumericUpDown throws if BitsPerSecond is outside 0..1,000,000.
        /// </summary>
        private void EditControllerBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedControllerRele(ControllerReleDataGrid);
            if (m == null) return;
            IdTextBox.Text = m.Id.ToString();
            NameTextBox.Text = m.Name;
            PortTextBox.Text = m.Port;
            BitsTextBox.Value = m.BitsPerSecond;
        }

        private void DeleteControllerBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedControllerRele(ControllerReleDataGrid);
            if (m == null) return;

            if (MessageBox.Show(
                $"¿Eliminar controladora {m.Name}?",
                "Eliminar controladora",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // After the delete, only DataSource is reassigned. The hand-built columns stay because
            // AutoGenerateColumns was already set to false.
            DraleNor.Admin.Logic.ControllerReleLogic.Instance.Delete(m);
            ControllerReleDataGrid.DataSource =
               DraleNor.Admin.Logic.ControllerReleLogic.Instance.ControllerReleList();
        }

        private void TestControllerBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedControllerRele(ControllerReleDataGrid);
            if (m == null) return;

            // The task is discarded, so the click returns at once. Failures are reported inside
            // OpenTorniqueteAsync rather than here.
            _ = OpenTorniqueteAsync(m);
        }

        private void LinkDeviceBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedControllerRele(ControllerReleDataGrid);
            if (m == null) return;

            // ShowDialog blocks until the dialog closes. The grid is rebuilt after it closes so
            // that the "Dispositivo vinculado" column reflects any change made in the dialog.
            SelectDeviceTypeForm f = new SelectDeviceTypeForm(m, "link");
            f.ShowDialog();

            ShowControllerReleDataGrid();
        }
        private void UnlinkDeviceBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedControllerRele(ControllerReleDataGrid);
            if (m == null) return;

            // This mirrors LinkDeviceBtn_Click and differs only in the mode string given to the
            // dialog.
            SelectDeviceTypeForm f = new SelectDeviceTypeForm(m, "unlink");
            f.ShowDialog();

            ShowControllerReleDataGrid();
        }

        private void SaveFaceReaderBtn_Click(object sender, EventArgs e)
        {
            // The communication key is not checked here. An empty or non-numeric CommKeyTextBox
            // makes int.Parse throw a FormatException, which the catch shows together with its
            // message.
            if (FaceReaderNameTextBox.Text == "" || FaceReaderIpTextBox.Text == "")
            {
                MessageBox.Show("Asegurese de llenar los campos correctamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // The port is parsed from the NumericUpDown's Text rather than its Value, so it
                // follows whatever text the box currently shows.
                var controller = new FaceReader()
                {
                    Id = string.IsNullOrWhiteSpace(FaceReaderIDTextBox.Text) ? 0 : int.Parse(FaceReaderIDTextBox.Text),
                    Name = FaceReaderNameTextBox.Text,
                    IpAddress = FaceReaderIpTextBox.Text,
                    Port = int.Parse(FaceReaderPortTextBox.Text),
                    CommKey = int.Parse(CommKeyTextBox.Text)
                };

                if (FaceReaderLogic.Instance.Save(controller))
                {
                    ClearFaceReaderForm();
                    ShowFaceReaderDataGrid();
                    MessageBox.Show("Se actualizarón los datos correctamente.", "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No fue posible agregar el registro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error, asegurese de llenar los campos correctamente. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EditFaceReaderBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedFaceReader(FaceReaderDatagridView);
            if (m == null) return;
            // The port is written through Text, matching how Save reads it. The hidden id makes
            // the next Save send this reader's id.
            FaceReaderIDTextBox.Text = m.Id.ToString();
            FaceReaderNameTextBox.Text = m.Name;
            FaceReaderIpTextBox.Text = m.IpAddress;
            CommKeyTextBox.Text = m.CommKey.ToString();
            FaceReaderPortTextBox.Text = m.Port.ToString();
        }

        /// <summary>
        /// This follows the same pattern as the controller grid, but with five bound columns and no
        /// formatting handler.
        /// </summary>
        private void ShowFaceReaderDataGrid()
        {
            FaceReaderDatagridView.DataSource = DraleNor.Admin.Logic.FaceReaderLogic.Instance.FaceReaderList();
            FaceReaderDatagridView.ReadOnly = true;
            FaceReaderDatagridView.AutoGenerateColumns = false;
            FaceReaderDatagridView.Columns.Clear();

            FaceReaderDatagridView.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Id", HeaderText = "ID", Name = "Id" });
            FaceReaderDatagridView.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Name", HeaderText = "Nombre", Name = "Name" });
            FaceReaderDatagridView.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "IpAddress", HeaderText = "Dirección IP", Name = "IpAddress" });
            FaceReaderDatagridView.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "CommKey", HeaderText = "Clave de Comunicación", Name = "CommKey" });
            FaceReaderDatagridView.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Port", HeaderText = "Puerto", Name = "Port" });
        }

        private void CleanFaceRaderFormBtn_Click(object sender, EventArgs e)
        {
            ClearFaceReaderForm();
        }

        private void DeleteFaceReaderBtn_Click(object sender, EventArgs e)
        {
            var m = GetSelectedFaceReader(FaceReaderDatagridView);
            if (m == null) return;

            if (MessageBox.Show(
                $"¿Eliminar lector {m.Name}?",
                "Eliminar lector",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            FaceReaderLogic.Instance.Delete(m);
            // Re-binding keeps the existing columns, as in DeleteControllerBtn_Click.
            FaceReaderDatagridView.DataSource =
                FaceReaderLogic.Instance.FaceReaderList();
        }

        private void ClearFaceReaderForm()
        {
            FaceReaderIDTextBox.Text = "";
            FaceReaderNameTextBox.Text = "";
            FaceReaderIpTextBox.Text = "";
            CommKeyTextBox.Text = "";
            // 4370 matches the designer's initial port value. The key is left blank, so a Save
            // after clearing fails until a key is typed.
            FaceReaderPortTextBox.Text = "4370";
        }

        private void TestSpeedfaceConnectionBtn_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the selection check, so the early-return path has to
            // restore the arrow itself.
            this.Cursor = Cursors.WaitCursor;

            FaceReader selectedFaceReader = GetSelectedFaceReader(FaceReaderDatagridView);
            if (selectedFaceReader == null)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            // The test uses the stored row's IP, port and key, not the text boxes, so unsaved
            // edits are not tested. The password is set before Connect_Net so that it applies to
            // this connection.
            var ControlUnitFacial = new zkemkeeper.CZKEM();
            string ipAddressFacial = selectedFaceReader.IpAddress;
            int portNumberFacial = selectedFaceReader.Port;
            int commKey = selectedFaceReader.CommKey;
            ControlUnitFacial.SetCommPassword(commKey);

            // Connect_Net runs synchronously on the UI thread, so the form stays unresponsive
            // until it returns. Disconnect is called only when the connection succeeded.
            if (ControlUnitFacial.Connect_Net(ipAddressFacial, portNumberFacial))
            {
                MessageBox.Show("Se ha establecido la conexión correctamente con el lector " + selectedFaceReader.Name, "Hecho", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlUnitFacial.Disconnect();
            }
            else
            {
                MessageBox.Show("No fue posible conectarse al lector " + selectedFaceReader.Name, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            this.Cursor = Cursors.Arrow;

        }

    }
}
