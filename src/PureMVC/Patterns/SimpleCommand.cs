using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// A base <c>ICommand</c> implementation.
    /// <P>
    /// Your subclass should override the <c>Execute</c>
    /// method where your business logic will handle the <c>INotification</c>.
    /// </summary>
    public class SimpleCommand : Notifier, ICommand
    {
        /// <summary>
        /// Fulfill the use-case initiated by the given <c>INotification</c>.
        /// <P>
        /// In the Command Pattern, an application use-case typically
        /// begins with some user action, which results in an <c>INotification</c> 
        /// being broadcast, which is handled by business logic in the 
        /// <c>Execute</c> method of an <c>ICommand</c>.
        /// </summary>
        /// <param name="notification">
        /// The <c>INotification</c> to handle.
        /// </param>
        public virtual void Execute(INotification notification)
        {
        }
    }
}
