/*
 * Declares everything a presenter reads from and writes to the dialog. This covers showing it,
 * enabling site field groups, the visible and enabled parts and projection parameters, an error
 * list, and one block of properties for each record kind: group, zone, site, datum, ellipsoid,
 * grid geoid and calibrated geoid. Choices come as enums or records, free values as strings and
 * metadata as string-to-string dictionaries. Every property but the two geoid file names can be
 * both read and set.
 */
using System.Collections.Generic;
using Brimeto.Core.CSD;

namespace Brimeto.Core.CSDUI.MVP
{
    /// <summary>
    /// The properties dialog as the presenter sees it. Numbers, latitudes and longitudes are the
    /// text the user reads and types; the presenter parses and checks them.
    /// </summary>
    public interface ICSDefinitionViewer
    {
        /// <summary>Shows the dialog; true when the user pressed OK.</summary>
        bool AskUser();

        /// <summary>Enables or disables a group of site fields.</summary>
        void EnableParams(SiteParams parameters, bool enabled);

        /// <summary>
        /// VisibleParts and EnabledParts are separate properties of the same CSDefinitionPart type,
        /// so showing a part and enabling it are set independently.
        /// </summary>
        bool AddMode { get; set; }
        CSDefinitionPart VisibleParts { get; set; }
        CSDefinitionPart EnabledParts { get; set; }
        ProjectionParam VisibleParams { get; set; }
        /// <summary>
        /// Errors has a setter, so the whole list can be replaced as well as read.
        /// </summary>
        List<CSDefinitionError> Errors { get; set; }

        // Group
        string GroupName { get; set; }
        string GroupExportName { get; set; }

        // Zone
        string ZoneName { get; set; }
        string ZoneExportName { get; set; }
        Dictionary<string, string> ZoneMetadata { get; set; }
        /// <summary>
        /// Zones and sites each carry a datum both as a name string and as an IDatumRecord, and the
        /// presenter has a separate name-change callback for each.
        /// </summary>
        string ZoneDatumName { get; set; }
        IDatumRecord ZoneDatum { get; set; }
        ProjectionMethod ProjectionMethod { get; set; }
        bool SouthAzimuth { get; set; }
        AxisOrientation PositiveDirection { get; set; }
        /// <summary>
        /// Angles and distances are strings the user types, while enum choices such as Area,
        /// AzimuthOrigin, OriginLocation and Pole are set as typed values.
        /// </summary>
        string CentralLatitude { get; set; }
        string CentralLongitude { get; set; }
        string FalseNorthing { get; set; }
        string FalseEasting { get; set; }
        string ScaleFactor { get; set; }
        string Parallel1 { get; set; }
        string Parallel2 { get; set; }
        DenmarkArea Area { get; set; }
        string GridFile { get; set; }
        string SnakeGridFile { get; set; }
        string Azimuth { get; set; }
        string NorthGrid { get; set; }
        string EastGrid { get; set; }
        Origin AzimuthOrigin { get; set; }
        string FerroConstant { get; set; }
        string Point1Latitude { get; set; }
        string Point1Longitude { get; set; }
        string Point2Latitude { get; set; }
        string Point2Longitude { get; set; }
        Origin OriginLocation { get; set; }
        bool RectifiedCoordinates { get; set; }
        string EllipsoidHeight { get; set; }
        string Elevation { get; set; }
        string Rotation { get; set; }
        EarthPole Pole { get; set; }
        string ZoneShiftGrid { get; set; }
        GeoidMethod ZoneGeoidMethod { get; set; }
        IGeoidRecord ZoneGeoidModel { get; set; }
        /// <summary>
        /// This is set-only, so a presenter can push a geoid file name into the view but cannot
        /// read it back; SiteGeoidFile below works the same way.
        /// </summary>
        string ZoneGeoidFile { set; }
        string ZoneGeoidSeparation { get; set; }

        // Site
        string SiteName { get; set; }
        string SiteExportName { get; set; }
        /// <summary>
        /// These use the same record interfaces that the presenter's ZoneGroups and Zones(group)
        /// enumerate, and the presenter has OnSiteGroupChange to match SiteGroup.
        /// </summary>
        IZoneGroupRecord SiteGroup { get; set; }
        IZoneRecord SiteZone { get; set; }
        /// <summary>
        /// The two UseDefaults flags match the presenter's OnSiteDatumDefaultsChange and
        /// OnSiteGeoidDefaultsChange callbacks.
        /// </summary>
        bool SiteDatumUseDefaults { get; set; }
        string SiteDatumName { get; set; }
        IDatumRecord SiteDatum { get; set; }
        bool SiteGeoidUseDefaults { get; set; }
        GeoidMethod SiteGeoidMethod { get; set; }
        IGeoidRecord SiteGeoidModel { get; set; }
        string SiteGeoidFile { set; }
        string SiteGeoidSeparation { get; set; }
        /// <summary>
        /// Each SiteHas flag heads its own block of string fields. The global block has three
        /// translations, three rotations and one scale factor, the same seven-field shape as the
        /// seven-parameter datum block.
        /// </summary>
        bool SiteHasGlobalAdjustment { get; set; }
        string GlobalAdjustmentTranslationX { get; set; }
        string GlobalAdjustmentTranslationY { get; set; }
        string GlobalAdjustmentTranslationZ { get; set; }
        string GlobalAdjustmentRotationX { get; set; }
        string GlobalAdjustmentRotationY { get; set; }
        string GlobalAdjustmentRotationZ { get; set; }
        string GlobalAdjustmentScaleFactor { get; set; }
        bool SiteHasHorizontalAdjustment { get; set; }
        string HorizontalAdjustmentOriginNorth { get; set; }
        string HorizontalAdjustmentOriginEast { get; set; }
        string HorizontalAdjustmentRotation { get; set; }
        string HorizontalAdjustmentTranslationNorth { get; set; }
        string HorizontalAdjustmentTranslationEast { get; set; }
        string HorizontalAdjustmentScaleFactor { get; set; }
        bool SiteHasVerticalAdjustment { get; set; }
        string VerticalAdjustmentOriginNorth { get; set; }
        string VerticalAdjustmentOriginEast { get; set; }
        string VerticalAdjustmentConstant { get; set; }
        string VerticalAdjustmentSlopeNorth { get; set; }
        string VerticalAdjustmentSlopeEast { get; set; }
        bool SiteHasLocation { get; set; }
        string SiteLatitude { get; set; }
        string SiteLongitude { get; set; }
        string SiteHeight { get; set; }
        bool SiteHasGroundCoordinates { get; set; }
        string GroundScaleFactor { get; set; }
        string GroundFalseNorthing { get; set; }
        string GroundFalseEasting { get; set; }

        // Datum
        string DatumName { get; set; }
        string DatumExportName { get; set; }
        Dictionary<string, string> DatumMetadata { get; set; }
        IEllipsoidRecord DatumEllipsoid { get; set; }
        /// <summary>
        /// Unlike every other enum property here, this one is nullable, so the default method can
        /// be left without a value.
        /// </summary>
        DatumMethod? DatumDefaultMethod { get; set; }
        /// <summary>
        /// Each DatumUses flag is a separate bool with its own fields and metadata dictionary, so
        /// several methods can be on at once; Molodensky has a direction and three translations.
        /// </summary>
        bool DatumUsesMolodensky { get; set; }
        DatumShiftsDirection MolodenskyDirection { get; set; }
        string MolodenskyTranslationX { get; set; }
        string MolodenskyTranslationY { get; set; }
        string MolodenskyTranslationZ { get; set; }
        Dictionary<string, string> MolodenskyMetadata { get; set; }
        bool DatumUsesSevenParameter { get; set; }
        DatumShiftsDirection SevenParameterDirection { get; set; }
        string SevenParameterTranslationX { get; set; }
        string SevenParameterTranslationY { get; set; }
        string SevenParameterTranslationZ { get; set; }
        string SevenParameterRotationX { get; set; }
        string SevenParameterRotationY { get; set; }
        string SevenParameterRotationZ { get; set; }
        string SevenParameterScaleFactor { get; set; }
        Dictionary<string, string> SevenParameterMetadata { get; set; }
        bool DatumUsesMultipleRegression { get; set; }
        string MultipleRegressionFileName { get; set; }
        Dictionary<string, string> MultipleRegressionMetadata { get; set; }
        bool DatumUsesGridFiles { get; set; }
        string GridDatumLatitudeFileName { get; set; }
        string GridDatumLongitudeFileName { get; set; }
        string GridDatumHeightFileName { get; set; }
        Dictionary<string, string> GridDatumMetadata { get; set; }
        bool DatumUsesRtcmBroadcast { get; set; }
        string RtcmDataFileName { get; set; }
        Dictionary<string, string> RtcmDatumMetadata { get; set; }

        // Ellipsoid
        string EllipsoidName { get; set; }
        string EllipsoidExportName { get; set; }
        Dictionary<string, string> EllipsoidMetadata { get; set; }
        /// <summary>
        /// All four shape values are strings, and the presenter bounds only the two axes, not
        /// inverse flattening or eccentricity.
        /// </summary>
        string EllipsoidSemiMajorAxis { get; set; }
        string EllipsoidSemiMinorAxis { get; set; }
        string EllipsoidInverseFlattening { get; set; }
        string EllipsoidEccentricity { get; set; }

        // Grid geoid
        string GridGeoidName { get; set; }
        string GridGeoidExportName { get; set; }
        Dictionary<string, string> GridGeoidMetadata { get; set; }
        string GridGeoidFileName { get; set; }

        // Calibrated geoid
        string CalibratedGeoidName { get; set; }
        string CalibratedGeoidExportName { get; set; }
        /// <summary>
        /// Only some axes appear here: origin X, Y and Z, translation Z alone, rotation X and Y,
        /// and one scale factor.
        /// </summary>
        string CalibratedGeoidOriginX { get; set; }
        string CalibratedGeoidOriginY { get; set; }
        string CalibratedGeoidOriginZ { get; set; }
        string CalibratedGeoidTranslationZ { get; set; }
        string CalibratedGeoidRotationX { get; set; }
        string CalibratedGeoidRotationY { get; set; }
        string CalibratedGeoidScaleFactor { get; set; }
    }
}
