/*
 * Tests the ArchiMate exchange of a small model in which CRM provides the API Customers, whose
 * version 1 is used at design time by version 2 of Shop. One test writes the database as an
 * ArchiModel, reads the file back and compares the two, then checks that reading a foreign XML
 * file throws. The other test drives FormArchi2 to write the file, then renames CRM and reads the
 * file again. It checks that the file is remembered in the settings and that the items the
 * database lacks are marked "not found". FsB.MasterForm and the settings are restored in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ArchiMateExchange;
using SDEF;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class ArchiMateTests
    {
        public ArchiMateTests() {
            OutputLog.Mute = true;
        }

        // CRM provides the API Customers, whose version Shop's version uses.
        private static ApplEntity model(string name) {
            // A fresh database named after each test, so the two tests share no data.
            DatabaseTests.NewDatabase(name);
            BusinessUnitEntity bu = SoaBrowser.HomeOrganization.BusinessUnits.Single();
            ApplEntity crm = SoaBrowser.AddApplication(bu, "CRM", false);
            var api1 = (ServiceEntity)SoaBrowser.AddServiceVersion((ServiceEntity)SoaBrowser.AddService(crm, "Customers"), SoaBrowser.AddApplicationVersion(crm, "1", false), "v1");
            ApplEntity shop = SoaBrowser.AddApplication(bu, "Shop", false);
            SoaBrowser.AddDesignTimeUse(SoaBrowser.AddApplicationVersion(shop, "2", false), api1);
            // Returned so the form test can rename CRM.
            return crm;
        }

        [Fact]
        public void ModelWrittenAndReadBack_HasTheSameElementsAndRelationships() {
            model("archi-roundtrip");
            string dir = TestDirs.Fresh("archi-roundtrip-files");
            ArchiModel written = ArchiRepresentation.FromDatabase();
            ArchiRepresentation.Write(written, Path.Combine(dir, "model.xml"));
            ArchiModel read = ArchiRepresentation.Read(Path.Combine(dir, "model.xml"));

            Assert.Empty(ArchiRepresentation.Differences(written, read));
            // The order is checked as well as the kinds, so a change in write order fails the
            // test.
            Assert.Equal(new[] { "BusinessActor", "BusinessActor", "ApplicationComponent", "ApplicationComponent", "ApplicationInterface" }, read.Elements.Select(e => e.Type));
            Assert.Equal(new[] { "Composition", "Association", "Association", "Composition", "Serving" }, read.Relationships.Select(r => r.Type));
            // Keys have the form kind:type:name in lower case, here the Serving relation from the
            // interface Customers to Shop.
            Assert.Contains("serving:applicationinterface:customers->applicationcomponent:shop", read.Keys());
            ArchiRepresentation.TestSerialization();
            // Reads the file that TestSerialization is expected to leave in the temp folder.
            Assert.Empty(ArchiRepresentation.Differences(written, ArchiRepresentation.Read(Path.Combine(Path.GetTempPath(), "ArchiTestSerialization.xml"))));

            File.WriteAllText(Path.Combine(dir, "other.xml"), "<model/>");
            // A file without the exchange content is rejected with an XmlException.
            Assert.Throws<XmlException>(() => ArchiRepresentation.Read(Path.Combine(dir, "other.xml")));
        }

        [Fact]
        public void FormArchi2_RemembersTheFile_AndMarksWhatTheDatabaseLacks() {
            ApplEntity crm = model("archi-form");
            string file = Path.Combine(TestDirs.Fresh("archi-form-file"), "exchange.xml");
            // SettingsX is internal. Passing true lets Activator use a non-public constructor.
            var settings = (BaseSettings)Activator.CreateInstance(typeof(HiddenSettings).Assembly.GetType("Reconciler.SettingsX"), true);
            // Kept so that finally can restore both entries.
            string[] before = settings.GetArchiExchange();
            FsB.MasterForm = new FormMaster { UserSettings = settings };
            try
            {
                using (var form = new FormArchi2())
                {
                    form.Show();
                    control<ComboBox>(form, "comboFile").Text = file;
                    // With the default box checked, both settings entries take the file, as
                    // asserted below.
                    control<CheckBox>(form, "checkDefault").Checked = true;
                    control<Button>(form, "buttonWrite").PerformClick();
                    Assert.True(File.Exists(file));
                    // Column 3 holds the status, and every item written is found in the database.
                    Assert.All(control<ListView>(form, "listModel").Items.Cast<ListViewItem>(), i => Assert.Equal("found", i.SubItems[3].Text));
                }
                Assert.Equal(new[] { file, file }, settings.GetArchiExchange());

                // After the rename, the file's CRM and both of its relations no longer match the
                // database.
                crm.Rename("CRM2");
                using (var form = new FormArchi2())
                {
                    form.Show();
                    // The second form opens with the remembered file.
                    Assert.Equal(file, control<ComboBox>(form, "comboFile").Text);
                    control<Button>(form, "buttonRead").PerformClick();
                    var notFound = control<ListView>(form, "listModel").Items.Cast<ListViewItem>().Where(i => i.SubItems[3].Text == "not found");
                    Assert.Equal(new[] { "CRM", "Business Unit -> CRM", "CRM -> Customers" }, notFound.Select(i => i.SubItems[2].Text));
                }
            }
            finally
            {
                settings.SaveArchiExchange(before[1], true);
                settings.SaveArchiExchange(before[0], false);
                FsB.MasterForm = null;
            }
        }

        private static T control<T>(Form form, string name) where T : Control {
            // Searches nested controls too. Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
