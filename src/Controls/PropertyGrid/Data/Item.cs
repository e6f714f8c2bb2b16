/*
 * Base for every grid row. Each row is a named, change-notifying item with a visibility flag, and
 * its dispose pattern lets derived classes release resources once through OnDispose.
 */
using System;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    public abstract class Item : INotifyPropertyChanged, IDisposable
    {
        bool isVisible;
        bool disposed;

        protected void NotifyPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                if (this.isVisible != value)
                {
                    this.isVisible = value;
                    this.NotifyPropertyChanged("IsVisible");
                }
            }
        }

        public string ItemName
        {
            get;
            private set;
        }
        
        public bool IsPrioritized
        {
            get;
            set;
        }

        public Item(string itemName)
        {
            // This goes through the property, so every item starts visible. No handler can be
            // attached yet, so the event reaches no one.
            this.IsVisible = true;
            this.ItemName = itemName;
        }

        protected virtual void OnDispose(bool disposing)
        { }

        /// <summary>
        /// OnDispose(true) runs at most once and later calls do nothing. That is why the grid can
        /// dispose the same items twice while it rebuilds.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                OnDispose(true);
                disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called. It passes false so that overrides skip the
        /// cleanup of managed children.
        /// </summary>
        ~Item()
        {
            OnDispose(false);
        }
    }
}
