/*
 * Drives the access control screen end to end against a gateway from StandIn, relays that record
 * the frames they receive, and readers driven through Readers. Prepare resets the database, points
 * the UI at the gateway and saves a welcome message, one controller on the relay's port and two
 * members with fingerprint templates. Each test then binds a fingerprint, barcode or face reader
 * to that controller before Ui.Run opens the screen. A member is presented by a finger touch, a
 * typed membership code or an attendance reported by the face device. The test then checks the
 * text shown and compares what the relay received with Relay.OpenThenClose.
 */
using System.Linq;
using System.Windows.Forms;
using DraleNor.Admin.Logic;
using DraleNor.Admin.Model;
using Xunit;

namespace DraleNor.Admin.Tests
{
    public class AccessControlTests
    {
        /// <summary>
        /// Each Finger number gives a different print, and Prepare stores the templates of these
        /// two. Touching them again is expected to match Ana or Luis, while the Finger(9) in the
        /// last test has no stored template.
        /// </summary>
        private static readonly byte[] AnaFinger = Readers.Finger(3), LuisFinger = Readers.Finger(4);

        /// <summary>
        /// The gateway, a controller on the relay, and Ana (active) and Luis (suspended) registered locally.
        /// </summary>
        private static ControllerRele Prepare(StandIn gateway, Relay relay)
        {
            Db.Reset();
            Ui.UseGateway(gateway);
            CompanyDataLogic.Instance.Save(new CompanyData { WelcomeMessage = "Bienvenido al gimnasio", ImagenPath = "" });
            ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Torniquete", Port = relay.Port, BitsPerSecond = 9600 });
            // The saved controller is read back from the list, and this object is the one the
            // tests change and pass to the Update calls; Single fails if anything left another
            // controller in the database.
            var controller = ControllerReleLogic.Instance.ControllerReleList().Single();
            UserLogic.Instance.Save(new User { UUID = "6f1c2a10-0001-4c1e-9a01-000000000001", Username = "ana.torres", FirstName = "Ana", LastName = "Torres", FingerprintBase64 = Readers.TemplateOf(AnaFinger), UserType = "client" });
            UserLogic.Instance.Save(new User { UUID = "6f1c2a10-0002-4c1e-9a01-000000000002", Username = "luis.gomez", FirstName = "Luis", LastName = "Gómez", FingerprintBase64 = Readers.TemplateOf(LuisFinger), UserType = "client" });
            return controller;
        }

        private static AccessControlForm Open()
        {
            var main = Ui.LogIn();
            Ui.Click(main, "AccessControlBtn");
            // The button opens the screen as a separate form, so it is looked up among the open
            // forms instead of being returned by the click; a second open screen would make Single
            // fail.
            return Application.OpenForms.OfType<AccessControlForm>().Single();
        }

        /// <summary>
        /// The greeting or refusal for the member is read from a TextBox named UserNameLabel.
        /// </summary>
        private static string Shown(Form screen) => Ui.Find<TextBox>(screen, "UserNameLabel").Text;

        /// <summary>
        /// The screen changes only after a reader or the face device reports, so the text is polled
        /// for instead of being read once.
        /// </summary>
        private static void WaitForShown(Form screen, string text) => Ui.WaitFor(() => Shown(screen) == text, "'" + text + "' on the screen");

        [Fact]
        public void RegisteredFingerprintShowsTheMemberAndOpensItsReadersTurnstileOnlyWhenActive()
        {
            using (var gateway = StandIn.Gateway())
            using (var relay = new Relay())
            {
                var controller = Prepare(gateway, relay);
                controller.FingerprintReaderSerial = "LECTOR-AC";
                // Setting the serial changes only this object; the update stores it, so a touch on
                // LECTOR-AC can be traced to this controller.
                ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(controller);
                Ui.Run(() =>
                {
                    var screen = Open();
                    Assert.Equal("Bienvenido al gimnasio", Ui.Find<RichTextBox>(screen, "MainSectionTextBox").Text);

                    // Luis is suspended, so his touch shows the notice but must send nothing. The
                    // relay is later expected to hold a single open-then-close sequence, and that
                    // one comes from Ana.
                    Readers.TouchAndWait("LECTOR-AC", LuisFinger);
                    WaitForShown(screen, "Estimado/a Luis Gómez, tu membresía ha sido suspendida");
                    Assert.Equal("Suspendido", Ui.Find<TextBox>(screen, "UserStatus").Text);

                    Readers.TouchAndWait("LECTOR-AC", AnaFinger);
                    WaitForShown(screen, "Hola, bienvenido Ana Torres!");
                    // Received() must equal the whole sequence, so a frame left by Luis's touch
                    // would keep this wait from being met.
                    Ui.WaitFor(() => relay.Received() == Relay.OpenThenClose, "the turnstile frames");

                    // Another reader is bound to no controller: the member is shown, nothing is sent.
                    Readers.TouchAndWait("LECTOR-LIBRE", LuisFinger);
                    WaitForShown(screen, "Estimado/a Luis Gómez, tu membresía ha sido suspendida");
                    Readers.TouchAndWait("LECTOR-LIBRE", AnaFinger);
                    WaitForShown(screen, "Hola, bienvenido Ana Torres!");
                    // The pause leaves time for any frame from the unbound reader to arrive;
                    // asserting at once could pass before a stray frame came in.
                    System.Threading.Thread.Sleep(1500);
                    Assert.Equal(Relay.OpenThenClose, relay.Received());
                });
            }
        }

        [Fact]
        public void TwoReadersTouchedAtOnceOpenTheirOwnControllers()
        {
            using (var gateway = StandIn.Gateway())
            using (var relay = new Relay())
            using (var otherRelay = new Relay())
            {
                var controller = Prepare(gateway, relay);
                controller.FingerprintReaderSerial = "LECTOR-A";
                ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(controller);
                // A second controller, on its own relay, is bound to LECTOR-B, so each reader has
                // a different turnstile to reach.
                ControllerReleLogic.Instance.Save(new ControllerRele { Name = "Salida", Port = otherRelay.Port, BitsPerSecond = 9600 });
                var other = ControllerReleLogic.Instance.ControllerReleList().Single(c => c.Name == "Salida");
                other.FingerprintReaderSerial = "LECTOR-B";
                ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(other);
                var mariaFinger = Readers.Finger(5);
                // María gets a third print, so the two touches identify different members.
                UserLogic.Instance.Save(new User { UUID = "6f1c2a10-0003-4c1e-9a01-000000000003", Username = "maria.lopez", FirstName = "María", LastName = "López", FingerprintBase64 = Readers.TemplateOf(mariaFinger), UserType = "client" });
                Ui.Run(() =>
                {
                    Open();
                    // Both touches are made back to back before any waiting, so the two readers
                    // are handled at the same time.
                    Readers.Touch("LECTOR-A", AnaFinger);
                    Readers.Touch("LECTOR-B", mariaFinger);
                    Ui.WaitFor(() => relay.Received() == Relay.OpenThenClose && otherRelay.Received() == Relay.OpenThenClose, "the frames on both turnstiles");
                    System.Threading.Thread.Sleep(1500);
                    // After the pause each relay must still hold exactly one sequence; a frame
                    // sent to the wrong controller would show as a second sequence on one of them.
                    Assert.Equal((Relay.OpenThenClose, Relay.OpenThenClose), (relay.Received(), otherRelay.Received()));
                });
            }
        }

        [Fact]
        public void MembershipCodeOpensTheBarcodeReadersTurnstile()
        {
            using (var gateway = StandIn.Gateway())
            using (var relay = new Relay())
            {
                var controller = Prepare(gateway, relay);
                controller.BarcodeReaderVID = "0C2E";
                controller.BarcodeReaderPID = "0B61";
                // The VID and PID pair binds the barcode reader to this controller; in the test,
                // the code reaches the screen by being typed into its text box and followed by
                // Enter.
                ControllerReleLogic.Instance.UpdateBarcodeReaderVIDPID(controller);
                Ui.Run(() =>
                {
                    var screen = Open();
                    var code = Ui.Find<TextBox>(screen, "MembershipCodeTextBox");
                    // Prepare saves only Ana and Luis, yet this code is expected to greet María
                    // López.
                    code.Text = "M-1003";
                    Ui.PressEnter(code);
                    // The box is emptied as soon as Enter is handled, before the greeting is
                    // waited for.
                    Assert.Equal("", code.Text);
                    WaitForShown(screen, "Hola, bienvenido María López!");
                    Ui.WaitFor(() => relay.Received() == Relay.OpenThenClose, "the turnstile frames");
                });
            }
        }

        [Fact]
        public void FaceAttendanceOpensTheFaceReadersTurnstile()
        {
            using (var gateway = StandIn.Gateway())
            using (var relay = new Relay())
            using (var device = StandIn.FaceReader(commKey: 5))
            {
                var controller = Prepare(gateway, relay);
                FaceReaderLogic.Instance.Save(new FaceReader { Name = "Entrada", IpAddress = "127.0.0.1", Port = device.Port, CommKey = 5 });
                controller.FaceReaderName = "Entrada";
                controller.FaceReaderIpAddress = "127.0.0.1";
                // The controller is bound by the face reader's IP address as well as its name; the
                // update stores the address, which ControllerTests looks up with
                // GetControllerByFaceReaderIp.
                ControllerReleLogic.Instance.UpdateFaceReaderIpAddress(controller);
                var czkem = new zkemkeeper.CZKEM();
                czkem.SetCommPassword(5);
                Assert.True(czkem.Connect_Net("127.0.0.1", device.Port));
                // Carlos is written straight onto the device under enroll number 201, using the
                // same key 5 the device was started with; with another key the device refuses
                // CONNECT and Connect_Net fails.
                czkem.SSR_SetUserInfo(1, "201", "Carlos Ruiz", "", 0, true);
                czkem.Disconnect();
                // The device reports attendance only for a user that has a face, so the face is
                // given before the screen opens.
                Assert.Equal("face given to 201", device.Command("face 201"));

                Ui.Run(() =>
                {
                    var screen = Open();
                    // One client means the screen registered for the device's events when it
                    // opened, since the direct CZKEM connection above was closed first.
                    Assert.Equal("attendance of 201 sent to 1 client(s)", device.Command("att 201"));
                    WaitForShown(screen, "Hola, bienvenido Carlos Ruiz!");
                    Assert.Equal("Entrenador", Ui.Find<TextBox>(screen, "UserStatus").Text);
                    Ui.WaitFor(() => relay.Received() == Relay.OpenThenClose, "the turnstile frames");
                    screen.Close();
                    // The device drops the closed connection when it reads its end, a moment later.
                    Ui.WaitFor(() => device.Command("att 201") == "attendance of 201 sent to 0 client(s)", "the reader to drop the screen");
                });
            }
        }

        [Fact]
        public void UnknownFingerOrCodeIsNotRecognised()
        {
            using (var gateway = StandIn.Gateway())
            using (var relay = new Relay())
            {
                var controller = Prepare(gateway, relay);
                controller.FingerprintReaderSerial = "LECTOR-AC";
                ControllerReleLogic.Instance.UpdateFingerprintReaderSerial(controller);
                Ui.Run(() =>
                {
                    var screen = Open();
                    Readers.TouchAndWait("LECTOR-AC", Readers.Finger(9));
                    // Finger(9) has no stored template, so the touch is refused.
                    WaitForShown(screen, "Usuario no reconocido");

                    Readers.TouchAndWait("LECTOR-AC", AnaFinger);
                    // Ana's greeting in between changes the text, so the next refusal can only
                    // come from the unknown code M-9999 and is not left over from the finger.
                    WaitForShown(screen, "Hola, bienvenido Ana Torres!");
                    var code = Ui.Find<TextBox>(screen, "MembershipCodeTextBox");
                    code.Text = "M-9999";
                    Ui.PressEnter(code);
                    WaitForShown(screen, "Usuario no reconocido");
                });
            }
        }
    }
}
