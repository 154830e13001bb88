/*
 * Checks the checker's rules for which product names it asks for, when the startup option shows,
 * how installed versions and cultures are found, overrides, patches and failed installs. It drives
 * CheckForUpdatesForm through the helpers of CheckForUpdatesTests. It shares CheckerFixture with
 * that class in the "checker" collection, so its tests run one at a time against the same server,
 * configuration file and Windows Installer state file. AskedNames and the failed-install test
 * point the client configuration at a second server on names.xml, then point it back at the
 * fixture's server before that second server is disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.CheckForUpdates;
using Xunit;
using static Tests.CheckForUpdatesTests;

namespace Tests
{
    [Collection("checker")]
    public class CheckForUpdatesRulesTests
    {
        private readonly CheckerFixture fx;

        public CheckForUpdatesRulesTests(CheckerFixture fx)
        {
            this.fx = fx;
            // Empties the shared state file for each test, so a product installed by an earlier
            // test cannot change what is listed.
            File.WriteAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), "");
        }

        /// <summary>Opens the checker against the test catalogue whose entries are named after the product names asked.</summary>
        private string[] AskedNames(string version, string installers)
        {
            // Start points the configuration at this server; the finally restores the fixture's
            // server while this one is still open.
            using (var server = CheckerFixture.Start(Path.Combine(CheckerFixture.Base, "data", "checker", "names.xml")))
            {
                try
                {
                    using (var f = Open(version, installers))
                        return Names(f).OrderBy(n => n).ToArray();
                }
                finally
                {
                    CheckerFixture.UseServer(fx.Server);
                }
            }
        }

        [Theory]
        [InlineData("2.80.0.0", "", "2.80.0 TBC")]
        [InlineData("2.80.1.64", "", "2.80.1 HCEx64")]
        [InlineData("1.0.4.64", "", "GSPortal64")]
        [InlineData("1.0.5.0", "", "1.0.5 CoordSystemManager")]
        [InlineData("1.0.5.64", "", "1.0.5 CoordSystemManager64")]
        [InlineData("10.3.0.64", "eCognition", "eCognition")]
        public void ProductNamesComeFromTheBuildNumberAndX64OrTheInstallerList(string version, string installers, string names)
        {
            Assert.Equal(names.Split(' '), AskedNames(version, installers));
        }

        [Fact]
        public void BuildNumbers3And4AndECognitionHideTheStartupOption()
        {
            // The third version part decides: builds 3 and 4 hide the startup box, build 5 shows
            // it unless the installer list is eCognition.
            using (var f = Open("1.0.3.0"))
                Assert.False(F<CheckBox>(f, "StartupCheckBox").Visible);
            using (var f = Open("1.0.4.0"))
                Assert.False(F<CheckBox>(f, "StartupCheckBox").Visible);
            using (var f = Open("1.0.5.0", "eCognition"))
                Assert.False(F<CheckBox>(f, "StartupCheckBox").Visible);
            using (var f = Open("1.0.5.0"))
                Assert.True(F<CheckBox>(f, "StartupCheckBox").Visible);
        }

        [Fact]
        public void InstalledVersionAndCultureComeFromTheProductOrItsUpgradeCode()
        {
            // A state line is product code, upgrade code, version and language id; 1031 shows as
            // {de-DE} after the installed version.
            File.WriteAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), "product " + Csm + " 1.0.2.0 1031\n");
            using (var f = Open("1.0.5.64"))
                Assert.Equal("1.0.2.0 {de-DE}", Item(f, "Coordinate System Manager 1.1").SubItems[2].Text);
            // The German 1.1 shares the upgrade code: the English 1.1 counts as installed.
            File.WriteAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), "product {99A23A69-C654-40F2-AA9E-13D46286E490} {AD6C44C5-B0B4-4381-BC69-5EA607090EEB} 1.1.0.0 1031\n");
            using (var f = Open("1.0.5.64"))
                Assert.DoesNotContain("Coordinate System Manager 1.1", Names(f));
        }

        [Fact]
        public void AppSettingsOverrideRaisesButNeverLowersTheInstalledVersion()
        {
            // Lower-case form of the upgrade code in Geoid, used as the appSettings key.
            const string upgrade = "8ad8bd07-5308-4b3f-b634-81ed741bc3af";
            try
            {
                // With nothing installed, the override 2024.1.0.0 makes Geoid models 2024 count as
                // installed, so it is not listed.
                CheckerFixture.Override(upgrade, "2024.1.0.0");
                using (var f = Open("1.0.5.64"))
                    Assert.DoesNotContain("Geoid models 2024", Names(f));
                CheckerFixture.Override(upgrade, "1.0.0.0");
                File.WriteAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), "product " + Geoid + " 2023.0.0.0 0\n");
                using (var f = Open("1.0.5.64"))
                    Assert.Equal("2023.0.0.0", Item(f, "Geoid models 2024").SubItems[2].Text);
            }
            finally
            {
                // Removed even when an assertion fails, since the configuration file outlives this
                // test.
                CheckerFixture.Override(upgrade, null);
            }
        }

        [Fact]
        public void PatchIsOfferedOnlyForAnInstalledProduct()
        {
            using (var f = Open("1.0.5.64"))
                Assert.DoesNotContain("Coordinate System Manager 1.1 Service Pack 1", Names(f));
            File.WriteAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), "product " + Csm + " 1.1.0.0 1033\n");
            using (var f = Open("1.0.5.64"))
                Assert.Contains("Coordinate System Manager 1.1 Service Pack 1", Names(f));
        }

        [Fact]
        public void FailedInstallIsReportedInRedAndKeepsTheUpdate()
        {
            using (var server = CheckerFixture.Start(Path.Combine(CheckerFixture.Base, "data", "checker", "names.xml")))
            {
                try
                {
                    using (var f = Open("1.0.0.0", "Broken"))
                    {
                        Item(f, "Broken package").Checked = true;
                        F<Button>(f, "InstallButton").PerformClick();
                        // Item uses Single, so the last check also proves the failed update is
                        // still listed, only unchecked.
                        Assert.True(Pump(() => Status(f).Contains("The update was not installed.")));
                        Assert.Contains("Error: The installer failed.", Status(f));
                        Assert.False(Item(f, "Broken package").Checked);
                    }
                }
                finally
                {
                    CheckerFixture.UseServer(fx.Server);
                }
            }
        }

        [Fact]
        public void UpdateStringsShowCultureOnlyWhenBothAreKnown()
        {
            // With a culture on the update, the update string carries {en-US}; FileSize parses
            // "120".
            var update = new CheckForUpdatesForm.AvailableUpdate("n", "d", "http://localhost/x.msi", "", "120", Guid.Empty, Guid.Empty,
                new Version(1, 1, 0, 0), "en-US", new Version(1, 0, 0, 0), "", false);
            Assert.Equal("1.1.0.0 {en-US}", update.GetUpdateString());
            Assert.Equal("1.0.0.0", update.GetCurrentString());
            Assert.Equal(120, update.FileSize);
            var minor = new CheckForUpdatesForm.AvailableUpdate("n", "d", "http://localhost/", "", "120", Guid.Empty, Guid.Empty,
                new Version(1, 1, 0, 0), "", new Version(0, 0, 0, 0), "de-DE", true);
            Assert.Equal("1.1.0.0", minor.GetUpdateString());
            Assert.Equal(" ", minor.GetCurrentString());
            Assert.Equal(0, minor.FileSize);
        }
    }
}
