using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using DraleNor.Admin.Services;
using Newtonsoft.Json;

namespace DraleNor.Admin
{
    /// <summary>
    /// Pantalla de control de acceso: identifica al usuario por su huella (las registradas en la base
    /// local), por su código de membresía (escrito o leído por el lector de códigos de barras) o por su
    /// rostro (evento de asistencia de un lector facial), muestra sus datos del API y, si puede entrar,
    /// abre el torniquete de la controladora vinculada a ese lector.
    /// </summary>
    public class AccessControlForm : CaptureFormAccessControl
    {
        private readonly HttpClient _httpClient = new HttpClient();
        private readonly List<Dispositivo> _faceReaders = new List<Dispositivo>();
        // The serial of the reader that produced each sample; Process runs later, on another thread.
        private readonly ConditionalWeakTable<DPFP.Sample, string> _readerSerials = new ConditionalWeakTable<DPFP.Sample, string>();

        public AccessControlForm()
        {
            Text = "Control de acceso";
            MembershipCodeTextBox.KeyDown += MembershipCodeTextBox_KeyDown;
            FormClosed += (s, e) => _faceReaders.ForEach(d => d.Desconectar());
        }

        protected override void Init()
        {
            base.Init();

            foreach (var faceReader in FaceReaderLogic.Instance.FaceReaderList())
            {
                var dispositivo = new Dispositivo(faceReader.IpAddress);
                if (!dispositivo.Conectar(faceReader.Port, faceReader.CommKey))
                {
                    MakeReport("No fue posible conectarse al lector " + faceReader.Name);
                    continue;
                }

                _faceReaders.Add(dispositivo);
                dispositivo.Device.OnAttTransactionEx += (enrollNumber, isInValid, attState, verifyMethod, year, month, day, hour, minute, second, workCode) =>
                {
                    if (isInValid == 0)
                        _ = CheckInAsync(u => u.ExternalID == enrollNumber, ControllerReleLogic.Instance.GetControllerByFaceReaderIp(dispositivo.IP));
                };
                dispositivo.Device.RegEvent(1, 65535);
                MakeReport("Lector facial conectado: " + faceReader.Name);
            }
        }

        public override void OnComplete(object Capture, string ReaderSerialNumber, DPFP.Sample Sample)
        {
            _readerSerials.Add(Sample, ReaderSerialNumber);
            base.OnComplete(Capture, ReaderSerialNumber, Sample);
        }

        protected override void Process(DPFP.Sample Sample)
        {
            base.Process(Sample);

            DPFP.FeatureSet features = ExtractFeatures(Sample, DPFP.Processing.DataPurpose.Verification);
            if (features == null)
                return;

            _readerSerials.TryGetValue(Sample, out string readerSerial);
            var verification = new DPFP.Verification.Verification();
            var result = new DPFP.Verification.Verification.Result();
            var user = UserLogic.Instance.UserList().FirstOrDefault(u =>
            {
                verification.Verify(features, new DPFP.Template(Convert.FromBase64String(u.FingerprintBase64)), ref result);
                return result.Verified;
            });

            if (user == null)
                ShowUserDoesNotExists();
            else
                _ = CheckInAsync(u => u.UUID == user.UUID, ControllerReleLogic.Instance.GetControllerByFingerprintReaderSerial(readerSerial));
        }

        private void MembershipCodeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            e.SuppressKeyPress = true;
            string code = MembershipCodeTextBox.Text.Trim();
            MembershipCodeTextBox.Clear();

            // The barcode reader types the code like a keyboard; its turnstile is the controller it is linked to.
            var linked = ControllerReleLogic.Instance.GetAnyControllerByPIDVID();
            var controller = linked == null ? null : ControllerReleLogic.Instance.ControllerReleList().Find(c => c.Id == linked.Id);
            _ = CheckInAsync(u => u.Memberships != null && u.Memberships.Any(m => m.Code == code), controller);
        }

        /// <summary>
        /// Busca al usuario en el API y muestra sus datos; si puede entrar y el lector está vinculado a una
        /// controladora, abre su torniquete.
        /// </summary>
        private async Task CheckInAsync(Func<Usuario, bool> match, ControllerRele controller)
        {
            Usuario user;
            try
            {
                API apidata = APILogic.Instance.Get();
                var request = new HttpRequestMessage(HttpMethod.Get, "https://" + apidata.UrlGateway + "/api/user/fingerprint/");
                request.Headers.Add("Authorization", apidata.ApiKey);
                var response = await _httpClient.SendAsync(request);
                response.EnsureSuccessStatusCode();
                var usuarios = JsonConvert.DeserializeObject<List<Usuario>>(await response.Content.ReadAsStringAsync());
                user = usuarios?.FirstOrDefault(match);
            }
            catch (Exception ex)
            {
                MakeReport("Error al consultar el API: " + ex.Message);
                return;
            }

            if (user == null)
            {
                ShowUserDoesNotExists();
                return;
            }

            UpdateUserData(user);

            if (!user.CanAccess || controller == null)
                return;

            try
            {
                await ControllerReleLogic.Instance.OpenTurnstileAsync(controller);
                MakeReport("Se abrió el torniquete de la controladora " + controller.Name);
            }
            catch (Exception ex)
            {
                MakeReport("Error en controladora: " + ex.Message);
            }
        }
    }
}
