// Stand-in for the fingerprint reader SDK (not the vendor's library). A reader is a folder named by its
// serial number inside the readers folder (environment variable DPFP_READERS, by default
// <temp>/dpfp-readers). While capturing, each file dropped into a reader's folder is one touch of a
// finger: its bytes are the sample, and the file is removed once read.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace DPFP.Capture
{
    public enum CaptureFeedback { None, Good, Poor }

    public interface EventHandler
    {
        void OnComplete(object Capture, string ReaderSerialNumber, Sample Sample);
        void OnFingerGone(object Capture, string ReaderSerialNumber);
        void OnFingerTouch(object Capture, string ReaderSerialNumber);
        void OnReaderConnect(object Capture, string ReaderSerialNumber);
        void OnReaderDisconnect(object Capture, string ReaderSerialNumber);
        void OnSampleQuality(object Capture, string ReaderSerialNumber, CaptureFeedback CaptureFeedback);
    }

    public class Capture
    {
        private Timer _timer;
        private int _polling;

        public EventHandler EventHandler { get; set; }

        public static string ReadersFolder =>
            Environment.GetEnvironmentVariable("DPFP_READERS") ?? Path.Combine(Path.GetTempPath(), "dpfp-readers");

        public void StartCapture()
        {
            Directory.CreateDirectory(ReadersFolder);
            lock (this)
            {
                if (_timer == null) _timer = new Timer(Poll, null, 0, 200);
            }
        }

        public void StopCapture()
        {
            lock (this)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void Poll(object state)
        {
            if (Interlocked.Exchange(ref _polling, 1) == 1) return;
            try
            {
                foreach (var reader in Directory.GetDirectories(ReadersFolder))
                {
                    // A file still being written is left for the next round.
                    var touches = new DirectoryInfo(reader).GetFiles()
                        .Where(f => f.LastWriteTimeUtc < DateTime.UtcNow.AddMilliseconds(-300))
                        .OrderBy(f => f.LastWriteTimeUtc);
                    foreach (var file in touches)
                    {
                        var handler = EventHandler;
                        if (_timer == null || handler == null) return;
                        byte[] bytes = File.ReadAllBytes(file.FullName);
                        file.Delete();
                        string serial = Path.GetFileName(reader);
                        handler.OnFingerTouch(this, serial);
                        handler.OnSampleQuality(this, serial, bytes.Length > 0 ? CaptureFeedback.Good : CaptureFeedback.Poor);
                        handler.OnComplete(this, serial, new Sample(bytes));
                        handler.OnFingerGone(this, serial);
                    }
                }
            }
            catch (IOException)
            {
                // The file went away or is still locked: the next round tries again.
            }
            finally
            {
                _polling = 0;
            }
        }
    }

    public class SampleConversion
    {
        /// <summary>
        /// A sample that is an image file is drawn as that image; any other is drawn as grey pixels.
        /// </summary>
        public void ConvertToPicture(Sample sample, ref Bitmap bitmap)
        {
            try
            {
                using (var image = Image.FromStream(new MemoryStream(sample.Bytes)))
                    bitmap = new Bitmap(image);
            }
            catch (ArgumentException)
            {
                bitmap = new Bitmap(64, 64);
                for (int i = 0; i < 64 * 64 && sample.Bytes.Length > 0; i++)
                {
                    int v = sample.Bytes[i % sample.Bytes.Length];
                    bitmap.SetPixel(i % 64, i / 64, Color.FromArgb(v, v, v));
                }
            }
        }
    }
}
