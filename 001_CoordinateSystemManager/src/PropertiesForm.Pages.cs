using System;
using System.IO;
using System.Windows.Forms;
using Brimeto.Core.CSD;
using Brimeto.Core.CSDUI.MVP;
using CoordinateSystemManager.Properties;

namespace CoordinateSystemManager
{
    public partial class PropertiesForm : Form, ICSDefinitionViewer
    {
        // Each page as made by CreatePages (internal for the tests); reading one whose part is not
        // visible throws.
        internal GroupParametersPage GroupPage { get { return (GroupParametersPage)pages[PropertiesPageIndex.GroupParametersPage]; } }
        internal ZoneParametersPage ZonePage { get { return (ZoneParametersPage)pages[PropertiesPageIndex.ZoneParametersPage]; } }
        internal ZoneProjectionPage ProjectionPage { get { return (ZoneProjectionPage)pages[PropertiesPageIndex.ZoneProjectionPage]; } }
        internal ZoneShiftGridPage ShiftGridPage { get { return (ZoneShiftGridPage)pages[PropertiesPageIndex.ZoneShiftGridPage]; } }
        internal ZoneGeoidPage ZoneGeoidPage { get { return (ZoneGeoidPage)pages[PropertiesPageIndex.ZoneGeoidPage]; } }
        internal SiteParametersPage SitePage { get { return (SiteParametersPage)pages[PropertiesPageIndex.SiteParametersPage]; } }
        internal SiteDatumPage SiteDatumPage { get { return (SiteDatumPage)pages[PropertiesPageIndex.SiteDatumPage]; } }
        internal SiteGeoidPage SiteGeoidPage { get { return (SiteGeoidPage)pages[PropertiesPageIndex.SiteGeoidPage]; } }
        internal SiteLocationPage SiteLocationPage { get { return (SiteLocationPage)pages[PropertiesPageIndex.SiteLocationPage]; } }
        internal SiteGlobalAdjsutmentPage GlobalAdjustmentPage { get { return (SiteGlobalAdjsutmentPage)pages[PropertiesPageIndex.SiteGlobalAdjsutmentPage]; } }
        internal SiteHorizontalAdjustmentPage HorizontalAdjustmentPage { get { return (SiteHorizontalAdjustmentPage)pages[PropertiesPageIndex.SiteHorizontalAdjustmentPage]; } }
        internal SiteVerticalAdjustmentPage VerticalAdjustmentPage { get { return (SiteVerticalAdjustmentPage)pages[PropertiesPageIndex.SiteVerticalAdjustmentPage]; } }
        internal DatumParametersPage DatumPage { get { return (DatumParametersPage)pages[PropertiesPageIndex.DatumParametersPage]; } }
        internal DatumMolodenskyPage MolodenskyPage { get { return (DatumMolodenskyPage)pages[PropertiesPageIndex.DatumMolodenskyPage]; } }
        internal DatumSevenParametersPage SevenParameterPage { get { return (DatumSevenParametersPage)pages[PropertiesPageIndex.DatumSevenParametersPage]; } }
        internal DatumMultipleRegressionPage MultipleRegressionPage { get { return (DatumMultipleRegressionPage)pages[PropertiesPageIndex.DatumMultipleRegressionPage]; } }
        internal DatumGridPage GridDatumPage { get { return (DatumGridPage)pages[PropertiesPageIndex.DatumGridPage]; } }
        internal DatumRtcmPage RtcmDatumPage { get { return (DatumRtcmPage)pages[PropertiesPageIndex.DatumRtcmPage]; } }
        internal EllipsoidParametersPage EllipsoidPage { get { return (EllipsoidParametersPage)pages[PropertiesPageIndex.EllipsoidParametersPage]; } }
        internal GridGeoidParametersPage GridGeoidPage { get { return (GridGeoidParametersPage)pages[PropertiesPageIndex.GridGeoidParametersPage]; } }
        internal CalibratedGeoidParametersPage CalibratedGeoidPage { get { return (CalibratedGeoidParametersPage)pages[PropertiesPageIndex.CalibratedGeoidParametersPage]; } }

        /// <summary>
        /// Puts the pages just made by CreatePages in pagePanel and in the page list, in their
        /// order, wires their controls to the presenter and shows the first one. Pages made
        /// before are dropped.
        /// </summary>
        private void ShowPages()
        {
            pageListBox.Items.Clear();
            while (pagePanel.Controls.Count > 0)
            {
                pagePanel.Controls[0].Dispose();
            }
            activePageIndex = PropertiesPageIndex.NullPage;

            foreach (var page in pages)
            {
                page.Value.Dock = DockStyle.Fill;
                page.Value.Visible = false;
                pagePanel.Controls.Add(page.Value);
                pageListBox.Items.Add(page.Key);
            }
            WirePages();

            if (pageListBox.Items.Count > 0)
            {
                pageListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Hands the changes of the page controls that other values depend on to the presenter.
        /// </summary>
        private void WirePages()
        {
            if (pages.ContainsKey(PropertiesPageIndex.ZoneParametersPage))
            {
                ZonePage.datumNameComboBox.SelectedIndexChanged += (s, e) => presenter.OnZoneDatumNameChange();
                ProjectionPage.projectionComboBox.SelectedIndexChanged += (s, e) => presenter.OnProjectionMethodChange();
                ZoneGeoidPage.geoidMethodComboBox.SelectedIndexChanged += (s, e) => presenter.OnZoneGeoidMethodChange();
            }

            if (pages.ContainsKey(PropertiesPageIndex.SiteParametersPage))
            {
                SitePage.groupComboBox.SelectedIndexChanged += (s, e) => presenter.OnSiteGroupChange();
                SitePage.zoneComboBox.SelectedIndexChanged += (s, e) => { presenter.OnSiteDatumDefaultsChange(); presenter.OnSiteGeoidDefaultsChange(); };
                SiteDatumPage.datumNameComboBox.SelectedIndexChanged += (s, e) => presenter.OnSiteDatumNameChange();
                SiteDatumPage.useDefaultsCheckBox.CheckedChanged += (s, e) => presenter.OnSiteDatumDefaultsChange();
                SiteGeoidPage.geoidMethodComboBox.SelectedIndexChanged += (s, e) => presenter.OnSiteGeoidMethodChange();
                SiteGeoidPage.useDefaultsCheckBox.CheckedChanged += (s, e) => presenter.OnSiteGeoidDefaultsChange();
                HorizontalAdjustmentPage.useCheckBox.CheckedChanged += (s, e) => presenter.OnSiteParamsUseChange(SiteParams.HorizontalAdjustment);
                VerticalAdjustmentPage.useCheckBox.CheckedChanged += (s, e) => presenter.OnSiteParamsUseChange(SiteParams.VerticalAdjustment);
                SiteLocationPage.defineLocationCheckBox.CheckedChanged += (s, e) => presenter.OnSiteParamsUseChange(SiteParams.Location);
                SiteLocationPage.groundCoordinatesCheckBox.CheckedChanged += (s, e) => presenter.OnSiteParamsUseChange(SiteParams.GridDerived);
            }

            if (pages.ContainsKey(PropertiesPageIndex.SiteGlobalAdjsutmentPage))
            {
                GlobalAdjustmentPage.useCheckBox.CheckedChanged += (s, e) => presenter.OnSiteParamsUseChange(SiteParams.GlobalAdjustment);
            }
        }

        private void pageListBox_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = Resources.ResourceManager.GetString(e.ListItem.ToString());
        }

        private void pageListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pageListBox.SelectedItem == null)
            {
                return;
            }

            activePageIndex = (PropertiesPageIndex)pageListBox.SelectedItem;
            foreach (var page in pages)
            {
                page.Value.Visible = (page.Key == activePageIndex);
            }
        }

        private void PropertiesForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                VceHelp.ShowHelp(HelpTopic(activePageIndex));
                e.Handled = true;
            }
        }

        /// <summary>
        /// The help topic of a page; the RTCM and time-dependent pages share the datum topic.
        /// </summary>
        private static string HelpTopic(PropertiesPageIndex page)
        {
            switch (page)
            {
                case PropertiesPageIndex.GroupParametersPage: return Program.HelpGroupParametersPage;
                case PropertiesPageIndex.ZoneParametersPage: return Program.HelpZoneParametersPage;
                case PropertiesPageIndex.ZoneGeoidPage: return Program.HelpZoneGeoidPage;
                case PropertiesPageIndex.ZoneProjectionPage: return Program.HelpZoneProjectionPage;
                case PropertiesPageIndex.ZoneShiftGridPage: return Program.HelpZoneShiftGridPage;
                case PropertiesPageIndex.SiteParametersPage: return Program.HelpSiteParametersPage;
                case PropertiesPageIndex.SiteDatumPage: return Program.HelpSiteDatumPage;
                case PropertiesPageIndex.SiteGeoidPage: return Program.HelpSiteGeoidPage;
                case PropertiesPageIndex.SiteLocationPage: return Program.HelpSiteLocationPage;
                case PropertiesPageIndex.SiteGlobalAdjsutmentPage: return Program.HelpSiteGlobalAdjsutmentPage;
                case PropertiesPageIndex.SiteHorizontalAdjustmentPage: return Program.HelpSiteHorizontalAdjustmentPage;
                case PropertiesPageIndex.SiteVerticalAdjustmentPage: return Program.HelpSiteVerticalAdjustmentPage;
                case PropertiesPageIndex.DatumMolodenskyPage: return Program.HelpDatumMolodenskyPage;
                case PropertiesPageIndex.DatumSevenParametersPage: return Program.HelpDatumSevenParametersPage;
                case PropertiesPageIndex.DatumMultipleRegressionPage: return Program.HelpDatumMultipleRegressionPage;
                case PropertiesPageIndex.DatumGridPage: return Program.HelpDatumGridPage;
                case PropertiesPageIndex.DatumParametersPage:
                case PropertiesPageIndex.DatumRtcmPage:
                case PropertiesPageIndex.DatumTimeDependentPage: return Program.HelpDatumParametersPage;
                case PropertiesPageIndex.EllipsoidParametersPage: return Program.HelpEllipsoidParametersPage;
                case PropertiesPageIndex.GridGeoidParametersPage: return Program.HelpGridGeoidParametersPage;
                case PropertiesPageIndex.CalibratedGeoidParametersPage: return Program.HelpCalibratedGeoidParametersPage;
                default: return VceHelp.IndexTopicID;
            }
        }

        /// <summary>
        /// Fills the combo with the names of the GeoData folder's files that match the pattern and
        /// selects value, which is listed even when no such file is there; allowNone puts an empty
        /// entry first, so that no file can be chosen.
        /// </summary>
        private void FillGeoDataFileCombo(ComboBox combo, string pattern, string value, bool allowNone)
        {
            combo.Items.Clear();
            if (allowNone)
            {
                combo.Items.Add(string.Empty);
            }

            if (Directory.Exists(GeoDataFolder))
            {
                string[] files = Directory.GetFiles(GeoDataFolder, pattern);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    combo.Items.Add(Path.GetFileName(file));
                }
            }

            if (!string.IsNullOrEmpty(value) && !combo.Items.Contains(value))
            {
                combo.Items.Add(value);
            }
            combo.SelectedItem = value ?? string.Empty;
        }
    }
}
