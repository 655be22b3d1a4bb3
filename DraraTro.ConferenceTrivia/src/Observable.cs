using System.ComponentModel;

namespace DraraTro.ConferenceTrivia
{
    /// <summary>
    /// Base class to facilitate property changed notification for data binding
    /// </summary>
    public abstract class Observable : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event that occurs when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Protected method to notify that a property has changed
        /// </summary>
        /// <param name="propertyName">Name of property being changed</param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // lightweight mechanism to raise property changed events
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
