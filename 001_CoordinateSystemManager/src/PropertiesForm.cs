/*
 * A Windows Forms dialog that serves as the view half of a coordinate-system-definition presenter.
 * The constructor creates the presenter, passing the form itself, and builds enum-to-text tables
 * from the resources. The public edit and add methods, and the two path properties, pass straight
 * through to that presenter. Assigning VisibleParts drives the layout in a fixed order: rebuild
 * the page set from the part flags, show it, then choose the caption.
 */
namespace CoordinateSystemManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brimeto.Core.CSD;
    using Brimeto.Core.CSDUI.MVP;
    using ICSDefinitionViewer = Brimeto.Core.CSDUI.MVP.ICSDefinitionViewer;

    public partial class PropertiesForm : Form, ICSDefinitionViewer
    {
        /// <summary>
        /// Database handed in by the caller and also given to the presenter, so both work against
        /// the same instance.
        /// </summary>
        private IDatabase database;

        /// <summary>
        /// Backing field for VisibleParts, a flag set where each bit selects a group of pages and
        /// can influence the caption.
        /// </summary>
        private CSDefinitionPart visibleParts;

        private CSDefinitionPart enabledParts;

        private PropertiesPageIndex activePageIndex;

        private ProjectionParam visibleParams;

        private List<CSDefinitionError> errors;

        private bool ignoreError;

        private ICSDefinitionPresenter presenter;

        /// <summary>
        /// One control per page index; replaced with a fresh dictionary on every VisibleParts
        /// assignment, so pages from an earlier selection never linger.
        /// </summary>
        private Dictionary<PropertiesPageIndex, UserControl> pages;

        private IContainer components;

        private Panel pagePanel;

        private Button cancelButton;

        private Button okButton;

        private ListBox pageListBox;

        private TableLayoutPanel tableLayoutPanel1;

        private ErrorProvider errorProvider;

        private TableLayoutPanel tableLayoutPanel2;

        public Dictionary<ProjectionMethod, string> projectionMethodStrings;

        public Dictionary<AxisOrientation, string> axisOrientationStrings;

        public Dictionary<DenmarkArea, string> DenmarkAreaStrings;

        public Dictionary<GeoidMethod, string> geoidMethodStrings;

        /// <summary>
        /// Keyed by the nullable DatumMethod? but filled only with real values; a lookup with a
        /// null key throws ArgumentNullException rather than finding nothing.
        /// </summary>
        public Dictionary<DatumMethod?, string> datumMethodStrings;

        public PropertiesForm(IDatabase database)
        {
            this.database = database;

            // The presenter gets a reference to this form before InitializeComponent runs, so at
            // that point the form's designer controls do not exist yet.
            presenter = new CSDefinitionPresenter(database, this);

            // The resource key is the type prefix plus the enum member name, so a ProjectionMethod
            // member named X is looked up as "ProjectionMethodX"; a key absent from the resources
            // stores null as that member's text.
            projectionMethodStrings = new Dictionary<ProjectionMethod, string>();
            foreach (ProjectionMethod val in Enum.GetValues(typeof(ProjectionMethod)))
            {
                projectionMethodStrings.Add(val, Properties.Resources.ResourceManager.GetString("ProjectionMethod" + val.ToString()));
            }

            axisOrientationStrings = new Dictionary<AxisOrientation, string>();
            foreach (AxisOrientation val in Enum.GetValues(typeof(AxisOrientation)))
            {
                axisOrientationStrings.Add(val, Properties.Resources.ResourceManager.GetString("AxisOrientation" + val.ToString()));
            }

            DenmarkAreaStrings = new Dictionary<DenmarkArea, string>();
            foreach (DenmarkArea val in Enum.GetValues(typeof(DenmarkArea)))
            {
                DenmarkAreaStrings.Add(val, Properties.Resources.ResourceManager.GetString("DenmarkArea" + val.ToString()));
            }

            geoidMethodStrings = new Dictionary<GeoidMethod, string>();
            foreach (GeoidMethod val in Enum.GetValues(typeof(GeoidMethod)))
            {
                geoidMethodStrings.Add(val, Properties.Resources.ResourceManager.GetString("GeoidMethod" + val.ToString()));
            }

            datumMethodStrings = new Dictionary<DatumMethod?, string>();
            foreach (DatumMethod val in Enum.GetValues(typeof(DatumMethod)))
            {
                datumMethodStrings.Add(val, Properties.Resources.ResourceManager.GetString("DatumMethod" + val.ToString()));
            }

            // Runs after all five lookup tables are filled, so they are complete by the time the
            // constructor returns.
            InitializeComponent();
        }

        /// <summary>
        /// Held only by the presenter; the form keeps no copy, so reads always reflect the
        /// presenter's current value.
        /// </summary>
        public string GeoDataFolder
        {
            get
            {
                return presenter.GeoDataFolder;
            }
            set
            {
                presenter.GeoDataFolder = value;
            }
        }

        public string CurrentCSDPath
        {
            get
            {
                return presenter.CurrentCSDPath;
            }
            set
            {
                presenter.CurrentCSDPath = value;
            }
        }

        /// <summary>
        /// Both the check and the edit return the presenter's answer unchanged; the form adds no
        /// logic of its own.
        /// </summary>
        public bool CanEditProperties(System.Collections.Generic.List<IRecord> records)
        {
            return presenter.CanEditProperties(records);
        }

        public bool EditProperties(System.Collections.Generic.List<IRecord> records, bool readOnly)
        {
            return presenter.EditProperties(records, readOnly);
        }

        /// <summary>
        /// Each Add method hands the caller's defaults to the presenter and returns whatever record
        /// or list it produces.
        /// </summary>
        public IZoneGroupRecord AddNewGroup(string defaultName)
        {
            return presenter.AddNewGroup(defaultName);
        }

        public IZoneRecord AddNewZone(IZoneGroupRecord group, IZoneRecord defaultValues)
        {
            return presenter.AddNewZone(group, defaultValues);
        }

        public ISiteRecord AddNewSite(ISiteRecord defaultValues)
        {
            return presenter.AddNewSite(defaultValues);
        }

        public System.Collections.Generic.List<IRecord> AddNewDatum(List<IRecord> defaultValues)
        {
            return presenter.AddNewDatum(defaultValues);
        }

        public IEllipsoidRecord AddNewEllipsoid(IEllipsoidRecord defaultValues)
        {
            return presenter.AddNewEllipsoid(defaultValues);
        }

        public IGeoidRecord AddNewGeoid(IGeoidRecord defaultValues)
        {
            return presenter.AddNewGeoid(defaultValues);
        }

        public bool AddMode { get; set; }

        public CSDefinitionPart VisibleParts
        {
            get { return visibleParts; }
            // The three calls must stay in this order: ShowPages works on the dictionary that
            // CreatePages has just rebuilt, and SetCaption reads the same flags.
            set
            {
                visibleParts = value;
                CreatePages();
                ShowPages();
                SetCaption();
            }
        }

        /// <summary>
        /// Each flag is tested on its own, so any combination adds the union of its pages. For
        /// example, Zone|Site yields four zone pages plus six site pages, ten in all.
        /// </summary>
        private void CreatePages()
        {
            pages = new Dictionary<PropertiesPageIndex, UserControl>();

            // HasFlag is true when every bit of the argument is set in VisibleParts, so a flag
            // that combines several bits only matches when all of them are present.
            if (VisibleParts.HasFlag(CSDefinitionPart.Group))
            {
                pages.Add(PropertiesPageIndex.GroupParametersPage, new GroupParametersPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.Zone))
            {
                pages.Add(PropertiesPageIndex.ZoneParametersPage, new ZoneParametersPage());
                pages.Add(PropertiesPageIndex.ZoneProjectionPage, new ZoneProjectionPage());
                pages.Add(PropertiesPageIndex.ZoneShiftGridPage, new ZoneShiftGridPage());
                pages.Add(PropertiesPageIndex.ZoneGeoidPage, new ZoneGeoidPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.Site))
            {
                pages.Add(PropertiesPageIndex.SiteParametersPage, new SiteParametersPage());
                pages.Add(PropertiesPageIndex.SiteDatumPage, new SiteDatumPage());
                pages.Add(PropertiesPageIndex.SiteGeoidPage, new SiteGeoidPage());
                // The global adjustment page is added only when Site and Global are both set,
                // giving seven site pages instead of six; Global by itself adds no pages.
                if (VisibleParts.HasFlag(CSDefinitionPart.Global))
                {
                    pages.Add(PropertiesPageIndex.SiteGlobalAdjsutmentPage, new SiteGlobalAdjsutmentPage());
                }
                pages.Add(PropertiesPageIndex.SiteHorizontalAdjustmentPage, new SiteHorizontalAdjustmentPage());
                pages.Add(PropertiesPageIndex.SiteVerticalAdjustmentPage, new SiteVerticalAdjustmentPage());
                pages.Add(PropertiesPageIndex.SiteLocationPage, new SiteLocationPage());
                // The compute check box and compute button reached through SiteLocationPage are
                // hidden whenever the site pages are built.
                this.SiteLocationPage.computeCheckBox.Visible = false;
                this.SiteLocationPage.computeButton.Visible = false;
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.Datum))
            {
                pages.Add(PropertiesPageIndex.DatumParametersPage, new DatumParametersPage());
            }

            // Each datum-method flag adds its own page independently of the Datum flag, so these
            // pages can appear without the datum parameters page.
            if (VisibleParts.HasFlag(CSDefinitionPart.DatumMolodensky))
            {
                pages.Add(PropertiesPageIndex.DatumMolodenskyPage, new DatumMolodenskyPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.DatumMolodenskySevenParam))
            {
                pages.Add(PropertiesPageIndex.DatumSevenParametersPage, new DatumSevenParametersPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.DatumMutipleRegression))
            {
                pages.Add(PropertiesPageIndex.DatumMultipleRegressionPage, new DatumMultipleRegressionPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.DatumGrid))
            {
                pages.Add(PropertiesPageIndex.DatumGridPage, new DatumGridPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.DatumRTCM))
            {
                pages.Add(PropertiesPageIndex.DatumRtcmPage, new DatumRtcmPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.DatumTimeDependent))
            {
                pages.Add(PropertiesPageIndex.DatumTimeDependentPage, new DatumTimeDependentPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.Ellipsoid))
            {
                pages.Add(PropertiesPageIndex.EllipsoidParametersPage, new EllipsoidParametersPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.Geoid))
            {
                pages.Add(PropertiesPageIndex.GridGeoidParametersPage, new GridGeoidParametersPage());
            }

            if (VisibleParts.HasFlag(CSDefinitionPart.CalibratedGeoid))
            {
                pages.Add(PropertiesPageIndex.CalibratedGeoidParametersPage, new CalibratedGeoidParametersPage());
            }
        }

        /// <summary>
        /// The first matching flag wins, checked in the order Site, Zone, Group, Datum, Ellipsoid,
        /// Geoid, CalibratedGeoid. For example, Zone|Group gives the zone caption. If none of these
        /// flags is set, such as when only DatumMolodensky is set, Text stays as it was.
        /// </summary>
        private void SetCaption()
        {
            if (VisibleParts.HasFlag(CSDefinitionPart.Site))
            {
                Text = Properties.Resources.SiteProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.Zone))
            {
                Text = Properties.Resources.ZoneProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.Group))
            {
                Text = Properties.Resources.GroupProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.Datum))
            {
                Text = Properties.Resources.DatumProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.Ellipsoid))
            {
                Text = Properties.Resources.EllipsoidProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.Geoid))
            {
                Text = Properties.Resources.GeoidProperties;
            } 
            else if (VisibleParts.HasFlag(CSDefinitionPart.CalibratedGeoid))
            {
                // Calibrated geoids share the plain geoid caption, so the two kinds are only told
                // apart by their pages.
                Text = Properties.Resources.GeoidProperties;
            }
        }
    }
}
