namespace IxmeRa.Statistics.ProcessControl
{
    public class ProcessCapabilityIndices
    {
        public class CapabilityIndex
        {
        }
    }
}
