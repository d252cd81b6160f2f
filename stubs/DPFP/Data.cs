// Stand-in for the fingerprint reader SDK (not the vendor's library): the data that a reader produces.
// A sample is the bytes of one touch; a feature set and a template hold a hash of those bytes.
namespace DPFP
{
    public class Sample
    {
        public Sample(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; }
    }

    public class FeatureSet
    {
        public byte[] Bytes { get; internal set; }
    }

    public class Template
    {
        public Template(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; }
    }
}
