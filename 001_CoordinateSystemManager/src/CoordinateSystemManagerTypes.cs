/*
 * Declares three enums: a number for each properties page, the EPSG object kinds listed in
 * WKIDTypes, and the command-line modes.
 */
using Brimeto.Core.CSD;

namespace CoordinateSystemManager
{
    /// <summary>
    /// member of this enum represents each properties page
    /// </summary>
    public enum PropertiesPageIndex
    {
        /// <summary>
        /// Zero is the enum's default, so an unset PropertiesPageIndex reads as NullPage.
        /// </summary>
        NullPage=0,
        /// <summary>
        /// Every value is explicit, so reordering members keeps each page's number.
        /// </summary>
        GroupParametersPage=1,
        ZoneParametersPage=2,
        ZoneGeoidPage=3,
        ZoneProjectionPage=4,
        ZoneShiftGridPage=5,
        SiteParametersPage=6,
        SiteDatumPage=7,
        SiteGeoidPage=8,
        SiteLocationPage=9,
        SiteGlobalAdjsutmentPage=10,
        SiteHorizontalAdjustmentPage=11,
        SiteVerticalAdjustmentPage=12,
        DatumParametersPage=13,
        DatumMolodenskyPage=14,
        DatumSevenParametersPage=15,
        DatumMultipleRegressionPage=16,
        DatumGridPage=17,
        DatumRtcmPage=18,
        DatumTimeDependentPage=19,
        EllipsoidParametersPage=20,
        GridGeoidParametersPage=21,
        CalibratedGeoidParametersPage=22,
    }
    public enum WKIDTypes
    {
        /// <summary>
        /// Each member names one EPSG object category, such as datum or coordinate operation.
        /// </summary>
        EPSGCoordinateReferenceSystem = 0,
        EPSGDatum = 1,
        EPSGEllispoid = 2,
        EPSGCoordinateOperation = 3,
    }

    public enum CommandLineEnum
    {
        /// <summary>
        /// NONE is zero, so an unassigned CommandLineEnum field holds NONE.
        /// </summary>
        NONE = 0,
        UPGRADE = 1,
        SETUP = 2,
    }
}
