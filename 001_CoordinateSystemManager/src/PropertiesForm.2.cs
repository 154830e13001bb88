/*
 * Pushes the editability of a coordinate-system definition onto the controls of this form's
 * property pages and passes user-entered values between those pages and callers. The EnabledParts
 * mask is stored, then every page whose part is set in VisibleParts has its text boxes made
 * read-only and its combo boxes, check boxes and buttons disabled when that part is not enabled.
 * Group, zone and datum values are read and written straight through the page controls, so the
 * controls themselves hold the state. The zone datum list is rebuilt from the presenter's datums
 * each time the datum name is set. AskUser shows the form modally and reports whether it was
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CSDUI.MVP;
using Brimeto.Core.CSD;
using CoordinateSystemManager;
using System.Windows.Forms;
using CoordinateSystemManager.Properties;

namespace CoordinateSystemManager
{
    public partial class PropertiesForm : Form, ICSDefinitionViewer
    {
        /// <summary>
        /// Bit mask of definition parts the user may edit. Its setter applies it to the page
        /// controls at once, and the getter only returns the stored field, not anything read back
        /// from the controls.
        /// </summary>
        public CSDefinitionPart EnabledParts
        {
            get
            {
                return enabledParts;
            }
            set
            {
                // Stored before the control updates because every line below reads EnabledParts
                // through the getter, which returns this field.
                enabledParts = value;

                // Only pages whose part is in VisibleParts at the moment this setter runs are
                // touched, so a page made visible afterwards keeps whatever state its controls had
                // before.
                if (VisibleParts.HasFlag(CSDefinitionPart.Group))
                {
                    // Text boxes are made read-only rather than disabled, so their text can still
                    // be selected and copied. WinForms combo boxes and check boxes have no
                    // ReadOnly property, so those controls are disabled instead.
                    GroupPage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Group);
                    GroupPage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Group);
                }
                if (VisibleParts.HasFlag(CSDefinitionPart.Zone))
                {
                    ZonePage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZonePage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZonePage.datumNameComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZonePage.datumMethodComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZonePage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    // The projection choice needs both the Zone flag and AddMode. For example,
                    // with Zone enabled but AddMode false, the projection parameters below stay
                    // editable while the projection itself is locked.
                    ProjectionPage.projectionComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone) && AddMode;
                    // The projection parameter fields have no flag of their own; they follow the
                    // Zone flag, as do the shift-grid and zone geoid pages further down.
                    ProjectionPage.centralLatitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.centralLongitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.falseNorthingTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.falseEastingTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.parallel1TextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.parallel2TextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.azimuthTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.positiveDirectionComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.southAzimuthComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.areaComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.gridFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.northGridComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.eastGridComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.azimuthOriginComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.ferroConstantTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.point1LatitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.point1LongitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.point2LatitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.point2LongitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.originLocationComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.rectifiedCoordinatesComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.heightTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.elevationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.rotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ProjectionPage.poleComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    // The shift grid file and the zone geoid settings are also controlled by the
                    // Zone flag, so they lock and unlock together with the zone name.
                    ShiftGridPage.shiftGridFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZoneGeoidPage.geoidMethodComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZoneGeoidPage.geoidModelComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Zone);
                    ZoneGeoidPage.separationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Zone);
                }
                // A single Site flag controls the site's name, group and zone, its datum and geoid
                // overrides, its location fields and both its horizontal and vertical adjustment
                // pages.
                if (VisibleParts.HasFlag(CSDefinitionPart.Site))
                {
                    SitePage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SitePage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SitePage.groupComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SitePage.zoneComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    // The use-defaults check boxes are disabled along with the datum and geoid
                    // combos. The user then can neither switch defaults nor choose a different
                    // datum or geoid.
                    SiteDatumPage.useDefaultsCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteDatumPage.datumNameComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteDatumPage.datumMethodComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteGeoidPage.useDefaultsCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteGeoidPage.geoidMethodComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteGeoidPage.geoidModelComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteGeoidPage.separationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.defineLocationCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.latitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.longitudeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.heightTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.groundCoordinatesCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.falseNorthingTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.falseEastingTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    // The compute check box and button are disabled together when Site is not
                    // enabled.
                    SiteLocationPage.computeCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    SiteLocationPage.computeButton.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    // The horizontal and vertical adjustment pages have no flags of their own;
                    // they follow the Site flag, unlike the global adjustment page below.
                    HorizontalAdjustmentPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.northOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.eastOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.rotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.northTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.eastTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    HorizontalAdjustmentPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.northOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.eastOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.constantTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.northSlopeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                    VerticalAdjustmentPage.eastSlopeTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Site);
                }
                // The global adjustment has its own flag, so enabling Site alone leaves this page
                // locked. HasFlag on a single-bit value tests only that bit.
                if (VisibleParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment))
                {
                    GlobalAdjustmentPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.xTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.yTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.zTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.xRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.yRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.zRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                    GlobalAdjustmentPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SiteGlobalAdjustment);
                }
                // The Datum flag controls the datum name, export name, ellipsoid and metadata.
                if (VisibleParts.HasFlag(CSDefinitionPart.Datum))
                {
                    DatumPage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Datum);
                    DatumPage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Datum);
                    DatumPage.ellipsoidComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Datum);
                    // The datum method combo is controlled by DatumMethod, not Datum. With only
                    // Datum set, name and ellipsoid are editable but the method is locked; with
                    // only DatumMethod set, the reverse holds.
                    DatumPage.datumMethodComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.DatumMethod);
                    DatumPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Datum);
                }
                // Each datum transformation page (Molodensky, seven-parameter, multiple
                // regression, grid shift, RTCM) is controlled by its own flag, so one can be
                // unlocked without the others.
                if (VisibleParts.HasFlag(CSDefinitionPart.Molodensky))
                {
                    MolodenskyPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Molodensky);
                    MolodenskyPage.xTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Molodensky);
                    MolodenskyPage.yTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Molodensky);
                    MolodenskyPage.zTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Molodensky);
                    MolodenskyPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Molodensky);
                }
                // The seven translation, rotation and scale fields, the use check box and the
                // metadata all follow the SevenParameter flag.
                if (VisibleParts.HasFlag(CSDefinitionPart.SevenParameter))
                {
                    SevenParameterPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.xTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.yTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.zTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.xRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.yRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.zRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                    SevenParameterPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.SevenParameter);
                }
                // The regression file is chosen from a combo box, so it is disabled rather than
                // made read-only.
                if (VisibleParts.HasFlag(CSDefinitionPart.MultipleRegression))
                {
                    MultipleRegressionPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.MultipleRegression);
                    MultipleRegressionPage.fileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.MultipleRegression);
                    MultipleRegressionPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.MultipleRegression);
                }
                // The latitude, longitude and height grid files share the one DatumGridShift flag.
                if (VisibleParts.HasFlag(CSDefinitionPart.DatumGridShift))
                {
                    GridDatumPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.DatumGridShift);
                    GridDatumPage.latitudeFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.DatumGridShift);
                    GridDatumPage.longitudeFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.DatumGridShift);
                    GridDatumPage.heightFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.DatumGridShift);
                    GridDatumPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.DatumGridShift);
                }
                // The RTCM data file combo and metadata follow the Rtcm flag.
                if (VisibleParts.HasFlag(CSDefinitionPart.Rtcm))
                {
                    RtcmDatumPage.useCheckBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Rtcm);
                    RtcmDatumPage.rtcmDataFileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.Rtcm);
                    RtcmDatumPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Rtcm);
                }
                // The semi-major axis, semi-minor axis, inverse flattening and eccentricity fields
                // are all unlocked or locked together by the Ellipsoid flag.
                if (VisibleParts.HasFlag(CSDefinitionPart.Ellipsoid))
                {
                    EllipsoidPage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.semiMajorAxisTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.semiMinorAxisTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.inverseFlatteningTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.eccentricityTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                    EllipsoidPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.Ellipsoid);
                }
                // For grid geoids, only the names, the grid file and the metadata are switched.
                if (VisibleParts.HasFlag(CSDefinitionPart.GridGeoid))
                {
                    GridGeoidPage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.GridGeoid);
                    GridGeoidPage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.GridGeoid);
                    GridGeoidPage.fileComboBox.Enabled = EnabledParts.HasFlag(CSDefinitionPart.GridGeoid);
                    GridGeoidPage.metadataControl.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.GridGeoid);
                }
                // The calibrated geoid's origin, translation, rotation and scale fields follow the
                // CalibratedGeoid flag.
                if (VisibleParts.HasFlag(CSDefinitionPart.CalibratedGeoid))
                {
                    CalibratedGeoidPage.nameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.exportNameTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.xOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.yOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.zOriginTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.zTranslationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.xRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.yRotationTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                    CalibratedGeoidPage.scaleFactorTextBox.ReadOnly = !EnabledParts.HasFlag(CSDefinitionPart.CalibratedGeoid);
                }
            }
        }

        /// <summary>
        /// Shows the form modally and blocks until it closes. Returns true only for
        /// DialogResult.OK, so cancelling or closing the window with any other result yields false.
        /// </summary>
        public bool AskUser()
        {
            return (ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// Reads and writes the group page's name box directly, with no trimming or validation, so
        /// the value is exactly the text shown.
        /// </summary>
        public string GroupName
        {
            get
            {
                return GroupPage.nameTextBox.Text;
            }
            set
            {
                // Setting Text from code works even when the box is read-only, because ReadOnly
                // blocks only typing by the user.
                GroupPage.nameTextBox.Text = value;
            }
        }

        public string GroupExportName
        {
            get
            {
                return GroupPage.exportNameTextBox.Text;
            }
            set
            {
                GroupPage.exportNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Passes the zone name to and from the zone page's name text box.
        /// </summary>
        public string ZoneName
        {
            get
            {
                return ZonePage.nameTextBox.Text;
            }
            set
            {
                ZonePage.nameTextBox.Text = value;
            }
        }

        public string ZoneExportName
        {
            get
            {
                return ZonePage.exportNameTextBox.Text;
            }
            set
            {
                ZonePage.exportNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Hands the dictionary to and from the zone page's metadata control without touching its
        /// entries here.
        /// </summary>
        public Dictionary<string, string> ZoneMetadata
        {
            get
            {
                return ZonePage.metadataControl.Metadata;
            }
            set
            {
                ZonePage.metadataControl.Metadata = value;
            }
        }

        /// <summary>
        /// The datum list contains a placeholder entry standing for "no datum". The getter turns
        /// that entry into an empty string, so setting null or "" and then reading returns "".
        /// </summary>
        public string ZoneDatumName
        {
            get
            {
                // Compares the displayed text, not SelectedItem, so whatever the combo box shows
                // is what gets checked and returned.
                if (ZonePage.datumNameComboBox.Text == Resources.DatumNoName)
                {
                    return string.Empty;
                }
                else
                {
                    return ZonePage.datumNameComboBox.Text;
                }
            }
            // Rebuilds the whole datum list on every set, so the list always reflects
            // presenter.Datums at the time of the call.
            set
            {
                var cmb = ZonePage.datumNameComboBox;
                // Clearing first keeps items from earlier calls from piling up in the list.
                cmb.Items.Clear();
                // The placeholder is always the first entry, so an empty datum can still be
                // selected.
                cmb.Items.Add(Resources.DatumNoName);
                // Adds datum names in the presenter's order, skipping duplicates. For example,
                // names A, B, A give the list [placeholder, A, B]. A datum named like the
                // placeholder text shares that single entry and reads back as empty.
                foreach (var d in presenter.Datums)
                {
                    if (!cmb.Items.Contains(d.Name))
                    {
                        cmb.Items.Add(d.Name);
                    }
                }
                // A non-empty name the presenter does not list is appended. For example, setting C
                // with datums A and B gives [placeholder, A, B, C], so the selection below lands
                // on an actual list entry.
                if (!string.IsNullOrEmpty(value) && !cmb.Items.Contains(value))
                {
                    cmb.Items.Add(value);
                }
                // A non-empty value selects its own entry. A null or empty value falls through to
                // the placeholder.
                if (!string.IsNullOrEmpty(value))
                {
                    cmb.SelectedItem = value;
                }
                else
                {
                    // Selecting the placeholder makes the getter return an empty string for this
                    // value.
                    cmb.SelectedItem = Resources.DatumNoName;
                }
            }
        }
    }
}
