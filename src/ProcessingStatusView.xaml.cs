/*
 * Copies the data context's IsProcessingAvailable value onto statusControl.Tag by listening to the
 * context's PropertyChanged events, and moves that subscription whenever the data context changes.
 * It also offers a string property, IsProcessingAvailableDelayed, that reports changes through its
 * own PropertyChanged event.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class ProcessingStatusView : UserControl, INotifyPropertyChanged
    {
        private string isProcessingAvailableDelayed;

        public event PropertyChangedEventHandler PropertyChanged;

        public string IsProcessingAvailableDelayed
        {
            get
            {
                return isProcessingAvailableDelayed;
            }

            // Raises PropertyChanged only on a real change, so assigning the same string twice
            // sends no notification.
            set
            {
                if (value != isProcessingAvailableDelayed)
                {
                    isProcessingAvailableDelayed = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsProcessingAvailableDelayed)));
                }
            }
        }

        public ProcessingStatusView()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Unhooking the old context first stops a replaced view model from still updating this
        /// view; a context without INotifyPropertyChanged is not followed.
        /// </summary>
        private void StatusControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is INotifyPropertyChanged oldVm)
                oldVm.PropertyChanged -= Vm_PropertyChanged;

            // attach PropertyChanged handler to updated view model
            if (e.NewValue is INotifyPropertyChanged vm)
                vm.PropertyChanged += Vm_PropertyChanged;
        }
        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // check if the changed ViewModel property matches what we want
            const string targetPropertyName = "IsProcessingAvailable";
            if (e.PropertyName == targetPropertyName)
            {
                // Reads the value by reflection; the result is null when sender is null or has no
                // public property with that name.
                object propertyValue = sender?.GetType().GetProperty(targetPropertyName)?.GetValue(sender);
                // Dispatcher.Invoke runs the assignment on the UI thread and blocks the thread
                // that raised the event until it finishes.
                this.Dispatcher.Invoke(() => this.statusControl.Tag = propertyValue);
            }
        }
    }
}
