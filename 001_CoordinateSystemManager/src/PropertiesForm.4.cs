/*
 * Exposes every editable coordinate-system parameter as a property that reads or writes one
 * control on the form's property pages, so the presenter can push values into the view and pull
 * the user's edits back out without touching controls. Most values travel as raw strings taken
 * straight from text boxes, leaving parsing and validation to the caller. Booleans map to "use"
 * check boxes, and shift directions map to pairs of radio buttons. The list-backed properties
 * rebuild their combo boxes each time they are assigned, drawing entries from the presenter's
 * Geoids and Ellipsoids, the datumMethodStrings table, or FillGeoDataFileCombo. The site geoid
 * list is filtered by SiteGeoidMethod, so that method must be set before SiteGeoidModel, and
 * assigning Errors immediately calls ReportErrors.
 */
using Brimeto.Core.CSD;
using Brimeto.Core.CSDUI.MVP;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    #region PropertiesForm Class
    /// <summary>
    /// Form to display and allow editing of all coordinate system parameters
    /// </summary>
    public partial class PropertiesForm : Form, ICSDefinitionViewer
    {
        #region Public properties
        /// <summary>
        /// The getter unwraps the NamedGeoid wrapper of the selected combo entry. The setter
        /// rebuilds the list from the presenter's geoids, keeping only the record type that matches
        /// SiteGeoidMethod, and selects the entry whose name equals the assigned geoid's name.
        /// </summary>
        public IGeoidRecord SiteGeoidModel
        {
            get
            {
                // The cast holds because the setter only ever adds NamedGeoid items. With no
                // selection, including after the setter found no match, the getter returns null.
                if (this.SiteGeoidPage.geoidModelComboBox.SelectedItem != null)
                {
                    return ((NamedGeoid)this.SiteGeoidPage.geoidModelComboBox.SelectedItem).Geoid;
                }

                return null;
            }
            set
            {
                ComboBox combo = this.SiteGeoidPage.geoidModelComboBox;
                // Clearing first makes each assignment a full rebuild, so entries built for a
                // previous geoid method never stay in the list.
                combo.Items.Clear();

                NamedGeoid itemToSelect = null;

                // None marks the case with no list: if SiteGeoidMethod is neither Grid nor
                // Calibrated, the loop below is skipped and the combo stays empty.
                csdRecordTypes geoidType = csdRecordTypes.None;

                // SiteGeoidMethod is read at assignment time, so setting the method after the
                // model leaves a list built for the old method. For example, with method Grid,
                // only records typed GridGeoidRecord are listed.
                if (this.SiteGeoidMethod == GeoidMethod.Grid)
                {
                    geoidType = csdRecordTypes.GridGeoidRecord;
                }

                if (this.SiteGeoidMethod == GeoidMethod.Calibrated)
                {
                    geoidType = csdRecordTypes.CalibratedGeoidRecord;
                }

                if (geoidType != csdRecordTypes.None)
                {
                    // Records are added in the order the presenter's Geoids yields them, so the
                    // combo keeps that order.
                    foreach (IGeoidRecord geoid in this.presenter.Geoids)
                    {
                        if (geoid.Type == geoidType)
                        {
                            NamedGeoid item = new NamedGeoid(geoid);

                            // Matching is by Name rather than by reference, so any record with the
                            // same name selects the entry. If two listed records share that name,
                            // the later one wins because itemToSelect is overwritten. A null value
                            // matches nothing.
                            if ((value != null) && (geoid.Name == value.Name))
                            {
                                itemToSelect = item;
                            }

                            // Every record of the chosen type is added whether it matched or not,
                            // so the list shows all candidates while at most one is selected.
                            combo.Items.Add(item);
                        }
                    }

                    // Without a match the selection stays unset after the Clear, and the getter
                    // then reports null.
                    if (itemToSelect != null)
                    {
                        combo.SelectedItem = itemToSelect;
                    }
                }
            }
        }

        /// <summary>
        /// This property is write-only: it fills the grid file box on the site geoid page, but it
        /// gives the caller no way to read the file back.
        /// </summary>
        public string SiteGeoidFile
        {
            set
            {
                this.SiteGeoidPage.gridFileTextBox.Text = value;
            }
        }

        /// <summary>
        /// The separation travels as raw text, and an empty box comes back as an empty string.
        /// Parsing is left to the reader.
        /// </summary>
        public string SiteGeoidSeparation
        {
            get
            {
                return this.SiteGeoidPage.separationTextBox.Text;
            }
            set
            {
                this.SiteGeoidPage.separationTextBox.Text = value;
            }
        }

        // Site global adjustment
        public bool SiteHasGlobalAdjustment
        {
            // Only the check box state records whether global adjustment applies. The value boxes
            // below keep their text whether it is checked or not, and their getters do not consult
            // it.
            get
            {
                return GlobalAdjustmentPage.useCheckBox.Checked;
            }
            set
            {
                GlobalAdjustmentPage.useCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Each global adjustment component maps to one text box on the same page. The strings are
        /// returned verbatim, without trimming or numeric checks.
        /// </summary>
        public string GlobalAdjustmentTranslationX
        {
            get
            {
                return GlobalAdjustmentPage.xTranslationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.xTranslationTextBox.Text = value;
            }
        }

        public string GlobalAdjustmentTranslationY
        {
            get
            {
                return GlobalAdjustmentPage.yTranslationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.yTranslationTextBox.Text = value;
            }
        }

        public string GlobalAdjustmentTranslationZ
        {
            get
            {
                return GlobalAdjustmentPage.zTranslationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.zTranslationTextBox.Text = value;
            }
        }

        public string GlobalAdjustmentRotationX
        {
            get
            {
                return GlobalAdjustmentPage.xRotationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.xRotationTextBox.Text = value;
            }
        }

        public string GlobalAdjustmentRotationY
        {
            get
            {
                return GlobalAdjustmentPage.yRotationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.yRotationTextBox.Text = value;
            }
        }

        public string GlobalAdjustmentRotationZ
        {
            get
            {
                return GlobalAdjustmentPage.zRotationTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.zRotationTextBox.Text = value;
            }
        }

        /// <summary>
        /// The scale factor is text like the translations and rotations, so an empty box reads as
        /// an empty string, not as any default number.
        /// </summary>
        public string GlobalAdjustmentScaleFactor
        {
            get
            {
                return GlobalAdjustmentPage.scaleFactorTextBox.Text;
            }
            set
            {
                GlobalAdjustmentPage.scaleFactorTextBox.Text = value;
            }
        }

        // Site horizontal adjustment
        public bool SiteHasHorizontalAdjustment
        {
            // This follows the same pattern as global adjustment. The check box records whether
            // the horizontal adjustment applies, independently of the text kept in the value
            // boxes.
            get
            {
                return HorizontalAdjustmentPage.useCheckBox.Checked;
            }
            set
            {
                HorizontalAdjustmentPage.useCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Origin, rotation, translation and scale factor each round-trip one text box on
        /// HorizontalAdjustmentPage. A value set by the presenter therefore reads back unchanged
        /// until the user edits it.
        /// </summary>
        public string HorizontalAdjustmentOriginNorth
        {
            get
            {
                return HorizontalAdjustmentPage.northOriginTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.northOriginTextBox.Text = value;
            }
        }

        public string HorizontalAdjustmentOriginEast
        {
            get
            {
                return HorizontalAdjustmentPage.eastOriginTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.eastOriginTextBox.Text = value;
            }
        }

        public string HorizontalAdjustmentRotation
        {
            get
            {
                return HorizontalAdjustmentPage.rotationTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.rotationTextBox.Text = value;
            }
        }

        public string HorizontalAdjustmentTranslationNorth
        {
            get
            {
                return HorizontalAdjustmentPage.northTranslationTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.northTranslationTextBox.Text = value;
            }
        }

        public string HorizontalAdjustmentTranslationEast
        {
            get
            {
                return HorizontalAdjustmentPage.eastTranslationTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.eastTranslationTextBox.Text = value;
            }
        }

        public string HorizontalAdjustmentScaleFactor
        {
            get
            {
                return HorizontalAdjustmentPage.scaleFactorTextBox.Text;
            }
            set
            {
                HorizontalAdjustmentPage.scaleFactorTextBox.Text = value;
            }
        }

        // Site vertical adjustment
        public bool SiteHasVerticalAdjustment
        {
            // The vertical adjustment page has its own use check box, so the horizontal and
            // vertical adjustments can be switched on independently.
            get
            {
                return VerticalAdjustmentPage.useCheckBox.Checked;
            }
            set
            {
                VerticalAdjustmentPage.useCheckBox.Checked = value;
            }
        }

        public string VerticalAdjustmentOriginNorth
        {
            get
            {
                return VerticalAdjustmentPage.northOriginTextBox.Text;
            }
            set
            {
                VerticalAdjustmentPage.northOriginTextBox.Text = value;
            }
        }

        public string VerticalAdjustmentOriginEast
        {
            get
            {
                return VerticalAdjustmentPage.eastOriginTextBox.Text;
            }
            set
            {
                VerticalAdjustmentPage.eastOriginTextBox.Text = value;
            }
        }

        /// <summary>
        /// The constant and the two slopes are plain text, like the origin. No relation between
        /// them is checked here.
        /// </summary>
        public string VerticalAdjustmentConstant
        {
            get
            {
                return VerticalAdjustmentPage.constantTextBox.Text;
            }
            set
            {
                VerticalAdjustmentPage.constantTextBox.Text = value;
            }
        }

        public string VerticalAdjustmentSlopeNorth
        {
            get
            {
                return VerticalAdjustmentPage.northSlopeTextBox.Text;
            }
            set
            {
                VerticalAdjustmentPage.northSlopeTextBox.Text = value;
            }
        }

        public string VerticalAdjustmentSlopeEast
        {
            get
            {
                return VerticalAdjustmentPage.eastSlopeTextBox.Text;
            }
            set
            {
                VerticalAdjustmentPage.eastSlopeTextBox.Text = value;
            }
        }

        /// <summary>
        /// Whether a site location is defined is held by a check box on SiteLocationPage. The
        /// latitude, longitude and height getters below read their boxes regardless of it.
        /// </summary>
        public bool SiteHasLocation
        {
            get
            {
                return this.SiteLocationPage.defineLocationCheckBox.Checked;
            }
            set
            {
                this.SiteLocationPage.defineLocationCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Latitude is returned exactly as typed, so any angle format is interpreted by the caller,
        /// not by this property.
        /// </summary>
        public string SiteLatitude
        {
            get
            {
                return this.SiteLocationPage.latitudeTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.latitudeTextBox.Text = value;
            }
        }

        public string SiteLongitude
        {
            get
            {
                return this.SiteLocationPage.longitudeTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.longitudeTextBox.Text = value;
            }
        }

        public string SiteHeight
        {
            get
            {
                return this.SiteLocationPage.heightTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.heightTextBox.Text = value;
            }
        }

        /// <summary>
        /// Ground coordinates share SiteLocationPage with the location fields but have a separate
        /// check box. The ground scale factor and false origin are therefore stored and read
        /// independently of the location check box.
        /// </summary>
        public bool SiteHasGroundCoordinates
        {
            get
            {
                return this.SiteLocationPage.groundCoordinatesCheckBox.Checked;
            }
            set
            {
                this.SiteLocationPage.groundCoordinatesCheckBox.Checked = value;
            }
        }

        public string GroundScaleFactor
        {
            get
            {
                return this.SiteLocationPage.scaleFactorTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.scaleFactorTextBox.Text = value;
            }
        }

        /// <summary>
        /// False northing and false easting are text, paired with GroundScaleFactor. Reading them
        /// does not check the ground coordinates box.
        /// </summary>
        public string GroundFalseNorthing
        {
            get
            {
                return this.SiteLocationPage.falseNorthingTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.falseNorthingTextBox.Text = value;
            }
        }

        public string GroundFalseEasting
        {
            get
            {
                return this.SiteLocationPage.falseEastingTextBox.Text;
            }
            set
            {
                this.SiteLocationPage.falseEastingTextBox.Text = value;
            }
        }

        // Datum
        public string DatumName
        {
            // The name and the export name are separate text boxes, so they can differ. Neither is
            // checked for emptiness here.
            get
            {
                return DatumPage.nameTextBox.Text;
            }
            set
            {
                DatumPage.nameTextBox.Text = value;
            }
        }

        public string DatumExportName
        {
            get
            {
                return DatumPage.exportNameTextBox.Text;
            }
            set
            {
                DatumPage.exportNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// The dictionary is passed straight to and from the page's metadata control. What is kept
        /// or copied is decided by that control's own Metadata property.
        /// </summary>
        public Dictionary<string, string> DatumMetadata
        {
            get
            {
                return DatumPage.metadataControl.Metadata;
            }
            set
            {
                DatumPage.metadataControl.Metadata = value;
            }
        }

        public IEllipsoidRecord DatumEllipsoid
        {
            get
            {
                // A null selection maps to null. Otherwise the selected item is a NamedEllipsoid,
                // since the setter adds no other type.
                if (DatumPage.ellipsoidComboBox.SelectedItem != null)
                {
                    return ((NamedEllipsoid)DatumPage.ellipsoidComboBox.SelectedItem).Ellipsoid;
                }

                return null;
            }
            set
            {
                ComboBox combo = DatumPage.ellipsoidComboBox;
                combo.Items.Clear();

                NamedEllipsoid itemToSelect = null;

                // Every ellipsoid the presenter holds is listed with no type filter, unlike the
                // site geoid list.
                foreach (IEllipsoidRecord ellipsoid in this.presenter.Ellipsoids)
                {
                    NamedEllipsoid item = new NamedEllipsoid(ellipsoid);

                    // This compares through the interface type, which is a reference comparison,
                    // so only the very instance held by the presenter gets selected. The site
                    // geoid list, by contrast, matches by name. A null value selects nothing.
                    if (ellipsoid == value)
                    {
                        itemToSelect = item;
                    }

                    combo.Items.Add(item);
                }

                // With no match, the freshly cleared combo keeps no selection, and DatumEllipsoid
                // then reads null.
                if (itemToSelect != null)
                {
                    combo.SelectedItem = itemToSelect;
                }
            }
        }

        public DatumMethod? DatumDefaultMethod
        {
            get
            {
                // This is a reverse lookup: the combo holds display strings, so the getter scans
                // datumMethodStrings for the entry whose text equals the selected string and
                // returns its key. It returns null when no entry's text equals the selection.
                foreach (var methodString in datumMethodStrings)
                {
                    if (methodString.Value == (string)DatumPage.datumMethodComboBox.SelectedItem)
                    {
                        return methodString.Key;
                    }
                }

                return null;
            }
            set
            {
                // The list is rebuilt on every assignment so that whether NoneDefined appears can
                // follow the assigned value.
                this.DatumPage.datumMethodComboBox.Items.Clear();

                foreach (DatumMethod method in Enum.GetValues(typeof(DatumMethod)))
                {
                    // NoneDefined is offered only when it is the value being assigned. For
                    // example, assigning NoneDefined lists it and selects it, while assigning any
                    // other method, or null, leaves it out, so the user cannot pick it afterwards.
                    if ((method == DatumMethod.NoneDefined) && (value != DatumMethod.NoneDefined))
                    {
                        continue;
                    }

                    // Items go in the order Enum.GetValues returns, which is sorted by the enum's
                    // underlying values rather than by declaration order.
                    DatumPage.datumMethodComboBox.Items.Add(datumMethodStrings[method]);
                }

                // Null leaves the rebuilt list with no selection, and the getter then returns
                // null.
                if (value != null)
                {
                    DatumPage.datumMethodComboBox.SelectedItem = datumMethodStrings[value];
                }
            }
        }

        // Molodensky datum parameters
        public bool DatumUsesMolodensky
        {
            // The Molodensky use flag is independent of the other datum method check boxes, so
            // more than one transformation page can be marked as used at once.
            get
            {
                return MolodenskyPage.useCheckBox.Checked;
            }
            set
            {
                MolodenskyPage.useCheckBox.Checked = value;
            }
        }

        public DatumShiftsDirection MolodenskyDirection
        {
            // FromWGS84 is reported only when its radio button is checked. Every other state,
            // including neither button checked, reads as ToWGS84.
            get
            {
                if (MolodenskyPage.fromWGS84RadioButton.Checked)
                {
                    return DatumShiftsDirection.FromWGS84;
                }

                return DatumShiftsDirection.ToWGS84;
            }
            set
            {
                // Both buttons are assigned explicitly so the pair ends up matching the value. A
                // value equal to neither member clears both buttons, which the getter then reads
                // as ToWGS84.
                MolodenskyPage.toWGS84RadioButton.Checked = (value == DatumShiftsDirection.ToWGS84);
                MolodenskyPage.fromWGS84RadioButton.Checked = (value == DatumShiftsDirection.FromWGS84);
            }
        }

        /// <summary>
        /// Molodensky shifts carry translations only, and each component is the raw text of its
        /// box.
        /// </summary>
        public string MolodenskyTranslationX
        {
            get
            {
                return MolodenskyPage.xTranslationTextBox.Text;
            }
            set
            {
                MolodenskyPage.xTranslationTextBox.Text = value;
            }
        }

        public string MolodenskyTranslationY
        {
            get
            {
                return MolodenskyPage.yTranslationTextBox.Text;
            }
            set
            {
                MolodenskyPage.yTranslationTextBox.Text = value;
            }
        }

        public string MolodenskyTranslationZ
        {
            get
            {
                return MolodenskyPage.zTranslationTextBox.Text;
            }
            set
            {
                MolodenskyPage.zTranslationTextBox.Text = value;
            }
        }

        /// <summary>
        /// Each datum method page keeps its own metadata control, so this dictionary is separate
        /// from DatumMetadata and from the other method pages.
        /// </summary>
        public Dictionary<string, string> MolodenskyMetadata
        {
            get
            {
                return MolodenskyPage.metadataControl.Metadata;
            }
            set
            {
                MolodenskyPage.metadataControl.Metadata = value;
            }
        }

        // Seven parameter datum parameters
        public bool DatumUsesSevenParameter
        {
            // The seven-parameter page mirrors the Molodensky page's check box and direction radio
            // pair, so the same direction rules apply.
            get
            {
                return SevenParameterPage.useCheckBox.Checked;
            }
            set
            {
                SevenParameterPage.useCheckBox.Checked = value;
            }
        }

        public DatumShiftsDirection SevenParameterDirection
        {
            get
            {
                if (SevenParameterPage.fromWGS84RadioButton.Checked)
                {
                    return DatumShiftsDirection.FromWGS84;
                }

                return DatumShiftsDirection.ToWGS84;
            }
            set
            {
                // This uses the same two-assignment pattern as MolodenskyDirection: a value
                // matching neither member leaves both buttons clear and reads back as ToWGS84.
                SevenParameterPage.toWGS84RadioButton.Checked = (value == DatumShiftsDirection.ToWGS84);
                SevenParameterPage.fromWGS84RadioButton.Checked = (value == DatumShiftsDirection.FromWGS84);
            }
        }

        /// <summary>
        /// Three translations, three rotations and a scale factor make up the seven values. Each is
        /// kept as text, so input that does not parse still reads back as typed.
        /// </summary>
        public string SevenParameterTranslationX
        {
            get
            {
                return SevenParameterPage.xTranslationTextBox.Text;
            }
            set
            {
                SevenParameterPage.xTranslationTextBox.Text = value;
            }
        }

        public string SevenParameterTranslationY
        {
            get
            {
                return SevenParameterPage.yTranslationTextBox.Text;
            }
            set
            {
                SevenParameterPage.yTranslationTextBox.Text = value;
            }
        }

        public string SevenParameterTranslationZ
        {
            get
            {
                return SevenParameterPage.zTranslationTextBox.Text;
            }
            set
            {
                SevenParameterPage.zTranslationTextBox.Text = value;
            }
        }

        public string SevenParameterRotationX
        {
            get
            {
                return SevenParameterPage.xRotationTextBox.Text;
            }
            set
            {
                SevenParameterPage.xRotationTextBox.Text = value;
            }
        }

        public string SevenParameterRotationY
        {
            get
            {
                return SevenParameterPage.yRotationTextBox.Text;
            }
            set
            {
                SevenParameterPage.yRotationTextBox.Text = value;
            }
        }

        public string SevenParameterRotationZ
        {
            get
            {
                return SevenParameterPage.zRotationTextBox.Text;
            }
            set
            {
                SevenParameterPage.zRotationTextBox.Text = value;
            }
        }

        public string SevenParameterScaleFactor
        {
            get
            {
                return SevenParameterPage.scaleFactorTextBox.Text;
            }
            set
            {
                SevenParameterPage.scaleFactorTextBox.Text = value;
            }
        }

        public Dictionary<string, string> SevenParameterMetadata
        {
            get
            {
                return SevenParameterPage.metadataControl.Metadata;
            }
            set
            {
                SevenParameterPage.metadataControl.Metadata = value;
            }
        }

        // Multiple regression datum parameters
        public bool DatumUsesMultipleRegression
        {
            // The multiple regression check box is read on its own; the getter does not look at
            // the file name below.
            get
            {
                return MultipleRegressionPage.useCheckBox.Checked;
            }
            set
            {
                MultipleRegressionPage.useCheckBox.Checked = value;
            }
        }

        public string MultipleRegressionFileName
        {
            get
            {
                // The getter reads the combo's Text rather than its SelectedItem, so it returns
                // whatever text the combo currently shows.
                return MultipleRegressionPage.fileComboBox.Text;
            }
            set
            {
                // Assignment delegates list building and selection to FillGeoDataFileCombo,
                // filtered here by the *.MRP pattern.
                FillGeoDataFileCombo(MultipleRegressionPage.fileComboBox, "*.MRP", value, false);
            }
        }

        public Dictionary<string, string> MultipleRegressionMetadata
        {
            get
            {
                return MultipleRegressionPage.metadataControl.Metadata;
            }
            set
            {
                MultipleRegressionPage.metadataControl.Metadata = value;
            }
        }

        // Grid datum parameters
        public bool DatumUsesGridFiles
        {
            get
            {
                return GridDatumPage.useCheckBox.Checked;
            }
            set
            {
                GridDatumPage.useCheckBox.Checked = value;
            }
        }

        public string GridDatumLatitudeFileName
        {
            get
            {
                return GridDatumPage.latitudeFileComboBox.Text;
            }
            set
            {
                // The latitude and longitude files both use the *.DGF pattern with the last
                // argument false, while the height file below passes true. What that flag changes
                // lies in FillGeoDataFileCombo.
                FillGeoDataFileCombo(GridDatumPage.latitudeFileComboBox, "*.DGF", value, false);
            }
        }

        public string GridDatumLongitudeFileName
        {
            get
            {
                return GridDatumPage.longitudeFileComboBox.Text;
            }
            set
            {
                FillGeoDataFileCombo(GridDatumPage.longitudeFileComboBox, "*.DGF", value, false);
            }
        }

        public string GridDatumHeightFileName
        {
            get
            {
                return GridDatumPage.heightFileComboBox.Text;
            }
            set
            {
                // This passes true, unlike the latitude and longitude files; the RTCM data file
                // passes true as well.
                FillGeoDataFileCombo(GridDatumPage.heightFileComboBox, "*.DGF", value, true);
            }
        }

        public Dictionary<string, string> GridDatumMetadata
        {
            get
            {
                return GridDatumPage.metadataControl.Metadata;
            }
            set
            {
                GridDatumPage.metadataControl.Metadata = value;
            }
        }

        // Rtcm datum parameters
        public bool DatumUsesRtcmBroadcast
        {
            // The RTCM broadcast flag is one more independent datum method check box, with its own
            // page and metadata.
            get
            {
                return RtcmDatumPage.useCheckBox.Checked;
            }
            set
            {
                RtcmDatumPage.useCheckBox.Checked = value;
            }
        }

        public string RtcmDataFileName
        {
            get
            {
                return RtcmDatumPage.rtcmDataFileComboBox.Text;
            }
            set
            {
                // RTCM data files are listed using the *.RTD pattern.
                FillGeoDataFileCombo(RtcmDatumPage.rtcmDataFileComboBox, "*.RTD", value, true);
            }
        }

        public Dictionary<string, string> RtcmDatumMetadata
        {
            get
            {
                return RtcmDatumPage.metadataControl.Metadata;
            }
            set
            {
                RtcmDatumPage.metadataControl.Metadata = value;
            }
        }

        // Ellipsoid
        public string EllipsoidName
        {
            // The ellipsoid name and export name are independent text boxes, like the datum's
            // pair.
            get
            {
                return EllipsoidPage.nameTextBox.Text;
            }
            set
            {
                EllipsoidPage.nameTextBox.Text = value;
            }
        }

        public string EllipsoidExportName
        {
            get
            {
                return EllipsoidPage.exportNameTextBox.Text;
            }
            set
            {
                EllipsoidPage.exportNameTextBox.Text = value;
            }
        }

        public Dictionary<string, string> EllipsoidMetadata
        {
            get
            {
                return EllipsoidPage.metadataControl.Metadata;
            }
            set
            {
                EllipsoidPage.metadataControl.Metadata = value;
            }
        }

        /// <summary>
        /// The semi-major axis, semi-minor axis, inverse flattening and eccentricity each have
        /// their own box. No consistency between them is enforced here, so the caller decides which
        /// of them define the ellipsoid.
        /// </summary>
        public string EllipsoidSemiMajorAxis
        {
            get
            {
                return EllipsoidPage.semiMajorAxisTextBox.Text;
            }
            set
            {
                EllipsoidPage.semiMajorAxisTextBox.Text = value;
            }
        }

        public string EllipsoidSemiMinorAxis
        {
            get
            {
                return EllipsoidPage.semiMinorAxisTextBox.Text;
            }
            set
            {
                EllipsoidPage.semiMinorAxisTextBox.Text = value;
            }
        }

        public string EllipsoidInverseFlattening
        {
            get
            {
                return EllipsoidPage.inverseFlatteningTextBox.Text;
            }
            set
            {
                EllipsoidPage.inverseFlatteningTextBox.Text = value;
            }
        }

        public string EllipsoidEccentricity
        {
            get
            {
                return EllipsoidPage.eccentricityTextBox.Text;
            }
            set
            {
                EllipsoidPage.eccentricityTextBox.Text = value;
            }
        }

        // Grid geoid
        public string GridGeoidName
        {
            // The grid geoid fields live on GridGeoidPage, separate from the site geoid combo that
            // only selects among existing geoid records.
            get
            {
                return GridGeoidPage.nameTextBox.Text;
            }
            set
            {
                GridGeoidPage.nameTextBox.Text = value;
            }
        }

        public string GridGeoidExportName
        {
            get
            {
                return GridGeoidPage.exportNameTextBox.Text;
            }
            set
            {
                GridGeoidPage.exportNameTextBox.Text = value;
            }
        }

        public Dictionary<string, string> GridGeoidMetadata
        {
            get
            {
                return GridGeoidPage.metadataControl.Metadata;
            }
            set
            {
                GridGeoidPage.metadataControl.Metadata = value;
            }
        }

        public string GridGeoidFileName
        {
            get
            {
                return GridGeoidPage.fileComboBox.Text;
            }
            set
            {
                // Grid geoid files use the *.GGF pattern and the false flag, like the multiple
                // regression file.
                FillGeoDataFileCombo(GridGeoidPage.fileComboBox, "*.GGF", value, false);
            }
        }

        // Calibrated geoid
        public string CalibratedGeoidName
        {
            // The calibrated geoid fields, like the grid geoid's, are edited on their own page and
            // returned as typed text.
            get
            {
                return CalibratedGeoidPage.nameTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.nameTextBox.Text = value;
            }
        }

        public string CalibratedGeoidExportName
        {
            get
            {
                return CalibratedGeoidPage.exportNameTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.exportNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// The origin takes X, Y and Z, while the remaining calibrated values on the page are a Z
        /// translation, X and Y rotations and a scale factor.
        /// </summary>
        public string CalibratedGeoidOriginX
        {
            get
            {
                return CalibratedGeoidPage.xOriginTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.xOriginTextBox.Text = value;
            }
        }

        public string CalibratedGeoidOriginY
        {
            get
            {
                return CalibratedGeoidPage.yOriginTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.yOriginTextBox.Text = value;
            }
        }

        public string CalibratedGeoidOriginZ
        {
            get
            {
                return CalibratedGeoidPage.zOriginTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.zOriginTextBox.Text = value;
            }
        }

        public string CalibratedGeoidTranslationZ
        {
            get
            {
                return CalibratedGeoidPage.zTranslationTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.zTranslationTextBox.Text = value;
            }
        }

        public string CalibratedGeoidRotationX
        {
            get
            {
                return CalibratedGeoidPage.xRotationTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.xRotationTextBox.Text = value;
            }
        }

        public string CalibratedGeoidRotationY
        {
            get
            {
                return CalibratedGeoidPage.yRotationTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.yRotationTextBox.Text = value;
            }
        }

        /// <summary>
        /// The calibrated scale factor is text, like every other calibrated geoid value, so an
        /// empty box reads back as an empty string.
        /// </summary>
        public string CalibratedGeoidScaleFactor
        {
            get
            {
                return CalibratedGeoidPage.scaleFactorTextBox.Text;
            }
            set
            {
                CalibratedGeoidPage.scaleFactorTextBox.Text = value;
            }
        }

        // Miscellaneous
        public List<CSDefinitionError> Errors
        {
            get
            {
                // This returns the stored list itself, not a copy. Changes a caller makes to it in
                // place go straight into the form's field without this property calling
                // ReportErrors.
                return this.errors;
            }
            set
            {
                // The reference is stored before ReportErrors runs, so the report sees the new
                // list. A null assignment is stored as is and reaches ReportErrors too.
                this.errors = value;

                this.ReportErrors();
            }
        }
        #endregion
    }
    #endregion
}
