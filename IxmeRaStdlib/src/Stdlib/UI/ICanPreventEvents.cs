namespace IxmeRa.Stdlib.UI
{
    /// <include file='../IxmeRa-CodeDoc.xml' path='doc/ICanPreventEvents/class'/>
    public interface ICanPreventEvents
    {
        /// <include file='../IxmeRa-CodeDoc.xml' path='doc/ICanPreventEvents/DisableCount/method'/>
        int DisableCount { get; set; }

        /// <include file='../IxmeRa-CodeDoc.xml' path='doc/ICanPreventEvents/RaisePendingEvent/method'/>
        void RaisePendingEvent();
    }
}
