/*
 * Runs the edit dialog for coordinate system database records. It decides which parts of the view
 * the given records need and fills the view. On each confirmation it checks every input into
 * copies and shows the errors until none remain. Only then does it write the copies back into the
 * records and the database, and pass renamed names on to the records that refer to them. The
 * listening, editable and errors fields belong to the one edit in progress, and the view's change
 * handlers act only while that edit waits for the user. Adding a record runs the same dialog in
 * add mode, and the record enters the database only when confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Core.CSD;

namespace Brimeto.Core.CSDUI.MVP
{
    /// <summary>
    /// Fills the view from the records, asks the user, checks every input and writes the values
    /// back. The view shows numbers in the current culture and latitudes/longitudes through
    /// LatitudeConverter/LongitudeConverter.
    /// </summary>
    public class CSDefinitionPresenter : ICSDefinitionPresenter
    {
        /// <summary>
        /// Links each datum method to the view part that shows it. PartsOf accepts only datum
        /// records whose method is listed here, so a NoneDefined record is refused. ReadDatum uses
        /// the map to check that the chosen default method's part is shown.
        /// </summary>
        private static readonly Dictionary<DatumMethod, CSDefinitionPart> methodParts = new Dictionary<DatumMethod, CSDefinitionPart>
        {
            { DatumMethod.Molodensky, CSDefinitionPart.DatumMolodensky },
            { DatumMethod.SevenParameter, CSDefinitionPart.DatumMolodenskySevenParam },
            { DatumMethod.MultipleRegression, CSDefinitionPart.DatumMutipleRegression },
            { DatumMethod.Grid, CSDefinitionPart.DatumGrid },
            { DatumMethod.Rtcm, CSDefinitionPart.DatumRTCM },
            { DatumMethod.TimeDependent, CSDefinitionPart.DatumTimeDependent },
        };

        private readonly IDatabase database;
        private readonly ICSDefinitionViewer view;
        /// <summary>
        /// Angles are shown and parsed through the same converter, so the text the view shows can
        /// be read back.
        /// </summary>
        private readonly LatitudeConverter latitudeConverter = new LatitudeConverter();
        private readonly LongitudeConverter longitudeConverter = new LongitudeConverter();
        /// <summary>
        /// Edit creates a new list for each confirmation. Name, Number and the other checkers
        /// append to it, so they may only run inside Edit's loop.
        /// </summary>
        private List<CSDefinitionError> errors;

        // True while the filled view is shown: only then does the presenter follow its changes.
        private bool listening;
        /// <summary>
        /// False for a read-only dialog; the site sections are enabled only when it is true.
        /// </summary>
        private bool editable;

        public CSDefinitionPresenter(IDatabase database, ICSDefinitionViewer view)
        {
            this.database = database;
            this.view = view;
        }

        public string GeoDataFolder { get; set; }

        /// <summary>
        /// Used here only to refuse edits when that file is read-only on disk.
        /// </summary>
        public string CurrentCSDPath { get; set; }

        /// <summary>
        /// Names longer than this are errors, and export names share the limit.
        /// </summary>
        public int MaxNameLength => 32;

        /// <summary>
        /// Inclusive bounds that the readers check inputs against, so a value exactly at a bound is
        /// accepted. Angles are in degrees and distances in metres.
        /// </summary>
        public double MinProjectionCentralLatitude => -90;
        public double MaxProjectionCentralLatitude => 90;
        public double MinProjectionCentralLongitude => -180;
        public double MaxProjectionCentralLongitude => 180;
        public double MinProjectionFalseNorthing => -100000000;
        public double MaxProjectionFalseNorthing => 100000000;
        public double MinProjectionFalseEasting => -100000000;
        public double MaxProjectionFalseEasting => 100000000;
        public double MinProjectionScaleFactor => 0.1;
        public double MaxProjectionScaleFactor => 10;
        public double MinProjectionParallel1 => -90;
        public double MaxProjectionParallel1 => 90;
        public double MinProjectionParallel2 => -90;
        public double MaxProjectionParallel2 => 90;
        public double MinProjectionAzimuth => -360;
        public double MaxProjectionAzimuth => 360;
        public double MinProjectionFerroConstant => -180;
        public double MaxProjectionFerroConstant => 180;
        public double MinProjectionPointLatitude => -90;
        public double MaxProjectionPointLatitude => 90;
        public double MinProjectionPointLongitude => -180;
        public double MaxProjectionPointLongitude => 180;
        public double MinProjectionHeight => -1000;
        public double MaxProjectionHeight => 10000;
        public double MinProjectionRotation => -360;
        public double MaxProjectionRotation => 360;
        public double MinSiteAdjustmentOriginNorth => -100000000;
        public double MaxSiteAdjustmentOriginNorth => 100000000;
        public double MinSiteAdjustmentOriginEast => -100000000;
        public double MaxSiteAdjustmentOriginEast => 100000000;
        public double MinSiteAdjustmentRotation => -360;
        public double MaxSiteAdjustmentRotation => 360;
        public double MinSiteAdjustmentTranslationNorth => -1000000;
        public double MaxSiteAdjustmentTranslationNorth => 1000000;
        public double MinSiteAdjustmentTranslationEast => -1000000;
        public double MaxSiteAdjustmentTranslationEast => 1000000;
        /// <summary>
        /// These bound the global adjustment's X, Y and Z translations; horizontal translations
        /// have their own wider North and East bounds above.
        /// </summary>
        public double MinSiteAdjustmentTranslation => -10000;
        public double MaxSiteAdjustmentTranslation => 10000;
        public double MinSiteAdjustmentScaleFactor => 0.5;
        public double MaxSiteAdjustmentScaleFactor => 2;
        public double MinSiteAdjustmentHeight => -10000;
        public double MaxSiteAdjustmentHeight => 10000;
        public double MinSiteAdjustmentSlope => -1;
        public double MaxSiteAdjustmentSlope => 1;
        public double MinSiteLatitude => -90;
        public double MaxSiteLatitude => 90;
        public double MinSiteLongitude => -180;
        public double MaxSiteLongitude => 180;
        public double MinSiteHeight => -1000;
        public double MaxSiteHeight => 10000;
        public double MinSiteScaleFactor => 0.5;
        public double MaxSiteScaleFactor => 2;
        public double MinSiteFalseNorthing => -100000000;
        public double MaxSiteFalseNorthing => 100000000;
        public double MinSiteFalseEasting => -100000000;
        public double MaxSiteFalseEasting => 100000000;
        public double MinDatumTranslation => -10000;
        public double MaxDatumTranslation => 10000;
        public double MinDatumRotation => -100;
        public double MaxDatumRotation => 100;
        public double MinDatumScaleFactor => -1000;
        public double MaxDatumScaleFactor => 1000;
        /// <summary>
        /// Each ellipsoid axis is range-checked on its own.
        /// </summary>
        public double MinEllipsoidSemiMajorAxis => 6000000;
        public double MaxEllipsoidSemiMajorAxis => 7000000;
        public double MinEllipsoidSemiMinorAxis => 6000000;
        public double MaxEllipsoidSemiMinorAxis => 7000000;
        public double MinCalibratedGeoidOrigin => -100000000;
        public double MaxCalibratedGeoidOrigin => 100000000;
        public double MinCalibratedGeoidTranslation => -10000;
        public double MaxCalibratedGeoidTranslation => 10000;
        public double MinCalibratedGeoidRotation => -1000;
        public double MaxCalibratedGeoidRotation => 1000;
        public double MinCalibratedGeoidScaleFactor => -1000;
        public double MaxCalibratedGeoidScaleFactor => 1000;

        /// <summary>
        /// Deferred queries over the database's list, evaluated anew on each use, so records added
        /// or removed during an edit are seen.
        /// </summary>
        public IEnumerable<IDatumRecord> Datums => database.GetRecords<IDatumRecord>();

        public IEnumerable<IGeoidRecord> Geoids => database.GetRecords<IGeoidRecord>();

        public IEnumerable<IZoneGroupRecord> ZoneGroups => database.GetRecords<IZoneGroupRecord>();

        public IEnumerable<IEllipsoidRecord> Ellipsoids => database.GetRecords<IEllipsoidRecord>();

        public IEnumerable<IZoneRecord> Zones(IZoneGroupRecord group)
        {
            return database.GetZones(group);
        }

        /// <summary>False when the CSD file is read-only on disk or the records can't be edited together.</summary>
        public bool CanEditProperties(List<IRecord> records)
        {
            // A read-only attribute on the current file blocks every edit, whatever the records.
            // An empty path or a missing file does not.
            if (!string.IsNullOrEmpty(CurrentCSDPath) && File.Exists(CurrentCSDPath) && File.GetAttributes(CurrentCSDPath).HasFlag(FileAttributes.ReadOnly))
                return false;
            return PartsOf(records) != CSDefinitionPart.None;
        }

        /// <summary>
        /// Shows the records: one group, zone, site, ellipsoid or geoid, or the records of one datum
        /// (one name, one record per method). Unchecking a method's "use" box removes its record
        /// from the database and from records. False on cancel, when read-only or when the records
        /// can't be edited together.
        /// </summary>
        public bool EditProperties(List<IRecord> records, bool readOnly)
        {
            // PartsOf returns None for a selection that can't be edited, which returns false
            // before any view is shown.
            CSDefinitionPart parts = PartsOf(records);
            return parts != CSDefinitionPart.None && Edit(records, parts, readOnly, false);
        }

        public IZoneGroupRecord AddNewGroup(string defaultName)
        {
            // The group enters the database only if the user confirms. A null name starts as
            // empty.
            var group = new ZoneGroupRecord { Name = defaultName ?? string.Empty };
            return Add(group) ? group : null;
        }

        public IZoneRecord AddNewZone(IZoneGroupRecord group, IZoneRecord defaultValues)
        {
            // Cloning leaves the defaults record unchanged while the new zone is edited.
            // defaultValues must derive from Record, as the cast requires.
            var zone = defaultValues != null ? (ZoneRecord)((Record)defaultValues).Clone() : new ZoneRecord();
            // The group is set here and never read from the view, so the new zone stays in this
            // group. A null group leaves it empty.
            zone.GroupName = group != null ? group.Name : string.Empty;
            return Add(zone) ? zone : null;
        }

        public ISiteRecord AddNewSite(ISiteRecord defaultValues)
        {
            var site = defaultValues != null ? (SiteRecord)((Record)defaultValues).Clone() : new SiteRecord();
            return Add(site) ? site : null;
        }

        /// <summary>Every method's page is shown; the records of the methods whose "use" box is checked are added.</summary>
        public List<IRecord> AddNewDatum(List<IRecord> defaultValues)
        {
            // Clones, so editing cannot change the default records. When confirmed, the clones
            // themselves become the new datum's records.
            var records = (defaultValues ?? new List<IRecord>()).Select(r => (IRecord)((Record)r).Clone()).ToList();
            // The five method pages the view has fields for are always shown, so the user can
            // switch any of them on. DatumTimeDependent joins only when a default record has that
            // method, through PartsOf. For example, defaults with a Molodensky and a TimeDependent
            // record of one name give the five pages plus DatumTimeDependent. Unusable defaults
            // make PartsOf return None, which adds nothing.
            CSDefinitionPart parts = CSDefinitionPart.Datum | CSDefinitionPart.DatumMolodensky | CSDefinitionPart.DatumMolodenskySevenParam
                | CSDefinitionPart.DatumMutipleRegression | CSDefinitionPart.DatumGrid | CSDefinitionPart.DatumRTCM | (PartsOf(records) & ~CSDefinitionPart.Datum);
            // Returns the records ReadDatum added to the database, or null on cancel.
            return Edit(records, parts, false, true) ? records : null;
        }

        public IEllipsoidRecord AddNewEllipsoid(IEllipsoidRecord defaultValues)
        {
            var ellipsoid = defaultValues != null ? (EllipsoidRecord)((Record)defaultValues).Clone() : new EllipsoidRecord();
            return Add(ellipsoid) ? ellipsoid : null;
        }

        public IGeoidRecord AddNewGeoid(IGeoidRecord defaultValues)
        {
            // A new geoid is a grid geoid unless the defaults are calibrated; the clone keeps
            // their kind.
            var geoid = defaultValues != null ? (GeoidRecord)((Record)defaultValues).Clone() : new GeoidRecord(false);
            return Add(geoid) ? geoid : null;
        }

        public void OnProjectionMethodChange()
        {
            // The visible parameters follow the method at once, while hidden fields keep their
            // text in the view.
            Follow(() => view.VisibleParams = ParamsOf(view.ProjectionMethod));
        }

        public void OnZoneDatumNameChange()
        {
            // Keeps the user's datum method if the new name has a record with it. Otherwise it
            // falls back to that datum's default record, and to null when no datum has the name.
            // With ZoneDatum null the first lookup never matches, since a record's Method is never
            // null.
            Follow(() => view.ZoneDatum = FindDatum(view.ZoneDatumName, view.ZoneDatum?.Method) ?? DefaultDatum(view.ZoneDatumName));
        }

        public void OnSiteDatumNameChange()
        {
            Follow(() => view.SiteDatum = FindDatum(view.SiteDatumName, view.SiteDatum?.Method) ?? DefaultDatum(view.SiteDatumName));
        }

        public void OnSiteGroupChange()
        {
            // The zone belonged to the old group, so it is cleared. The datum defaults then find
            // no zone, which disables the site's datum section.
            Follow(() =>
            {
                view.SiteZone = null;
                SiteDatumDefaults();
                SiteGeoidDefaults();
            });
        }

        public void OnZoneGeoidMethodChange()
        {
            Follow(() =>
            {
                // Keeps a geoid of the new kind with the same name, else takes the first geoid of
                // that kind. For NoGeoid no record has the matching Type, so the model becomes
                // null and the file empty.
                view.ZoneGeoidModel = FindGeoid(view.ZoneGeoidMethod, view.ZoneGeoidModel?.Name) ?? FindGeoid(view.ZoneGeoidMethod, null);
                view.ZoneGeoidFile = FileOf(view.ZoneGeoidModel);
            });
        }

        public void OnSiteGeoidMethodChange()
        {
            Follow(() =>
            {
                view.SiteGeoidModel = FindGeoid(view.SiteGeoidMethod, view.SiteGeoidModel?.Name) ?? FindGeoid(view.SiteGeoidMethod, null);
                view.SiteGeoidFile = FileOf(view.SiteGeoidModel);
            });
        }

        public void OnSiteDatumDefaultsChange()
        {
            Follow(SiteDatumDefaults);
        }

        public void OnSiteGeoidDefaultsChange()
        {
            Follow(SiteGeoidDefaults);
        }

        public void OnSiteParamsUseChange(SiteParams parameters)
        {
            Follow(() => SiteParamsUse(parameters));
        }

        /// <summary>
        /// Drops view events unless an edit is waiting for the user. Clearing listening while
        /// update runs makes change events raised by the presenter's own assignments return at once
        /// instead of re-entering. The finally block restores it even if update throws, and it was
        /// true on entry.
        /// </summary>
        private void Follow(Action update)
        {
            if (!listening)
                return;
            listening = false;
            try
            {
                update();
            }
            finally
            {
                listening = true;
            }
        }

        /// <summary>
        /// Chooses the view parts the records need, or None when they can't be edited together.
        /// Datum records qualify when all share the first one's name, each method is in methodParts
        /// and no method repeats. For example, Molodensky and Grid records of one name give Datum |
        /// DatumMolodensky | DatumGrid, while two Grid records give None. Any other selection must
        /// be a single record.
        /// </summary>
        private static CSDefinitionPart PartsOf(List<IRecord> records)
        {
            if (records == null || records.Count == 0)
                return CSDefinitionPart.None;
            if (records.All(r => r is IDatumRecord))
            {
                var datums = records.Cast<IDatumRecord>().ToList();
                if (datums.Any(d => d.Name != datums[0].Name || !methodParts.ContainsKey(d.Method)) || datums.Select(d => d.Method).Distinct().Count() != datums.Count)
                    return CSDefinitionPart.None;
                return datums.Aggregate(CSDefinitionPart.Datum, (parts, d) => parts | methodParts[d.Method]);
            }
            if (records.Count > 1)
                return CSDefinitionPart.None;
            switch (records[0].Type)
            {
                case csdRecordTypes.ZoneGroupRecord: return CSDefinitionPart.Group;
                case csdRecordTypes.ZoneRecord: return CSDefinitionPart.Zone;
                // A site always shows its global adjustment part as well.
                case csdRecordTypes.SiteRecord: return CSDefinitionPart.Site | CSDefinitionPart.SiteGlobalAdjustment;
                case csdRecordTypes.EllipsoidRecord: return CSDefinitionPart.Ellipsoid;
                case csdRecordTypes.GridGeoidRecord: return CSDefinitionPart.GridGeoid;
                case csdRecordTypes.CalibratedGeoidRecord: return CSDefinitionPart.CalibratedGeoid;
                default: return CSDefinitionPart.None;
            }
        }

        /// <summary>
        /// The record joins the database only after a confirmed edit. It is not yet in the database
        /// when the apply step runs, so Renamed skips it and no other record is touched.
        /// </summary>
        private bool Add(Record record)
        {
            var records = new List<IRecord> { record };
            if (!Edit(records, PartsOf(records), false, true))
                return false;
            database.Add(record);
            return true;
        }

        /// <summary>
        /// Shows the parts, fills the view and loops until the user cancels or confirms valid
        /// input. Returns true only when the changes were applied.
        /// </summary>
        private bool Edit(List<IRecord> records, CSDefinitionPart parts, bool readOnly, bool addMode)
        {
            bool datum = parts.HasFlag(CSDefinitionPart.Datum);
            // Handlers stay off while the view is filled, so assignments that raise change events
            // don't run them against half-filled fields.
            listening = false;
            // Set before the site defaults below, which read it.
            editable = !readOnly;
            view.VisibleParts = parts;
            view.AddMode = addMode;
            if (datum)
                FillDatum(records, parts);
            else
                Fill(records[0]);
            // A datum edit also enables the default method choice; a read-only dialog enables
            // nothing.
            view.EnabledParts = readOnly ? CSDefinitionPart.None : datum ? parts | CSDefinitionPart.DatumMethod : parts;
            // Listening is still false, so the handlers would not apply the site's default and
            // section checkboxes; they are applied once here after filling.
            if (parts.HasFlag(CSDefinitionPart.Site))
            {
                SiteDatumDefaults();
                SiteGeoidDefaults();
                foreach (SiteParams p in new[] { SiteParams.GlobalAdjustment, SiteParams.HorizontalAdjustment, SiteParams.VerticalAdjustment, SiteParams.Location, SiteParams.GridDerived })
                    SiteParamsUse(p);
            }
            // Clears the errors of an earlier edit before the user sees the view.
            view.Errors = new List<CSDefinitionError>();
            listening = true;
            try
            {
                // The loop treats each true from AskUser as a confirmation: inputs are checked
                // into copies, errors are shown, and it asks again until there are none. A false
                // return is a cancel, and nothing has been written.
                while (view.AskUser())
                {
                    // A read-only dialog writes nothing; confirming just ends it with false.
                    if (readOnly)
                        return false;
                    errors = new List<CSDefinitionError>();
                    // Read and ReadDatum only build copies and collect errors. The action they
                    // return is what changes the records, so it runs only when errors is empty.
                    Action apply = datum ? ReadDatum(records, parts) : Read(records[0]);
                    view.Errors = errors;
                    if (errors.Count == 0)
                    {
                        apply();
                        return true;
                    }
                }
                return false;
            }
            finally
            {
                // Handlers stay off between edits, whether the loop returned or threw.
                listening = false;
            }
        }

        /// <summary>
        /// Copies one record's values into the view fields of its part. Numbers go through Text and
        /// angles through the converters, so the readers can parse them back.
        /// </summary>
        private void Fill(IRecord record)
        {
            switch (record)
            {
                case IZoneGroupRecord group:
                    view.GroupName = group.Name;
                    view.GroupExportName = group.ExportName;
                    break;
                case IZoneRecord zone:
                    FillZone(zone);
                    break;
                case ISiteRecord site:
                    FillSite(site);
                    break;
                case IEllipsoidRecord ellipsoid:
                    view.EllipsoidName = ellipsoid.Name;
                    view.EllipsoidExportName = ellipsoid.ExportName;
                    // The view gets its own copy of the metadata, so edits there reach the record
                    // only through Read after a confirmation.
                    view.EllipsoidMetadata = Copy(ellipsoid.Metadata);
                    view.EllipsoidSemiMajorAxis = Text(ellipsoid.SemiMajorAxis);
                    view.EllipsoidSemiMinorAxis = Text(ellipsoid.SemiMinorAxis);
                    // Derived values shown with 12 significant digits. Read never reads them back,
                    // since the record computes them from the axes.
                    view.EllipsoidInverseFlattening = ellipsoid.InverseFlattening.ToString("G12", CultureInfo.CurrentCulture);
                    view.EllipsoidEccentricity = ellipsoid.Eccentricity.ToString("G12", CultureInfo.CurrentCulture);
                    break;
                // Grid geoids are matched by Type first; any other geoid record falls to the
                // calibrated case.
                case IGeoidRecord geoid when geoid.Type == csdRecordTypes.GridGeoidRecord:
                    view.GridGeoidName = geoid.Name;
                    view.GridGeoidExportName = geoid.ExportName;
                    view.GridGeoidMetadata = Copy(geoid.Metadata);
                    view.GridGeoidFileName = geoid.FileName;
                    break;
                // Calibrated geoids have no metadata field in the view, and the clone in Read
                // keeps the record's own.
                case IGeoidRecord geoid:
                    view.CalibratedGeoidName = geoid.Name;
                    view.CalibratedGeoidExportName = geoid.ExportName;
                    view.CalibratedGeoidOriginX = Text(geoid.OriginX);
                    view.CalibratedGeoidOriginY = Text(geoid.OriginY);
                    view.CalibratedGeoidOriginZ = Text(geoid.OriginZ);
                    view.CalibratedGeoidTranslationZ = Text(geoid.TranslationZ);
                    view.CalibratedGeoidRotationX = Text(geoid.RotationX);
                    view.CalibratedGeoidRotationY = Text(geoid.RotationY);
                    view.CalibratedGeoidScaleFactor = Text(geoid.ScaleFactor);
                    break;
            }
        }

        /// <summary>Checks the inputs into a copy of the record; the returned action writes the copy back.</summary>
        private Action Read(IRecord record)
        {
            // Every input is checked into a clone, so a failed confirmation leaves the record
            // untouched and the next try clones its stored values again. The record must derive
            // from Record.
            Record copy = ((Record)record).Clone();
            switch (copy)
            {
                case ZoneGroupRecord group:
                    // Group names are checked like every other name. When the edit is applied, a
                    // changed name is passed on to the group's zones and sites.
                    group.Name = Name(view.GroupName, CSDefinitionError.GroupName);
                    group.ExportName = ExportName(view.GroupExportName, CSDefinitionError.GroupExportName);
                    break;
                case ZoneRecord zone:
                    ReadZone(zone);
                    break;
                case SiteRecord site:
                    ReadSite(site);
                    break;
                case EllipsoidRecord ellipsoid:
                    ellipsoid.Name = Name(view.EllipsoidName, CSDefinitionError.EllipsoidName);
                    ellipsoid.ExportName = ExportName(view.EllipsoidExportName, CSDefinitionError.EllipsoidExportName);
                    // A null dictionary from the view keeps the record's own.
                    ellipsoid.Metadata = Copy(view.EllipsoidMetadata) ?? ellipsoid.Metadata;
                    ellipsoid.SemiMajorAxis = Number(view.EllipsoidSemiMajorAxis, MinEllipsoidSemiMajorAxis, MaxEllipsoidSemiMajorAxis, CSDefinitionError.EllipsoidSemiMajorAxis);
                    ellipsoid.SemiMinorAxis = Number(view.EllipsoidSemiMinorAxis, MinEllipsoidSemiMinorAxis, MaxEllipsoidSemiMinorAxis, CSDefinitionError.EllipsoidSemiMinorAxis);
                    break;
                case GeoidRecord geoid when geoid.Type == csdRecordTypes.GridGeoidRecord:
                    geoid.Name = Name(view.GridGeoidName, CSDefinitionError.GridGeoidName);
                    geoid.ExportName = ExportName(view.GridGeoidExportName, CSDefinitionError.GridGeoidExportName);
                    geoid.Metadata = Copy(view.GridGeoidMetadata) ?? geoid.Metadata;
                    // The geoid file must be named; the path is stored as typed.
                    geoid.FileName = FileName(view.GridGeoidFileName, CSDefinitionError.GridGeoidFile);
                    break;
                case GeoidRecord geoid:
                    geoid.Name = Name(view.CalibratedGeoidName, CSDefinitionError.CalibratedGeoidName);
                    geoid.ExportName = ExportName(view.CalibratedGeoidExportName, CSDefinitionError.CalibratedGeoidExportName);
                    geoid.OriginX = Number(view.CalibratedGeoidOriginX, MinCalibratedGeoidOrigin, MaxCalibratedGeoidOrigin, CSDefinitionError.CalibratedGeoidXOrigin);
                    geoid.OriginY = Number(view.CalibratedGeoidOriginY, MinCalibratedGeoidOrigin, MaxCalibratedGeoidOrigin, CSDefinitionError.CalibratedGeoidYOrigin);
                    geoid.OriginZ = Number(view.CalibratedGeoidOriginZ, MinCalibratedGeoidOrigin, MaxCalibratedGeoidOrigin, CSDefinitionError.CalibratedGeoidZOrigin);
                    geoid.TranslationZ = Number(view.CalibratedGeoidTranslationZ, MinCalibratedGeoidTranslation, MaxCalibratedGeoidTranslation, CSDefinitionError.CalibratedGeoidZTranslation);
                    geoid.RotationX = Number(view.CalibratedGeoidRotationX, MinCalibratedGeoidRotation, MaxCalibratedGeoidRotation, CSDefinitionError.CalibratedGeoidXRotation);
                    geoid.RotationY = Number(view.CalibratedGeoidRotationY, MinCalibratedGeoidRotation, MaxCalibratedGeoidRotation, CSDefinitionError.CalibratedGeoidYRotation);
                    geoid.ScaleFactor = Number(view.CalibratedGeoidScaleFactor, MinCalibratedGeoidScaleFactor, MaxCalibratedGeoidScaleFactor, CSDefinitionError.CalibratedGeoidScaleFactor);
                    break;
            }
            // The old name is taken before CopyFrom so that Renamed can find the records still
            // using it. CopyFrom writes into the original object, so references held by the
            // database and the caller stay valid.
            return () =>
            {
                string oldName = record.Name;
                ((Record)record).CopyFrom(copy);
                Renamed(record, oldName);
            };
        }

        #region Zone

        /// <summary>
        /// Maps a projection method to the parameter fields it uses; the view shows these and
        /// ReadZone reads only these. For example, LambertConformalConic2SP gives the four origin
        /// fields plus Parallel1 and Parallel2.
        /// </summary>
        private static ProjectionParam ParamsOf(ProjectionMethod method)
        {
            const ProjectionParam origin = ProjectionParam.CentralLatitude | ProjectionParam.CentralLongitude | ProjectionParam.FalseNorthing | ProjectionParam.FalseEasting;
            switch (method)
            {
                case ProjectionMethod.TransverseMercator:
                case ProjectionMethod.Mercator:
                case ProjectionMethod.LambertConformalConic1SP:
                case ProjectionMethod.ObliqueStereographic:
                    return origin | ProjectionParam.ScaleFactor;
                case ProjectionMethod.LambertConformalConic2SP:
                case ProjectionMethod.AlbersEqualArea:
                    return origin | ProjectionParam.Parallel1 | ProjectionParam.Parallel2;
                case ProjectionMethod.Cassini:
                    return origin;
                case ProjectionMethod.PolarStereographic:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.Pole;
                case ProjectionMethod.ObliqueMercatorAzimuth:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.AzimuthAngle | ProjectionParam.AzimuthOrigin | ProjectionParam.RectifiedCoordinates;
                // This method has no central longitude; it uses the origin location and two points
                // instead.
                case ProjectionMethod.ObliqueMercatorTwoPoint:
                    return ProjectionParam.CentralLatitude | ProjectionParam.FalseNorthing | ProjectionParam.FalseEasting | ProjectionParam.ScaleFactor | ProjectionParam.OriginLocation
                        | ProjectionParam.Point1Latitude | ProjectionParam.Point1Longitude | ProjectionParam.Point2Latitude | ProjectionParam.Point2Longitude;
                case ProjectionMethod.Krovak:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.AzimuthAngle | ProjectionParam.Parallel1;
                case ProjectionMethod.TransverseMercatorFerro:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.FerroConstant;
                case ProjectionMethod.GroundTransverseMercator:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.Elevation;
                case ProjectionMethod.LocalTangentPlane:
                    return origin | ProjectionParam.ScaleFactor | ProjectionParam.Height | ProjectionParam.Rotation;
                // These methods use no origin fields, only their area or grid files.
                case ProjectionMethod.Denmark:
                    return ProjectionParam.Area;
                case ProjectionMethod.ProjectionGrid:
                    return ProjectionParam.GridFile;
                case ProjectionMethod.SnakeGrid:
                    return ProjectionParam.SnakeGridFile;
                case ProjectionMethod.NorthEastGrid:
                    return ProjectionParam.NorthGridFile | ProjectionParam.EastGridFile;
                // Undefined, or any unlisted method, shows no parameters.
                default:
                    return ProjectionParam.None;
            }
        }

        /// <summary>
        /// Every field is filled, not just the method's, so switching the method in the view shows
        /// the zone's stored values for the fields that become visible.
        /// </summary>
        private void FillZone(IZoneRecord zone)
        {
            view.ZoneName = zone.Name;
            view.ZoneExportName = zone.ExportName;
            view.ZoneMetadata = Copy(zone.Metadata);
            view.ZoneDatumName = zone.DatumName;
            // Looked up by name and method. Unlike for sites, there is no fallback, so a pair with
            // no record leaves ZoneDatum null.
            view.ZoneDatum = FindDatum(zone.DatumName, zone.DatumMethod);
            view.ProjectionMethod = zone.ProjectionMethod;
            view.VisibleParams = ParamsOf(zone.ProjectionMethod);
            view.CentralLatitude = Latitude(zone.CentralLatitude);
            view.CentralLongitude = Longitude(zone.CentralLongitude);
            view.FalseNorthing = Text(zone.FalseNorthing);
            view.FalseEasting = Text(zone.FalseEasting);
            view.ScaleFactor = Text(zone.ScaleFactor);
            view.Parallel1 = Latitude(zone.Parallel1);
            view.Parallel2 = Latitude(zone.Parallel2);
            view.Area = zone.Area;
            view.GridFile = zone.GridFile;
            view.SnakeGridFile = zone.SnakeGridFile;
            view.Azimuth = Text(zone.Azimuth);
            view.NorthGrid = zone.NorthGrid;
            view.EastGrid = zone.EastGrid;
            view.AzimuthOrigin = zone.AzimuthOrigin;
            // The Ferro constant goes through the longitude converter, while the azimuth is shown
            // as a plain number.
            view.FerroConstant = Longitude(zone.FerroConstant);
            view.Point1Latitude = Latitude(zone.Point1Latitude);
            view.Point1Longitude = Longitude(zone.Point1Longitude);
            view.Point2Latitude = Latitude(zone.Point2Latitude);
            view.Point2Longitude = Longitude(zone.Point2Longitude);
            view.OriginLocation = zone.OriginLocation;
            view.RectifiedCoordinates = zone.RectifiedCoordinates;
            view.EllipsoidHeight = Text(zone.EllipsoidHeight);
            view.Elevation = Text(zone.Elevation);
            view.Rotation = Text(zone.Rotation);
            view.Pole = zone.Pole;
            view.SouthAzimuth = zone.SouthAzimuth;
            view.PositiveDirection = zone.PositiveDirection;
            view.ZoneShiftGrid = zone.ShiftGrid;
            view.ZoneGeoidMethod = zone.GeoidMethod;
            view.ZoneGeoidModel = FindGeoid(zone.GeoidMethod, zone.GeoidName);
            // A file name is shown only for grid geoids.
            view.ZoneGeoidFile = FileOf(view.ZoneGeoidModel);
            view.ZoneGeoidSeparation = Text(zone.GeoidSeparation);
        }

        private void ReadZone(ZoneRecord zone)
        {
            zone.Name = Name(view.ZoneName, CSDefinitionError.ZoneName);
            zone.ExportName = ExportName(view.ZoneExportName, CSDefinitionError.ZoneExportName);
            zone.Metadata = Copy(view.ZoneMetadata) ?? zone.Metadata;
            // Stored as typed even when DatumChoice reports the name unknown, since the edit is
            // then not applied.
            zone.DatumName = view.ZoneDatumName;
            // Zones may have no datum: an empty name gives NoneDefined without an error.
            zone.DatumMethod = DatumChoice(view.ZoneDatumName, view.ZoneDatum, true, CSDefinitionError.ZoneDatumName, CSDefinitionError.ZoneDatumMethod);

            // Only the parameters of the projection method are read; the others keep their values.
            zone.ProjectionMethod = view.ProjectionMethod;
            // For example, for Cassini only the four origin fields are checked, so invalid text
            // left in the hidden ScaleFactor field raises no error.
            ProjectionParam p = ParamsOf(zone.ProjectionMethod);
            if (p.HasFlag(ProjectionParam.CentralLatitude))
                zone.CentralLatitude = Angle(latitudeConverter, view.CentralLatitude, MinProjectionCentralLatitude, MaxProjectionCentralLatitude, CSDefinitionError.ProjectionCentralLatitude);
            if (p.HasFlag(ProjectionParam.CentralLongitude))
                zone.CentralLongitude = Angle(longitudeConverter, view.CentralLongitude, MinProjectionCentralLongitude, MaxProjectionCentralLongitude, CSDefinitionError.ProjectionCentralLongitude);
            if (p.HasFlag(ProjectionParam.FalseNorthing))
                zone.FalseNorthing = Number(view.FalseNorthing, MinProjectionFalseNorthing, MaxProjectionFalseNorthing, CSDefinitionError.ProjectionFalseNorthing);
            if (p.HasFlag(ProjectionParam.FalseEasting))
                zone.FalseEasting = Number(view.FalseEasting, MinProjectionFalseEasting, MaxProjectionFalseEasting, CSDefinitionError.ProjectionFalseEasting);
            if (p.HasFlag(ProjectionParam.ScaleFactor))
                zone.ScaleFactor = Number(view.ScaleFactor, MinProjectionScaleFactor, MaxProjectionScaleFactor, CSDefinitionError.ProjectionScaleFactor);
            if (p.HasFlag(ProjectionParam.Parallel1))
                zone.Parallel1 = Angle(latitudeConverter, view.Parallel1, MinProjectionParallel1, MaxProjectionParallel1, CSDefinitionError.ProjectionParallel1);
            if (p.HasFlag(ProjectionParam.Parallel2))
                zone.Parallel2 = Angle(latitudeConverter, view.Parallel2, MinProjectionParallel2, MaxProjectionParallel2, CSDefinitionError.ProjectionParallel2);
            if (p.HasFlag(ProjectionParam.Area))
                zone.Area = view.Area;
            if (p.HasFlag(ProjectionParam.GridFile))
                zone.GridFile = FileName(view.GridFile, CSDefinitionError.ProjectionGridFile);
            if (p.HasFlag(ProjectionParam.SnakeGridFile))
                zone.SnakeGridFile = FileName(view.SnakeGridFile, CSDefinitionError.ProjectionSnakeGridFile);
            if (p.HasFlag(ProjectionParam.AzimuthAngle))
                zone.Azimuth = Number(view.Azimuth, MinProjectionAzimuth, MaxProjectionAzimuth, CSDefinitionError.ProjectionAzimuth);
            if (p.HasFlag(ProjectionParam.NorthGridFile))
                zone.NorthGrid = FileName(view.NorthGrid, CSDefinitionError.ProjectionNorthGrid);
            if (p.HasFlag(ProjectionParam.EastGridFile))
                zone.EastGrid = FileName(view.EastGrid, CSDefinitionError.ProjectionEastGrid);
            if (p.HasFlag(ProjectionParam.AzimuthOrigin))
                zone.AzimuthOrigin = view.AzimuthOrigin;
            if (p.HasFlag(ProjectionParam.FerroConstant))
                zone.FerroConstant = Angle(longitudeConverter, view.FerroConstant, MinProjectionFerroConstant, MaxProjectionFerroConstant, CSDefinitionError.ProjectionFerroConstant);
            if (p.HasFlag(ProjectionParam.Point1Latitude))
                zone.Point1Latitude = Angle(latitudeConverter, view.Point1Latitude, MinProjectionPointLatitude, MaxProjectionPointLatitude, CSDefinitionError.ProjectionPoint1Latitude);
            if (p.HasFlag(ProjectionParam.Point1Longitude))
                zone.Point1Longitude = Angle(longitudeConverter, view.Point1Longitude, MinProjectionPointLongitude, MaxProjectionPointLongitude, CSDefinitionError.ProjectionPoint1Longitude);
            if (p.HasFlag(ProjectionParam.Point2Latitude))
                zone.Point2Latitude = Angle(latitudeConverter, view.Point2Latitude, MinProjectionPointLatitude, MaxProjectionPointLatitude, CSDefinitionError.ProjectionPoint2Latitude);
            if (p.HasFlag(ProjectionParam.Point2Longitude))
                zone.Point2Longitude = Angle(longitudeConverter, view.Point2Longitude, MinProjectionPointLongitude, MaxProjectionPointLongitude, CSDefinitionError.ProjectionPoint2Longitude);
            if (p.HasFlag(ProjectionParam.OriginLocation))
                zone.OriginLocation = view.OriginLocation;
            if (p.HasFlag(ProjectionParam.RectifiedCoordinates))
                zone.RectifiedCoordinates = view.RectifiedCoordinates;
            // The Height parameter fills EllipsoidHeight. Elevation shares the projection height
            // bounds, -1000 to 10000.
            if (p.HasFlag(ProjectionParam.Height))
                zone.EllipsoidHeight = Number(view.EllipsoidHeight, MinProjectionHeight, MaxProjectionHeight, CSDefinitionError.ProjectionHeight);
            if (p.HasFlag(ProjectionParam.Elevation))
                zone.Elevation = Number(view.Elevation, MinProjectionHeight, MaxProjectionHeight, CSDefinitionError.ProjectionElevation);
            if (p.HasFlag(ProjectionParam.Rotation))
                zone.Rotation = Number(view.Rotation, MinProjectionRotation, MaxProjectionRotation, CSDefinitionError.ProjectionRotation);
            if (p.HasFlag(ProjectionParam.Pole))
                zone.Pole = view.Pole;
            // SouthAzimuth and PositiveDirection are read for every method.
            zone.SouthAzimuth = view.SouthAzimuth;
            zone.PositiveDirection = view.PositiveDirection;

            zone.ShiftGrid = view.ZoneShiftGrid;
            zone.GeoidMethod = view.ZoneGeoidMethod;
            zone.GeoidName = GeoidChoice(view.ZoneGeoidMethod, view.ZoneGeoidModel, CSDefinitionError.ZoneGeoidMethod, CSDefinitionError.ZoneGeoidModel);
            // The bounds are the whole double range, so only text that does not parse is an error.
            zone.GeoidSeparation = Number(view.ZoneGeoidSeparation, double.MinValue, double.MaxValue, CSDefinitionError.ZoneGeoidSeparation);
        }

        #endregion

        #region Site

        private void FillSite(ISiteRecord site)
        {
            view.SiteName = site.Name;
            view.SiteExportName = site.ExportName;
            // Group and zone are found by name, the zone only among that group's zones. An unknown
            // name leaves the choice null, which ReadSite reports.
            view.SiteGroup = ZoneGroups.FirstOrDefault(g => g.Name == site.GroupName);
            view.SiteZone = Zones(view.SiteGroup).FirstOrDefault(z => z.Name == site.ZoneName);
            view.SiteDatumUseDefaults = site.DatumUseDefaults;
            view.SiteDatumName = site.DatumName;
            // Unlike zones, a site falls back to the named datum's default record when its stored
            // method has none.
            view.SiteDatum = FindDatum(site.DatumName, site.DatumMethod) ?? DefaultDatum(site.DatumName);
            view.SiteGeoidUseDefaults = site.GeoidUseDefaults;
            view.SiteGeoidMethod = site.GeoidMethod;
            view.SiteGeoidModel = FindGeoid(site.GeoidMethod, site.GeoidName);
            view.SiteGeoidFile = FileOf(view.SiteGeoidModel);
            view.SiteGeoidSeparation = Text(site.GeoidSeparation);

            view.SiteHasGlobalAdjustment = site.HasGlobalAdjustment;
            view.GlobalAdjustmentTranslationX = Text(site.GlobalTranslationX);
            view.GlobalAdjustmentTranslationY = Text(site.GlobalTranslationY);
            view.GlobalAdjustmentTranslationZ = Text(site.GlobalTranslationZ);
            view.GlobalAdjustmentRotationX = Text(site.GlobalRotationX);
            view.GlobalAdjustmentRotationY = Text(site.GlobalRotationY);
            view.GlobalAdjustmentRotationZ = Text(site.GlobalRotationZ);
            view.GlobalAdjustmentScaleFactor = Text(site.GlobalScaleFactor);

            view.SiteHasHorizontalAdjustment = site.HasHorizontalAdjustment;
            view.HorizontalAdjustmentOriginNorth = Text(site.HorizontalOriginNorth);
            view.HorizontalAdjustmentOriginEast = Text(site.HorizontalOriginEast);
            view.HorizontalAdjustmentRotation = Text(site.HorizontalRotation);
            view.HorizontalAdjustmentTranslationNorth = Text(site.HorizontalTranslationNorth);
            view.HorizontalAdjustmentTranslationEast = Text(site.HorizontalTranslationEast);
            view.HorizontalAdjustmentScaleFactor = Text(site.HorizontalScaleFactor);

            view.SiteHasVerticalAdjustment = site.HasVerticalAdjustment;
            view.VerticalAdjustmentOriginNorth = Text(site.VerticalOriginNorth);
            view.VerticalAdjustmentOriginEast = Text(site.VerticalOriginEast);
            view.VerticalAdjustmentConstant = Text(site.VerticalConstant);
            view.VerticalAdjustmentSlopeNorth = Text(site.VerticalSlopeNorth);
            view.VerticalAdjustmentSlopeEast = Text(site.VerticalSlopeEast);

            view.SiteHasLocation = site.HasLocation;
            view.SiteLatitude = Latitude(site.Latitude);
            view.SiteLongitude = Longitude(site.Longitude);
            view.SiteHeight = Text(site.Height);
            view.SiteHasGroundCoordinates = site.HasGroundCoordinates;
            view.GroundScaleFactor = Text(site.GroundScaleFactor);
            view.GroundFalseNorthing = Text(site.GroundFalseNorthing);
            view.GroundFalseEasting = Text(site.GroundFalseEasting);
        }

        /// <summary>With "use defaults" the site datum shows the zone's, and its fields are disabled.</summary>
        private void SiteDatumDefaults()
        {
            IZoneRecord zone = view.SiteZone;
            // The datum section needs a chosen zone to be enabled; the name and method fields also
            // need use defaults switched off.
            view.EnableParams(SiteParams.Datum, editable && zone != null);
            if (view.SiteDatumUseDefaults && zone != null)
            {
                view.SiteDatumName = zone.DatumName;
                // Falls back to the datum's default record when the zone's method has none.
                view.SiteDatum = FindDatum(zone.DatumName, zone.DatumMethod) ?? DefaultDatum(zone.DatumName);
            }
            view.EnableParams(SiteParams.DatumNameMethod, editable && !view.SiteDatumUseDefaults);
        }

        private void SiteGeoidDefaults()
        {
            IZoneRecord zone = view.SiteZone;
            if (view.SiteGeoidUseDefaults && zone != null)
            {
                view.SiteGeoidMethod = zone.GeoidMethod;
                view.SiteGeoidModel = FindGeoid(zone.GeoidMethod, zone.GeoidName);
                view.SiteGeoidFile = FileOf(view.SiteGeoidModel);
                view.SiteGeoidSeparation = Text(zone.GeoidSeparation);
            }
            // Unlike the datum section, the geoid section does not depend on a zone being chosen.
            view.EnableParams(SiteParams.Geoid, editable && !view.SiteGeoidUseDefaults);
        }

        private void SiteParamsUse(SiteParams parameters)
        {
            bool use;
            switch (parameters)
            {
                case SiteParams.GlobalAdjustment: use = view.SiteHasGlobalAdjustment; break;
                case SiteParams.HorizontalAdjustment: use = view.SiteHasHorizontalAdjustment; break;
                case SiteParams.VerticalAdjustment: use = view.SiteHasVerticalAdjustment; break;
                case SiteParams.Location: use = view.SiteHasLocation; break;
                case SiteParams.GridDerived: use = view.SiteHasGroundCoordinates; break;
                // Other SiteParams values, such as Datum and Geoid, have no checkbox here and are
                // left alone.
                default: return;
            }
            view.EnableParams(parameters, editable && use);
        }

        private void ReadSite(SiteRecord site)
        {
            site.Name = Name(view.SiteName, CSDefinitionError.SiteName);
            site.ExportName = ExportName(view.SiteExportName, CSDefinitionError.SiteExportName);
            IZoneGroupRecord group = view.SiteGroup;
            IZoneRecord zone = view.SiteZone;
            // A site needs both a group and a zone. Without them errors are recorded, but the
            // names are still filled in as empty.
            if (group == null)
                errors.Add(CSDefinitionError.SiteGroup);
            if (zone == null)
                errors.Add(CSDefinitionError.SiteZone);
            site.GroupName = group?.Name ?? string.Empty;
            site.ZoneName = zone?.Name ?? string.Empty;

            // With "use defaults" the site takes the zone's datum and geoid.
            site.DatumUseDefaults = view.SiteDatumUseDefaults;
            if (site.DatumUseDefaults)
            {
                // Taken from the zone record itself rather than from the disabled view fields.
                site.DatumName = zone?.DatumName ?? string.Empty;
                site.DatumMethod = zone?.DatumMethod ?? DatumMethod.NoneDefined;
            }
            else
            {
                site.DatumName = view.SiteDatumName;
                // For a site, an empty name is looked up like any other, whereas zones accept it
                // as no datum.
                site.DatumMethod = DatumChoice(view.SiteDatumName, view.SiteDatum, false, CSDefinitionError.SiteDatumName, CSDefinitionError.SiteDatumMethod);
            }
            site.GeoidUseDefaults = view.SiteGeoidUseDefaults;
            if (site.GeoidUseDefaults)
            {
                site.GeoidMethod = zone?.GeoidMethod ?? GeoidMethod.NoGeoid;
                site.GeoidName = zone?.GeoidName ?? string.Empty;
                // With no zone the separation falls back to 0, but an error is already recorded
                // for the missing zone.
                site.GeoidSeparation = zone?.GeoidSeparation ?? 0;
            }
            else
            {
                site.GeoidMethod = view.SiteGeoidMethod;
                site.GeoidName = GeoidChoice(view.SiteGeoidMethod, view.SiteGeoidModel, CSDefinitionError.SiteGeoidMethod, CSDefinitionError.SiteGeoidModel);
                site.GeoidSeparation = Number(view.SiteGeoidSeparation, double.MinValue, double.MaxValue, CSDefinitionError.SiteGeoidSeparation);
            }

            // An adjustment, the location and the ground coordinates are read only when used.
            site.HasGlobalAdjustment = view.SiteHasGlobalAdjustment;
            // An unchecked section keeps its earlier values in the clone, so checking it again
            // later shows them.
            if (site.HasGlobalAdjustment)
            {
                // Global translations use the ±10000 bounds, while the horizontal ones use the
                // ±1000000 North and East bounds.
                site.GlobalTranslationX = Number(view.GlobalAdjustmentTranslationX, MinSiteAdjustmentTranslation, MaxSiteAdjustmentTranslation, CSDefinitionError.SiteAdjustmentParametersXTranslation);
                site.GlobalTranslationY = Number(view.GlobalAdjustmentTranslationY, MinSiteAdjustmentTranslation, MaxSiteAdjustmentTranslation, CSDefinitionError.SiteAdjustmentParametersYTranslation);
                site.GlobalTranslationZ = Number(view.GlobalAdjustmentTranslationZ, MinSiteAdjustmentTranslation, MaxSiteAdjustmentTranslation, CSDefinitionError.SiteAdjustmentParametersZTranslation);
                site.GlobalRotationX = Number(view.GlobalAdjustmentRotationX, MinSiteAdjustmentRotation, MaxSiteAdjustmentRotation, CSDefinitionError.SiteAdjustmentParametersXRotation);
                site.GlobalRotationY = Number(view.GlobalAdjustmentRotationY, MinSiteAdjustmentRotation, MaxSiteAdjustmentRotation, CSDefinitionError.SiteAdjustmentParametersYRotation);
                site.GlobalRotationZ = Number(view.GlobalAdjustmentRotationZ, MinSiteAdjustmentRotation, MaxSiteAdjustmentRotation, CSDefinitionError.SiteAdjustmentParametersZRotation);
                site.GlobalScaleFactor = Number(view.GlobalAdjustmentScaleFactor, MinSiteAdjustmentScaleFactor, MaxSiteAdjustmentScaleFactor, CSDefinitionError.SiteAdjustmentParametersScaleFactor);
            }
            site.HasHorizontalAdjustment = view.SiteHasHorizontalAdjustment;
            if (site.HasHorizontalAdjustment)
            {
                site.HorizontalOriginNorth = Number(view.HorizontalAdjustmentOriginNorth, MinSiteAdjustmentOriginNorth, MaxSiteAdjustmentOriginNorth, CSDefinitionError.SiteHorizontalAdjustmentOriginNorth);
                site.HorizontalOriginEast = Number(view.HorizontalAdjustmentOriginEast, MinSiteAdjustmentOriginEast, MaxSiteAdjustmentOriginEast, CSDefinitionError.SiteHorizontalAdjustmentOriginEast);
                site.HorizontalRotation = Number(view.HorizontalAdjustmentRotation, MinSiteAdjustmentRotation, MaxSiteAdjustmentRotation, CSDefinitionError.SiteHorizontalRotation);
                site.HorizontalTranslationNorth = Number(view.HorizontalAdjustmentTranslationNorth, MinSiteAdjustmentTranslationNorth, MaxSiteAdjustmentTranslationNorth, CSDefinitionError.SiteNorthTranslation);
                site.HorizontalTranslationEast = Number(view.HorizontalAdjustmentTranslationEast, MinSiteAdjustmentTranslationEast, MaxSiteAdjustmentTranslationEast, CSDefinitionError.SiteEastTranslation);
                site.HorizontalScaleFactor = Number(view.HorizontalAdjustmentScaleFactor, MinSiteAdjustmentScaleFactor, MaxSiteAdjustmentScaleFactor, CSDefinitionError.SiteHorizontalScaleFactor);
            }
            site.HasVerticalAdjustment = view.SiteHasVerticalAdjustment;
            if (site.HasVerticalAdjustment)
            {
                site.VerticalOriginNorth = Number(view.VerticalAdjustmentOriginNorth, MinSiteAdjustmentOriginNorth, MaxSiteAdjustmentOriginNorth, CSDefinitionError.SiteVerticalAdjustmentOriginNorth);
                site.VerticalOriginEast = Number(view.VerticalAdjustmentOriginEast, MinSiteAdjustmentOriginEast, MaxSiteAdjustmentOriginEast, CSDefinitionError.SiteVerticalAdjustmentOriginEast);
                // The vertical constant is bounded like a height, and the slopes lie between -1
                // and 1.
                site.VerticalConstant = Number(view.VerticalAdjustmentConstant, MinSiteAdjustmentHeight, MaxSiteAdjustmentHeight, CSDefinitionError.SiteHeightConstant);
                site.VerticalSlopeNorth = Number(view.VerticalAdjustmentSlopeNorth, MinSiteAdjustmentSlope, MaxSiteAdjustmentSlope, CSDefinitionError.SiteNorthSlope);
                site.VerticalSlopeEast = Number(view.VerticalAdjustmentSlopeEast, MinSiteAdjustmentSlope, MaxSiteAdjustmentSlope, CSDefinitionError.SiteEastSlope);
            }
            site.HasLocation = view.SiteHasLocation;
            if (site.HasLocation)
            {
                site.Latitude = Angle(latitudeConverter, view.SiteLatitude, MinSiteLatitude, MaxSiteLatitude, CSDefinitionError.SiteLatitude);
                site.Longitude = Angle(longitudeConverter, view.SiteLongitude, MinSiteLongitude, MaxSiteLongitude, CSDefinitionError.SiteLongitude);
                site.Height = Number(view.SiteHeight, MinSiteHeight, MaxSiteHeight, CSDefinitionError.SiteHeight);
            }
            site.HasGroundCoordinates = view.SiteHasGroundCoordinates;
            if (site.HasGroundCoordinates)
            {
                site.GroundScaleFactor = Number(view.GroundScaleFactor, MinSiteScaleFactor, MaxSiteScaleFactor, CSDefinitionError.SiteScaleFactor);
                site.GroundFalseNorthing = Number(view.GroundFalseNorthing, MinSiteFalseNorthing, MaxSiteFalseNorthing, CSDefinitionError.SiteFalseNorthing);
                site.GroundFalseEasting = Number(view.GroundFalseEasting, MinSiteFalseEasting, MaxSiteFalseEasting, CSDefinitionError.SiteFalseEasting);
            }
        }

        #endregion

        #region Datum

        /// <summary>
        /// Shows a datum as one form. The shared fields come from its first record, and each shown
        /// method page comes from that method's record.
        /// </summary>
        private void FillDatum(List<IRecord> records, CSDefinitionPart parts)
        {
            var set = records.Cast<IDatumRecord>().ToList();
            // In add mode with no defaults the set is empty, so a blank record supplies empty
            // shared fields.
            IDatumRecord first = set.FirstOrDefault() ?? new DatumRecord();
            view.DatumName = first.Name;
            view.DatumExportName = first.ExportName;
            view.DatumMetadata = Copy(first.DatumMetadata);
            // The ellipsoid is matched by name. If none is found the choice stays null, which
            // ReadDatum reports.
            view.DatumEllipsoid = Ellipsoids.FirstOrDefault(e => e.Name == first.EllipsoidName);
            // The method of the record flagged IsDefault. When none is flagged this is
            // NoneDefined, which ReadDatum rejects until the user picks a method.
            view.DatumDefaultMethod = set.FirstOrDefault(d => d.IsDefault)?.Method ?? DatumMethod.NoneDefined;

            IDatumRecord r;
            if (parts.HasFlag(CSDefinitionPart.DatumMolodensky))
            {
                // MethodOf returns a new blank record when the datum lacks the method, so the page
                // shows defaults. set.Contains is then false, and the use box starts unchecked.
                r = MethodOf(set, DatumMethod.Molodensky);
                view.DatumUsesMolodensky = set.Contains(r);
                view.MolodenskyDirection = r.Direction;
                view.MolodenskyTranslationX = Text(r.TranslationX);
                view.MolodenskyTranslationY = Text(r.TranslationY);
                view.MolodenskyTranslationZ = Text(r.TranslationZ);
                view.MolodenskyMetadata = Copy(r.Metadata);
            }
            if (parts.HasFlag(CSDefinitionPart.DatumMolodenskySevenParam))
            {
                r = MethodOf(set, DatumMethod.SevenParameter);
                view.DatumUsesSevenParameter = set.Contains(r);
                view.SevenParameterDirection = r.Direction;
                view.SevenParameterTranslationX = Text(r.TranslationX);
                view.SevenParameterTranslationY = Text(r.TranslationY);
                view.SevenParameterTranslationZ = Text(r.TranslationZ);
                view.SevenParameterRotationX = Text(r.RotationX);
                view.SevenParameterRotationY = Text(r.RotationY);
                view.SevenParameterRotationZ = Text(r.RotationZ);
                view.SevenParameterScaleFactor = Text(r.ScaleFactor);
                view.SevenParameterMetadata = Copy(r.Metadata);
            }
            if (parts.HasFlag(CSDefinitionPart.DatumMutipleRegression))
            {
                r = MethodOf(set, DatumMethod.MultipleRegression);
                view.DatumUsesMultipleRegression = set.Contains(r);
                view.MultipleRegressionFileName = r.FileName;
                view.MultipleRegressionMetadata = Copy(r.Metadata);
            }
            if (parts.HasFlag(CSDefinitionPart.DatumGrid))
            {
                r = MethodOf(set, DatumMethod.Grid);
                view.DatumUsesGridFiles = set.Contains(r);
                view.GridDatumLatitudeFileName = r.LatitudeFileName;
                view.GridDatumLongitudeFileName = r.LongitudeFileName;
                view.GridDatumHeightFileName = r.HeightFileName;
                view.GridDatumMetadata = Copy(r.Metadata);
            }
            if (parts.HasFlag(CSDefinitionPart.DatumRTCM))
            {
                r = MethodOf(set, DatumMethod.Rtcm);
                view.DatumUsesRtcmBroadcast = set.Contains(r);
                view.RtcmDataFileName = r.FileName;
                view.RtcmDatumMetadata = Copy(r.Metadata);
            }
        }

        /// <summary>
        /// Checks the datum form into clones of the checked methods. It returns the action that
        /// writes them back, adds new methods, drops unchecked ones and passes a changed name on.
        /// </summary>
        private Action ReadDatum(List<IRecord> records, CSDefinitionPart parts)
        {
            var set = records.Cast<IDatumRecord>().ToList();
            // The shared fields are checked once here and later set on every used method's record.
            string name = Name(view.DatumName, CSDefinitionError.DatumName);
            string exportName = ExportName(view.DatumExportName, CSDefinitionError.DatumExportName);
            IEllipsoidRecord ellipsoid = view.DatumEllipsoid;
            if (ellipsoid == null)
                errors.Add(CSDefinitionError.DatumEllipsoid);
            Dictionary<string, string> datumMetadata = view.DatumMetadata;
            // Read now, but checked after the methods, once used is known.
            DatumMethod? defaultMethod = view.DatumDefaultMethod;

            // Edited copies of the methods whose "use" box is checked.
            var used = new List<DatumRecord>();
            // Clones the datum's existing record for the method, or creates a new one, and adds it
            // to used. Each method is handled at most once, so used holds at most one record per
            // method.
            Func<DatumMethod, DatumRecord> use = method =>
            {
                IDatumRecord existing = set.FirstOrDefault(d => d.Method == method);
                // A clone, so a failed confirmation leaves the existing record untouched.
                DatumRecord copy = existing != null ? (DatumRecord)((Record)existing).Clone() : new DatumRecord(method);
                used.Add(copy);
                return copy;
            };
            DatumRecord c;
            if (parts.HasFlag(CSDefinitionPart.DatumMolodensky) && view.DatumUsesMolodensky)
            {
                c = use(DatumMethod.Molodensky);
                c.Direction = view.MolodenskyDirection;
                c.TranslationX = Number(view.MolodenskyTranslationX, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.MolodenskyXTranslation);
                c.TranslationY = Number(view.MolodenskyTranslationY, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.MolodenskyYTranslation);
                c.TranslationZ = Number(view.MolodenskyTranslationZ, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.MolodenskyZTranslation);
                c.Metadata = Copy(view.MolodenskyMetadata) ?? c.Metadata;
            }
            if (parts.HasFlag(CSDefinitionPart.DatumMolodenskySevenParam) && view.DatumUsesSevenParameter)
            {
                c = use(DatumMethod.SevenParameter);
                c.Direction = view.SevenParameterDirection;
                c.TranslationX = Number(view.SevenParameterTranslationX, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.SevenParameterXTranslation);
                c.TranslationY = Number(view.SevenParameterTranslationY, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.SevenParameterYTranslation);
                c.TranslationZ = Number(view.SevenParameterTranslationZ, MinDatumTranslation, MaxDatumTranslation, CSDefinitionError.SevenParameterZTranslation);
                c.RotationX = Number(view.SevenParameterRotationX, MinDatumRotation, MaxDatumRotation, CSDefinitionError.SevenParameterXRotation);
                c.RotationY = Number(view.SevenParameterRotationY, MinDatumRotation, MaxDatumRotation, CSDefinitionError.SevenParameterYRotation);
                c.RotationZ = Number(view.SevenParameterRotationZ, MinDatumRotation, MaxDatumRotation, CSDefinitionError.SevenParameterZRotation);
                c.ScaleFactor = Number(view.SevenParameterScaleFactor, MinDatumScaleFactor, MaxDatumScaleFactor, CSDefinitionError.SevenParameterScaleFactor);
                c.Metadata = Copy(view.SevenParameterMetadata) ?? c.Metadata;
            }
            if (parts.HasFlag(CSDefinitionPart.DatumMutipleRegression) && view.DatumUsesMultipleRegression)
            {
                c = use(DatumMethod.MultipleRegression);
                c.FileName = FileName(view.MultipleRegressionFileName, CSDefinitionError.MultipleRegressionFile);
                c.Metadata = Copy(view.MultipleRegressionMetadata) ?? c.Metadata;
            }
            if (parts.HasFlag(CSDefinitionPart.DatumGrid) && view.DatumUsesGridFiles)
            {
                c = use(DatumMethod.Grid);
                c.LatitudeFileName = FileName(view.GridDatumLatitudeFileName, CSDefinitionError.DatumGridLatitudeFile);
                c.LongitudeFileName = FileName(view.GridDatumLongitudeFileName, CSDefinitionError.DatumGridLongitudeFile);
                // The height grid file is optional, unlike the latitude and longitude files.
                c.HeightFileName = view.GridDatumHeightFileName ?? string.Empty;
                c.Metadata = Copy(view.GridDatumMetadata) ?? c.Metadata;
            }
            if (parts.HasFlag(CSDefinitionPart.DatumRTCM) && view.DatumUsesRtcmBroadcast)
            {
                c = use(DatumMethod.Rtcm);
                // The RTCM data file is optional; null becomes empty.
                c.FileName = view.RtcmDataFileName ?? string.Empty;
                c.Metadata = Copy(view.RtcmDatumMetadata) ?? c.Metadata;
            }
            // The view has no fields for the time-dependent method: its record is kept as it is.
            if (parts.HasFlag(CSDefinitionPart.DatumTimeDependent))
                use(DatumMethod.TimeDependent);

            // The default method must be a known method whose page is shown, and its use box must
            // be checked. For example, with Grid as default and the Grid box unchecked,
            // DatumGridUseIndex is reported.
            if (defaultMethod == null || !methodParts.ContainsKey(defaultMethod.Value) || !parts.HasFlag(methodParts[defaultMethod.Value]))
                errors.Add(CSDefinitionError.DatumMethod);
            else if (!used.Any(d => d.Method == defaultMethod))
                errors.Add(UseError(defaultMethod.Value));

            // This runs only without errors, so ellipsoid is not null and the default method is
            // among used.
            return () =>
            {
                // The datum's name before this edit, read before any record changes. It is null
                // for a new datum with no default records.
                string oldName = set.Count > 0 ? set[0].Name : null;
                foreach (DatumRecord copy in used)
                {
                    copy.Name = name;
                    copy.ExportName = exportName;
                    copy.EllipsoidName = ellipsoid.Name;
                    // Each record gets its own copy of the shared metadata.
                    copy.DatumMetadata = Copy(datumMetadata) ?? copy.DatumMetadata;
                    // Exactly one used record matches the default method, so exactly one ends up
                    // flagged.
                    copy.IsDefault = copy.Method == defaultMethod;
                    // An existing method record is updated in place, keeping the object the
                    // database and caller hold. For a new method, the clone becomes the record
                    // itself.
                    var target = (Record)set.FirstOrDefault(d => d.Method == copy.Method) ?? copy;
                    target.CopyFrom(copy);
                    // New method records join the database and the caller's list.
                    if (!database.Records.Contains(target))
                        database.Add(target);
                    if (!records.Contains(target))
                        records.Add(target);
                }
                // Records of methods whose use box was unchecked leave both the database and the
                // caller's list.
                foreach (IDatumRecord dropped in set.Where(d => !used.Any(u => u.Method == d.Method)))
                {
                    database.Records.Remove(dropped);
                    records.Remove(dropped);
                }
                // records is not empty here, since the default method's record is used. Its new
                // name is passed on to coordinate systems that used the old one.
                if (oldName != null)
                    Renamed((IRecord)records[0], oldName);
            };
        }

        /// <summary>
        /// Maps a method to the error for its unchecked use box. It is reached only for a shown
        /// method that is not used. A shown TimeDependent part is always used, so in practice the
        /// default branch serves Rtcm.
        /// </summary>
        private static CSDefinitionError UseError(DatumMethod method)
        {
            switch (method)
            {
                case DatumMethod.Molodensky: return CSDefinitionError.MolodenskyUseIndex;
                case DatumMethod.SevenParameter: return CSDefinitionError.SevenParameterUseIndex;
                case DatumMethod.MultipleRegression: return CSDefinitionError.MultipleRegressionUseIndex;
                case DatumMethod.Grid: return CSDefinitionError.DatumGridUseIndex;
                default: return CSDefinitionError.RtcmUseIndex;
            }
        }

        private static IDatumRecord MethodOf(List<IDatumRecord> set, DatumMethod method)
        {
            return set.FirstOrDefault(d => d.Method == method) ?? new DatumRecord(method);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Both name and method must match, and a null method matches nothing.
        /// </summary>
        private IDatumRecord FindDatum(string name, DatumMethod? method)
        {
            return Datums.FirstOrDefault(d => d.Name == name && d.Method == method);
        }

        /// <summary>The default method's record of the datum, else its first record.</summary>
        private IDatumRecord DefaultDatum(string name)
        {
            // OrderBy on !IsDefault sorts false before true, so the default record comes first.
            // The sort is stable, so without a default the first record in database order is
            // returned. Null when no datum has the name.
            return Datums.Where(d => d.Name == name).OrderBy(d => !d.IsDefault).FirstOrDefault();
        }

        private static csdRecordTypes GeoidType(GeoidMethod method)
        {
            // NoGeoid maps to None, a Type no geoid record has, so lookups with it find nothing.
            return method == GeoidMethod.Grid ? csdRecordTypes.GridGeoidRecord : method == GeoidMethod.Calibrated ? csdRecordTypes.CalibratedGeoidRecord : csdRecordTypes.None;
        }

        /// <summary>The geoid of the method's kind with that name; with no name, the first of that kind.</summary>
        private IGeoidRecord FindGeoid(GeoidMethod method, string name)
        {
            return Geoids.FirstOrDefault(g => g.Type == GeoidType(method) && (name == null || g.Name == name));
        }

        private static string FileOf(IGeoidRecord geoid)
        {
            return geoid != null && geoid.Type == csdRecordTypes.GridGeoidRecord ? geoid.FileName : string.Empty;
        }

        /// <summary>
        /// The chosen datum method; an empty name means no datum where that is allowed. A name no
        /// datum has, or a datum with no method chosen, is an error.
        /// </summary>
        private DatumMethod DatumChoice(string name, IDatumRecord datum, bool allowNone, CSDefinitionError nameError, CSDefinitionError methodError)
        {
            // Zones allow an empty name as no datum; sites do not. For example, a site naming "X"
            // when no datum is called X gets nameError, and a known name with no record chosen
            // gets methodError. NoneDefined comes back alongside the error, and the edit is not
            // applied.
            if (string.IsNullOrEmpty(name) && allowNone)
                return DatumMethod.NoneDefined;
            if (!Datums.Any(d => d.Name == name))
                errors.Add(nameError);
            else if (datum == null)
                errors.Add(methodError);
            return datum?.Method ?? DatumMethod.NoneDefined;
        }

        /// <summary>The chosen geoid's name; a method with no geoid of its kind, or no geoid chosen, is an error.</summary>
        private string GeoidChoice(GeoidMethod method, IGeoidRecord model, CSDefinitionError methodError, CSDefinitionError modelError)
        {
            // NoGeoid needs no model and stores an empty name.
            if (method == GeoidMethod.NoGeoid)
                return string.Empty;
            // A method with no geoid of its kind in the database is reported on the method;
            // otherwise a missing choice is reported on the model.
            if (FindGeoid(method, null) == null)
                errors.Add(methodError);
            else if (model == null)
                errors.Add(modelError);
            return model?.Name ?? string.Empty;
        }

        /// <summary>Records refer to each other by name, so a new name is passed on to those that use the old one.</summary>
        private void Renamed(IRecord record, string oldName)
        {
            // Nothing to do when the name is unchanged, or when the record is not in the database,
            // as for a record being added.
            if (oldName == record.Name || !database.Records.Contains(record))
                return;
            foreach (IRecord r in database.Records)
            {
                var cs = r as ICoordinateSystemRecord;
                // A group's new name reaches zones and sites alike, since both carry GroupName.
                if (record is IZoneGroupRecord && cs != null && cs.GroupName == oldName)
                    cs.GroupName = record.Name;
                // A zone's new name reaches only sites in the zone's group, since sites look up
                // their zone within their group.
                if (record is IZoneRecord zone && r is ISiteRecord site && site.GroupName == zone.GroupName && site.ZoneName == oldName)
                    site.ZoneName = record.Name;
                if (record is IDatumRecord && cs != null && cs.DatumName == oldName)
                    cs.DatumName = record.Name;
                if (record is IEllipsoidRecord && r is IDatumRecord datum && datum.EllipsoidName == oldName)
                    datum.EllipsoidName = record.Name;
                // A geoid's new name reaches only systems whose geoid method is of the same kind,
                // since a grid and a calibrated geoid can share a name.
                if (record is IGeoidRecord && cs != null && cs.GeoidName == oldName && GeoidType(cs.GeoidMethod) == record.Type)
                    cs.GeoidName = record.Name;
            }
        }

        private string Name(string text, CSDefinitionError error)
        {
            // Blank text or text longer than MaxNameLength is an error; e.g. a 33-character name
            // fails. The text is returned either way, since the edit is not applied while errors
            // exist.
            if (string.IsNullOrWhiteSpace(text) || text.Length > MaxNameLength)
                errors.Add(error);
            return text;
        }

        private string ExportName(string text, CSDefinitionError error)
        {
            // Export names may be empty or null; only the length is checked.
            if (text != null && text.Length > MaxNameLength)
                errors.Add(error);
            return text ?? string.Empty;
        }

        private string FileName(string text, CSDefinitionError error)
        {
            // Only emptiness is checked, not whether the file exists.
            if (string.IsNullOrWhiteSpace(text))
                errors.Add(error);
            return text;
        }

        private double Number(string text, double min, double max, CSDefinitionError error)
        {
            double value;
            // Parsed in the current culture, as Text formats it, and the range is inclusive.
            // AllowThousands accepts group separators, so in en-US "6,378,137" reads as 6378137.
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value) && value >= min && value <= max)
                return value;
            errors.Add(error);
            // 0 is a placeholder; with an error recorded, the value is never applied.
            return 0;
        }

        private double Angle(TypeConverter converter, string text, double min, double max, CSDefinitionError error)
        {
            try
            {
                // The converter parses the text. The exception types caught below turn bad text
                // into an error, while any other exception propagates.
                double value = (double)converter.ConvertFromString(text);
                if (value >= min && value <= max)
                    return value;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is NotSupportedException)
            {
            }
            errors.Add(error);
            return 0;
        }

        private static string Text(double value)
        {
            // R gives text that parses back to the same double, so an unchanged field rereads the
            // stored value exactly. For example, 0.1 shows as "0.1" in en-US and "0,1" in de-DE.
            return value.ToString("R", CultureInfo.CurrentCulture);
        }

        private string Latitude(double value)
        {
            return latitudeConverter.ConvertToString(value);
        }

        private string Longitude(double value)
        {
            return longitudeConverter.ConvertToString(value);
        }

        private static Dictionary<string, string> Copy(Dictionary<string, string> metadata)
        {
            // A new dictionary, so the view and the record never share one. Null passes through,
            // and the callers then keep the record's own dictionary.
            return metadata != null ? new Dictionary<string, string>(metadata) : null;
        }

        #endregion
    }
}
