/*
 * Contract for controls whose layout can be queued and run later.
 */
namespace IxmeRa.UI.Windows.Controls
{
    public interface IDeferredLayout
    {
        void PerformLayout();
        bool QueuedLayout { get; set; }
    }
}
