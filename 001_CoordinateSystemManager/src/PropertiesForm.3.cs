/*
 * Presents a coordinate-system definition's zone and site properties as view properties, each
 * backed by controls on the form's tab pages. Getters read the current control state. Setters
 * clear a combo box, rebuild its items from presenter collections or from every member of an enum,
 * and then select the item that matches the given value. Enum-backed combos map between members
 * and display strings through lookup tables such as projectionMethodStrings. Several setters
 * filter by another property's current selection, so order matters: ZoneDatumName before
 * ZoneDatum, ZoneGeoidMethod before ZoneGeoidModel, SiteGroup before SiteZone, and SiteDatumName
 * before SiteDatum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Core.CSD;
using Brimeto.Core.CSDUI.MVP;
using CoordinateSystemManager.Properties;

namespace CoordinateSystemManager
{
  public partial class PropertiesForm : Form, ICSDefinitionViewer
  {
    #region Zone properties

    #region Datum

    /// <summary>
    /// The getter returns the Datum of the selected NamedDatumMethod, or null when nothing is
    /// selected. The setter lists only the presenter's datums whose Name equals ZoneDatumName, so
    /// that name must already be set. The match uses == on an interface type, which is reference
    /// equality. A datum that is equal in content but is a different object is therefore listed but
    /// not selected. SiteDatum instead matches on Type.
    /// </summary>
    public IDatumRecord ZoneDatum
    {
      get
      {
        if (ZonePage.datumMethodComboBox.SelectedItem != null)
          return ((NamedDatumMethod)ZonePage.datumMethodComboBox.SelectedItem).Datum;
        return null;
      }
      set
      {
        var combo = ZonePage.datumMethodComboBox;

        combo.Items.Clear();
        NamedDatumMethod ndm;
        NamedDatumMethod mappedDatum = null;

        foreach (var datum in presenter.Datums)
          if (datum.Name == ZoneDatumName)
          {
            ndm = new NamedDatumMethod(datum);
            if (datum == value)
              mappedDatum = ndm;
            combo.Items.Add(ndm);
          }

        // If value is not among the listed objects, nothing is selected, because Items.Clear has
        // already dropped the previous selection.
        if (mappedDatum != null)
          combo.SelectedItem = mappedDatum;

        // When no datum has the current name, a single placeholder wrapping null is added and
        // selected, so the combo is never left empty. The getter then returns that placeholder's
        // Datum instead of taking its own null branch.
        if (combo.Items.Count == 0)
        {
          ndm = new NamedDatumMethod(null);
          combo.Items.Add(ndm);
          combo.SelectedItem = ndm;
        }
      }
    }

    #endregion

    #region Projection

    /// <summary>
    /// The getter does a reverse lookup: it scans projectionMethodStrings for the entry whose
    /// display string equals the selected item. It returns Undefined when nothing is selected or no
    /// string matches. If two members share a string, the first one found wins. The setter indexes
    /// the table for every enum member, in Enum.GetValues order, so each member needs an entry
    /// there as well as the selected value.
    /// </summary>
    public ProjectionMethod ProjectionMethod
    {
      get
      {
        foreach (KeyValuePair<ProjectionMethod, string> x in projectionMethodStrings)
          if (x.Value == (string)ProjectionPage.projectionComboBox.SelectedItem)
            return x.Key;
        return ProjectionMethod.Undefined;
      }
      set
      {
        ProjectionPage.projectionComboBox.Items.Clear();
        foreach (ProjectionMethod pm in Enum.GetValues(typeof(ProjectionMethod)))
          ProjectionPage.projectionComboBox.Items.Add(projectionMethodStrings[pm]);
        ProjectionPage.projectionComboBox.SelectedItem = projectionMethodStrings[value];
      }
    }

    /// <summary>
    /// The getter returns the stored flags and never reads the controls back. Every set immediately
    /// reapplies visibility through ShowHideParams.
    /// </summary>
    public ProjectionParam VisibleParams
    {
      get
      {
        return visibleParams;
      }
      set
      {
        visibleParams = value;
        ShowHideParams();
      }
    }

    /// <summary>
    /// Each label and its input control share one chained assignment, so both always get the same
    /// visibility from a single flag. For example, VisibleParams = FalseEasting | FalseNorthing
    /// shows only those two pairs and hides the other twenty-three. The projection, south-azimuth
    /// and positive-direction combos are not touched here.
    /// </summary>
    private void ShowHideParams()
    {
      ProjectionPage.areaComboBox.Visible = ProjectionPage.areaLabel.Visible = VisibleParams.HasFlag(ProjectionParam.Area);
      ProjectionPage.azimuthLabel.Visible = ProjectionPage.azimuthTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.AzimuthAngle);
      ProjectionPage.azimuthOriginComboBox.Visible = ProjectionPage.azimuthOriginLabel.Visible = VisibleParams.HasFlag(ProjectionParam.AzimuthOrigin);
      ProjectionPage.centralLatitudeLabel.Visible = ProjectionPage.centralLatitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.CentralLatitude);
      ProjectionPage.centralLongitudeLabel.Visible = ProjectionPage.centralLongitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.CentralLongitude);
      ProjectionPage.eastGridComboBox.Visible = ProjectionPage.eastGridLabel.Visible = VisibleParams.HasFlag(ProjectionParam.EastGridFile);
      ProjectionPage.elevationLabel.Visible = ProjectionPage.elevationTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Elevation);
      ProjectionPage.falseEastingLabel.Visible = ProjectionPage.falseEastingTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.FalseEasting);
      ProjectionPage.falseNorthingLabel.Visible = ProjectionPage.falseNorthingTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.FalseNorthing);
      ProjectionPage.ferroConstantLabel.Visible = ProjectionPage.ferroConstantTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.FerroConstant);
      ProjectionPage.gridFileComboBox.Visible = ProjectionPage.gridFileLabel.Visible = VisibleParams.HasFlag(ProjectionParam.GridFile);
      ProjectionPage.heightLabel.Visible = ProjectionPage.heightTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Height);
      ProjectionPage.northGridComboBox.Visible = ProjectionPage.northGridLabel.Visible = VisibleParams.HasFlag(ProjectionParam.NorthGridFile);
      ProjectionPage.originLocationComboBox.Visible = ProjectionPage.originLocationLabel.Visible = VisibleParams.HasFlag(ProjectionParam.OriginLocation);
      ProjectionPage.parallel1Label.Visible = ProjectionPage.parallel1TextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Parallel1);
      ProjectionPage.parallel2Label.Visible = ProjectionPage.parallel2TextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Parallel2);
      ProjectionPage.point1LatitudeLabel.Visible = ProjectionPage.point1LatitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Point1Latitude);
      ProjectionPage.point1LongitudeLabel.Visible = ProjectionPage.point1LongitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Point1Longitude);
      ProjectionPage.point2LatitudeLabel.Visible = ProjectionPage.point2LatitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Point2Latitude);
      ProjectionPage.point2LongitudeLabel.Visible = ProjectionPage.point2LongitudeTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Point2Longitude);
      ProjectionPage.poleComboBox.Visible = ProjectionPage.poleLabel.Visible = VisibleParams.HasFlag(ProjectionParam.Pole);
      ProjectionPage.rectifiedCoordinatesComboBox.Visible = ProjectionPage.rectifiedCoordinatesLabel.Visible = VisibleParams.HasFlag(ProjectionParam.RectifiedCoordinates);
      ProjectionPage.rotationLabel.Visible = ProjectionPage.rotationTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.Rotation);
      ProjectionPage.scaleFactorLabel.Visible = ProjectionPage.scaleFactorTextBox.Visible = VisibleParams.HasFlag(ProjectionParam.ScaleFactor);
      ProjectionPage.snakeGridFileComboBox.Visible = ProjectionPage.snakeGridFileLabel.Visible = VisibleParams.HasFlag(ProjectionParam.SnakeGridFile);
    }

    /// <summary>
    /// The getter returns true only when the selected item equals Resources.Yes; any other
    /// selection, or none, gives false. The setter rebuilds exactly two items, No then Yes, and
    /// selects one of them.
    /// </summary>
    public bool SouthAzimuth
    {
      get
      {
        return Resources.Yes.Equals(ProjectionPage.southAzimuthComboBox.SelectedItem);
      }
      set
      {
        ProjectionPage.southAzimuthComboBox.Items.Clear();
        ProjectionPage.southAzimuthComboBox.Items.Add(Resources.No);
        ProjectionPage.southAzimuthComboBox.Items.Add(Resources.Yes);
        ProjectionPage.southAzimuthComboBox.SelectedItem = value ? Resources.Yes : Resources.No;
      }
    }

    /// <summary>
    /// Uses the same reverse-lookup pattern as ProjectionMethod, over axisOrientationStrings. An
    /// unmatched or empty selection gives AxisOrientation.Undefined. The setter needs an entry for
    /// every AxisOrientation member.
    /// </summary>
    public AxisOrientation PositiveDirection
    {
      get
      {
        foreach (KeyValuePair<AxisOrientation, string> x in axisOrientationStrings)
          if (x.Value == (string)ProjectionPage.positiveDirectionComboBox.SelectedItem)
            return x.Key;
        return AxisOrientation.Undefined;
      }
      set
      {
        ProjectionPage.positiveDirectionComboBox.Items.Clear();
        foreach (AxisOrientation ao in Enum.GetValues(typeof(AxisOrientation)))
          ProjectionPage.positiveDirectionComboBox.Items.Add(axisOrientationStrings[ao]);
        ProjectionPage.positiveDirectionComboBox.SelectedItem = axisOrientationStrings[value];
      }
    }

    /// <summary>
    /// This property and the other string properties below pass text straight to and from their
    /// text boxes. Nothing here parses, validates or trims the values.
    /// </summary>
    public string CentralLatitude
    {
      get
      {
        return ProjectionPage.centralLatitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.centralLatitudeTextBox.Text = value;
      }
    }

    public string CentralLongitude
    {
      get
      {
        return ProjectionPage.centralLongitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.centralLongitudeTextBox.Text = value;
      }
    }

    public string FalseNorthing
    {
      get
      {
        return ProjectionPage.falseNorthingTextBox.Text;
      }
      set
      {
        ProjectionPage.falseNorthingTextBox.Text = value;
      }
    }

    public string FalseEasting
    {
      get
      {
        return ProjectionPage.falseEastingTextBox.Text;
      }
      set
      {
        ProjectionPage.falseEastingTextBox.Text = value;
      }
    }

    public string ScaleFactor
    {
      get
      {
        return ProjectionPage.scaleFactorTextBox.Text;
      }
      set
      {
        ProjectionPage.scaleFactorTextBox.Text = value;
      }
    }

    public string Parallel1
    {
      get
      {
        return ProjectionPage.parallel1TextBox.Text;
      }
      set
      {
        ProjectionPage.parallel1TextBox.Text = value;
      }
    }

    public string Parallel2
    {
      get
      {
        return ProjectionPage.parallel2TextBox.Text;
      }
      set
      {
        ProjectionPage.parallel2TextBox.Text = value;
      }
    }

    /// <summary>
    /// Uses the same reverse-lookup pattern, over DenmarkAreaStrings, with Undefined as the
    /// fallback. The combo is shown only when VisibleParams includes the Area flag.
    /// </summary>
    public DenmarkArea Area
    {
      get
      {
        foreach (KeyValuePair<DenmarkArea, string> x in DenmarkAreaStrings)
          if (x.Value == (string)ProjectionPage.areaComboBox.SelectedItem)
            return x.Key;
        return DenmarkArea.Undefined;
      }
      set
      {
        ProjectionPage.areaComboBox.Items.Clear();
        foreach (DenmarkArea area in Enum.GetValues(typeof(DenmarkArea)))
          ProjectionPage.areaComboBox.Items.Add(DenmarkAreaStrings[area]);
        ProjectionPage.areaComboBox.SelectedItem = DenmarkAreaStrings[value];
      }
    }

    /// <summary>
    /// The getter reads the combo's Text rather than its SelectedItem, so a typed name that is not
    /// in the list comes back unchanged. The setter hands filling and selection to
    /// FillGeoDataFileCombo with the *.PJG pattern and false as its last argument.
    /// </summary>
    public string GridFile
    {
      get
      {
        return ProjectionPage.gridFileComboBox.Text;
      }
      set
      {
        FillGeoDataFileCombo(ProjectionPage.gridFileComboBox, "*.PJG", value, false);
      }
    }

    /// <summary>
    /// Same shape as GridFile, but with the *.DAT pattern and the snake grid combo.
    /// </summary>
    public string SnakeGridFile
    {
      get
      {
        return ProjectionPage.snakeGridFileComboBox.Text;
      }
      set
      {
        FillGeoDataFileCombo(ProjectionPage.snakeGridFileComboBox, "*.DAT", value, false);
      }
    }

    public string Azimuth
    {
      get
      {
        return ProjectionPage.azimuthTextBox.Text;
      }
      set
      {
        ProjectionPage.azimuthTextBox.Text = value;
      }
    }

    /// <summary>
    /// NorthGrid and EastGrid both use the *.PGF pattern, so both combos are filled from the same
    /// kind of file.
    /// </summary>
    public string NorthGrid
    {
      get
      {
        return ProjectionPage.northGridComboBox.Text;
      }
      set
      {
        FillGeoDataFileCombo(ProjectionPage.northGridComboBox, "*.PGF", value, false);
      }
    }

    public string EastGrid
    {
      get
      {
        return ProjectionPage.eastGridComboBox.Text;
      }
      set
      {
        FillGeoDataFileCombo(ProjectionPage.eastGridComboBox, "*.PGF", value, false);
      }
    }

    /// <summary>
    /// Only two states exist. Any selection other than Resources.EquatorOrigin, including no
    /// selection, reads as CenterOfProjection. Likewise, any value other than Origin.Equator
    /// selects the centre-of-projection item.
    /// </summary>
    public Origin AzimuthOrigin
    {
      get
      {
        return Resources.EquatorOrigin.Equals(ProjectionPage.azimuthOriginComboBox.SelectedItem) ? Origin.Equator : Origin.CenterOfProjection;
      }
      set
      {
        ProjectionPage.azimuthOriginComboBox.Items.Clear();
        ProjectionPage.azimuthOriginComboBox.Items.Add(Resources.EquatorOrigin);
        ProjectionPage.azimuthOriginComboBox.Items.Add(Resources.CenterOfProjectionOrigin);
        ProjectionPage.azimuthOriginComboBox.SelectedItem = value == Origin.Equator ? Resources.EquatorOrigin : Resources.CenterOfProjectionOrigin;
      }
    }

    /// <summary>
    /// Like the other text properties, this only passes text to and from ferroConstantTextBox. It
    /// is visible only when VisibleParams includes FerroConstant.
    /// </summary>
    public string FerroConstant
    {
      get
      {
        return ProjectionPage.ferroConstantTextBox.Text;
      }
      set
      {
        ProjectionPage.ferroConstantTextBox.Text = value;
      }
    }

    /// <summary>
    /// The four point coordinate properties pass text without parsing. Each pair of controls is
    /// shown only when its own Point flag is set.
    /// </summary>
    public string Point1Latitude
    {
      get
      {
        return ProjectionPage.point1LatitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.point1LatitudeTextBox.Text = value;
      }
    }

    public string Point1Longitude
    {
      get
      {
        return ProjectionPage.point1LongitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.point1LongitudeTextBox.Text = value;
      }
    }

    public string Point2Latitude
    {
      get
      {
        return ProjectionPage.point2LatitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.point2LatitudeTextBox.Text = value;
      }
    }

    public string Point2Longitude
    {
      get
      {
        return ProjectionPage.point2LongitudeTextBox.Text;
      }
      set
      {
        ProjectionPage.point2LongitudeTextBox.Text = value;
      }
    }

    /// <summary>
    /// Follows the same two-state mapping as AzimuthOrigin, applied to the separate
    /// originLocationComboBox.
    /// </summary>
    public Origin OriginLocation
    {
      get
      {
        return Resources.EquatorOrigin.Equals(ProjectionPage.originLocationComboBox.SelectedItem) ? Origin.Equator : Origin.CenterOfProjection;
      }
      set
      {
        ProjectionPage.originLocationComboBox.Items.Clear();
        ProjectionPage.originLocationComboBox.Items.Add(Resources.EquatorOrigin);
        ProjectionPage.originLocationComboBox.Items.Add(Resources.CenterOfProjectionOrigin);
        ProjectionPage.originLocationComboBox.SelectedItem = value == Origin.Equator ? Resources.EquatorOrigin : Resources.CenterOfProjectionOrigin;
      }
    }

    /// <summary>
    /// Follows the same Yes/No pattern as SouthAzimuth. Only an explicit Yes reads as true.
    /// </summary>
    public bool RectifiedCoordinates
    {
      get
      {
        return Resources.Yes.Equals(ProjectionPage.rectifiedCoordinatesComboBox.SelectedItem);
      }
      set
      {
        ProjectionPage.rectifiedCoordinatesComboBox.Items.Clear();
        ProjectionPage.rectifiedCoordinatesComboBox.Items.Add(Resources.No);
        ProjectionPage.rectifiedCoordinatesComboBox.Items.Add(Resources.Yes);
        ProjectionPage.rectifiedCoordinatesComboBox.SelectedItem = value ? Resources.Yes : Resources.No;
      }
    }

    /// <summary>
    /// The name differs from its control: this text is held in heightTextBox, which the Height flag
    /// shows and hides.
    /// </summary>
    public string EllipsoidHeight
    {
      get
      {
        return ProjectionPage.heightTextBox.Text;
      }
      set
      {
        ProjectionPage.heightTextBox.Text = value;
      }
    }

    public string Elevation
    {
      get
      {
        return ProjectionPage.elevationTextBox.Text;
      }
      set
      {
        ProjectionPage.elevationTextBox.Text = value;
      }
    }

    public string Rotation
    {
      get
      {
        return ProjectionPage.rotationTextBox.Text;
      }
      set
      {
        ProjectionPage.rotationTextBox.Text = value;
      }
    }

    /// <summary>
    /// North is the default. Anything other than a selected Resources.South, including no
    /// selection, reads as North. Any value other than South selects the North item.
    /// </summary>
    public EarthPole Pole
    {
      get
      {
        return Resources.South.Equals(ProjectionPage.poleComboBox.SelectedItem) ? EarthPole.South : EarthPole.North;
      }
      set
      {
        ProjectionPage.poleComboBox.Items.Clear();
        ProjectionPage.poleComboBox.Items.Add(Resources.North);
        ProjectionPage.poleComboBox.Items.Add(Resources.South);
        ProjectionPage.poleComboBox.SelectedItem = value == EarthPole.South ? Resources.South : Resources.North;
      }
    }

    #endregion

    #region Shift Grid

    /// <summary>
    /// Uses the *.SGF pattern. It passes true as the last argument of FillGeoDataFileCombo, where
    /// all the projection file combos pass false.
    /// </summary>
    public string ZoneShiftGrid
    {
      get
      {
        return ShiftGridPage.shiftGridFileComboBox.Text;
      }
      set
      {
        FillGeoDataFileCombo(ShiftGridPage.shiftGridFileComboBox, "*.SGF", value, true);
      }
    }

    #endregion

    #region Geoid

    /// <summary>
    /// Uses the same reverse lookup as the other enum combos. The fallback here is NoGeoid, so an
    /// empty or unmatched selection reads as having no geoid.
    /// </summary>
    public GeoidMethod ZoneGeoidMethod
    {
      get
      {
        foreach (KeyValuePair<GeoidMethod, string> x in geoidMethodStrings)
          if (x.Value == (string)ZoneGeoidPage.geoidMethodComboBox.SelectedItem)
            return x.Key;
        return GeoidMethod.NoGeoid;
      }
      set
      {
        ZoneGeoidPage.geoidMethodComboBox.Items.Clear();
        foreach (GeoidMethod gm in Enum.GetValues(typeof(GeoidMethod)))
          ZoneGeoidPage.geoidMethodComboBox.Items.Add(geoidMethodStrings[gm]);
        ZoneGeoidPage.geoidMethodComboBox.SelectedItem = geoidMethodStrings[value];
      }
    }

    /// <summary>
    /// The record type offered depends on ZoneGeoidMethod, so the method must be set first; any
    /// method other than Grid or Calibrated leaves the combo empty.
    /// </summary>
    public IGeoidRecord ZoneGeoidModel
    {
      get
      {
        if (ZoneGeoidPage.geoidModelComboBox.SelectedItem != null)
          return ((NamedGeoid)ZoneGeoidPage.geoidModelComboBox.SelectedItem).Geoid;
        return null;
      }
      set
      {
        var combo = ZoneGeoidPage.geoidModelComboBox;

        combo.Items.Clear();
        NamedGeoid nr;
        NamedGeoid mappedRecord = null;

        // Grid maps to csdGeoidGSD and Calibrated maps to csdGeoidGSDV5. Any other method leaves
        // csdUndefined, so the combo stays empty and the getter returns null.
        csdRecordTypes geoidType = csdRecordTypes.csdUndefined;
        if (ZoneGeoidMethod == GeoidMethod.Grid)
          geoidType = csdRecordTypes.csdGeoidGSD;
        if (ZoneGeoidMethod == GeoidMethod.Calibrated)
          geoidType = csdRecordTypes.csdGeoidGSDV5;

        if (geoidType != csdRecordTypes.csdUndefined)
        {
          // Records are matched by Name, not by reference, so a value from another source can
          // still be selected. If several records of the same type share that name, the last one
          // listed is selected.
          foreach (var geoid in presenter.Geoids)
            if (geoid.Type == geoidType)
            {
              nr = new NamedGeoid(geoid);
              if (value != null && geoid.Name == value.Name)
                mappedRecord = nr;
              combo.Items.Add(nr);
            }

          if (mappedRecord != null)
            combo.SelectedItem = mappedRecord;
        }
      }
    }

    /// <summary>
    /// This property is set-only, so the view never reads the geoid grid file name back from
    /// gridFileTextBox.
    /// </summary>
    public string ZoneGeoidFile
    {
      set
      {
        ZoneGeoidPage.gridFileTextBox.Text = value;
      }
    }

    /// <summary>
    /// Separation is passed as raw text and is not parsed here.
    /// </summary>
    public string ZoneGeoidSeparation
    {
      get
      {
        return ZoneGeoidPage.separationTextBox.Text;
      }
      set
      {
        ZoneGeoidPage.separationTextBox.Text = value;
      }
    }

    #endregion

    #endregion

    #region Site properties

    #region General

    /// <summary>
    /// SiteName and SiteExportName pass text to and from their text boxes unchanged.
    /// </summary>
    public string SiteName
    {
      get
      {
        return SitePage.nameTextBox.Text;
      }
      set
      {
        SitePage.nameTextBox.Text = value;
      }
    }

    public string SiteExportName
    {
      get
      {
        return SitePage.exportNameTextBox.Text;
      }
      set
      {
        SitePage.exportNameTextBox.Text = value;
      }
    }

    /// <summary>
    /// Every zone group from the presenter is listed, with no filtering. The selection is matched
    /// by Name, and a later group with the same name replaces an earlier match. A null value, or a
    /// name not in the list, leaves nothing selected, and the getter then returns null.
    /// </summary>
    public IZoneGroupRecord SiteGroup
    {
      get
      {
        if (SitePage.groupComboBox.SelectedItem != null)
          return ((NamedGroup)SitePage.groupComboBox.SelectedItem).Group;
        return null;
      }
      set
      {
        var combo = SitePage.groupComboBox;

        combo.Items.Clear();
        NamedGroup nr;
        NamedGroup mappedGroup = null;

        foreach (var zoneGroup in presenter.ZoneGroups)
        {
          nr = new NamedGroup(zoneGroup);
          if (value != null && zoneGroup.Name == value.Name)
            mappedGroup = nr;
          combo.Items.Add(nr);
        }

        if (mappedGroup != null)
          combo.SelectedItem = mappedGroup;
      }
    }

    /// <summary>
    /// The list comes from presenter.Zones(SiteGroup), the group currently selected, so SiteGroup
    /// must be set first. Every record returned must implement IZoneRecord, because each one is
    /// cast before being wrapped. The selection is matched by Name.
    /// </summary>
    public IZoneRecord SiteZone
    {
      get
      {
        if (SitePage.zoneComboBox.SelectedItem != null)
          return ((NamedZone)SitePage.zoneComboBox.SelectedItem).Zone;
        return null;
      }
      set
      {
        var combo = SitePage.zoneComboBox;
        combo.Items.Clear();
        NamedZone nr;
        NamedZone mappedZone = null;

        foreach (ICoordinateSystemRecord x in presenter.Zones(SiteGroup))
        {
          var r = (IZoneRecord)x;
          nr = new NamedZone(r);
          if (value != null && r.Name == value.Name)
            mappedZone = nr;
          combo.Items.Add(nr);
        }

        if (mappedZone != null)
          combo.SelectedItem = mappedZone;

        // Both notifications fire on every set, even when the chosen zone has not changed. The
        // datum defaults are notified before the geoid defaults.
        presenter.OnSiteDatumDefaultsChange();
        presenter.OnSiteGeoidDefaultsChange();
      }
    }

    /// <summary>
    /// Toggles one group of site controls per call. Check boxes and combos use Enabled, while text
    /// boxes use ReadOnly, so their text can still be selected while editing is blocked. A
    /// SiteParams value not listed in the switch changes nothing. The Geoid case leaves the geoid
    /// use-defaults check box alone.
    /// </summary>
    public void EnableParams(SiteParams parameters, bool enabled)
    {
      switch (parameters)
      {
        case SiteParams.Datum:
          SiteDatumPage.useDefaultsCheckBox.Enabled = enabled;
          break;
        case SiteParams.DatumNameMethod:
          SiteDatumPage.datumNameComboBox.Enabled = enabled;
          SiteDatumPage.datumMethodComboBox.Enabled = enabled;
          break;
        case SiteParams.Geoid:
          SiteGeoidPage.geoidMethodComboBox.Enabled = enabled;
          SiteGeoidPage.geoidModelComboBox.Enabled = enabled;
          SiteGeoidPage.separationTextBox.ReadOnly = !enabled;
          break;
        case SiteParams.HorizontalAdjustment:
          HorizontalAdjustmentPage.northOriginTextBox.ReadOnly = !enabled;
          HorizontalAdjustmentPage.eastOriginTextBox.ReadOnly = !enabled;
          HorizontalAdjustmentPage.rotationTextBox.ReadOnly = !enabled;
          HorizontalAdjustmentPage.northTranslationTextBox.ReadOnly = !enabled;
          HorizontalAdjustmentPage.eastTranslationTextBox.ReadOnly = !enabled;
          HorizontalAdjustmentPage.scaleFactorTextBox.ReadOnly = !enabled;
          break;
        case SiteParams.VerticalAdjustment:
          VerticalAdjustmentPage.northOriginTextBox.ReadOnly = !enabled;
          VerticalAdjustmentPage.eastOriginTextBox.ReadOnly = !enabled;
          VerticalAdjustmentPage.constantTextBox.ReadOnly = !enabled;
          VerticalAdjustmentPage.northSlopeTextBox.ReadOnly = !enabled;
          VerticalAdjustmentPage.eastSlopeTextBox.ReadOnly = !enabled;
          break;
        case SiteParams.GlobalAdjustment:
          GlobalAdjustmentPage.xTranslationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.yTranslationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.zTranslationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.xRotationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.yRotationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.zRotationTextBox.ReadOnly = !enabled;
          GlobalAdjustmentPage.scaleFactorTextBox.ReadOnly = !enabled;
          break;
        case SiteParams.Location:
          SiteLocationPage.latitudeTextBox.ReadOnly = !enabled;
          SiteLocationPage.longitudeTextBox.ReadOnly = !enabled;
          SiteLocationPage.heightTextBox.ReadOnly = !enabled;
          break;
        case SiteParams.GridDerived:
          SiteLocationPage.scaleFactorTextBox.ReadOnly = !enabled;
          SiteLocationPage.falseNorthingTextBox.ReadOnly = !enabled;
          SiteLocationPage.falseEastingTextBox.ReadOnly = !enabled;
          break;
      }
    }

    #endregion

    #region Site Datum

    /// <summary>
    /// Setting Checked from code may raise the check box's CheckedChanged event, the same as a user
    /// click.
    /// </summary>
    public bool SiteDatumUseDefaults
    {
      get
      {
        return SiteDatumPage.useDefaultsCheckBox.Checked;
      }
      set
      {
        SiteDatumPage.useDefaultsCheckBox.Checked = value;
      }
    }

    /// <summary>
    /// The list holds each distinct datum name once; the Contains check skips repeats. The given
    /// value is added if it is missing, so selecting it always succeeds. For example, a name that
    /// no datum carries still appears and is selected. The getter returns the combo's Text, which
    /// may be typed.
    /// </summary>
    public string SiteDatumName
    {
      get
      {
        return SiteDatumPage.datumNameComboBox.Text;
      }
      set
      {
        var combo = SiteDatumPage.datumNameComboBox;
        combo.Items.Clear();

        foreach (IDatumRecord datum in presenter.Datums)
          if (!combo.Items.Contains(datum.Name))
            combo.Items.Add(datum.Name);

        if (!combo.Items.Contains(value))
          combo.Items.Add(value);
        combo.SelectedItem = value;
      }
    }

    /// <summary>
    /// Datums are filtered by the current SiteDatumName, so set that first. The selection is
    /// matched on Type rather than by reference. value is dereferenced whenever any datum has that
    /// name. When several datums share both name and type, the last one is selected. Unlike
    /// ZoneDatum, no placeholder is added when the list ends up empty.
    /// </summary>
    public IDatumRecord SiteDatum
    {
      get
      {
        if (SiteDatumPage.datumMethodComboBox.SelectedItem != null)
          return ((NamedDatumMethod)SiteDatumPage.datumMethodComboBox.SelectedItem).Datum;
        return null;
      }
      set
      {
        var combo = SiteDatumPage.datumMethodComboBox;

        combo.Items.Clear();
        NamedDatumMethod ndm;
        NamedDatumMethod mappedDatum = null;

        foreach (var datum in presenter.Datums)
          if (datum.Name == SiteDatumName)
          {
            ndm = new NamedDatumMethod(datum);
            if (datum.Type == value.Type)
              mappedDatum = ndm;
            combo.Items.Add(ndm);
          }

        if (mappedDatum != null)
          combo.SelectedItem = mappedDatum;
      }
    }

    #endregion

    #region Site Geoid

    /// <summary>
    /// Mirrors SiteDatumUseDefaults, but for the check box on the site geoid page.
    /// </summary>
    public bool SiteGeoidUseDefaults
    {
      get
      {
        return SiteGeoidPage.useDefaultsCheckBox.Checked;
      }
      set
      {
        SiteGeoidPage.useDefaultsCheckBox.Checked = value;
      }
    }

    /// <summary>
    /// Mirrors ZoneGeoidMethod on the site geoid page, using the same geoidMethodStrings table and
    /// the same NoGeoid fallback.
    /// </summary>
    public GeoidMethod SiteGeoidMethod
    {
      get
      {
        foreach (KeyValuePair<GeoidMethod, string> x in geoidMethodStrings)
          if (x.Value == (string)SiteGeoidPage.geoidMethodComboBox.SelectedItem)
            return x.Key;
        return GeoidMethod.NoGeoid;
      }
      set
      {
        SiteGeoidPage.geoidMethodComboBox.Items.Clear();
        foreach (GeoidMethod gm in Enum.GetValues(typeof(GeoidMethod)))
          SiteGeoidPage.geoidMethodComboBox.Items.Add(geoidMethodStrings[gm]);
        SiteGeoidPage.geoidMethodComboBox.SelectedItem = geoidMethodStrings[value];
      }
    }

    #endregion
    #endregion
  }
}
