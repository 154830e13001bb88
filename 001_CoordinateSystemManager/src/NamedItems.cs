using Brimeto.Core.CSD;
using CoordinateSystemManager.Properties;

namespace CoordinateSystemManager
{
    /// <summary>
    /// Combo item holding a datum record; it shows the display string of the datum's method (the
    /// method "not defined" when it holds no datum).
    /// </summary>
    public class NamedDatumMethod
    {
        public NamedDatumMethod(IDatumRecord datum)
        {
            Datum = datum;
        }

        public IDatumRecord Datum { get; private set; }

        public override string ToString()
        {
            return Resources.ResourceManager.GetString("DatumMethod" + (Datum != null ? Datum.Method : DatumMethod.NoneDefined));
        }
    }

    /// <summary>
    /// Combo item holding a geoid record, shown by its name.
    /// </summary>
    public class NamedGeoid
    {
        public NamedGeoid(IGeoidRecord geoid)
        {
            Geoid = geoid;
        }

        public IGeoidRecord Geoid { get; private set; }

        public override string ToString()
        {
            return Geoid.Name;
        }
    }

    /// <summary>
    /// Combo item holding a zone group record, shown by its name.
    /// </summary>
    public class NamedGroup
    {
        public NamedGroup(IZoneGroupRecord group)
        {
            Group = group;
        }

        public IZoneGroupRecord Group { get; private set; }

        public override string ToString()
        {
            return Group.Name;
        }
    }

    /// <summary>
    /// Combo item holding a zone record, shown by its name.
    /// </summary>
    public class NamedZone
    {
        public NamedZone(IZoneRecord zone)
        {
            Zone = zone;
        }

        public IZoneRecord Zone { get; private set; }

        public override string ToString()
        {
            return Zone.Name;
        }
    }

    /// <summary>
    /// Combo item holding an ellipsoid record, shown by its name.
    /// </summary>
    public class NamedEllipsoid
    {
        public NamedEllipsoid(IEllipsoidRecord ellipsoid)
        {
            Ellipsoid = ellipsoid;
        }

        public IEllipsoidRecord Ellipsoid { get; private set; }

        public override string ToString()
        {
            return Ellipsoid.Name;
        }
    }
}
