/*
 * Options that PropertyCollection reads for sorting, grouping by category and automatic expansion
 * of object properties.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data;

public class PropertySettings {
    public bool Sort { get; set; }
    public bool Categorized { get; set; }
    public bool AutomaticlyExpandObjects { get; set; }
}
