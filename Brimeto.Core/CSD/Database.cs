/*
 * Keeps the records of a coordinate system database in memory and moves them to and from XML. Load
 * turns each element name into a new record through the kinds table. It then fills that record's
 * stored properties by reflection, from attributes through Parse and from child elements for
 * metadata dictionaries. Save walks the same properties back out through Format, leaving out
 * values that equal a fresh record's. Upgrade is a Load followed by a Save to the same path, and
 * CheckIn merges another database's records by name and type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Brimeto.Core.CSD
{
    public interface IDatabase
    {
        /// <summary>Every record, in file order.</summary>
        List<IRecord> Records { get; }

        IEnumerable<T> GetRecords<T>() where T : class, IRecord;

        IEnumerable<IZoneRecord> GetZones(IZoneGroupRecord group);

        void Add(IRecord record);
    }

    /// <summary>
    /// A coordinate system database, kept in a CSD file: an XML document whose root CSD holds one
    /// element per record (ZoneGroup, Zone, Site, Datum, Ellipsoid, GridGeoid, CalibratedGeoid).
    /// A record's values are attributes, its metadata child elements. Version 1 files have no
    /// Version attribute and hold their zones inside the ZoneGroup elements; Load reads both,
    /// Save writes the current version.
    /// </summary>
    public class Database : IDatabase
    {
        /// <summary>
        /// Save writes this as the Version attribute, and Load refuses any file with a higher
        /// number.
        /// </summary>
        public const int CurrentVersion = 2;

        /// <summary>
        /// Maps each XML element name to a factory for an empty record of that kind. Load uses it
        /// to create records. Save uses it to find an element name by comparing a record's Type
        /// with a new record's, and to get the defaults it leaves out. Both geoid names share
        /// GeoidRecord and differ only in the constructor flag.
        /// </summary>
        private static readonly Dictionary<string, Func<Record>> kinds = new Dictionary<string, Func<Record>>
        {
            { "ZoneGroup", () => new ZoneGroupRecord() },
            { "Zone", () => new ZoneRecord() },
            { "Site", () => new SiteRecord() },
            { "Datum", () => new DatumRecord() },
            { "Ellipsoid", () => new EllipsoidRecord() },
            { "GridGeoid", () => new GeoidRecord(false) },
            { "CalibratedGeoid", () => new GeoidRecord(true) },
        };

        public List<IRecord> Records { get; } = new List<IRecord>();

        public IEnumerable<T> GetRecords<T>() where T : class, IRecord
        {
            return Records.OfType<T>();
        }

        public IEnumerable<IZoneRecord> GetZones(IZoneGroupRecord group)
        {
            // The group is matched by name only, and a null group yields an empty sequence.
            return GetRecords<IZoneRecord>().Where(z => group != null && z.GroupName == group.Name);
        }

        public void Add(IRecord record)
        {
            Records.Add(record);
        }

        public static Database Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            if (root.Name != "CSD")
                throw new InvalidDataException(string.Format("{0} is not a coordinate system database.", path));
            // A missing Version attribute means version 1. A value that is not an integer makes
            // the cast throw a FormatException.
            int version = (int?)root.Attribute("Version") ?? 1;
            if (version > CurrentVersion)
                throw new InvalidDataException(string.Format("{0} has the newer version {1}.", path, version));

            var database = new Database();
            // Descendants rather than Elements, so version 1 zones nested inside ZoneGroup
            // elements are found as well. Metadata child elements carry property names that are
            // not in kinds, so they are skipped here.
            foreach (XElement element in root.Descendants())
            {
                Func<Record> create;
                if (!kinds.TryGetValue(element.Name.LocalName, out create))
                    continue;
                Record record = create();
                foreach (PropertyInfo p in record.StoredProperties())
                {
                    // The record's initializer has already created the dictionary with its preset
                    // keys. Each child element named after the property adds or overwrites one key
                    // with the element's text.
                    if (p.PropertyType == typeof(Dictionary<string, string>))
                    {
                        var metadata = (Dictionary<string, string>)p.GetValue(record);
                        foreach (XElement item in element.Elements(p.Name))
                            metadata[(string)item.Attribute("Key")] = item.Value;
                    }
                    else if (element.Attribute(p.Name) != null)
                    {
                        // An absent attribute keeps the initializer's default, which matches Save
                        // leaving out values equal to those defaults.
                        p.SetValue(record, Parse(p.PropertyType, element.Attribute(p.Name).Value));
                    }
                }
                // Version 1 nests its zones in their group.
                if (record is ZoneRecord zone && element.Parent.Name == "ZoneGroup" && element.Attribute("GroupName") == null)
                    zone.GroupName = (string)element.Parent.Attribute("Name");
                database.Add(record);
            }
            return database;
        }

        public void Save(string path)
        {
            var root = new XElement("CSD", new XAttribute("Version", CurrentVersion));
            foreach (Record record in Records)
            {
                // A new DatumRecord has Method NoneDefined and so Type None, which would match no
                // kind; datum records are therefore named directly. Every other record builds one
                // record of each kind until the Types agree. GeoidRecord(true) and
                // GeoidRecord(false) differ in Type, which picks CalibratedGeoid or GridGeoid.
                string kind = record is DatumRecord ? "Datum" : kinds.First(k => k.Value().Type == record.Type).Key;
                var element = new XElement(kind);
                // A fresh record of the same kind supplies the defaults. Only values that differ
                // from it are written, and Load restores the rest from the same initializers. For
                // example, a ZoneRecord with ScaleFactor 1 gets no ScaleFactor attribute.
                Record fresh = kinds[kind]();
                foreach (PropertyInfo p in record.StoredProperties())
                {
                    object value = p.GetValue(record);
                    if (value is Dictionary<string, string> metadata)
                    {
                        foreach (var item in metadata)
                            element.Add(new XElement(p.Name, new XAttribute("Key", item.Key), item.Value));
                    }
                    else if (value != null && (p.Name == "Name" || !value.Equals(p.GetValue(fresh))))
                    {
                        // Name is written even when it equals the empty default, so every element
                        // carries one. A null value is left out.
                        element.Add(new XAttribute(p.Name, Format(value)));
                    }
                }
                root.Add(element);
            }
            new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(path);
        }

        /// <summary>Upgrades the file in place to the current version; false when it can't be read or written.</summary>
        public static bool Upgrade(string path)
        {
            try
            {
                // The save writes Version 2, and version 1 zones become top-level elements with
                // GroupName as an attribute.
                Load(path).Save(path);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException || e is InvalidDataException || e is FormatException || e is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes in the source's records. A record with the same name and type as one already here
        /// is kept when keepExisting, otherwise it replaces that one in its place; others are added.
        /// </summary>
        public void CheckIn(IDatabase source, bool keepExisting)
        {
            // The source's record objects themselves join this database, not copies, so later
            // edits through either database reach the same objects.
            foreach (IRecord record in source.Records)
            {
                // Datum records compare Type, which is derived from Method, so each method of a
                // datum is matched separately. Added records join Records at once. A later source
                // record with the same name and type therefore matches the one just added: with
                // keepExisting false the later one wins, with true the first stays.
                int index = Records.FindIndex(r => r.Name == record.Name && r.Type == record.Type);
                if (index < 0)
                    Records.Add(record);
                else if (!keepExisting)
                    Records[index] = record;
            }
        }

        private static string Format(object value)
        {
            // R round-trips the double, and the invariant culture makes the text independent of
            // the machine, e.g. 0.1 is written as "0.1".
            if (value is double d)
                return d.ToString("R", CultureInfo.InvariantCulture);
            if (value is bool b)
                return XmlConvert.ToString(b);
            return value.ToString();
        }

        private static object Parse(Type type, string text)
        {
            if (type == typeof(double))
                return XmlConvert.ToDouble(text);
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (type.IsEnum)
            {
                // Enum.Parse also accepts a number, and IsDefined then rejects one with no member,
                // e.g. "99" for ProjectionMethod.
                object value = Enum.Parse(type, text);
                if (!Enum.IsDefined(type, value))
                    throw new InvalidDataException(string.Format("{0} is no {1}.", text, type.Name));
                return value;
            }
            return text;
        }
    }
}
