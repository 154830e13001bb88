namespace Brimeto.Core.CSD
{
    /// <summary>
    /// The kind of a record in a coordinate system database. The editor names some kinds two ways
    /// (the older csd* names and the newer ones), so those have alias members.
    /// </summary>
    public enum csdRecordTypes
    {
        None = 0,
        csdUndefined = None,
        ZoneGroupRecord = 1,
        ZoneRecord = 2,
        SiteRecord = 3,
        MolodenskyDatumRecord = 4,
        SevenParameterDatumRecord = 5,
        MultipleRegressionDatumRecord = 6,
        GridDatumRecord = 7,
        RtcmDatumRecord = 8,
        TimeDependentDatumRecord = 9,
        EllipsoidRecord = 10,
        GridGeoidRecord = 11,
        csdGeoidGSD = GridGeoidRecord,
        CalibratedGeoidRecord = 12,
        csdGeoidGSDV5 = CalibratedGeoidRecord,
    }

    public enum ProjectionMethod
    {
        Undefined = 0,
        TransverseMercator,
        Mercator,
        LambertConformalConic1SP,
        LambertConformalConic2SP,
        AlbersEqualArea,
        Cassini,
        ObliqueStereographic,
        PolarStereographic,
        ObliqueMercatorAzimuth,
        ObliqueMercatorTwoPoint,
        Krovak,
        TransverseMercatorFerro,
        GroundTransverseMercator,
        LocalTangentPlane,
        Denmark,
        ProjectionGrid,
        SnakeGrid,
        NorthEastGrid,
    }

    /// <summary>The directions in which grid coordinates grow.</summary>
    public enum AxisOrientation
    {
        Undefined = 0,
        NorthEast,
        SouthWest,
        NorthWest,
        SouthEast,
    }

    /// <summary>The areas of the Danish System 34/45 projections.</summary>
    public enum DenmarkArea
    {
        Undefined = 0,
        Jutland,
        Zealand,
        Bornholm,
    }

    public enum GeoidMethod
    {
        NoGeoid = 0,
        Grid,
        Calibrated,
    }

    public enum DatumMethod
    {
        NoneDefined = 0,
        Molodensky,
        SevenParameter,
        MultipleRegression,
        Grid,
        Rtcm,
        TimeDependent,
    }

    public enum Origin
    {
        Equator = 0,
        CenterOfProjection,
    }

    public enum EarthPole
    {
        North = 0,
        South,
    }

    public enum DatumShiftsDirection
    {
        ToWGS84 = 0,
        FromWGS84,
    }
}
