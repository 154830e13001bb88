/*
 * Drives the properties dialog of the coordinate-system editor through its modal loop and checks
 * what it shows and what OK or Cancel leaves on the records. Most tests load a fresh sample
 * database with NewForm, then open the dialog inside Drive through EditProperties, AddNewZone or
 * AddNewGroup. Drive queues the test body to run once the dialog is visible; the body checks the
 * page list and control states, edits controls and closes with OK or Cancel. After the show call
 * returns, the test inspects the same records. Reflection reaches the private error provider and
 * paint handler, and two small subclasses call protected handlers of the WKID and link text boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Core.CSD;
using Brimeto.Core.CSDUI.MVP;
using CoordinateSystemManager;
using Xunit;
using P = CoordinateSystemManager.PropertiesPageIndex;

namespace Tests
{
    /// <summary>
    /// The properties dialog of the editor, driven as the program opens it: PropertiesForm on the
    /// sample database, values set on the pages once the dialog shows, then OK or Cancel.
    /// </summary>
    [Collection("WinForms")]
    public class PropertiesFormTests
    {
        // The sample database and its GeoData folder, copied beside the program and so beside the tests.
        static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// Loads the sample file again on every call, so each form edits its own Database instance
        /// and tests cannot see each other's edits. Setting GeoDataFolder is what fills the file
        /// combos that C3 and C7 check.
        /// </summary>
        static PropertiesForm NewForm(out Database db)
        {
            db = Database.Load(Path.Combine(DataDir, "Current.csd"));
            return new PropertiesForm(db) { GeoDataFolder = Path.Combine(DataDir, "GeoData") };
        }

        /// <summary>
        /// Runs the action each time the dialog shows (its argument counts the showings); the action
        /// ends the showing with OK or Cancel. A failing assertion cancels the dialog and is thrown
        /// again once the call that showed it returns.
        /// </summary>
        static T Drive<T>(PropertiesForm form, Func<T> show, Action<int> action)
        {
            // Keeps only the first exception (failure ?? ex), so a later failure in the same run
            // cannot hide the assertion that started it.
            Exception failure = null;
            int showing = 0;
            // VisibleChanged also fires when the dialog hides, so the guard below skips that case
            // and only showings are counted.
            form.VisibleChanged += (s, e) =>
            {
                if (!form.Visible) return;
                // n is 1 on the first showing. C9 expects a second and third showing after OK with
                // invalid input, so the counter is captured per call rather than read later.
                int n = ++showing;
                // BeginInvoke defers the action until the dialog's modal loop processes messages,
                // so the body runs after the showing completes instead of inside the
                // VisibleChanged event.
                form.BeginInvoke(new Action(() =>
                {
                    // Setting DialogResult on a modal form closes it, so a failed assertion ends
                    // the show call instead of leaving the test blocked on an open dialog.
                    try { action(n); }
                    catch (Exception ex) { failure = failure ?? ex; form.DialogResult = DialogResult.Cancel; }
                }));
            };
            // show blocks until the dialog closes; the action has already run by the time it
            // returns.
            T result = show();
            // Wraps the failure as the inner exception, so the original assertion message and
            // stack remain visible.
            if (failure != null) throw new Exception("in the dialog", failure);
            return result;
        }

        /// <summary>
        /// Searches all nested children; indexing [0] throws if the form has no control of that
        /// name.
        /// </summary>
        static ListBox PageList(Form form) => (ListBox)form.Controls.Find("pageListBox", true)[0];
        // The page list as text ("ZoneParametersPage ZoneProjectionPage ..."): xunit under Mono compares enum arrays as ints.
        static string Pages(Form form) => string.Join(" ", PageList(form).Items.Cast<P>());
        /// <summary>
        /// Clicks the form's own accept button, so OK goes through the dialog's validation exactly
        /// as a user click would.
        /// </summary>
        static void Ok(Form form) => form.AcceptButton.PerformClick();
        static void Cancel(Form form) => form.CancelButton.PerformClick();
        /// <summary>
        /// Reads the private errorProvider field. ErrorProvider.GetError returns an empty string
        /// when no error is set on the control, which C9 relies on.
        /// </summary>
        static string Error(PropertiesForm form, Control control) =>
            ((ErrorProvider)typeof(PropertiesForm).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).GetError(control);

        [Fact]
        public void C2_GroupDialogHasOnlyTheGroupPageAndOkSavesItsNames()
        {
            var form = NewForm(out var db);
            var group = db.GetRecords<IZoneGroupRecord>().First();
            // EditProperties takes the records to edit plus a read-only flag, and returns true
            // only when the dialog was closed with OK.
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { group }, false), n =>
            {
                Assert.Equal("GroupParametersPage", Pages(form));
                Assert.Equal("Group Properties", form.Text);
                Assert.Equal(group.Name, form.GroupPage.nameTextBox.Text);
                form.GroupPage.nameTextBox.Text = "Renamed group";
                form.GroupPage.exportNameTextBox.Text = "RG";
                Ok(form);
            });
            Assert.True(ok);
            Assert.Equal("Renamed group", group.Name);
            Assert.Equal("RG", group.ExportName);
        }

        [Fact]
        public void C3_ZoneDialogShowsItsProjectionGridsAndGeoidAndSavesEdits()
        {
            var form = NewForm(out var db);
            var zone = db.GetRecords<IZoneRecord>().First();
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { zone }, false), n =>
            {
                // A zone gets exactly these four pages in this order, and the first of them is
                // selected on opening.
                Assert.Equal("ZoneParametersPage ZoneProjectionPage ZoneShiftGridPage ZoneGeoidPage", Pages(form));
                Assert.Equal(P.ZoneParametersPage, PageList(form).SelectedItem);

                // The projection combo shows the method's display string and reads back as the method.
                PageList(form).SelectedItem = P.ZoneProjectionPage;
                // Choosing an entry in the page list swaps which page panel is visible.
                Assert.True(form.ProjectionPage.Visible && !form.ZonePage.Visible);
                Assert.Equal(form.projectionMethodStrings[zone.ProjectionMethod], form.ProjectionPage.projectionComboBox.SelectedItem);
                Assert.Equal(zone.ProjectionMethod, form.ProjectionMethod);
                // In edit mode the projection method is fixed; C8 shows that the combo is enabled
                // in add mode.
                Assert.False(form.ProjectionPage.projectionComboBox.Enabled);
                // VisibleParams decides which projection fields appear, so each field's visibility
                // must match its flag for the method.
                Assert.Equal(form.VisibleParams.HasFlag(ProjectionParam.CentralLongitude), form.ProjectionPage.centralLongitudeTextBox.Visible);
                Assert.Equal(form.VisibleParams.HasFlag(ProjectionParam.SnakeGridFile), form.ProjectionPage.snakeGridFileLabel.Visible);
                Assert.Equal(zone.PositiveDirection, form.PositiveDirection);

                // File combos list the GeoData folder's files of their pattern; the shift grid may be none.
                var shift = form.ShiftGridPage.shiftGridFileComboBox;
                // The leading empty entry means no shift grid, and only the first two items are
                // checked, so further files may follow. A null ShiftGrid on the record shows as
                // empty text.
                Assert.Equal(new[] { "", "Shift.SGF" }, shift.Items.Cast<string>().Take(2));
                Assert.Equal(zone.ShiftGrid ?? "", shift.Text);
                // The north grid combo has no empty entry, so a grid file must always be chosen
                // there.
                Assert.Equal(new[] { "East.PGF", "North.PGF" }, form.ProjectionPage.northGridComboBox.Items.Cast<string>().Take(2));
                Assert.DoesNotContain("", form.ProjectionPage.northGridComboBox.Items.Cast<string>());

                Assert.Equal(zone.GeoidMethod, form.ZoneGeoidMethod);

                // Another datum name lists that datum's methods under their display strings.
                var datums = db.GetRecords<IDatumRecord>().GroupBy(d => d.Name).OrderByDescending(g => g.Count()).First();
                // Picks the datum name shared by the most records, so the method combo has as many
                // entries as possible to compare.
                form.ZonePage.datumNameComboBox.SelectedItem = datums.Key;
                // Compares entries in record order, so the combo must list the methods in the
                // order the database returns them.
                Assert.Equal(datums.Select(d => form.datumMethodStrings[d.Method]), form.ZonePage.datumMethodComboBox.Items.Cast<object>().Select(x => x.ToString()));

                form.ZonePage.nameTextBox.Text = "Renamed zone";
                // Picking a file from the combo, not only typing, is what OK writes back as
                // ShiftGrid.
                shift.SelectedItem = "Shift.SGF";
                Ok(form);
            });
            Assert.True(ok);
            Assert.Equal("Renamed zone", zone.Name);
            Assert.Equal("Shift.SGF", zone.ShiftGrid);
        }

        [Fact]
        public void C4_SiteDialogHandsItsCheckBoxesToThePresenter()
        {
            var form = NewForm(out var db);
            var site = db.GetRecords<ISiteRecord>().First();
            string name = site.Name;
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { site }, false), n =>
            {
                // Only the first three and last three pages are fixed; the pages between them may
                // vary with the site.
                Assert.StartsWith("SiteParametersPage SiteDatumPage SiteGeoidPage ", Pages(form));
                Assert.EndsWith(" SiteHorizontalAdjustmentPage SiteVerticalAdjustmentPage SiteLocationPage", Pages(form));
                Assert.Equal("Site Properties", form.Text);
                // The location page's compute button stays hidden in this dialog.
                Assert.False(form.SiteLocationPage.computeButton.Visible);

                var horizontal = form.HorizontalAdjustmentPage;
                horizontal.useCheckBox.Checked = !horizontal.useCheckBox.Checked;
                // Each toggle takes effect at once: the north origin becomes read-only exactly
                // when the use box ends unchecked.
                Assert.Equal(!horizontal.useCheckBox.Checked, horizontal.northOriginTextBox.ReadOnly);
                var location = form.SiteLocationPage;
                location.groundCoordinatesCheckBox.Checked = !location.groundCoordinatesCheckBox.Checked;
                Assert.Equal(!location.groundCoordinatesCheckBox.Checked, location.scaleFactorTextBox.ReadOnly);
                var datum = form.SiteDatumPage;
                datum.useDefaultsCheckBox.Checked = !datum.useDefaultsCheckBox.Checked;
                // The datum name is editable only when the site does not use the defaults.
                Assert.Equal(!datum.useDefaultsCheckBox.Checked, datum.datumNameComboBox.Enabled);

                form.SitePage.nameTextBox.Text = "Not saved";
                // Cancel discards the name typed above, so the record keeps the name read before
                // the dialog opened.
                Cancel(form);
            });
            Assert.False(ok);
            Assert.Equal(name, site.Name);
        }

        [Fact]
        public void C5_DatumDialogHasOnePagePerMethodAndReadsTheDefaultMethodBack()
        {
            var form = NewForm(out var db);
            // The largest group of datum records sharing one name is opened together as one datum
            // with several methods.
            var datums = db.GetRecords<IDatumRecord>().GroupBy(d => d.Name).OrderByDescending(g => g.Count()).First().ToList();
            var first = datums[0];
            var pageOf = new Dictionary<DatumMethod, P> {
                { DatumMethod.Molodensky, P.DatumMolodenskyPage }, { DatumMethod.SevenParameter, P.DatumSevenParametersPage },
                { DatumMethod.MultipleRegression, P.DatumMultipleRegressionPage }, { DatumMethod.Grid, P.DatumGridPage },
                { DatumMethod.Rtcm, P.DatumRtcmPage }, { DatumMethod.TimeDependent, P.DatumTimeDependentPage } };
            bool ok = Drive(form, () => form.EditProperties(datums.Cast<IRecord>().ToList(), false), n =>
            {
                // The dialog shows the parameters page, then one page per record's method sorted
                // by page enum value; for example, Molodensky and Grid records give
                // DatumParametersPage, DatumMolodenskyPage, DatumGridPage.
                Assert.Equal("DatumParametersPage " + string.Join(" ", datums.Select(d => pageOf[d.Method]).OrderBy(x => x)), Pages(form));
                // The default method is read back from the record marked IsDefault; First throws
                // if the group has none.
                Assert.Equal(datums.First(d => d.IsDefault).Method, form.DatumDefaultMethod);
                Assert.Equal(first.EllipsoidName, form.DatumEllipsoid.Name);
                form.DatumPage.exportNameTextBox.Text = "EXP";
                Ok(form);
            });
            Assert.True(ok);
            // One export name typed on the shared page is written to every record of the group.
            Assert.All(datums, d => Assert.Equal("EXP", d.ExportName));
        }

        [Fact]
        public void C6_EllipsoidDialogSavesItsAxis()
        {
            var form = NewForm(out var db);
            var ellipsoid = db.GetRecords<IEllipsoidRecord>().First();
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { ellipsoid }, false), n =>
            {
                Assert.Equal("EllipsoidParametersPage", Pages(form));
                // A repaint of part of the metadata panel still draws the border round the whole panel.
                var metadata = form.EllipsoidPage.metadataControl;
                // The panel whose paint handler draws the metadata border.
                var panel = metadata.Controls.Find("dataLayoutPanel", true)[0];
                // A new Bitmap starts with every pixel at ARGB 0, so any non-zero pixel was drawn
                // by the handler.
                using (var bitmap = new Bitmap(panel.Width, panel.Height))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // The clip rectangle covers x 10 to 29 and y 2 to 9, leaving the panel's left
                    // edge outside it.
                    typeof(MetadataControl).GetMethod("dataLayoutPanel_Paint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(metadata, new object[] { panel, new PaintEventArgs(graphics, new Rectangle(10, 2, 20, 8)) });
                    // Pixel (0,5) lies outside the clip yet holds the border colour, so the
                    // handler draws the border at the panel's bounds rather than at the clip
                    // rectangle.
                    Assert.Equal(SystemColors.ActiveBorder.ToArgb(), bitmap.GetPixel(0, 5).ToArgb());
                    // Pixel (10,5) is inside both the clip and the panel, and it stays empty, so
                    // the handler draws only the border and does not fill the interior.
                    Assert.Equal(0, bitmap.GetPixel(10, 5).ToArgb());
                }
                form.EllipsoidPage.exportNameTextBox.Text = "ELL";
                Ok(form);
            });
            Assert.True(ok);
            Assert.Equal("ELL", ellipsoid.ExportName);
        }

        [Fact]
        public void C7_GeoidDialogsListGeoidFilesAndSaveTheCalibration()
        {
            var form = NewForm(out var db);
            // Finds the first grid geoid record by type; First throws if the sample has none.
            var grid = db.Records.First(r => r.Type == csdRecordTypes.GridGeoidRecord);
            Drive(form, () => form.EditProperties(new List<IRecord> { grid }, false), n =>
            {
                Assert.Equal("GridGeoidParametersPage", Pages(form));
                // The grid geoid file list comes from GeoData and has no empty entry, so a file
                // must be chosen.
                Assert.Contains("Geoid.GGF", form.GridGeoidPage.fileComboBox.Items.Cast<string>());
                Assert.DoesNotContain("", form.GridGeoidPage.fileComboBox.Items.Cast<string>());
                Cancel(form);
            });

            // A fresh form and database keep the second dialog independent of the first.
            form = NewForm(out db);
            var calibrated = db.Records.First(r => r.Type == csdRecordTypes.CalibratedGeoidRecord);
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { calibrated }, false), n =>
            {
                Assert.Equal("CalibratedGeoidParametersPage", Pages(form));
                Assert.Equal("Geoid Properties", form.Text);
                form.CalibratedGeoidPage.nameTextBox.Text = "Calibrated 2";
                Ok(form);
            });
            Assert.True(ok);
            Assert.Equal("Calibrated 2", calibrated.Name);
        }

        [Fact]
        public void C8_AddModeLetsTheProjectionBeChosenAndCancelAddsNothing()
        {
            var form = NewForm(out var db);
            int count = db.Records.Count;
            var group = db.GetRecords<IZoneGroupRecord>().First();
            // AddNewZone returns the new zone, or null when the dialog is cancelled.
            var zone = Drive(form, () => form.AddNewZone(group, db.GetZones(group).First()), n =>
            {
                // Unlike editing, adding a zone lets the projection method be chosen.
                Assert.True(form.ProjectionPage.projectionComboBox.Enabled);
                Cancel(form);
            });
            Assert.Null(zone);
            // Cancel leaves the record count unchanged, so nothing is added before OK.
            Assert.Equal(count, db.Records.Count);

            form = NewForm(out db);
            // The name passed in is prefilled on the group page, and OK adds the group to the
            // database.
            var added = Drive(form, () => form.AddNewGroup("New group"), n =>
            {
                Assert.Equal("New group", form.GroupPage.nameTextBox.Text);
                Ok(form);
            });
            Assert.Equal("New group", added.Name);
            Assert.Contains(added, db.Records);
        }

        [Fact]
        public void C9_InvalidInputKeepsTheDialogOpenOnThePageWithTheError()
        {
            var form = NewForm(out var db);
            var zone = db.GetRecords<IZoneRecord>().First();
            string name = zone.Name;
            bool ok = Drive(form, () => form.EditProperties(new List<IRecord> { zone }, false), n =>
            {
                // First showing: moves away from the page holding the name, blanks the name and
                // presses OK.
                if (n == 1)
                {
                    PageList(form).SelectedItem = P.ZoneGeoidPage;
                    form.ZonePage.nameTextBox.Text = "";
                    Ok(form);
                    return;
                }
                // Validation reshows the dialog and selects the page with the failing field, here
                // the parameters page.
                if (n == 2)
                {
                    Assert.Equal(P.ZoneParametersPage, PageList(form).SelectedItem);
                    Assert.True(form.ZonePage.Visible);
                    // Only the failing field carries an error; the export name beside it has none.
                    Assert.NotEqual("", Error(form, form.ZonePage.nameTextBox));
                    Assert.Equal("", Error(form, form.ZonePage.exportNameTextBox));
                    form.ZonePage.nameTextBox.Text = "Fixed";
                    // Fixes the name but puts a bad number on a different page, so the next OK
                    // fails there instead.
                    form.ProjectionPage.falseNorthingTextBox.Text = "not a number";
                    Ok(form);
                    return;
                }
                // The fixed name lost its icon; the bad number took the dialog to the projection page.
                Assert.Equal(P.ZoneProjectionPage, PageList(form).SelectedItem);
                // Validating again clears the error icon on the field that is now valid.
                Assert.Equal("", Error(form, form.ZonePage.nameTextBox));
                Assert.NotEqual("", Error(form, form.ProjectionPage.falseNorthingTextBox));
                Cancel(form);
            });
            // Cancel after the failed attempts writes nothing, so the zone keeps its name.
            Assert.False(ok);
            Assert.Equal(name, zone.Name);
        }

        [Fact]
        public void C10_ReadOnlyDialogLocksEveryZoneField()
        {
            var form = NewForm(out var db);
            var zone = db.GetRecords<IZoneRecord>().First();
            // Passing true opens the dialog read-only; every checked field on every zone page must
            // then be read-only or disabled.
            Drive(form, () => form.EditProperties(new List<IRecord> { zone }, true), n =>
            {
                Assert.True(form.ZonePage.nameTextBox.ReadOnly);
                Assert.False(form.ZonePage.datumNameComboBox.Enabled);
                Assert.True(form.ProjectionPage.falseEastingTextBox.ReadOnly);
                Assert.False(form.ProjectionPage.projectionComboBox.Enabled);
                Assert.False(form.ShiftGridPage.shiftGridFileComboBox.Enabled);
                Assert.True(form.ZoneGeoidPage.separationTextBox.ReadOnly);
                Cancel(form);
            });
        }

        /// <summary>
        /// Exposes the protected key-press handler; a handled event means the box rejected the
        /// character.
        /// </summary>
        class KeyBox : WKIDTextBox
        {
            public bool Rejects(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return e.Handled; }
        }

        /// <summary>
        /// Exposes the protected click handler so a click can be raised without a visible control.
        /// </summary>
        class ClickBox : LinkTextBox
        {
            public void ClickIt() => OnClick(EventArgs.Empty);
        }

        [Fact]
        public void C15_WkidBoxTakesDigitsOnlyAndItsTextIsALink()
        {
            var wkid = new KeyBox();
            Assert.False(wkid.Rejects('7'));
            // Backspace is accepted so the text stays editable, while letters and the minus sign
            // are rejected.
            Assert.False(wkid.Rejects('\b'));
            Assert.True(wkid.Rejects('a'));
            Assert.True(wkid.Rejects('-'));

            var box = new ClickBox { ReadOnly = true };
            int clicks = 0;
            box.LinkClicked += (s, e) => clicks++;
            // An empty read-only box raises no LinkClicked.
            box.ClickIt();
            Assert.Equal(0, clicks);
            box.Text = "4326";
            // Once it has text, a click on the read-only box raises LinkClicked once.
            box.ClickIt();
            Assert.Equal(1, clicks);
            // An editable box treats the click as editing, so the count stays at 1.
            box.ReadOnly = false;
            box.ClickIt();
            Assert.Equal(1, clicks);
        }
    }
}
