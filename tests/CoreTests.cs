/*
 * Tests for the database's load, save, upgrade and check-in, the latitude and longitude text
 * converters, and the property dialog's validation as a user would meet it. File tests write
 * throwaway .csd files under the temp folder and compare what Database reads back. Dialog tests
 * each load a fresh copy of the sample database through NewForm, so edits never leak between
 * tests. They then open PropertiesForm modally through Drive, which feeds one scripted action to
 * each showing of the dialog. After the dialog closes, the tests assert on the records themselves.
 * NewForm also fixes the thread culture to en-US, so decimal text such as "0.1" parses with a dot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Brimeto.Core.CSD;
using Brimeto.Core.CSDUI.MVP;
using CoordinateSystemManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The core library: the CSD database's load, save, upgrade and check-in, the angle converters,
    /// and the presenter's rules as the editor runs them, through PropertiesForm on the sample
    /// database.
    /// </summary>
    [Collection("WinForms")]
    public class CoreTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder until it reaches the first ancestor that holds
        /// the program's project folder, then returns that project's Data folder.
        /// </summary>
        static string DataDir
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "001_CoordinateSystemManager")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "001_CoordinateSystemManager", "Data");
            }
        }

        /// <summary>
        /// Recomputed on each access, so the folder walk repeats each time.
        /// </summary>
        static string Sample => Path.Combine(DataDir, "Current.csd");

        static string TempFile(string content = null)
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call yields a new, valid
            // file name.
            string path = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N") + ".csd");
            // With null content no file is created, leaving a path for Save to write to.
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        static PropertiesForm NewForm(out Database db)
        {
            // Decimal values in the dialog tests are typed with a dot, so parsing depends on this
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // A fresh load each time, so the records a test edits are its own.
            db = Database.Load(Sample);
            // Points the form at the sample's GeoData folder rather than leaving it unset.
            return new PropertiesForm(db) { GeoDataFolder = Path.Combine(DataDir, "GeoData") };
        }

        /// <summary>
        /// Opens the dialog through open and runs one action per showing (each ends it with OK or
        /// Cancel); a showing with no action left, or a failing one, cancels.
        /// </summary>
        static T Drive<T>(PropertiesForm form, Func<T> open, params Action[] showings)
        {
            // Only the first failure is kept; later ones are usually knock-on effects of it.
            Exception failure = null;
            int n = 0;
            // VisibleChanged fires on hiding as well as showing; only showings count.
            form.VisibleChanged += (s, e) =>
            {
                if (!form.Visible) return;
                // Takes the index before incrementing, so each queued action is bound to its own
                // showing.
                int i = n++;
                // Queues the action on the form's message loop, so it runs once the modal loop is
                // pumping rather than inside the visibility event.
                form.BeginInvoke(new Action(() =>
                {
                    // A failure in an action closes the dialog with Cancel, so the modal call in
                    // open returns instead of waiting for input that will never come.
                    try
                    {
                        // A dialog that shows again after the last action, for example because OK
                        // met an unexpected error, counts as a failure.
                        if (i >= showings.Length) throw new Exception("shown once more than expected");
                        showings[i]();
                    }
                    catch (Exception ex) { failure = failure ?? ex; form.DialogResult = DialogResult.Cancel; }
                }));
            };
            // Blocks while the dialog is modal; the presenter may show it several times before
            // this returns.
            T result = open();
            // Wraps the failure so that the original assertion message survives as the inner
            // exception.
            if (failure != null) throw new Exception("in the dialog", failure);
            return result;
        }

        // Mono compares arrays of an enum as arrays of int, so lists of enum values are compared as text.
        static string Join<T>(IEnumerable<T> items) => string.Join(",", items);

        /// <summary>
        /// Acts as the user would: the dialog must have its AcceptButton set, and the click goes
        /// through the presenter's OK handling.
        /// </summary>
        static void Ok(Form form) => form.AcceptButton.PerformClick();
        static void Cancel(Form form) => form.CancelButton.PerformClick();
        /// <summary>
        /// Collects every record of one datum name (one per method) as IRecord, the form
        /// EditProperties and CanEditProperties take.
        /// </summary>
        static List<IRecord> Datum(Database db, string name) => db.GetRecords<IDatumRecord>().Where(d => d.Name == name).Cast<IRecord>().ToList();
        /// <summary>
        /// Single throws when the name matches no record of that type, or more than one.
        /// </summary>
        static T Named<T>(Database db, string name) where T : class, IRecord => db.GetRecords<T>().Single(r => r.Name == name);

        [Fact]
        public void Database_SaveAndLoadKeepEveryRecordAndValue()
        {
            var db = Database.Load(Sample);
            string path = TempFile();
            db.Save(path);
            var copy = Database.Load(path);

            // Save always writes the current format, marked by Version "2" on the root element.
            Assert.Equal("2", XDoc(path).DocumentElement.GetAttribute("Version"));
            // Comparing type plus name in sequence checks both which records survive and their
            // order.
            Assert.Equal(db.Records.Select(r => r.Type + r.Name), copy.Records.Select(r => r.Type + r.Name));
            var zone = Named<IZoneRecord>(copy, "UTM 32 ETRS89");
            // A group's zones come back in file order, so this expects exactly these two zones in
            // this order.
            Assert.Equal(new[] { "UTM 32 ETRS89", "System 34 Jylland" }, copy.GetZones(Named<IZoneGroupRecord>(copy, "Denmark")).Select(z => z.Name));
            Assert.Equal((9.0, 0.9996, GeoidMethod.Grid, "25832"), (zone.CentralLongitude, zone.ScaleFactor, zone.GeoidMethod, zone.Metadata["PSE"]));
            var site = copy.GetRecords<ISiteRecord>().Single();
            // The doubles must match exactly, so the save and the load must not lose precision.
            Assert.Equal((55.691666666666663, 1.000012, true, false), (site.Latitude, site.HorizontalScaleFactor, site.DatumUseDefaults, site.GeoidUseDefaults));
            var ed50 = Datum(copy, "ED50").Cast<IDatumRecord>().ToList();
            // All three ED50 records come back, in file order, one per method.
            Assert.Equal("Molodensky,SevenParameter,MultipleRegression", Join(ed50.Select(d => d.Method)));
            Assert.Equal(DatumMethod.SevenParameter, ed50.Single(d => d.IsDefault).Method);
            // Index 1 is the SevenParameter record; its scale factor of -0.54 must survive the
            // round trip.
            Assert.Equal(-0.54, ed50[1].ScaleFactor);
            // The last argument compares to 6 decimal places.
            Assert.Equal(298.257223563, Named<IEllipsoidRecord>(copy, "WGS 84").InverseFlattening, 6);
        }

        /// <summary>
        /// Reads the file as plain XML, so the test can check the root element's Version attribute
        /// directly.
        /// </summary>
        static XmlDocument XDoc(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        /// <summary>
        /// Each row pairs bad content with the exception Load raises for it: text that isn't XML,
        /// an unknown root element, an unsupported version, an enum name that doesn't exist, an
        /// enum number outside the defined values, and a non-numeric number.
        /// </summary>
        [Theory]
        [InlineData("not xml", typeof(XmlException))]
        [InlineData("<Other />", typeof(InvalidDataException))]
        [InlineData("<CSD Version=\"3\" />", typeof(InvalidDataException))]
        [InlineData("<CSD Version=\"2\"><Zone Name=\"Z\" ProjectionMethod=\"Sinusoidal\" /></CSD>", typeof(ArgumentException))]
        [InlineData("<CSD Version=\"2\"><Zone Name=\"Z\" ProjectionMethod=\"77\" /></CSD>", typeof(InvalidDataException))]
        [InlineData("<CSD Version=\"2\"><Zone Name=\"Z\" ScaleFactor=\"one\" /></CSD>", typeof(FormatException))]
        public void Database_LoadRejectsWhatItCannotRead(string content, Type exception)
        {
            string path = TempFile(content);
            // Record.Exception returns null when nothing throws; IsAssignableFrom then fails, and
            // it also accepts subclasses of the expected type.
            Assert.IsAssignableFrom(exception, Xunit.Record.Exception(() => Database.Load(path)));
            // Upgrade reports failure on the same unreadable content rather than throwing.
            Assert.False(Database.Upgrade(path));
            // A failed upgrade must leave the file exactly as it was.
            Assert.Equal(content, File.ReadAllText(path));
        }

        [Fact]
        public void Database_UpgradeRewritesAVersion1FileInPlace()
        {
            // A version 1 file has no Version attribute and nests its zones inside their ZoneGroup
            // element.
            string path = TempFile("<CSD><ZoneGroup Name=\"Old\"><Zone Name=\"Z1\" CentralLongitude=\"9\" /><Zone Name=\"Z2\" /></ZoneGroup>"
                + "<Ellipsoid Name=\"E\" SemiMajorAxis=\"6378388\" /></CSD>");
            Assert.True(Database.Upgrade(path));

            Assert.Equal("2", XDoc(path).DocumentElement.GetAttribute("Version"));
            var db = Database.Load(path);
            // After the upgrade the records are flat and in document order: the group, then its
            // zones, then the ellipsoid.
            Assert.Equal(new[] { "Old", "Z1", "Z2", "E" }, db.Records.Select(r => r.Name));
            Assert.Equal(new[] { "Z1", "Z2" }, db.GetZones(db.GetRecords<IZoneGroupRecord>().Single()).Select(z => z.Name));
            Assert.Equal(9, db.GetRecords<IZoneRecord>().First().CentralLongitude);
            Assert.Equal(6378388, db.GetRecords<IEllipsoidRecord>().Single().SemiMajorAxis);
            // Upgrading a file that is already version 2 still reports success.
            Assert.True(Database.Upgrade(path));
            // A path in a folder that doesn't exist yields false, not an exception.
            Assert.False(Database.Upgrade(Path.Combine(Path.GetTempPath(), "missing", "none.csd")));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Database_CheckInKeepsOrReplacesRecordsOfTheSameNameAndType(bool keepExisting)
        {
            var db = Database.Load(Sample);
            // Remembers the existing record and its slot, to check whether check-in kept or
            // replaced it in place.
            var oldWgs = Named<IEllipsoidRecord>(db, "WGS 84");
            int index = db.Records.IndexOf(oldWgs);
            var source = new Database();
            // Same name and type as a sample record, so it collides with it.
            var newWgs = new EllipsoidRecord { Name = "WGS 84", ExportName = "NEW" };
            var bessel = new EllipsoidRecord { Name = "Bessel 1841", SemiMajorAxis = 6377397.155, SemiMinorAxis = 6356078.963 };
            // Same name as the ellipsoid but a different type, so it must not collide with it.
            var group = new ZoneGroupRecord { Name = "WGS 84" };
            source.Add(newWgs);
            source.Add(bessel);
            source.Add(group);
            int count = db.Records.Count;

            db.CheckIn(source, keepExisting);

            // Whichever record wins, it keeps the old record's position in the list.
            Assert.Same(keepExisting ? oldWgs : newWgs, db.Records[index]);
            // Only the two non-colliding records are added; the colliding ellipsoid never adds a
            // record.
            Assert.Equal(count + 2, db.Records.Count);
            // New records are appended after the existing ones, in source order.
            Assert.Equal(new IRecord[] { bessel, group }, db.Records.Skip(count));
        }

        /// <summary>
        /// Degrees, minutes and seconds may be split by symbols, spaces or colons, with the
        /// hemisphere before or after the number. S and W negate the value, so "55 40 30 S" gives
        /// -(55 + 40/60 + 30/3600) = -55.675. Decimal minutes work too: 12 + 30.5/60 = 12.508333…
        /// Null rows must fail: minutes or seconds of 60, two hemisphere letters, a sign together
        /// with a letter, four parts, letters alone, and empty text.
        /// </summary>
        [Theory]
        [InlineData("55°40'30\"N", 55.675)]
        [InlineData("55 40 30 S", -55.675)]
        [InlineData("S55:40:30", -55.675)]
        [InlineData("-12.5", -12.5)]
        [InlineData("12°30.5'", 12.508333333333333)]
        [InlineData("90", 90.0)]
        [InlineData("", null)]
        [InlineData("55°60'N", null)]
        [InlineData("55°10'60\"N", null)]
        [InlineData("N55S", null)]
        [InlineData("-55N", null)]
        [InlineData("1 2 3 4", null)]
        [InlineData("abc", null)]
        public void AngleConverters_ReadWhatUsersTypeAndWriteDegreesMinutesSeconds(string text, double? degrees)
        {
            var latitude = new LatitudeConverter();
            var culture = CultureInfo.InvariantCulture;
            // A null expectation means parsing must throw a FormatException or a subclass of it.
            if (degrees == null)
            {
                Assert.ThrowsAny<FormatException>(() => latitude.ConvertFrom(null, culture, text));
                return;
            }
            double value = (double)latitude.ConvertFrom(null, culture, text);
            Assert.Equal(degrees.Value, value, 9);
            // Formatting the parsed value and parsing it again must give the same angle to 9
            // decimal places.
            Assert.Equal(value, (double)latitude.ConvertFrom(null, culture, latitude.ConvertTo(null, culture, value, typeof(string))), 9);
            // The written form is whole degrees, two-digit minutes, and seconds with five
            // decimals, followed by E or W.
            Assert.Equal("12°36'00.00000\"E", new LongitudeConverter().ConvertTo(null, culture, 12.6, typeof(string)));
            // -59.99999 / 3600 degrees is 59.99999 seconds west; it must be printed as is and not
            // rounded up to a full minute.
            Assert.Equal("0°00'59.99999\"W", new LongitudeConverter().ConvertTo(null, culture, -59.99999 / 3600, typeof(string)));
            // W makes the parsed longitude negative, as S does for latitude.
            Assert.Equal(-12.6, (double)new LongitudeConverter().ConvertFrom(null, culture, "12°36'W"), 9);
        }

        /// <summary>
        /// Each row sets one field of a sample record's dialog and presses OK: a valid value is
        /// written back, an invalid one raises exactly its error and keeps the dialog open.
        /// </summary>
        [Theory]
        [InlineData("UTM 32 North", "ZoneName", "12345678901234567890123456789012", null)]
        [InlineData("UTM 32 North", "ZoneName", "123456789012345678901234567890123", CSDefinitionError.ZoneName)]
        [InlineData("UTM 32 North", "ZoneName", " ", CSDefinitionError.ZoneName)]
        [InlineData("UTM 32 North", "ZoneExportName", "", null)]
        [InlineData("UTM 32 North", "ZoneExportName", "123456789012345678901234567890123", CSDefinitionError.ZoneExportName)]
        [InlineData("UTM 32 North", "FalseNorthing", "100000000", null)]
        [InlineData("UTM 32 North", "FalseNorthing", "100000000.1", CSDefinitionError.ProjectionFalseNorthing)]
        [InlineData("UTM 32 North", "FalseEasting", "5OO000", CSDefinitionError.ProjectionFalseEasting)]
        [InlineData("UTM 32 North", "ScaleFactor", "0.1", null)]
        [InlineData("UTM 32 North", "ScaleFactor", "0.09", CSDefinitionError.ProjectionScaleFactor)]
        [InlineData("UTM 32 North", "CentralLatitude", "90°00'00\"N", null)]
        [InlineData("UTM 32 North", "CentralLatitude", "90°00'01\"N", CSDefinitionError.ProjectionCentralLatitude)]
        [InlineData("UTM 32 North", "CentralLongitude", "180W", null)]
        [InlineData("UTM 32 North", "CentralLongitude", "180°00'00.1\"W", CSDefinitionError.ProjectionCentralLongitude)]
        [InlineData("UTM 32 North", "Parallel1", "not shown", null)]
        [InlineData("UTM 32 North", "ZoneGeoidSeparation", "x", CSDefinitionError.ZoneGeoidSeparation)]
        [InlineData("UTM 32 North", "ZoneDatumName", "", null)]
        [InlineData("UTM 32 North", "ZoneDatumName", "Unknown datum", CSDefinitionError.ZoneDatumName)]
        [InlineData("Copenhagen Harbour", "SiteLatitude", "90°00'01\"S", CSDefinitionError.SiteLatitude)]
        [InlineData("Copenhagen Harbour", "HorizontalAdjustmentScaleFactor", "2", null)]
        [InlineData("Copenhagen Harbour", "HorizontalAdjustmentScaleFactor", "2.01", CSDefinitionError.SiteHorizontalScaleFactor)]
        [InlineData("Copenhagen Harbour", "GroundScaleFactor", "0.49", CSDefinitionError.SiteScaleFactor)]
        [InlineData("Copenhagen Harbour", "VerticalAdjustmentConstant", "unused", null)]
        [InlineData("International 1924", "EllipsoidSemiMajorAxis", "7000000", null)]
        [InlineData("International 1924", "EllipsoidSemiMinorAxis", "5999999.9", CSDefinitionError.EllipsoidSemiMinorAxis)]
        [InlineData("Harbour Calibration", "CalibratedGeoidRotationX", "-1000.1", CSDefinitionError.CalibratedGeoidXRotation)]
        [InlineData("DVR90 Geoid", "GridGeoidFileName", "", CSDefinitionError.GridGeoidFile)]
        [InlineData("ED50", "SevenParameterRotationZ", "100", null)]
        [InlineData("ED50", "SevenParameterRotationZ", "100.01", CSDefinitionError.SevenParameterZRotation)]
        [InlineData("ED50", "MolodenskyTranslationY", "-10000.5", CSDefinitionError.MolodenskyYTranslation)]
        [InlineData("ED50", "MultipleRegressionFileName", "", CSDefinitionError.MultipleRegressionFile)]
        [InlineData("ED50", "DatumName", "", CSDefinitionError.DatumName)]
        public void Presenter_ChecksEachFieldAgainstItsRange(string record, string field, string value, CSDefinitionError? error)
        {
            // Each row gets its own form and database, so an accepted value can't affect another
            // row.
            var form = NewForm(out var db);
            var records = db.Records.Where(r => r.Name == record).ToList();
            // A snapshot of names and export names, to prove that a rejected OK writes nothing
            // back.
            var before = records.Select(r => r.ExportName + r.Name).ToList();
            // Looks the field up by name; every property tested here takes a string.
            var property = typeof(PropertiesForm).GetProperty(field);
            // On an invalid value the presenter shows the dialog again, so a second showing checks
            // the error list and cancels.
            var showings = new List<Action> { () => { property.SetValue(form, value); Ok(form); } };
            if (error != null)
                showings.Add(() => { Assert.Equal(error.ToString(), Join(form.Errors)); Cancel(form); });

            // EditProperties returns true only when OK was accepted; a cancel returns false.
            bool ok = Drive(form, () => form.EditProperties(records, false), showings.ToArray());

            Assert.Equal(error == null, ok);
            if (error != null)
                Assert.Equal(before, records.Select(r => r.ExportName + r.Name));
        }

        [Fact]
        public void Presenter_DatumUseBoxesDecideTheRecordsOfTheSet()
        {
            var form = NewForm(out var db);
            var ed50 = Datum(db, "ED50");
            var seven = ed50.Cast<IDatumRecord>().Single(d => d.Method == DatumMethod.SevenParameter);
            // Each showing after the first starts by checking the error that the previous OK
            // raised, then corrects it and presses OK again.
            bool ok = Drive(form, () => form.EditProperties(ed50, false),
                () =>
                {
                    // ED50 has no grid record, so the datum grid page is not offered.
                    Assert.False(form.Controls.Find("pageListBox", true).Cast<ListBox>().Single().Items.Contains(PropertiesPageIndex.DatumGridPage));
                    // Dropping the method that is still the default raises SevenParameterUseIndex.
                    form.DatumUsesSevenParameter = false;
                    Ok(form);
                },
                () =>
                {
                    Assert.Equal("SevenParameterUseIndex", Join(form.Errors));
                    // A default method that the datum doesn't use raises DatumMethod instead.
                    form.DatumDefaultMethod = DatumMethod.Grid;
                    Ok(form);
                },
                () =>
                {
                    Assert.Equal("DatumMethod", Join(form.Errors));
                    form.DatumDefaultMethod = DatumMethod.Molodensky;
                    form.DatumName = "ED50 (new)";
                    Ok(form);
                });

            Assert.True(ok);
            // The record of the dropped method is removed from the database, not just from the
            // edited list.
            Assert.DoesNotContain(seven, db.Records);
            // The list passed in is updated in place, keeping the remaining records in order.
            Assert.Equal("Molodensky,MultipleRegression", Join(ed50.Cast<IDatumRecord>().Select(d => d.Method)));
            // The rename changes the same record objects; Datum finds them under the new name.
            Assert.Equal(ed50, Datum(db, "ED50 (new)"));
            // The default flag moves to the chosen method's record and is cleared on the other
            // one.
            Assert.True(((IDatumRecord)ed50[0]).IsDefault && !((IDatumRecord)ed50[1]).IsDefault);
            // The zone that used ED50 follows the new name.
            Assert.Equal("ED50 (new)", Named<IZoneRecord>(db, "System 34 Jylland").DatumName);

            // The editor refuses these selections: two different datums, a record together with a
            // separate copy of it, the first two records of the database, and an empty list. It
            // accepts every record of one datum.
            Assert.False(form.CanEditProperties(new List<IRecord> { ed50[0], Datum(db, "WGS 84")[0] }));
            Assert.False(form.CanEditProperties(new List<IRecord> { ed50[0], ((Brimeto.Core.CSD.Record)ed50[0]).Clone() }));
            Assert.False(form.CanEditProperties(new List<IRecord> { db.Records[0], db.Records[1] }));
            Assert.False(form.EditProperties(new List<IRecord>(), false));
            Assert.True(form.CanEditProperties(Datum(db, "ETRS89")));
        }

        [Fact]
        public void Presenter_AddNewDatumOffersEveryMethodAndAddsTheUsedOnes()
        {
            var form = NewForm(out var db);
            int count = db.Records.Count;
            // A cancelled add returns null and adds nothing.
            Assert.Null(Drive(form, () => form.AddNewDatum(null), () => Cancel(form)));
            Assert.Equal(count, db.Records.Count);

            // A fresh form and database, so the second attempt starts from the unchanged sample.
            form = NewForm(out db);
            var added = Drive(form, () => form.AddNewDatum(null),
                () =>
                {
                    // A new datum shows the pages of every method, but none is in use yet.
                    Assert.Equal(CSDefinitionPart.Datum | CSDefinitionPart.Molodensky | CSDefinitionPart.SevenParameter | CSDefinitionPart.MultipleRegression
                        | CSDefinitionPart.DatumGrid | CSDefinitionPart.Rtcm, form.VisibleParts);
                    Assert.False(form.DatumUsesMolodensky);
                    Ok(form);
                },
                () =>
                {
                    // An empty new datum raises these three errors, in this order.
                    Assert.Equal("DatumName,DatumEllipsoid,DatumMethod", Join(form.Errors));
                    form.DatumName = "NAD83";
                    form.DatumEllipsoid = Named<IEllipsoidRecord>(db, "GRS 1980");
                    form.DatumUsesMolodensky = true;
                    // Grid is in use and chosen as the default, but only its latitude file is
                    // given.
                    form.DatumUsesGridFiles = true;
                    form.GridDatumLatitudeFileName = "Latitude.DGF";
                    form.DatumDefaultMethod = DatumMethod.Grid;
                    Ok(form);
                },
                () =>
                {
                    // The missing longitude file is the only error left.
                    Assert.Equal("DatumGridLongitudeFile", Join(form.Errors));
                    form.GridDatumLongitudeFileName = "Longitude.DGF";
                    Ok(form);
                });

            // Only methods that are in use become records, Molodensky before Grid.
            Assert.Equal("Molodensky,Grid", Join(added.Cast<IDatumRecord>().Select(d => d.Method)));
            Assert.Equal(added, Datum(db, "NAD83"));
            // The chosen ellipsoid is stored by name in each added record.
            Assert.All(added.Cast<IDatumRecord>(), d => Assert.Equal("GRS 1980", d.EllipsoidName));
            Assert.Equal("Longitude.DGF", added.Cast<IDatumRecord>().Single(d => d.IsDefault).LongitudeFileName);
        }

        [Fact]
        public void Presenter_SiteDefaultsFollowItsZoneAndTheUseBoxesEnableTheirFields()
        {
            var form = NewForm(out var db);
            var site = db.GetRecords<ISiteRecord>().Single();
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { site }, false), () =>
            {
                // The sample site takes its datum from its zone, but has its own calibrated geoid.
                Assert.Equal(("ETRS89", DatumMethod.SevenParameter), (form.SiteDatumName, form.SiteDatum.Method));
                // While the site takes its datum from its zone, the datum name can't be picked.
                Assert.False(form.SiteDatumPage.datumNameComboBox.Enabled);
                Assert.Equal((GeoidMethod.Calibrated, "Harbour Calibration"), (form.SiteGeoidMethod, form.SiteGeoidModel.Name));
                Assert.True(form.SiteGeoidPage.geoidMethodComboBox.Enabled);
                // The global adjustment is not in use, so its fields are read-only; the horizontal
                // adjustment is in use.
                Assert.True(form.GlobalAdjustmentPage.xTranslationTextBox.ReadOnly);
                Assert.False(form.HorizontalAdjustmentPage.northOriginTextBox.ReadOnly);

                // Picking another zone changes the defaults the site follows; the last zone in the
                // list uses ED50.
                form.SitePage.zoneComboBox.SelectedIndex = form.SitePage.zoneComboBox.Items.Count - 1;
                Assert.Equal(("ED50", DatumMethod.SevenParameter), (form.SiteDatumName, form.SiteDatum.Method));
                // With geoid defaults on, the site follows its zone's geoid (here none) and the
                // method is locked.
                form.SiteGeoidPage.useDefaultsCheckBox.Checked = true;
                Assert.Equal(GeoidMethod.NoGeoid, form.SiteGeoidMethod);
                Assert.False(form.SiteGeoidPage.geoidMethodComboBox.Enabled);
                // Turning on the global adjustment makes its fields editable.
                form.GlobalAdjustmentPage.useCheckBox.Checked = true;
                Assert.False(form.GlobalAdjustmentPage.xTranslationTextBox.ReadOnly);
                form.GlobalAdjustmentTranslationX = "12.5";
                form.SiteDatumPage.useDefaultsCheckBox.Checked = false;
                Assert.True(form.SiteDatumPage.datumNameComboBox.Enabled);
                // Picking WGS 84 by hand also brings in that datum's default method.
                form.SiteDatumName = "WGS 84";
                Assert.Equal(DatumMethod.Molodensky, form.SiteDatum.Method);
                Ok(form);
            });

            Assert.True(ok);
            // The site keeps the new zone, the hand-picked datum and the cleared defaults flag.
            Assert.Equal(("System 34 Jylland", "WGS 84", DatumMethod.Molodensky, false), (site.ZoneName, site.DatumName, site.DatumMethod, site.DatumUseDefaults));
            // The typed translation "12.5" is stored as a number.
            Assert.Equal((GeoidMethod.NoGeoid, true, 12.5), (site.GeoidMethod, site.GeoidUseDefaults, site.GlobalTranslationX));
        }

        [Fact]
        public void Presenter_SiteNeedsAGroupZoneDatumAndGeoid()
        {
            var form = NewForm(out var db);
            // With every calibrated geoid removed, a calibrated geoid method has no model to use.
            db.Records.RemoveAll(r => r.Type == csdRecordTypes.CalibratedGeoidRecord);
            var added = Drive(form, () => form.AddNewSite(null),
                () =>
                {
                    form.SiteName = "Quay";
                    form.SiteDatumUseDefaults = false;
                    form.SiteGeoidUseDefaults = false;
                    form.SiteGeoidMethod = GeoidMethod.Calibrated;
                    form.SiteHasLocation = true;
                    // 181E lies outside the ±180° range of longitude.
                    form.SiteLongitude = "181E";
                    Ok(form);
                },
                () =>
                {
                    // Five errors at once, in the order the presenter checks them.
                    Assert.Equal("SiteGroup,SiteZone,SiteDatumName,SiteGeoidMethod,SiteLongitude", Join(form.Errors));
                    form.SitePage.groupComboBox.SelectedIndex = 0;
                    form.SitePage.zoneComboBox.SelectedIndex = 0;
                    form.SiteDatumName = "ED50";
                    // Grid has a geoid to offer, but with no model chosen it raises
                    // SiteGeoidModel.
                    form.SiteGeoidMethod = GeoidMethod.Grid;
                    form.SiteGeoidModel = null;
                    // 180E is accepted, because the bound is inclusive.
                    form.SiteLongitude = "180E";
                    Ok(form);
                },
                () =>
                {
                    Assert.Equal("SiteGeoidModel", Join(form.Errors));
                    // After the removal, the grid geoid is the only one left.
                    form.SiteGeoidModel = db.GetRecords<IGeoidRecord>().Single();
                    Ok(form);
                });

            Assert.Contains(added, db.Records);
            // The first group and zone in the lists are stored by name, and ED50 brings in its
            // default method.
            Assert.Equal(("UTM North", "UTM 31 North", "ED50", DatumMethod.SevenParameter), (added.GroupName, added.ZoneName, added.DatumName, added.DatumMethod));
            Assert.Equal(("DVR90 Geoid", 180.0), (added.GeoidName, added.Longitude));
        }

        [Fact]
        public void Presenter_NewZoneShowsTheParametersOfItsProjectionAndRenamesFollow()
        {
            var form = NewForm(out var db);
            var group = Named<IZoneGroupRecord>(db, "Denmark");
            var zone = Drive(form, () => form.AddNewZone(group, null),
                () =>
                {
                    // A new zone has no projection chosen, so no parameters are shown.
                    Assert.Equal(ProjectionParam.None, form.VisibleParams);
                    // The combo box holds display strings, so the item is picked through the
                    // form's method-to-text map.
                    form.ProjectionPage.projectionComboBox.SelectedItem = form.projectionMethodStrings[ProjectionMethod.ObliqueMercatorTwoPoint];
                    Assert.Equal(ProjectionParam.CentralLatitude | ProjectionParam.FalseNorthing | ProjectionParam.FalseEasting | ProjectionParam.ScaleFactor
                        | ProjectionParam.OriginLocation | ProjectionParam.Point1Latitude | ProjectionParam.Point1Longitude
                        | ProjectionParam.Point2Latitude | ProjectionParam.Point2Longitude, form.VisibleParams);
                    // A projection grid needs only its grid file; every other parameter is hidden.
                    form.ProjectionPage.projectionComboBox.SelectedItem = form.projectionMethodStrings[ProjectionMethod.ProjectionGrid];
                    Assert.Equal(ProjectionParam.GridFile, form.VisibleParams);
                    // The projection page must be shown, or its controls report Visible as false
                    // whatever the chosen projection.
                    form.Controls.Find("pageListBox", true).Cast<ListBox>().Single().SelectedItem = PropertiesPageIndex.ZoneProjectionPage;
                    Assert.True(form.ProjectionPage.gridFileComboBox.Visible && !form.ProjectionPage.falseNorthingTextBox.Visible);
                    form.ZoneName = "Grid zone";
                    // An empty grid file name raises ProjectionGridFile.
                    form.GridFile = "";
                    Ok(form);
                },
                () =>
                {
                    Assert.Equal("ProjectionGridFile", Join(form.Errors));
                    form.GridFile = "Denmark.PJG";
                    Ok(form);
                });
            Assert.Equal(("Denmark", ProjectionMethod.ProjectionGrid, "Denmark.PJG"), (zone.GroupName, zone.ProjectionMethod, zone.GridFile));
            // The new zone is placed in the group it was added to.
            Assert.Contains(zone, db.GetZones(group));

            // A zone or group renamed keeps the records that use it; read-only OK changes nothing.
            var site = db.GetRecords<ISiteRecord>().Single();
            var utm = Named<IZoneRecord>(db, "UTM 32 ETRS89");
            // A fresh PropertiesForm over the same database for each edit.
            form = new PropertiesForm(db);
            Drive(form, () => form.EditProperties(new List<IRecord> { utm }, false), () => { form.ZoneName = "UTM32"; Ok(form); });
            form = new PropertiesForm(db);
            Drive(form, () => form.EditProperties(new List<IRecord> { group }, false), () => { form.GroupName = "DK"; Ok(form); });
            // Renaming the zone and then its group updates the site that refers to them.
            Assert.Equal(("DK", "UTM32"), (site.GroupName, site.ZoneName));
            Assert.All(db.GetZones(group), z => Assert.Equal("DK", z.GroupName));
            form = new PropertiesForm(db);
            // In read-only mode, OK returns false and the name stays unchanged.
            Assert.False(Drive(form, () => form.EditProperties(new List<IRecord> { group }, true), () => { form.GroupName = "X"; Ok(form); }));
            Assert.Equal("DK", group.Name);
        }

        [Fact]
        public void Presenter_CannotEditWhenTheFileIsReadOnly()
        {
            var form = NewForm(out var db);
            string path = TempFile(File.ReadAllText(Sample));
            // With a current file path set, whether editing is allowed depends on that file's
            // attributes.
            form.CurrentCSDPath = path;
            var zone = new List<IRecord> { db.GetRecords<IZoneRecord>().First() };
            Assert.True(form.CanEditProperties(zone));
            File.SetAttributes(path, FileAttributes.ReadOnly);
            Assert.False(form.CanEditProperties(zone));
            // Restores normal attributes so the temp file can still be changed or deleted.
            File.SetAttributes(path, FileAttributes.Normal);
        }
    }
}
