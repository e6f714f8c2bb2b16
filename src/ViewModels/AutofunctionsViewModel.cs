using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.ViewModels
{
    /// <summary>
    /// State of the autofunctions panel that the host's viewer follows.
    /// </summary>
    public class AutofunctionsViewModel : INotifyPropertyChanged
    {
        private bool isSelectingTiles;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True while a tile selection is pending in the viewer; each change is announced.
        /// </summary>
        public bool IsSelectingTiles
        {
            get
            {
                return this.isSelectingTiles;
            }
            set
            {
                if (this.isSelectingTiles != value)
                {
                    this.isSelectingTiles = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelectingTiles)));
                }
            }
        }

        public void FinishTilesSelection()
        {
            this.IsSelectingTiles = false;
        }
    }
}
