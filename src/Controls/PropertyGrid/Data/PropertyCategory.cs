/*
 * A property collection tagged with a category name, which defaults to "Misc". Its constructors
 * add no items.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data;

public class PropertyCategory : PropertyCollection {
    private readonly string categoryName;

    public PropertyCategory() {
        categoryName = "Misc";
    }

    public PropertyCategory(string categoryName) {
        this.categoryName = categoryName;
    }

    public string Category => categoryName;
}
