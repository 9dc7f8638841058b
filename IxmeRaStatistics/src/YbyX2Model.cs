namespace IxmeRa.Statistics
{
    public class YbyX2Model
    {
    }
}
