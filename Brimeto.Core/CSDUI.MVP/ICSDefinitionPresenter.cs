/*
 * Declares what a presenter offers its viewer. It has read-write folder and path strings, a test
 * call and an edit call over a list of records, one Add call per record kind, read-only lists of
 * existing datums, geoids, zone groups, zones and ellipsoids, change callbacks, and numeric
 * Min/Max bounds. The interface holds no state or code, so call order is left to implementations
 * apart from the rule stated on the callbacks.
 */
using System.Collections.Generic;
using Brimeto.Core.CSD;

namespace Brimeto.Core.CSDUI.MVP
{
    /// <summary>
    /// Edits and adds the records of a database through an ICSDefinitionViewer. The Min/Max
    /// ranges are those the presenter checks the numbers against (latitudes and longitudes in
    /// degrees).
    /// </summary>
    public interface ICSDefinitionPresenter
    {
        string GeoDataFolder { get; set; }
        string CurrentCSDPath { get; set; }

        /// <summary>
        /// Takes the same List&lt;IRecord&gt; type as EditProperties, so a caller can test a
        /// selection before passing that list on; what an empty or null list gives is up to the
        /// implementation.
        /// </summary>
        bool CanEditProperties(List<IRecord> records);
        bool EditProperties(List<IRecord> records, bool readOnly);
        /// <summary>
        /// The Add calls return the new record typed as its kind; a group needs only a default
        /// name, while a zone also needs the IZoneGroupRecord it goes into.
        /// </summary>
        IZoneGroupRecord AddNewGroup(string defaultName);
        IZoneRecord AddNewZone(IZoneGroupRecord group, IZoneRecord defaultValues);
        ISiteRecord AddNewSite(ISiteRecord defaultValues);
        /// <summary>
        /// Unlike the other Add calls, the datum call takes and returns a List&lt;IRecord&gt;
        /// rather than one typed record, so callers must read its result as a list.
        /// </summary>
        List<IRecord> AddNewDatum(List<IRecord> defaultValues);
        IEllipsoidRecord AddNewEllipsoid(IEllipsoidRecord defaultValues);
        IGeoidRecord AddNewGeoid(IGeoidRecord defaultValues);

        IEnumerable<IDatumRecord> Datums { get; }
        IEnumerable<IGeoidRecord> Geoids { get; }
        IEnumerable<IZoneGroupRecord> ZoneGroups { get; }
        /// <summary>
        /// Zones are listed per group through a method taking an IZoneGroupRecord, while the other
        /// record kinds are flat properties.
        /// </summary>
        IEnumerable<IZoneRecord> Zones(IZoneGroupRecord group);
        IEnumerable<IEllipsoidRecord> Ellipsoids { get; }

        // Change notifications from the view; ignored until the view has been filled.
        void OnProjectionMethodChange();
        void OnZoneDatumNameChange();
        void OnSiteDatumNameChange();
        void OnSiteGroupChange();
        void OnZoneGeoidMethodChange();
        void OnSiteGeoidMethodChange();
        void OnSiteDatumDefaultsChange();
        void OnSiteGeoidDefaultsChange();
        /// <summary>
        /// This is the only callback here with an argument, and it takes the same SiteParams type
        /// that ICSDefinitionViewer.EnableParams accepts.
        /// </summary>
        void OnSiteParamsUseChange(SiteParams parameters);

        /// <summary>
        /// MaxNameLength is an int, and every bound below is a double. Each Min has a matching Max
        /// for the same quantity, and some pairs serve several view fields, such as the one point
        /// latitude pair against Point1Latitude and Point2Latitude.
        /// </summary>
        int MaxNameLength { get; }
        double MinProjectionCentralLatitude { get; }
        double MaxProjectionCentralLatitude { get; }
        double MinProjectionCentralLongitude { get; }
        double MaxProjectionCentralLongitude { get; }
        double MinProjectionFalseNorthing { get; }
        double MaxProjectionFalseNorthing { get; }
        double MinProjectionFalseEasting { get; }
        double MaxProjectionFalseEasting { get; }
        double MinProjectionScaleFactor { get; }
        double MaxProjectionScaleFactor { get; }
        double MinProjectionParallel1 { get; }
        double MaxProjectionParallel1 { get; }
        double MinProjectionParallel2 { get; }
        double MaxProjectionParallel2 { get; }
        double MinProjectionAzimuth { get; }
        double MaxProjectionAzimuth { get; }
        double MinProjectionFerroConstant { get; }
        double MaxProjectionFerroConstant { get; }
        double MinProjectionPointLatitude { get; }
        double MaxProjectionPointLatitude { get; }
        double MinProjectionPointLongitude { get; }
        double MaxProjectionPointLongitude { get; }
        double MinProjectionHeight { get; }
        double MaxProjectionHeight { get; }
        double MinProjectionRotation { get; }
        double MaxProjectionRotation { get; }
        /// <summary>
        /// Site adjustments have a single Slope pair, though the viewer has separate north and east
        /// slope fields, and a general Translation pair beside the north and east ones.
        /// </summary>
        double MinSiteAdjustmentOriginNorth { get; }
        double MaxSiteAdjustmentOriginNorth { get; }
        double MinSiteAdjustmentOriginEast { get; }
        double MaxSiteAdjustmentOriginEast { get; }
        double MinSiteAdjustmentRotation { get; }
        double MaxSiteAdjustmentRotation { get; }
        double MinSiteAdjustmentTranslationNorth { get; }
        double MaxSiteAdjustmentTranslationNorth { get; }
        double MinSiteAdjustmentTranslationEast { get; }
        double MaxSiteAdjustmentTranslationEast { get; }
        double MinSiteAdjustmentTranslation { get; }
        double MaxSiteAdjustmentTranslation { get; }
        double MinSiteAdjustmentScaleFactor { get; }
        double MaxSiteAdjustmentScaleFactor { get; }
        double MinSiteAdjustmentHeight { get; }
        double MaxSiteAdjustmentHeight { get; }
        double MinSiteAdjustmentSlope { get; }
        double MaxSiteAdjustmentSlope { get; }
        double MinSiteLatitude { get; }
        double MaxSiteLatitude { get; }
        double MinSiteLongitude { get; }
        double MaxSiteLongitude { get; }
        double MinSiteHeight { get; }
        double MaxSiteHeight { get; }
        double MinSiteScaleFactor { get; }
        double MaxSiteScaleFactor { get; }
        double MinSiteFalseNorthing { get; }
        double MaxSiteFalseNorthing { get; }
        double MinSiteFalseEasting { get; }
        double MaxSiteFalseEasting { get; }
        /// <summary>
        /// Datum bounds give one pair each for translation, rotation and scale factor rather than
        /// one per axis.
        /// </summary>
        double MinDatumTranslation { get; }
        double MaxDatumTranslation { get; }
        double MinDatumRotation { get; }
        double MaxDatumRotation { get; }
        double MinDatumScaleFactor { get; }
        double MaxDatumScaleFactor { get; }
        double MinEllipsoidSemiMajorAxis { get; }
        double MaxEllipsoidSemiMajorAxis { get; }
        double MinEllipsoidSemiMinorAxis { get; }
        double MaxEllipsoidSemiMinorAxis { get; }
        /// <summary>
        /// Calibrated geoid bounds likewise give single origin, translation, rotation and scale
        /// pairs across the viewer's axis fields.
        /// </summary>
        double MinCalibratedGeoidOrigin { get; }
        double MaxCalibratedGeoidOrigin { get; }
        double MinCalibratedGeoidTranslation { get; }
        double MaxCalibratedGeoidTranslation { get; }
        double MinCalibratedGeoidRotation { get; }
        double MaxCalibratedGeoidRotation { get; }
        double MinCalibratedGeoidScaleFactor { get; }
        double MaxCalibratedGeoidScaleFactor { get; }
    }
}
