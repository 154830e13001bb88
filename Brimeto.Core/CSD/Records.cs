/*
 * Defines the record kinds of a coordinate system database: interfaces, which the presenter works
 * against, and classes, which Database creates and stores. Records refer to one another only by
 * name. Coordinate systems name their group, datum and geoid, sites name their zone, and datum
 * records name their ellipsoid. The base class treats every public property with a getter and a
 * setter as stored data. Database serializes exactly those, and Clone and CopyFrom copy them, so a
 * new such property reaches the file and copies. Property initializers are the defaults that Save
 * leaves out and Load falls back on.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Brimeto.Core.CSD
{
    /// <summary>A named record of a coordinate system database.</summary>
    public interface IRecord
    {
        /// <summary>
        /// Other records refer to this one through this name.
        /// </summary>
        string Name { get; set; }
        string ExportName { get; set; }
        /// <summary>
        /// Derived from the record's class and, for datums and geoids, from their method or kind.
        /// It has no setter, so it is never stored.
        /// </summary>
        csdRecordTypes Type { get; }
    }

    /// <summary>
    /// Has no members of its own: a zone group holds only Name and ExportName, and zones and sites
    /// point to it through GroupName.
    /// </summary>
    public interface IZoneGroupRecord : IRecord
    {
    }

    /// <summary>A record that defines a coordinate system in a zone group: a zone or a site.</summary>
    public interface ICoordinateSystemRecord : IRecord
    {
        string GroupName { get; set; }
        /// <summary>
        /// DatumName and DatumMethod together pick one datum record, since a datum has one record
        /// per method.
        /// </summary>
        string DatumName { get; set; }
        DatumMethod DatumMethod { get; set; }
        GeoidMethod GeoidMethod { get; set; }
        /// <summary>
        /// Names a geoid of the kind GeoidMethod selects; grid and calibrated geoids are looked up
        /// separately.
        /// </summary>
        string GeoidName { get; set; }
        double GeoidSeparation { get; set; }
    }

    /// <summary>A projected zone; angles are in degrees, distances in metres.</summary>
    public interface IZoneRecord : ICoordinateSystemRecord
    {
        Dictionary<string, string> Metadata { get; set; }
        ProjectionMethod ProjectionMethod { get; set; }
        double CentralLatitude { get; set; }
        double CentralLongitude { get; set; }
        double FalseNorthing { get; set; }
        double FalseEasting { get; set; }
        double ScaleFactor { get; set; }
        double Parallel1 { get; set; }
        double Parallel2 { get; set; }
        DenmarkArea Area { get; set; }
        string GridFile { get; set; }
        string SnakeGridFile { get; set; }
        double Azimuth { get; set; }
        string NorthGrid { get; set; }
        string EastGrid { get; set; }
        Origin AzimuthOrigin { get; set; }
        double FerroConstant { get; set; }
        double Point1Latitude { get; set; }
        double Point1Longitude { get; set; }
        double Point2Latitude { get; set; }
        double Point2Longitude { get; set; }
        Origin OriginLocation { get; set; }
        bool RectifiedCoordinates { get; set; }
        double EllipsoidHeight { get; set; }
        double Elevation { get; set; }
        double Rotation { get; set; }
        EarthPole Pole { get; set; }
        bool SouthAzimuth { get; set; }
        AxisOrientation PositiveDirection { get; set; }
        string ShiftGrid { get; set; }
    }

    /// <summary>A site: a zone of a group with its own datum, geoid, adjustments and location.</summary>
    public interface ISiteRecord : ICoordinateSystemRecord
    {
        /// <summary>
        /// Looked up among the zones of GroupName.
        /// </summary>
        string ZoneName { get; set; }
        /// <summary>
        /// When true, the site's datum values are taken from its zone.
        /// </summary>
        bool DatumUseDefaults { get; set; }
        bool GeoidUseDefaults { get; set; }
        /// <summary>
        /// Each Has* flag gates the values after it: the presenter reads them from the view only
        /// when the flag is set.
        /// </summary>
        bool HasGlobalAdjustment { get; set; }
        double GlobalTranslationX { get; set; }
        double GlobalTranslationY { get; set; }
        double GlobalTranslationZ { get; set; }
        double GlobalRotationX { get; set; }
        double GlobalRotationY { get; set; }
        double GlobalRotationZ { get; set; }
        double GlobalScaleFactor { get; set; }
        bool HasHorizontalAdjustment { get; set; }
        double HorizontalOriginNorth { get; set; }
        double HorizontalOriginEast { get; set; }
        double HorizontalRotation { get; set; }
        double HorizontalTranslationNorth { get; set; }
        double HorizontalTranslationEast { get; set; }
        double HorizontalScaleFactor { get; set; }
        bool HasVerticalAdjustment { get; set; }
        double VerticalOriginNorth { get; set; }
        double VerticalOriginEast { get; set; }
        double VerticalConstant { get; set; }
        double VerticalSlopeNorth { get; set; }
        double VerticalSlopeEast { get; set; }
        bool HasLocation { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        double Height { get; set; }
        bool HasGroundCoordinates { get; set; }
        double GroundScaleFactor { get; set; }
        double GroundFalseNorthing { get; set; }
        double GroundFalseEasting { get; set; }
    }

    /// <summary>
    /// One method of a datum. A datum is the set of datum records that share one name, one record
    /// per method; one of them is the datum's default method.
    /// </summary>
    public interface IDatumRecord : IRecord
    {
        /// <summary>
        /// Get-only here, but DatumRecord gives it a setter, which makes it a stored property that
        /// is read from and written to the file.
        /// </summary>
        DatumMethod Method { get; }
        /// <summary>
        /// When the presenter writes a datum back, it sets this on exactly one of the datum's
        /// records.
        /// </summary>
        bool IsDefault { get; set; }
        string EllipsoidName { get; set; }
        /// <summary>
        /// Entries shared by the whole datum, which the presenter copies onto each of its method
        /// records. Metadata holds the method's own entries.
        /// </summary>
        Dictionary<string, string> DatumMetadata { get; set; }
        Dictionary<string, string> Metadata { get; set; }
        DatumShiftsDirection Direction { get; set; }
        double TranslationX { get; set; }
        double TranslationY { get; set; }
        double TranslationZ { get; set; }
        double RotationX { get; set; }
        double RotationY { get; set; }
        double RotationZ { get; set; }
        double ScaleFactor { get; set; }
        string FileName { get; set; }
        string LatitudeFileName { get; set; }
        string LongitudeFileName { get; set; }
        string HeightFileName { get; set; }
    }

    public interface IEllipsoidRecord : IRecord
    {
        Dictionary<string, string> Metadata { get; set; }
        double SemiMajorAxis { get; set; }
        double SemiMinorAxis { get; set; }
        /// <summary>
        /// Computed from the axes and never stored.
        /// </summary>
        double InverseFlattening { get; }
        double Eccentricity { get; }
    }

    /// <summary>A grid geoid (a geoid file) or a calibrated geoid (an inclined plane).</summary>
    public interface IGeoidRecord : IRecord
    {
        Dictionary<string, string> Metadata { get; set; }
        string FileName { get; set; }
        double OriginX { get; set; }
        double OriginY { get; set; }
        double OriginZ { get; set; }
        double TranslationZ { get; set; }
        double RotationX { get; set; }
        double RotationY { get; set; }
        double ScaleFactor { get; set; }
    }

    /// <summary>
    /// The stored values of a record are its public read/write properties; the database writes
    /// and reads them by name.
    /// </summary>
    public abstract class Record : IRecord
    {
        public string Name { get; set; } = string.Empty;
        public string ExportName { get; set; } = string.Empty;
        /// <summary>
        /// Get-only, so StoredProperties skips it.
        /// </summary>
        public abstract csdRecordTypes Type { get; }

        /// <summary>
        /// MemberwiseClone copies every field, including GeoidRecord's calibrated flag, so the copy
        /// keeps its Type. Strings and numbers may be shared, but shared dictionaries would tie the
        /// two records together. Each dictionary is therefore replaced by a new one with the same
        /// entries, and editing the copy's metadata leaves the original's alone.
        /// </summary>
        public Record Clone()
        {
            var copy = (Record)MemberwiseClone();
            foreach (PropertyInfo p in copy.StoredProperties())
            {
                if (p.GetValue(copy) is Dictionary<string, string> d)
                    p.SetValue(copy, new Dictionary<string, string>(d));
            }
            return copy;
        }

        /// <summary>
        /// Assigns every stored property of this record's runtime type from other, so other must be
        /// of that type or derived from it. Dictionaries are assigned by reference, so afterwards
        /// both records hold the same ones. Plain fields such as GeoidRecord's calibrated flag are
        /// not copied. DatumRecord's Method is copied, which can change the target's Type.
        /// </summary>
        public void CopyFrom(Record other)
        {
            foreach (PropertyInfo p in StoredProperties())
                p.SetValue(this, p.GetValue(other));
        }

        /// <summary>
        /// Public properties that can be both read and written. Type, InverseFlattening and
        /// Eccentricity have no setter and are left out.
        /// </summary>
        internal IEnumerable<PropertyInfo> StoredProperties()
        {
            foreach (PropertyInfo p in GetType().GetProperties())
                if (p.CanRead && p.CanWrite)
                    yield return p;
        }

        /// <summary>
        /// Maps each key to the empty string; a repeated key is kept once.
        /// </summary>
        protected static Dictionary<string, string> NewMetadata(params string[] keys)
        {
            var metadata = new Dictionary<string, string>();
            foreach (string key in keys)
                metadata[key] = string.Empty;
            return metadata;
        }
    }

    public class ZoneGroupRecord : Record, IZoneGroupRecord
    {
        public override csdRecordTypes Type => csdRecordTypes.ZoneGroupRecord;
    }

    public class ZoneRecord : Record, IZoneRecord
    {
        public override csdRecordTypes Type => csdRecordTypes.ZoneRecord;
        public string GroupName { get; set; } = string.Empty;
        public Dictionary<string, string> Metadata { get; set; } = NewMetadata("PSE", "NSE", "VSE", "WKT");
        public string DatumName { get; set; } = string.Empty;
        public DatumMethod DatumMethod { get; set; }
        public ProjectionMethod ProjectionMethod { get; set; }
        public double CentralLatitude { get; set; }
        public double CentralLongitude { get; set; }
        public double FalseNorthing { get; set; }
        public double FalseEasting { get; set; }
        /// <summary>
        /// Non-zero defaults such as this 1 and PositiveDirection NorthEast are what Save compares
        /// against. A zone with ScaleFactor 1 therefore has no ScaleFactor attribute in the file.
        /// </summary>
        public double ScaleFactor { get; set; } = 1;
        public double Parallel1 { get; set; }
        public double Parallel2 { get; set; }
        public DenmarkArea Area { get; set; }
        public string GridFile { get; set; } = string.Empty;
        public string SnakeGridFile { get; set; } = string.Empty;
        public double Azimuth { get; set; }
        public string NorthGrid { get; set; } = string.Empty;
        public string EastGrid { get; set; } = string.Empty;
        public Origin AzimuthOrigin { get; set; }
        public double FerroConstant { get; set; }
        public double Point1Latitude { get; set; }
        public double Point1Longitude { get; set; }
        public double Point2Latitude { get; set; }
        public double Point2Longitude { get; set; }
        public Origin OriginLocation { get; set; }
        public bool RectifiedCoordinates { get; set; }
        public double EllipsoidHeight { get; set; }
        public double Elevation { get; set; }
        public double Rotation { get; set; }
        public EarthPole Pole { get; set; }
        public bool SouthAzimuth { get; set; }
        public AxisOrientation PositiveDirection { get; set; } = AxisOrientation.NorthEast;
        public string ShiftGrid { get; set; } = string.Empty;
        public GeoidMethod GeoidMethod { get; set; }
        public string GeoidName { get; set; } = string.Empty;
        public double GeoidSeparation { get; set; }
    }

    public class SiteRecord : Record, ISiteRecord
    {
        public override csdRecordTypes Type => csdRecordTypes.SiteRecord;
        public string GroupName { get; set; } = string.Empty;
        public string ZoneName { get; set; } = string.Empty;
        /// <summary>
        /// Sites start out taking their datum and geoid from their zone.
        /// </summary>
        public bool DatumUseDefaults { get; set; } = true;
        public string DatumName { get; set; } = string.Empty;
        public DatumMethod DatumMethod { get; set; }
        public bool GeoidUseDefaults { get; set; } = true;
        public GeoidMethod GeoidMethod { get; set; }
        public string GeoidName { get; set; } = string.Empty;
        public double GeoidSeparation { get; set; }
        public bool HasGlobalAdjustment { get; set; }
        public double GlobalTranslationX { get; set; }
        public double GlobalTranslationY { get; set; }
        public double GlobalTranslationZ { get; set; }
        public double GlobalRotationX { get; set; }
        public double GlobalRotationY { get; set; }
        public double GlobalRotationZ { get; set; }
        /// <summary>
        /// Scale factors start at 1 while the Has* flags start false, so a section switched on
        /// shows 1 rather than 0.
        /// </summary>
        public double GlobalScaleFactor { get; set; } = 1;
        public bool HasHorizontalAdjustment { get; set; }
        public double HorizontalOriginNorth { get; set; }
        public double HorizontalOriginEast { get; set; }
        public double HorizontalRotation { get; set; }
        public double HorizontalTranslationNorth { get; set; }
        public double HorizontalTranslationEast { get; set; }
        public double HorizontalScaleFactor { get; set; } = 1;
        public bool HasVerticalAdjustment { get; set; }
        public double VerticalOriginNorth { get; set; }
        public double VerticalOriginEast { get; set; }
        public double VerticalConstant { get; set; }
        public double VerticalSlopeNorth { get; set; }
        public double VerticalSlopeEast { get; set; }
        public bool HasLocation { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Height { get; set; }
        public bool HasGroundCoordinates { get; set; }
        public double GroundScaleFactor { get; set; } = 1;
        public double GroundFalseNorthing { get; set; }
        public double GroundFalseEasting { get; set; }
    }

    public class DatumRecord : Record, IDatumRecord
    {
        /// <summary>
        /// Database.Load uses this constructor. Method stays NoneDefined, and Type None, until the
        /// Method attribute is read.
        /// </summary>
        public DatumRecord()
        {
        }

        /// <summary>
        /// The presenter uses this to create a record for a method a datum does not have yet.
        /// </summary>
        public DatumRecord(DatumMethod method)
        {
            Method = method;
        }

        public override csdRecordTypes Type
        {
            get
            {
                // Each method has its own record type. NoneDefined maps to None, which is why
                // Database.Save names datum elements directly instead of by Type.
                switch (Method)
                {
                    case DatumMethod.Molodensky: return csdRecordTypes.MolodenskyDatumRecord;
                    case DatumMethod.SevenParameter: return csdRecordTypes.SevenParameterDatumRecord;
                    case DatumMethod.MultipleRegression: return csdRecordTypes.MultipleRegressionDatumRecord;
                    case DatumMethod.Grid: return csdRecordTypes.GridDatumRecord;
                    case DatumMethod.Rtcm: return csdRecordTypes.RtcmDatumRecord;
                    case DatumMethod.TimeDependent: return csdRecordTypes.TimeDependentDatumRecord;
                    default: return csdRecordTypes.None;
                }
            }
        }

        /// <summary>
        /// Stored and writable, so Load and CopyFrom can change the record's Type.
        /// </summary>
        public DatumMethod Method { get; set; }
        public bool IsDefault { get; set; }
        public string EllipsoidName { get; set; } = string.Empty;
        public Dictionary<string, string> DatumMetadata { get; set; } = NewMetadata("LDE", "LGE", "LCE");
        public Dictionary<string, string> Metadata { get; set; } = NewMetadata("DTE", "GDE", "GGE", "GCE");
        public DatumShiftsDirection Direction { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double ScaleFactor { get; set; }
        public string FileName { get; set; } = string.Empty;
        public string LatitudeFileName { get; set; } = string.Empty;
        public string LongitudeFileName { get; set; } = string.Empty;
        public string HeightFileName { get; set; } = string.Empty;
    }

    public class EllipsoidRecord : Record, IEllipsoidRecord
    {
        public override csdRecordTypes Type => csdRecordTypes.EllipsoidRecord;
        public Dictionary<string, string> Metadata { get; set; } = NewMetadata("LEE");
        /// <summary>
        /// With these default axes in metres, InverseFlattening is 6378137 / 21384.685755 ≈ 298.257
        /// and Eccentricity is about 0.08182.
        /// </summary>
        public double SemiMajorAxis { get; set; } = 6378137;
        public double SemiMinorAxis { get; set; } = 6356752.314245;

        /// <summary>a / (a - b); 0 for a sphere.</summary>
        public double InverseFlattening => SemiMajorAxis == SemiMinorAxis ? 0 : SemiMajorAxis / (SemiMajorAxis - SemiMinorAxis);

        /// <summary>The first eccentricity, sqrt(1 - b²/a²).</summary>
        public double Eccentricity => System.Math.Sqrt(1 - (SemiMinorAxis * SemiMinorAxis) / (SemiMajorAxis * SemiMajorAxis));
    }

    public class GeoidRecord : Record, IGeoidRecord
    {
        /// <summary>
        /// Fixed at construction and not a property, so Load, Save and CopyFrom never change it.
        /// Load sets it from the element name, through the kinds table.
        /// </summary>
        private readonly bool calibrated;

        public GeoidRecord(bool calibrated)
        {
            this.calibrated = calibrated;
        }

        public override csdRecordTypes Type => calibrated ? csdRecordTypes.CalibratedGeoidRecord : csdRecordTypes.GridGeoidRecord;
        public Dictionary<string, string> Metadata { get; set; } = NewMetadata("VSE", "VDE");
        public string FileName { get; set; } = string.Empty;
        public double OriginX { get; set; }
        public double OriginY { get; set; }
        public double OriginZ { get; set; }
        public double TranslationZ { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double ScaleFactor { get; set; }
    }
}
