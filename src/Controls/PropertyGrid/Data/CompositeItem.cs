/*
 * Groups child items under one unnamed Item. Disposing the group disposes every child first and
 * then runs the base cleanup.
 */
using System.Collections.ObjectModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    public abstract class CompositeItem : Item
    {
        readonly ObservableCollection<Item> items = new ObservableCollection<Item>();

        public CompositeItem() : base("")
        {
        }

        public ObservableCollection<Item> Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Children are disposed only on an explicit Dispose call. When the finalizer runs, they
        /// are left alone.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var item in this.Items)
                {
                    item.Dispose();
                }
            }
            base.OnDispose(disposing);
        }
    }
}
