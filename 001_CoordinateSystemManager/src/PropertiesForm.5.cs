/*
 * Shows the presenter's current definition errors on the form's input controls through one
 * WinForms ErrorProvider, and moves the page list to a page that holds a failing field.
 * ReportErrors goes through the parts flagged in VisibleParts in a fixed order: group, zone, site,
 * site adjustment parameters, datum and its method pages, ellipsoid, grid geoid, then calibrated
 * geoid. For each control it either sets a message built from a resource string and the
 * presenter's Min/Max limits, or clears the message with an empty string. Most sections assign
 * pageListBox.SelectedItem on their own, so the last section in that order that has an error
 * decides which page is left showing. The method reads state shared with the rest of the partial
 * form (Errors, VisibleParts, presenter, datumMethodStrings) and does nothing while ignoreError is
 * set.
 */
using System;
using System.Windows.Forms;
using Brimeto.Core.CSDUI.MVP;
using Brimeto.Core.CSD;

namespace CoordinateSystemManager
{
    public partial class PropertiesForm : Form, ICSDefinitionViewer
    {

        // reflects the static errors to the View
        private void ReportErrors()
        {
            // While ignoreError is true the method returns before touching any control. Every
            // icon, message and page selection left by an earlier call stays as it was, and this
            // method never resets the flag itself.
            if (ignoreError)
            {
                return;
            }

            // New converters are made on each call. They only turn the presenter's angle limits
            // into text through ConvertToString for the latitude and longitude messages. Plain
            // numeric limits skip them and go straight to string.Format.
            LatitudeConverter latitudeConverter = new LatitudeConverter();
            LongitudeConverter longitudeConverter = new LongitudeConverter();

            // group
            if (VisibleParts.HasFlag(CSDefinitionPart.GroupGuid))
            {
                // Every SetError below follows this pattern. When Errors holds the matching
                // CSDefinitionError, the control gets a message. Otherwise it gets string.Empty,
                // which ErrorProvider treats as clearing the icon, so a field the user has since
                // corrected loses its mark on the next call. For example, with MaxNameLength 32
                // and GroupName in Errors, the name box shows InvalidNameFormat formatted with 32
                // as its only argument.
                errorProvider.SetError(GroupPage.nameTextBox, Errors.Contains(CSDefinitionError.GroupName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                // Export names use the same MaxNameLength limit as names. The group section has no
                // page-selection step, so a group error marks its field but leaves the page list
                // as the later sections set it, or unchanged if none of them do.
                errorProvider.SetError(GroupPage.exportNameTextBox, Errors.Contains(CSDefinitionError.GroupExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
            }


            // zone
            if (VisibleParts.HasFlag(CSDefinitionPart.ZoneGuid))
            {
                
                // The zone section covers three pages: parameters, projection and geoid. Each
                // sub-block first sets or clears its fields, then moves the page list if any of
                // its errors are present, so later sub-blocks override earlier ones.
                errorProvider.SetError(ZonePage.nameTextBox, Errors.Contains(CSDefinitionError.ZoneName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(ZonePage.exportNameTextBox, Errors.Contains(CSDefinitionError.ZoneExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
                // Datum name and datum method each have a combo box and a fixed message. Neither
                // message takes format arguments.
                errorProvider.SetError(ZonePage.datumNameComboBox, Errors.Contains(CSDefinitionError.ZoneDatumName) ? Properties.Resources.PleaseSelectDatum : string.Empty);
                errorProvider.SetError(ZonePage.datumMethodComboBox, Errors.Contains(CSDefinitionError.ZoneDatumMethod) ? Properties.Resources.InvalidDatumMethod : string.Empty);
                // If any of the four zone-parameter errors is present, the parameters page is
                // selected. The projection and geoid checks below can still replace this choice in
                // the same call.
                if (Errors.Contains(CSDefinitionError.ZoneName) || Errors.Contains(CSDefinitionError.ZoneExportName) || Errors.Contains(CSDefinitionError.ZoneDatumName) || Errors.Contains(CSDefinitionError.ZoneDatumMethod)) pageListBox.SelectedItem = PropertiesPageIndex.ZoneParametersPage;

                // Angle limits are shown through the latitude converter rather than as raw
                // numbers. For example, a ProjectionCentralLatitude error yields
                // InvalidLatitudeMinMaxFormat with the converted MinProjectionCentralLatitude and
                // MaxProjectionCentralLatitude as its two arguments.
                errorProvider.SetError(ProjectionPage.centralLatitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionCentralLatitude) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinProjectionCentralLatitude), latitudeConverter.ConvertToString(presenter.MaxProjectionCentralLatitude)) : string.Empty);
                errorProvider.SetError(ProjectionPage.centralLongitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionCentralLongitude) ? string.Format(Properties.Resources.InvalidLongitudeMinMaxFormat, longitudeConverter.ConvertToString(presenter.MinProjectionCentralLongitude), longitudeConverter.ConvertToString(presenter.MaxProjectionCentralLongitude)) : string.Empty);
                // Linear quantities such as false northing pass the presenter's Min/Max values
                // straight to string.Format, so they appear in default number formatting for the
                // current culture.
                errorProvider.SetError(ProjectionPage.falseNorthingTextBox, Errors.Contains(CSDefinitionError.ProjectionFalseNorthing) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionFalseNorthing, presenter.MaxProjectionFalseNorthing) : string.Empty);
                errorProvider.SetError(ProjectionPage.falseEastingTextBox, Errors.Contains(CSDefinitionError.ProjectionFalseEasting) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionFalseEasting, presenter.MaxProjectionFalseEasting) : string.Empty);
                errorProvider.SetError(ProjectionPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.ProjectionScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionScaleFactor, presenter.MaxProjectionScaleFactor) : string.Empty);
                errorProvider.SetError(ProjectionPage.parallel1TextBox, Errors.Contains(CSDefinitionError.ProjectionParallel1) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinProjectionParallel1), latitudeConverter.ConvertToString(presenter.MaxProjectionParallel1)) : string.Empty);
                errorProvider.SetError(ProjectionPage.parallel2TextBox, Errors.Contains(CSDefinitionError.ProjectionParallel2) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinProjectionParallel2), latitudeConverter.ConvertToString(presenter.MaxProjectionParallel2)) : string.Empty);
                // The grid file and the snake grid file combos share the PleaseSelectGridFile
                // message. Only the CSDefinitionError value tells the two apart.
                errorProvider.SetError(ProjectionPage.gridFileComboBox, Errors.Contains(CSDefinitionError.ProjectionGridFile) ? Properties.Resources.PleaseSelectGridFile : string.Empty);
                errorProvider.SetError(ProjectionPage.snakeGridFileComboBox, Errors.Contains(CSDefinitionError.ProjectionSnakeGridFile) ? Properties.Resources.PleaseSelectGridFile : string.Empty);
                errorProvider.SetError(ProjectionPage.azimuthTextBox, Errors.Contains(CSDefinitionError.ProjectionAzimuth) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionAzimuth, presenter.MaxProjectionAzimuth) : string.Empty);
                errorProvider.SetError(ProjectionPage.northGridComboBox, Errors.Contains(CSDefinitionError.ProjectionNorthGrid) ? Properties.Resources.PleaseSelectNorthGridFile : string.Empty);
                errorProvider.SetError(ProjectionPage.eastGridComboBox, Errors.Contains(CSDefinitionError.ProjectionEastGrid) ? Properties.Resources.PleaseSelectEastGridFile : string.Empty);
                // The ferro constant is formatted as a longitude, with the longitude converter and
                // the longitude message format.
                errorProvider.SetError(ProjectionPage.ferroConstantTextBox, Errors.Contains(CSDefinitionError.ProjectionFerroConstant) ? string.Format(Properties.Resources.InvalidLongitudeMinMaxFormat, longitudeConverter.ConvertToString(presenter.MinProjectionFerroConstant), longitudeConverter.ConvertToString(presenter.MaxProjectionFerroConstant)) : string.Empty);
                // Point 1 and point 2 share the same
                // MinProjectionPointLatitude/MaxProjectionPointLatitude range. The same holds for
                // their longitudes, which share the point longitude range.
                errorProvider.SetError(ProjectionPage.point1LatitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionPoint1Latitude) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinProjectionPointLatitude), latitudeConverter.ConvertToString(presenter.MaxProjectionPointLatitude)) : string.Empty);
                errorProvider.SetError(ProjectionPage.point1LongitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionPoint1Longitude) ? string.Format(Properties.Resources.InvalidLongitudeMinMaxFormat, longitudeConverter.ConvertToString(presenter.MinProjectionPointLongitude), longitudeConverter.ConvertToString(presenter.MaxProjectionPointLongitude)) : string.Empty);
                errorProvider.SetError(ProjectionPage.point2LatitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionPoint2Latitude) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinProjectionPointLatitude), latitudeConverter.ConvertToString(presenter.MaxProjectionPointLatitude)) : string.Empty);
                errorProvider.SetError(ProjectionPage.point2LongitudeTextBox, Errors.Contains(CSDefinitionError.ProjectionPoint2Longitude) ? string.Format(Properties.Resources.InvalidLongitudeMinMaxFormat, longitudeConverter.ConvertToString(presenter.MinProjectionPointLongitude), longitudeConverter.ConvertToString(presenter.MaxProjectionPointLongitude)) : string.Empty);
                errorProvider.SetError(ProjectionPage.heightTextBox, Errors.Contains(CSDefinitionError.ProjectionHeight) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionHeight, presenter.MaxProjectionHeight) : string.Empty);
                errorProvider.SetError(ProjectionPage.elevationTextBox, Errors.Contains(CSDefinitionError.ProjectionElevation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionHeight, presenter.MaxProjectionHeight) : string.Empty);
                errorProvider.SetError(ProjectionPage.rotationTextBox, Errors.Contains(CSDefinitionError.ProjectionRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinProjectionRotation, presenter.MaxProjectionRotation) : string.Empty);
                // This condition lists the twenty projection errors checked by the SetError calls
                // just above. A projection field added above must also be added here, or its error
                // would be marked while the projection page is never selected for it.
                if (Errors.Contains(CSDefinitionError.ProjectionCentralLatitude) || Errors.Contains(CSDefinitionError.ProjectionCentralLongitude) || Errors.Contains(CSDefinitionError.ProjectionFalseNorthing) || Errors.Contains(CSDefinitionError.ProjectionFalseEasting) ||
                    Errors.Contains(CSDefinitionError.ProjectionScaleFactor) || Errors.Contains(CSDefinitionError.ProjectionParallel1) || Errors.Contains(CSDefinitionError.ProjectionParallel2) || Errors.Contains(CSDefinitionError.ProjectionGridFile) ||
                    Errors.Contains(CSDefinitionError.ProjectionSnakeGridFile) || Errors.Contains(CSDefinitionError.ProjectionAzimuth) || Errors.Contains(CSDefinitionError.ProjectionNorthGrid) || Errors.Contains(CSDefinitionError.ProjectionEastGrid) ||
                    Errors.Contains(CSDefinitionError.ProjectionFerroConstant) || Errors.Contains(CSDefinitionError.ProjectionPoint1Latitude) || Errors.Contains(CSDefinitionError.ProjectionPoint1Longitude) || Errors.Contains(CSDefinitionError.ProjectionPoint2Latitude) ||
                    Errors.Contains(CSDefinitionError.ProjectionPoint2Longitude) || Errors.Contains(CSDefinitionError.ProjectionHeight) || Errors.Contains(CSDefinitionError.ProjectionElevation) || Errors.Contains(CSDefinitionError.ProjectionRotation))
                {
                    // This runs after the parameters check, so when both have errors the
                    // projection page replaces the zone parameters page.
                    pageListBox.SelectedItem = PropertiesPageIndex.ZoneProjectionPage;
                }

                // The geoid method uses the UndefinedGeoidType message, and the model combo asks
                // for a selection.
                errorProvider.SetError(this.ZoneGeoidPage.geoidMethodComboBox, Errors.Contains(CSDefinitionError.ZoneGeoidMethod) ? Properties.Resources.UndefinedGeoidType : string.Empty);
                errorProvider.SetError(this.ZoneGeoidPage.geoidModelComboBox, Errors.Contains(CSDefinitionError.ZoneGeoidModel) ? Properties.Resources.PleaseSelectGeoidModel : string.Empty);
                // The separation message is the plain InvalidNumber string with no range. This
                // differs from the other numeric fields, which all carry a Min/Max pair.
                errorProvider.SetError(this.ZoneGeoidPage.separationTextBox, Errors.Contains(CSDefinitionError.ZoneGeoidSeparation) ? Properties.Resources.InvalidNumber : string.Empty);
                // This is the last page choice in the zone section. When the parameters,
                // projection and geoid pages all have errors, the zone geoid page is the one left
                // selected, unless a later section moves it again.
                if (Errors.Contains(CSDefinitionError.ZoneGeoidMethod) || Errors.Contains(CSDefinitionError.ZoneGeoidModel) || Errors.Contains(CSDefinitionError.ZoneGeoidSeparation)) pageListBox.SelectedItem = PropertiesPageIndex.ZoneGeoidPage;
            }
                      

            // site
            if (VisibleParts.HasFlag(CSDefinitionPart.SiteGuid))
            {
                
                // The site section follows the zone section's pattern over six pages: parameters,
                // datum, geoid, horizontal adjustment, vertical adjustment and location.
                errorProvider.SetError(SitePage.nameTextBox, Errors.Contains(CSDefinitionError.SiteName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(SitePage.exportNameTextBox, Errors.Contains(CSDefinitionError.SiteExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
                // A site needs both a group and a zone selected. Each missing choice gets its own
                // message on its own combo box.
                errorProvider.SetError(SitePage.groupComboBox, Errors.Contains(CSDefinitionError.SiteGroup) ? Properties.Resources.PleaseSelectGroup : string.Empty);
                errorProvider.SetError(SitePage.zoneComboBox, Errors.Contains(CSDefinitionError.SiteZone) ? Properties.Resources.PleaseSelectZone : string.Empty);
                // If any of the four site-parameter errors is present, the site parameters page is
                // selected. It can be replaced by the five site page checks that follow.
                if (Errors.Contains(CSDefinitionError.SiteName) || Errors.Contains(CSDefinitionError.SiteExportName) || Errors.Contains(CSDefinitionError.SiteGroup) || Errors.Contains(CSDefinitionError.SiteZone)) pageListBox.SelectedItem = PropertiesPageIndex.SiteParametersPage;

                // The site datum controls sit on SiteDatumPage, separate from the zone's, but use
                // the same PleaseSelectDatum and InvalidDatumMethod messages.
                errorProvider.SetError(this.SiteDatumPage.datumNameComboBox, Errors.Contains(CSDefinitionError.SiteDatumName) ? Properties.Resources.PleaseSelectDatum : string.Empty);
                errorProvider.SetError(this.SiteDatumPage.datumMethodComboBox, Errors.Contains(CSDefinitionError.SiteDatumMethod) ? Properties.Resources.InvalidDatumMethod : string.Empty);
                // This selects the site datum page if either datum error is present, and replaces
                // the site parameters choice.
                if (Errors.Contains(CSDefinitionError.SiteDatumName) || Errors.Contains(CSDefinitionError.SiteDatumMethod)) pageListBox.SelectedItem = PropertiesPageIndex.SiteDatumPage;

                // The site geoid fields match the zone geoid fields but check the Site* error
                // values.
                errorProvider.SetError(this.SiteGeoidPage.geoidMethodComboBox, Errors.Contains(CSDefinitionError.SiteGeoidMethod) ? Properties.Resources.UndefinedGeoidType : string.Empty);
                errorProvider.SetError(this.SiteGeoidPage.geoidModelComboBox, Errors.Contains(CSDefinitionError.SiteGeoidModel) ? Properties.Resources.PleaseSelectGeoidModel : string.Empty);
                // As with the zone, the site separation shows InvalidNumber without a range.
                errorProvider.SetError(this.SiteGeoidPage.separationTextBox, Errors.Contains(CSDefinitionError.SiteGeoidSeparation) ? Properties.Resources.InvalidNumber : string.Empty);
                if (Errors.Contains(CSDefinitionError.SiteGeoidMethod) || Errors.Contains(CSDefinitionError.SiteGeoidModel) || Errors.Contains(CSDefinitionError.SiteGeoidSeparation)) pageListBox.SelectedItem = PropertiesPageIndex.SiteGeoidPage;


                // Horizontal adjustment origin north and east each have their own presenter range,
                // which the vertical adjustment origin fields below also use.
                errorProvider.SetError(HorizontalAdjustmentPage.northOriginTextBox, Errors.Contains(CSDefinitionError.SiteHorizontalAdjustmentOriginNorth) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentOriginNorth, presenter.MaxSiteAdjustmentOriginNorth) : string.Empty);
                errorProvider.SetError(HorizontalAdjustmentPage.eastOriginTextBox, Errors.Contains(CSDefinitionError.SiteHorizontalAdjustmentOriginEast) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentOriginEast, presenter.MaxSiteAdjustmentOriginEast) : string.Empty);
                // The horizontal rotation uses the
                // MinSiteAdjustmentRotation/MaxSiteAdjustmentRotation range, which the global
                // adjustment rotations further down also use.
                errorProvider.SetError(HorizontalAdjustmentPage.rotationTextBox, Errors.Contains(CSDefinitionError.SiteHorizontalRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentRotation, presenter.MaxSiteAdjustmentRotation) : string.Empty);
                errorProvider.SetError(HorizontalAdjustmentPage.northTranslationTextBox, Errors.Contains(CSDefinitionError.SiteNorthTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentTranslationNorth, presenter.MaxSiteAdjustmentTranslationNorth) : string.Empty);
                errorProvider.SetError(HorizontalAdjustmentPage.eastTranslationTextBox, Errors.Contains(CSDefinitionError.SiteEastTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentTranslationEast, presenter.MaxSiteAdjustmentTranslationEast) : string.Empty);
                errorProvider.SetError(HorizontalAdjustmentPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.SiteHorizontalScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentScaleFactor, presenter.MaxSiteAdjustmentScaleFactor) : string.Empty);
                // Any of the six horizontal adjustment errors selects the horizontal adjustment
                // page.
                if (Errors.Contains(CSDefinitionError.SiteHorizontalAdjustmentOriginNorth) || Errors.Contains(CSDefinitionError.SiteHorizontalAdjustmentOriginEast) || 
                    Errors.Contains(CSDefinitionError.SiteHorizontalRotation) || Errors.Contains(CSDefinitionError.SiteNorthTranslation) || 
                    Errors.Contains(CSDefinitionError.SiteEastTranslation) || Errors.Contains(CSDefinitionError.SiteHorizontalScaleFactor)) pageListBox.SelectedItem = PropertiesPageIndex.SiteHorizontalAdjustmentPage;

                // The vertical adjustment origin is checked against the same origin ranges as the
                // horizontal one. Only the error values differ.
                errorProvider.SetError(VerticalAdjustmentPage.northOriginTextBox, Errors.Contains(CSDefinitionError.SiteVerticalAdjustmentOriginNorth) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentOriginNorth, presenter.MaxSiteAdjustmentOriginNorth) : string.Empty);
                errorProvider.SetError(VerticalAdjustmentPage.eastOriginTextBox, Errors.Contains(CSDefinitionError.SiteVerticalAdjustmentOriginEast) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentOriginEast, presenter.MaxSiteAdjustmentOriginEast) : string.Empty);
                // The height constant uses the MinSiteAdjustmentHeight/MaxSiteAdjustmentHeight
                // range.
                errorProvider.SetError(VerticalAdjustmentPage.constantTextBox, Errors.Contains(CSDefinitionError.SiteHeightConstant) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentHeight, presenter.MaxSiteAdjustmentHeight) : string.Empty);
                // North and east slopes share one slope range.
                errorProvider.SetError(VerticalAdjustmentPage.northSlopeTextBox, Errors.Contains(CSDefinitionError.SiteNorthSlope) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentSlope, presenter.MaxSiteAdjustmentSlope) : string.Empty);
                errorProvider.SetError(VerticalAdjustmentPage.eastSlopeTextBox, Errors.Contains(CSDefinitionError.SiteEastSlope) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentSlope, presenter.MaxSiteAdjustmentSlope) : string.Empty);
                // Any of the five vertical adjustment errors selects the vertical adjustment page.
                if (Errors.Contains(CSDefinitionError.SiteVerticalAdjustmentOriginNorth) || Errors.Contains(CSDefinitionError.SiteVerticalAdjustmentOriginEast) || Errors.Contains(CSDefinitionError.SiteHeightConstant) ||
                    Errors.Contains(CSDefinitionError.SiteNorthSlope) || Errors.Contains(CSDefinitionError.SiteEastSlope))pageListBox.SelectedItem = PropertiesPageIndex.SiteVerticalAdjustmentPage;

                // Site latitude and longitude limits go through the converters, as the projection
                // angles do. Height, scale factor and false origin use plain number formatting.
                errorProvider.SetError(this.SiteLocationPage.latitudeTextBox, Errors.Contains(CSDefinitionError.SiteLatitude) ? string.Format(Properties.Resources.InvalidLatitudeMinMaxFormat, latitudeConverter.ConvertToString(presenter.MinSiteLatitude), latitudeConverter.ConvertToString(presenter.MaxSiteLatitude)) : string.Empty);
                errorProvider.SetError(this.SiteLocationPage.longitudeTextBox, Errors.Contains(CSDefinitionError.SiteLongitude) ? string.Format(Properties.Resources.InvalidLongitudeMinMaxFormat, longitudeConverter.ConvertToString(presenter.MinSiteLongitude), longitudeConverter.ConvertToString(presenter.MaxSiteLongitude)) : string.Empty);
                errorProvider.SetError(this.SiteLocationPage.heightTextBox, Errors.Contains(CSDefinitionError.SiteHeight) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteHeight, presenter.MaxSiteHeight) : string.Empty);
                errorProvider.SetError(this.SiteLocationPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.SiteScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteScaleFactor, presenter.MaxSiteScaleFactor) : string.Empty);
                errorProvider.SetError(this.SiteLocationPage.falseNorthingTextBox, Errors.Contains(CSDefinitionError.SiteFalseNorthing) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteFalseNorthing, presenter.MaxSiteFalseNorthing) : string.Empty);
                errorProvider.SetError(this.SiteLocationPage.falseEastingTextBox, Errors.Contains(CSDefinitionError.SiteFalseEasting) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteFalseEasting, presenter.MaxSiteFalseEasting) : string.Empty);
                // The location page is the site section's last page choice. With site errors on
                // several pages, this page wins when it has one.
                if (Errors.Contains(CSDefinitionError.SiteLatitude) || Errors.Contains(CSDefinitionError.SiteLongitude) || Errors.Contains(CSDefinitionError.SiteHeight) || Errors.Contains(CSDefinitionError.SiteScaleFactor) || Errors.Contains(CSDefinitionError.SiteFalseNorthing) || Errors.Contains(CSDefinitionError.SiteFalseEasting)) pageListBox.SelectedItem = PropertiesPageIndex.SiteLocationPage;
                

            }

            // This block has its own flag, independent of the SiteGuid check above, so the global
            // adjustment fields are updated whenever this part is visible, whether or not the site
            // part is.
            if (visibleParts.HasFlag(CSDefinitionPart.SiteAdjustmentParametersGuid))
            {
                // The X, Y and Z translations share the
                // MinSiteAdjustmentTranslation/MaxSiteAdjustmentTranslation range.
                errorProvider.SetError(GlobalAdjustmentPage.xTranslationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersXTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentTranslation, presenter.MaxSiteAdjustmentTranslation) : string.Empty);
                errorProvider.SetError(GlobalAdjustmentPage.yTranslationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersYTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentTranslation, presenter.MaxSiteAdjustmentTranslation) : string.Empty);
                errorProvider.SetError(GlobalAdjustmentPage.zTranslationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersZTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentTranslation, presenter.MaxSiteAdjustmentTranslation) : string.Empty);
                // The rotations use the same site adjustment rotation range as the horizontal
                // adjustment page's rotation field.
                errorProvider.SetError(GlobalAdjustmentPage.xRotationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersXRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentRotation, presenter.MaxSiteAdjustmentRotation) : string.Empty);
                errorProvider.SetError(GlobalAdjustmentPage.yRotationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersYRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentRotation, presenter.MaxSiteAdjustmentRotation) : string.Empty);
                errorProvider.SetError(GlobalAdjustmentPage.zRotationTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersZRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentRotation, presenter.MaxSiteAdjustmentRotation) : string.Empty);
                // The scale factor shares the site adjustment scale factor range with the
                // horizontal adjustment page.
                errorProvider.SetError(GlobalAdjustmentPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.SiteAdjustmentParametersScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinSiteAdjustmentScaleFactor, presenter.MaxSiteAdjustmentScaleFactor) : string.Empty);
                // Any of the seven global adjustment errors selects the SiteGlobalAdjsutmentPage
                // entry in the page list.
                if (Errors.Contains(CSDefinitionError.SiteAdjustmentParametersXTranslation) || 
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersYTranslation) || 
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersZTranslation) ||
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersXRotation) || 
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersYRotation) || 
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersZRotation) ||
                    Errors.Contains(CSDefinitionError.SiteAdjustmentParametersScaleFactor))pageListBox.SelectedItem = PropertiesPageIndex.SiteGlobalAdjsutmentPage;
            }
                        
            
            // datum
            if (VisibleParts.HasFlag(CSDefinitionPart.DatumGuid))
            {
                // The datum section marks its parameter fields first. The datum method pages that
                // follow each have their own flag.
                errorProvider.SetError(DatumPage.nameTextBox, Errors.Contains(CSDefinitionError.DatumName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(DatumPage.exportNameTextBox, Errors.Contains(CSDefinitionError.DatumExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
                // A datum needs an ellipsoid chosen. That combo uses the PleaseSelectEllipsoid
                // message.
                errorProvider.SetError(DatumPage.ellipsoidComboBox, Errors.Contains(CSDefinitionError.DatumEllipsoid) ? Properties.Resources.PleaseSelectEllipsoid : string.Empty);
                errorProvider.SetError(DatumPage.datumMethodComboBox, Errors.Contains(CSDefinitionError.DatumMethod) ? Properties.Resources.InvalidDatumMethod : string.Empty);
                // If any of the four datum-parameter errors is present, the datum parameters page
                // is selected. Any datum method page below with an error replaces it.
                if (Errors.Contains(CSDefinitionError.DatumName) || Errors.Contains(CSDefinitionError.DatumExportName) || Errors.Contains(CSDefinitionError.DatumEllipsoid) || Errors.Contains(CSDefinitionError.DatumMethod)) pageListBox.SelectedItem = PropertiesPageIndex.DatumParametersPage;
            }

            // The datum method sections (Molodensky, seven-parameter, multiple regression, grid,
            // RTCM) each check their own VisibleParts flag. They follow one layout: a use check
            // box, then the method's value fields, then a page selection.
            if (VisibleParts.HasFlag(CSDefinitionPart.MolodenskyGuid))
            {
                // The message on the use check box names the method by looking it up in
                // datumMethodStrings with DatumMethod.Molodensky. That display name fills
                // UndefinedDefaultDatumMethodFormat.
                errorProvider.SetError(MolodenskyPage.useCheckBox, Errors.Contains(CSDefinitionError.MolodenskyUseIndex) ? string.Format(Properties.Resources.UndefinedDefaultDatumMethodFormat, datumMethodStrings[DatumMethod.Molodensky]) : string.Empty);
                // The three Molodensky translations share the
                // MinDatumTranslation/MaxDatumTranslation range with the seven-parameter
                // translations.
                errorProvider.SetError(MolodenskyPage.xTranslationTextBox, Errors.Contains(CSDefinitionError.MolodenskyXTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                errorProvider.SetError(MolodenskyPage.yTranslationTextBox, Errors.Contains(CSDefinitionError.MolodenskyYTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                errorProvider.SetError(MolodenskyPage.zTranslationTextBox, Errors.Contains(CSDefinitionError.MolodenskyZTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                // Any Molodensky error, including the use-check-box one, selects the Molodensky
                // page.
                if (Errors.Contains(CSDefinitionError.MolodenskyUseIndex) || Errors.Contains(CSDefinitionError.MolodenskyXTranslation) || Errors.Contains(CSDefinitionError.MolodenskyYTranslation) || Errors.Contains(CSDefinitionError.MolodenskyZTranslation)) pageListBox.SelectedItem = PropertiesPageIndex.DatumMolodenskyPage;
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.SevenParameterGuid))
            {
                // The seven-parameter use message is built the same way, with the
                // DatumMethod.SevenParameter entry from datumMethodStrings.
                errorProvider.SetError(SevenParameterPage.useCheckBox, Errors.Contains(CSDefinitionError.SevenParameterUseIndex) ? string.Format(Properties.Resources.UndefinedDefaultDatumMethodFormat, datumMethodStrings[DatumMethod.SevenParameter]) : string.Empty);
                errorProvider.SetError(SevenParameterPage.xTranslationTextBox, Errors.Contains(CSDefinitionError.SevenParameterXTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                errorProvider.SetError(SevenParameterPage.yTranslationTextBox, Errors.Contains(CSDefinitionError.SevenParameterYTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                errorProvider.SetError(SevenParameterPage.zTranslationTextBox, Errors.Contains(CSDefinitionError.SevenParameterZTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumTranslation, presenter.MaxDatumTranslation) : string.Empty);
                // The X, Y and Z rotations share the MinDatumRotation/MaxDatumRotation range.
                errorProvider.SetError(SevenParameterPage.xRotationTextBox, Errors.Contains(CSDefinitionError.SevenParameterXRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumRotation, presenter.MaxDatumRotation) : string.Empty);
                errorProvider.SetError(SevenParameterPage.yRotationTextBox, Errors.Contains(CSDefinitionError.SevenParameterYRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumRotation, presenter.MaxDatumRotation) : string.Empty);
                errorProvider.SetError(SevenParameterPage.zRotationTextBox, Errors.Contains(CSDefinitionError.SevenParameterZRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumRotation, presenter.MaxDatumRotation) : string.Empty);
                // The seven-parameter scale factor uses the datum scale factor range.
                errorProvider.SetError(SevenParameterPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.SevenParameterScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinDatumScaleFactor, presenter.MaxDatumScaleFactor) : string.Empty);
                // The condition covers the use check box and all seven numeric parameters, eight
                // errors in all.
                if (Errors.Contains(CSDefinitionError.SevenParameterUseIndex) || Errors.Contains(CSDefinitionError.SevenParameterXTranslation) || 
                    Errors.Contains(CSDefinitionError.SevenParameterYTranslation) || Errors.Contains(CSDefinitionError.SevenParameterZTranslation) || Errors.Contains(CSDefinitionError.SevenParameterXRotation) || 
                    Errors.Contains(CSDefinitionError.SevenParameterYRotation) || Errors.Contains(CSDefinitionError.SevenParameterZRotation) || Errors.Contains(CSDefinitionError.SevenParameterScaleFactor))
                {
                    // This replaces any earlier choice, including the Molodensky page, when both
                    // methods have errors.
                    pageListBox.SelectedItem = PropertiesPageIndex.DatumSevenParametersPage;
                }
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.MultipleRegressionGuid))
            {
                // The multiple regression use message names the method through datumMethodStrings
                // with DatumMethod.MultipleRegression.
                errorProvider.SetError(MultipleRegressionPage.useCheckBox, Errors.Contains(CSDefinitionError.MultipleRegressionUseIndex) ? string.Format(Properties.Resources.UndefinedDefaultDatumMethodFormat, datumMethodStrings[DatumMethod.MultipleRegression]) : string.Empty);
                // Only a file choice is checked for this method, and it has no numeric range.
                errorProvider.SetError(MultipleRegressionPage.fileComboBox, Errors.Contains(CSDefinitionError.MultipleRegressionFile) ? Properties.Resources.PleaseSelectMultipleRegressionFile : string.Empty);
                // Either of the two errors selects the multiple regression page.
                if (Errors.Contains(CSDefinitionError.MultipleRegressionUseIndex) || Errors.Contains(CSDefinitionError.MultipleRegressionFile)) pageListBox.SelectedItem = PropertiesPageIndex.DatumMultipleRegressionPage;
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.GridGuid))
            {
                // The grid datum method needs both a latitude file and a longitude file. Each
                // missing file gets its own message.
                errorProvider.SetError(GridDatumPage.useCheckBox, Errors.Contains(CSDefinitionError.DatumGridUseIndex) ? string.Format(Properties.Resources.UndefinedDefaultDatumMethodFormat, datumMethodStrings[DatumMethod.Grid]) : string.Empty);
                errorProvider.SetError(GridDatumPage.latitudeFileComboBox, Errors.Contains(CSDefinitionError.DatumGridLatitudeFile) ? Properties.Resources.PleaseSelectLatitudeGridFile : string.Empty);
                errorProvider.SetError(GridDatumPage.longitudeFileComboBox, Errors.Contains(CSDefinitionError.DatumGridLongitudeFile) ? Properties.Resources.PleaseSelectLongitudeGridFile : string.Empty);
                // Any of the three grid errors selects the datum grid page.
                if (Errors.Contains(CSDefinitionError.DatumGridUseIndex) || Errors.Contains(CSDefinitionError.DatumGridLatitudeFile) || Errors.Contains(CSDefinitionError.DatumGridLongitudeFile)) pageListBox.SelectedItem = PropertiesPageIndex.DatumGridPage;
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.RtcmGuid))
            {
                // RTCM has only the use-check-box error. Its message is built from the
                // DatumMethod.Rtcm display name.
                errorProvider.SetError(RtcmDatumPage.useCheckBox, Errors.Contains(CSDefinitionError.RtcmUseIndex) ? string.Format(Properties.Resources.UndefinedDefaultDatumMethodFormat, datumMethodStrings[DatumMethod.Rtcm]) : string.Empty);
                // The RTCM page is the last page choice in the method. If it has an error, it is
                // the page left showing.
                if (Errors.Contains(CSDefinitionError.RtcmUseIndex)) pageListBox.SelectedItem = PropertiesPageIndex.DatumRtcmPage;
            }

            // ellipoid
            if (VisibleParts.HasFlag(CSDefinitionPart.EllipsoidGuid))
            {
                // None of the ellipsoid, grid geoid and calibrated geoid sections changes the page
                // list. Their errors are marked on the controls, and the selection stays where the
                // sections above left it.
                errorProvider.SetError(EllipsoidPage.nameTextBox, Errors.Contains(CSDefinitionError.EllipsoidName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(EllipsoidPage.exportNameTextBox, Errors.Contains(CSDefinitionError.EllipsoidExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
                // The semi-major and semi-minor axes each have their own presenter range.
                errorProvider.SetError(EllipsoidPage.semiMajorAxisTextBox, Errors.Contains(CSDefinitionError.EllipsoidSemiMajorAxis) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinEllipsoidSemiMajorAxis, presenter.MaxEllipsoidSemiMajorAxis) : string.Empty);
                errorProvider.SetError(EllipsoidPage.semiMinorAxisTextBox, Errors.Contains(CSDefinitionError.EllipsoidSemiMinorAxis) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinEllipsoidSemiMinorAxis, presenter.MaxEllipsoidSemiMinorAxis) : string.Empty);
            }

            // grid geoid
            if (VisibleParts.HasFlag(CSDefinitionPart.GridGeoidGuid))
            {
                // The grid geoid checks its name, its export name and a selected geoid file.
                errorProvider.SetError(GridGeoidPage.nameTextBox, Errors.Contains(CSDefinitionError.GridGeoidName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(GridGeoidPage.exportNameTextBox, Errors.Contains(CSDefinitionError.GridGeoidExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);
                // The file combo uses the PleaseSelectGeoidFile message, with no format arguments.
                errorProvider.SetError(GridGeoidPage.fileComboBox, Errors.Contains(CSDefinitionError.GridGeoidFile) ? Properties.Resources.PleaseSelectGeoidFile : string.Empty);
            }

            // calibrated geoid
            if (VisibleParts.HasFlag(CSDefinitionPart.CalibratedGeoidGuid))
            {
                // The calibrated geoid's name and export name follow the same MaxNameLength rule
                // as every other part.
                errorProvider.SetError(CalibratedGeoidPage.nameTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidName) ? string.Format(Properties.Resources.InvalidNameFormat, presenter.MaxNameLength) : string.Empty);
                errorProvider.SetError(CalibratedGeoidPage.exportNameTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidExportName) ? string.Format(Properties.Resources.InvalidExportNameFormat, presenter.MaxNameLength) : string.Empty);

                // The X, Y and Z origins share the
                // MinCalibratedGeoidOrigin/MaxCalibratedGeoidOrigin range.
                errorProvider.SetError(CalibratedGeoidPage.xOriginTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidXOrigin) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidOrigin, presenter.MaxCalibratedGeoidOrigin) : string.Empty);
                errorProvider.SetError(CalibratedGeoidPage.yOriginTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidYOrigin) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidOrigin, presenter.MaxCalibratedGeoidOrigin) : string.Empty);
                errorProvider.SetError(CalibratedGeoidPage.zOriginTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidZOrigin) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidOrigin, presenter.MaxCalibratedGeoidOrigin) : string.Empty);

                // Only a Z translation is checked for the calibrated geoid, against its own
                // translation range.
                errorProvider.SetError(CalibratedGeoidPage.zTranslationTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidZTranslation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidTranslation, presenter.MaxCalibratedGeoidTranslation) : string.Empty);

                // Only X and Y rotations are checked here. They share the calibrated geoid
                // rotation range.
                errorProvider.SetError(CalibratedGeoidPage.xRotationTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidXRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidRotation, presenter.MaxCalibratedGeoidRotation) : string.Empty);
                errorProvider.SetError(CalibratedGeoidPage.yRotationTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidYRotation) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidRotation, presenter.MaxCalibratedGeoidRotation) : string.Empty);

                // The scale factor check is the last update. After it, every visible part's
                // controls reflect the current Errors.
                errorProvider.SetError(CalibratedGeoidPage.scaleFactorTextBox, Errors.Contains(CSDefinitionError.CalibratedGeoidScaleFactor) ? string.Format(Properties.Resources.InvalidNumberMinMaxFormat, presenter.MinCalibratedGeoidScaleFactor, presenter.MaxCalibratedGeoidScaleFactor) : string.Empty);
            }
        }
    }
}
