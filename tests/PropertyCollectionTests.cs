/*
 * Builds a PropertyCollection over small annotated classes with categorized, sorted settings and a
 * filter, then checks the listed rows, their order and visibility, and what a write through a
 * row's Value does to the instance. Sample gives each listing case its own property: categories,
 * Browsable(false), a name and a category the filter hides, Flat, an image resolution, an
 * expandable converter and a visibility condition. The last test passes one PropertySettings
 * object to two collections in turn, so the first build runs before the second is checked.
 */
using AutoFunctionLibrarySem.Infrastructure.Structures;
using AutoFunctionLibrarySem.Interfaces.Structures;
using Plugin.SEM.Interfaces.Attributes;
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid;
using Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data;
using Rendario.Applications.SAL;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Tests
{
    /// <summary>
    /// Builds PropertyCollection as FilteredPropertyGrid.Refresh does.
    /// </summary>
    public class PropertyCollectionTests
    {
        /// <summary>
        /// Mode starts at Simple, its first value, so Sample's visibility condition hides Detail
        /// from the start.
        /// </summary>
        public enum Mode
        {
            Simple,
            Advanced
        }

        public class Child
        {
            [Category("C")]
            public int Depth { get; set; } = 2;
        }

        /// <summary>
        /// Secret, HiddenByName and InHiddenCategory are expected to be missing from the listing,
        /// and Flattened is expected to show its child's Depth as a top-level row in category C.
        /// </summary>
        public class Sample
        {
            [Category("B")]
            public int Count { get; set; } = 3;

            [Category("A")]
            public string Title { get; set; } = "title";

            [Browsable(false)]
            public int Secret { get; set; }

            [Category("B")]
            public int HiddenByName { get; set; }

            [Category("Hidden")]
            public int InHiddenCategory { get; set; }

            [Flat]
            public Child Flattened { get; set; } = new Child();

            /// <summary>
            /// Expected to give two rows: Resolution itself and a bool row shown as "Use 16-bit
            /// image" whose ItemName is also Resolution.
            /// </summary>
            public IImageResolution Resolution { get; set; } = new ImageResolution(1024, 768, 8);

            [TypeConverter(typeof(ExpandableObjectConverter))]
            public Child Nested { get; set; } = new Child();

            [VisibilityCondition(nameof(Mode), Mode.Simple, nameof(Detail))]
            public Mode Mode { get; set; }

            public int Detail { get; set; }
        }

        private static PropertySettings Settings()
        {
            return new PropertySettings { Categorized = true, Sort = true };
        }

        private static PropertyFilter Filter()
        {
            var filter = new PropertyFilter();
            filter.HiddenProperties.Add("HiddenByName");
            filter.HiddenCategories.Add("Hidden");
            return filter;
        }

        /// <summary>
        /// Single throws when no row or more than one row has the display name, so a duplicate name
        /// fails the test here.
        /// </summary>
        private static Property Row(PropertyCollection collection, string name)
        {
            return collection.Items.Cast<Property>().Single(p => p.Name == name);
        }

        [Fact]
        public void ListsTheRowsOfAnObject()
        {
            var collection = new PropertyCollection(new Sample(), "Sample", Settings(), Filter());

            // Rows without a Category attribute fall in the default "Misc" category, which sorts
            // after A, B and C; within it the rows go by name.
            Assert.Equal(
                new[] { "Title", "Count", "Depth", "Detail", "Mode", "Nested", "Resolution", "Use 16-bit image" },
                collection.Items.Cast<Property>().Select(p => p.Name));
            Assert.Equal("Resolution", Row(collection, "Use 16-bit image").ItemName);
            Assert.Equal(typeof(bool), Row(collection, "Use 16-bit image").PropertyType);
            Assert.Equal(new[] { "Depth" }, ((ExpandableProperty)Row(collection, "Nested")).Items.Select(i => i.ItemName));
            // Detail is still listed, only marked invisible.
            Assert.Equal(new[] { "Detail" }, collection.Items.Where(i => !i.IsVisible).Select(i => i.ItemName));
        }

        [Fact]
        public void EditsRowsThroughValue()
        {
            var sample = new Sample();
            var filter = Filter();
            filter.LimitedProperties["Count"] = new PropertyLimits { Minimum = 0, Maximum = 100 };
            var collection = new PropertyCollection(sample, "Sample", Settings(), filter);
            Property detail = Row(collection, "Detail");

            // "42" converts to 42 within 0 to 100; "150" converts to 150 and is clamped to 100.
            Row(collection, "Count").Value = "42";
            Assert.Equal(42, sample.Count);
            Row(collection, "Count").Value = "150";
            Assert.Equal(100, sample.Count);

            // The detail row was fetched before these writes, so it checks that the same row
            // object follows each change of Mode.
            Row(collection, "Mode").Value = "Advanced";
            Assert.Equal(Mode.Advanced, sample.Mode);
            Assert.True(detail.IsVisible);
            Row(collection, "Mode").Value = Mode.Simple;
            Assert.False(detail.IsVisible);

            // The bool row turns bit depth 8 into 16 and keeps 1024 by 768; a ScanResolution
            // written afterwards changes the size to 512 by 256 and keeps the 16-bit depth.
            Row(collection, "Use 16-bit image").Value = true;
            Assert.Equal((1024, 768, 16), (sample.Resolution.Width, sample.Resolution.Height, sample.Resolution.BitDepth));
            Row(collection, "Resolution").Value = new ScanResolution(512, 256);
            Assert.Equal((512, 256, 16), (sample.Resolution.Width, sample.Resolution.Height, sample.Resolution.BitDepth));
        }

        public class Visibility
        {
            [Category("Hidden")]
            public int Shown { get; set; }

            [Category("Hidden")]
            public int NotShown { get; set; }

            public int Gone { get; set; }

            public int Kept { get; set; }
        }

        [Fact]
        public void BrowsablePropertiesShowOnlyTheirNamesInAHiddenCategory()
        {
            // Shown stays listed because naming it browsable outweighs its hidden category;
            // NotShown goes with the category, Gone by name, and Kept has no rule.
            var filter = new PropertyFilter();
            filter.HiddenCategories.Add("Hidden");
            filter.BrowsableProperties.Add("Shown");
            filter.HiddenProperties.Add("Gone");

            var collection = new PropertyCollection(new Visibility(), "Visibility", Settings(), filter);

            Assert.Equal(new[] { "Shown", "Kept" }, collection.Items.Select(i => i.ItemName));
        }

        [Fact]
        public void AnExpandablePropertyLeavesTheSettingsCategorized()
        {
            PropertySettings settings = Settings();
            new PropertyCollection(new Sample(), "Sample", settings, Filter());

            // With an empty filter every row shows, and the expected order is category then name:
            // Hidden (NotShown, Shown) before Misc (Gone, Kept).
            var later = new PropertyCollection(new Visibility(), "Visibility", settings, new PropertyFilter());

            Assert.Equal(new[] { "NotShown", "Shown", "Gone", "Kept" }, later.Items.Select(i => i.ItemName));
        }
    }
}
