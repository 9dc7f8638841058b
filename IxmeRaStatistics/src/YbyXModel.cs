namespace IxmeRa.Statistics
{
    public class YbyXModel
    {
    }
}
