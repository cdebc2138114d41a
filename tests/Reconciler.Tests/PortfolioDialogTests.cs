/*
 * Checks three portfolio helpers: reading column types and the merge mapping from a DataSet schema
 * before and after enrichment, the round trip of user tree choices through settings strings, and
 * the order in which the assets hierarchy sorter places nodes of different kinds.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class PortfolioDialogTests
    {
        [Fact]
        public void XmlUtil_ExtractsColumnsAndTheMergeMappingOfAnEnrichedSchema() {
            // The schema comes from a DataSet with one table of two text columns and one integer
            // column.
            var ds = new DataSet();
            DataTable dt = ds.Tables.Add("Application");
            dt.Columns.Add("Name");
            dt.Columns.Add("Business Unit");
            dt.Columns.Add("Count", typeof(int));
            XmlSchema schema = XmlUtil.LoadXmlSchema(ds.GetXmlSchema());

            var properties = new Dictionary<string, string>();
            var merge = new Dictionary<string, string>();
            XmlUtil.ExtractPropertyInfoFromSchema(schema, properties, merge);
            Assert.Equal(new[] { "Name", "Business Unit", "Count" }, properties.Keys);
            // String columns are reported as "String" and the int column as "Int".
            Assert.Equal(new[] { "String", "Int" }, new[] { properties["Name"], properties["Count"] });
            // A schema that has not been enriched carries no merge mapping.
            Assert.Empty(merge);

            var chosen = new Dictionary<string, string> { ["soascape:Name"] = "Name", ["soascape:Description"] = "Count", ["soascape:BusinessUnit"] = "Business Unit" };
            // Enriching writes the chosen soascape keys into the schema, so a second extraction
            // reads the same mapping back.
            ExcelReconciler.InitializeAndEnrichSchema(schema, chosen);
            XmlUtil.ExtractPropertyInfoFromSchema(schema, properties, merge);
            Assert.Equal(chosen.OrderBy(p => p.Key), merge.OrderBy(p => p.Key));
        }

        [Fact]
        public void UserTreeChoices_ReadBackFromSettings_BadEntryDropped_LastUsedFound() {
            var mine = new AssetTreeDisplayChoice("Mine") { PathSwitch = Realm.REALIZATION, HideExtApps = true, ShowCompositeConsumers = true };
            mine.EntitiesToShow.Add(Tuple.Create(Realm.REALIZATION, typeof(ApplEntity)));
            mine.EntitiesToShow.Add(Tuple.Create(Realm.RUNTIME, typeof(EndpointEntity)));
            AssetTreeDisplayChoice.UserChoices = new List<AssetTreeDisplayChoice> { mine, new AssetTreeDisplayChoice("Another") };

            StringCollection settings = AssetTreeDisplayChoice.UserChoicesToSettings();
            // A malformed entry is appended after the two valid ones; reading drops it and keeps
            // both named choices.
            settings.Add("{ not json");
            AssetTreeDisplayChoice.UserChoicesFromSettings(settings);

            List<AssetTreeDisplayChoice> back = AssetTreeDisplayChoice.UserChoices.ToList();
            Assert.Equal(new[] { "Mine", "Another" }, back.Select(c => c.ChoiceName));
            Assert.Equal(mine.EntitiesToShow, back[0].EntitiesToShow);
            Assert.Equal(Realm.REALIZATION, back[0].PathSwitch);
            // HideGenericElts was never set, so it reads back false alongside the two flags that
            // were set.
            Assert.True(back[0].HideExtApps && back[0].ShowCompositeConsumers && !back[0].HideGenericElts);

            AssetTreeDisplayChoice.SetLastUsed("Mine");
            Assert.Same(back[0], AssetTreeDisplayChoice.GetCurrentChoice());
            // an unknown name gives the first entry of the view combo: sorted user choices first
            AssetTreeDisplayChoice.SetLastUsed("Deleted");
            Assert.Same(back[1], AssetTreeDisplayChoice.GetCurrentChoice());
            // With null settings no user choices remain, so the current choice falls back to the
            // first generic one.
            AssetTreeDisplayChoice.UserChoicesFromSettings(null);
            Assert.Same(AssetTreeDisplayChoice.GenericChoices.First(), AssetTreeDisplayChoice.GetCurrentChoice());
        }

        [Fact]
        public void AssetsHierarchyTreeSorter_OrdersByKindThenName() {
            var nodes = new List<TreeNode> {
                new TreeNode("zeta") { Tag = new ApplEntity() },
                new TreeNode("(misc)"),
                new TreeNode("Alpha") { Tag = new ApplEntity() },
                new TreeNode("Comp") { Tag = new CompositeApplEntity() },
                new TreeNode("Finance") { Tag = new BusinessUnitEntity() },
            };
            var sorter = new AssetsHierarchyTreeSorter();
            // Business units come first, then composites, then applications by name, with the
            // untagged node last.
            nodes.Sort((a, b) => sorter.Compare(a, b));
            Assert.Equal(new[] { "Finance", "Comp", "Alpha", "zeta", "(misc)" }, nodes.Select(n => n.Text));
        }
    }
}
