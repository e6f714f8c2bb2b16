// Stand-in for the host's UI theme (UnifiedUI.Theme), which is not to be had: its data grid,
// here a plain DataGrid.
using System.Windows.Controls;

namespace UnifiedUI.Controls
{
    public class UUIDataGrid : DataGrid
    {
    }
}
