using DPFP.Processing;
using DraleNor.Admin;

namespace DraleNor.Class
{
    /// <summary>
    /// Toma la huella de un usuario para registrarla: junta muestras del mismo dedo hasta que la plantilla
    /// está lista y la entrega con OnTemplate; si las muestras no coinciden entrega null y empieza de nuevo.
    /// </summary>
    public class CaptureFingerprintForm : CaptureFormAccessControl
    {
        public delegate void OnTemplateEventHandler(DPFP.Template template);

        public event OnTemplateEventHandler OnTemplate;

        private readonly Enrollment Enroller = new Enrollment();
        private readonly string _userName;

        public CaptureFingerprintForm(UsuarioTabla usuario)
        {
            _userName = usuario.Nombre + " " + usuario.Apellido;
            Text = "Registrar huella de " + _userName;
        }

        protected override void Init()
        {
            base.Init();
            MakeReport("Registro de huella de " + _userName + ".");
            SetStatus("Muestras necesarias: " + Enroller.FeaturesNeeded);
        }

        protected override void Process(DPFP.Sample Sample)
        {
            base.Process(Sample);

            DPFP.FeatureSet features = ExtractFeatures(Sample, DataPurpose.Enrollment);
            if (features == null)
                return;

            lock (Enroller)
            {
                Enroller.AddFeatures(features);
                SetStatus("Muestras necesarias: " + Enroller.FeaturesNeeded);

                switch (Enroller.TemplateStatus)
                {
                    case Enrollment.Status.Ready:
                        Stop();
                        MakeReport("La plantilla de huella está lista.");
                        OnTemplate?.Invoke(Enroller.Template);
                        break;

                    case Enrollment.Status.Failed:
                        Enroller.Clear();
                        MakeReport("Las muestras no coinciden, escanee la huella de nuevo.");
                        SetStatus("Muestras necesarias: " + Enroller.FeaturesNeeded);
                        OnTemplate?.Invoke(null);
                        break;
                }
            }
        }
    }
}
