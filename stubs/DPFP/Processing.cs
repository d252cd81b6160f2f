// Stand-in for the fingerprint reader SDK (not the vendor's library): feature extraction, enrollment and
// verification. Features are the SHA-256 of the sample bytes.
using System.Linq;
using System.Security.Cryptography;
using DPFP.Capture;

namespace DPFP.Processing
{
    public enum DataPurpose { Enrollment, Verification }

    public class FeatureExtraction
    {
        public void CreateFeatureSet(Sample sample, DataPurpose purpose, ref CaptureFeedback feedback, ref FeatureSet features)
        {
            if (sample?.Bytes == null || sample.Bytes.Length == 0)
            {
                feedback = CaptureFeedback.Poor;
                return;
            }
            using (var sha = SHA256.Create())
                features.Bytes = sha.ComputeHash(sample.Bytes);
            feedback = CaptureFeedback.Good;
        }
    }

    /// <summary>
    /// Builds a template from SamplesNeeded feature sets of one finger; a feature set of another finger
    /// makes the enrollment fail until Clear.
    /// </summary>
    public class Enrollment
    {
        public enum Status { Insufficient, Ready, Failed }

        public const int SamplesNeeded = 4;
        private byte[] _finger;
        private int _samples;

        public Status TemplateStatus { get; private set; } = Status.Insufficient;
        public Template Template { get; private set; }
        public int FeaturesNeeded => SamplesNeeded - _samples;

        public void AddFeatures(FeatureSet features)
        {
            if (TemplateStatus != Status.Insufficient) return;
            if (_finger != null && !_finger.SequenceEqual(features.Bytes))
            {
                TemplateStatus = Status.Failed;
                return;
            }
            _finger = features.Bytes;
            if (++_samples == SamplesNeeded)
            {
                Template = new Template(_finger);
                TemplateStatus = Status.Ready;
            }
        }

        public void Clear()
        {
            _finger = null;
            _samples = 0;
            Template = null;
            TemplateStatus = Status.Insufficient;
        }
    }
}

namespace DPFP.Verification
{
    public class Verification
    {
        public class Result
        {
            public bool Verified { get; set; }
        }

        public void Verify(FeatureSet features, Template template, ref Result result)
        {
            result.Verified = features?.Bytes != null && template?.Bytes != null && features.Bytes.SequenceEqual(template.Bytes);
        }
    }
}
