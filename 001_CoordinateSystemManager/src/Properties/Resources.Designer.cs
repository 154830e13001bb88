namespace CoordinateSystemManager.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CoordinateSystemManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups
        /// using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Icon ApplicationIcon
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ApplicationIcon", resourceCulture); }
        }

        internal static string CenterOfProjectionOrigin { get { return ResourceManager.GetString("CenterOfProjectionOrigin", resourceCulture); } }
        internal static string EquatorOrigin { get { return ResourceManager.GetString("EquatorOrigin", resourceCulture); } }
        internal static string DatumNoName { get { return ResourceManager.GetString("DatumNoName", resourceCulture); } }
        internal static string GroupProperties { get { return ResourceManager.GetString("GroupProperties", resourceCulture); } }
        internal static string ZoneProperties { get { return ResourceManager.GetString("ZoneProperties", resourceCulture); } }
        internal static string SiteProperties { get { return ResourceManager.GetString("SiteProperties", resourceCulture); } }
        internal static string DatumProperties { get { return ResourceManager.GetString("DatumProperties", resourceCulture); } }
        internal static string EllipsoidProperties { get { return ResourceManager.GetString("EllipsoidProperties", resourceCulture); } }
        internal static string GeoidProperties { get { return ResourceManager.GetString("GeoidProperties", resourceCulture); } }
        internal static string HelpCaptionFormat { get { return ResourceManager.GetString("HelpCaptionFormat", resourceCulture); } }
        internal static string InvalidDatumMethod { get { return ResourceManager.GetString("InvalidDatumMethod", resourceCulture); } }
        internal static string InvalidNameFormat { get { return ResourceManager.GetString("InvalidNameFormat", resourceCulture); } }
        internal static string InvalidExportNameFormat { get { return ResourceManager.GetString("InvalidExportNameFormat", resourceCulture); } }
        internal static string InvalidLatitudeMinMaxFormat { get { return ResourceManager.GetString("InvalidLatitudeMinMaxFormat", resourceCulture); } }
        internal static string InvalidLongitudeMinMaxFormat { get { return ResourceManager.GetString("InvalidLongitudeMinMaxFormat", resourceCulture); } }
        internal static string InvalidNumber { get { return ResourceManager.GetString("InvalidNumber", resourceCulture); } }
        internal static string InvalidNumberMinMaxFormat { get { return ResourceManager.GetString("InvalidNumberMinMaxFormat", resourceCulture); } }
        internal static string Yes { get { return ResourceManager.GetString("Yes", resourceCulture); } }
        internal static string No { get { return ResourceManager.GetString("No", resourceCulture); } }
        internal static string North { get { return ResourceManager.GetString("North", resourceCulture); } }
        internal static string South { get { return ResourceManager.GetString("South", resourceCulture); } }
        internal static string PleaseSelectDatum { get { return ResourceManager.GetString("PleaseSelectDatum", resourceCulture); } }
        internal static string PleaseSelectEllipsoid { get { return ResourceManager.GetString("PleaseSelectEllipsoid", resourceCulture); } }
        internal static string PleaseSelectGroup { get { return ResourceManager.GetString("PleaseSelectGroup", resourceCulture); } }
        internal static string PleaseSelectZone { get { return ResourceManager.GetString("PleaseSelectZone", resourceCulture); } }
        internal static string PleaseSelectGeoidModel { get { return ResourceManager.GetString("PleaseSelectGeoidModel", resourceCulture); } }
        internal static string PleaseSelectGeoidFile { get { return ResourceManager.GetString("PleaseSelectGeoidFile", resourceCulture); } }
        internal static string PleaseSelectGridFile { get { return ResourceManager.GetString("PleaseSelectGridFile", resourceCulture); } }
        internal static string PleaseSelectNorthGridFile { get { return ResourceManager.GetString("PleaseSelectNorthGridFile", resourceCulture); } }
        internal static string PleaseSelectEastGridFile { get { return ResourceManager.GetString("PleaseSelectEastGridFile", resourceCulture); } }
        internal static string PleaseSelectLatitudeGridFile { get { return ResourceManager.GetString("PleaseSelectLatitudeGridFile", resourceCulture); } }
        internal static string PleaseSelectLongitudeGridFile { get { return ResourceManager.GetString("PleaseSelectLongitudeGridFile", resourceCulture); } }
        internal static string PleaseSelectMultipleRegressionFile { get { return ResourceManager.GetString("PleaseSelectMultipleRegressionFile", resourceCulture); } }
        internal static string UndefinedDefaultDatumMethodFormat { get { return ResourceManager.GetString("UndefinedDefaultDatumMethodFormat", resourceCulture); } }
        internal static string UndefinedGeoidType { get { return ResourceManager.GetString("UndefinedGeoidType", resourceCulture); } }
        internal static string GroupParametersPage { get { return ResourceManager.GetString("GroupParametersPage", resourceCulture); } }
        internal static string ZoneParametersPage { get { return ResourceManager.GetString("ZoneParametersPage", resourceCulture); } }
        internal static string ZoneGeoidPage { get { return ResourceManager.GetString("ZoneGeoidPage", resourceCulture); } }
        internal static string ZoneProjectionPage { get { return ResourceManager.GetString("ZoneProjectionPage", resourceCulture); } }
        internal static string ZoneShiftGridPage { get { return ResourceManager.GetString("ZoneShiftGridPage", resourceCulture); } }
        internal static string SiteParametersPage { get { return ResourceManager.GetString("SiteParametersPage", resourceCulture); } }
        internal static string SiteDatumPage { get { return ResourceManager.GetString("SiteDatumPage", resourceCulture); } }
        internal static string SiteGeoidPage { get { return ResourceManager.GetString("SiteGeoidPage", resourceCulture); } }
        internal static string SiteLocationPage { get { return ResourceManager.GetString("SiteLocationPage", resourceCulture); } }
        internal static string SiteGlobalAdjsutmentPage { get { return ResourceManager.GetString("SiteGlobalAdjsutmentPage", resourceCulture); } }
        internal static string SiteHorizontalAdjustmentPage { get { return ResourceManager.GetString("SiteHorizontalAdjustmentPage", resourceCulture); } }
        internal static string SiteVerticalAdjustmentPage { get { return ResourceManager.GetString("SiteVerticalAdjustmentPage", resourceCulture); } }
        internal static string DatumParametersPage { get { return ResourceManager.GetString("DatumParametersPage", resourceCulture); } }
        internal static string DatumMolodenskyPage { get { return ResourceManager.GetString("DatumMolodenskyPage", resourceCulture); } }
        internal static string DatumSevenParametersPage { get { return ResourceManager.GetString("DatumSevenParametersPage", resourceCulture); } }
        internal static string DatumMultipleRegressionPage { get { return ResourceManager.GetString("DatumMultipleRegressionPage", resourceCulture); } }
        internal static string DatumGridPage { get { return ResourceManager.GetString("DatumGridPage", resourceCulture); } }
        internal static string DatumRtcmPage { get { return ResourceManager.GetString("DatumRtcmPage", resourceCulture); } }
        internal static string DatumTimeDependentPage { get { return ResourceManager.GetString("DatumTimeDependentPage", resourceCulture); } }
        internal static string EllipsoidParametersPage { get { return ResourceManager.GetString("EllipsoidParametersPage", resourceCulture); } }
        internal static string GridGeoidParametersPage { get { return ResourceManager.GetString("GridGeoidParametersPage", resourceCulture); } }
        internal static string CalibratedGeoidParametersPage { get { return ResourceManager.GetString("CalibratedGeoidParametersPage", resourceCulture); } }
        internal static string ProjectionMethodUndefined { get { return ResourceManager.GetString("ProjectionMethodUndefined", resourceCulture); } }
        internal static string ProjectionMethodTransverseMercator { get { return ResourceManager.GetString("ProjectionMethodTransverseMercator", resourceCulture); } }
        internal static string ProjectionMethodMercator { get { return ResourceManager.GetString("ProjectionMethodMercator", resourceCulture); } }
        internal static string ProjectionMethodLambertConformalConic1SP { get { return ResourceManager.GetString("ProjectionMethodLambertConformalConic1SP", resourceCulture); } }
        internal static string ProjectionMethodLambertConformalConic2SP { get { return ResourceManager.GetString("ProjectionMethodLambertConformalConic2SP", resourceCulture); } }
        internal static string ProjectionMethodAlbersEqualArea { get { return ResourceManager.GetString("ProjectionMethodAlbersEqualArea", resourceCulture); } }
        internal static string ProjectionMethodCassini { get { return ResourceManager.GetString("ProjectionMethodCassini", resourceCulture); } }
        internal static string ProjectionMethodObliqueStereographic { get { return ResourceManager.GetString("ProjectionMethodObliqueStereographic", resourceCulture); } }
        internal static string ProjectionMethodPolarStereographic { get { return ResourceManager.GetString("ProjectionMethodPolarStereographic", resourceCulture); } }
        internal static string ProjectionMethodObliqueMercatorAzimuth { get { return ResourceManager.GetString("ProjectionMethodObliqueMercatorAzimuth", resourceCulture); } }
        internal static string ProjectionMethodObliqueMercatorTwoPoint { get { return ResourceManager.GetString("ProjectionMethodObliqueMercatorTwoPoint", resourceCulture); } }
        internal static string ProjectionMethodKrovak { get { return ResourceManager.GetString("ProjectionMethodKrovak", resourceCulture); } }
        internal static string ProjectionMethodTransverseMercatorFerro { get { return ResourceManager.GetString("ProjectionMethodTransverseMercatorFerro", resourceCulture); } }
        internal static string ProjectionMethodGroundTransverseMercator { get { return ResourceManager.GetString("ProjectionMethodGroundTransverseMercator", resourceCulture); } }
        internal static string ProjectionMethodLocalTangentPlane { get { return ResourceManager.GetString("ProjectionMethodLocalTangentPlane", resourceCulture); } }
        internal static string ProjectionMethodDenmark { get { return ResourceManager.GetString("ProjectionMethodDenmark", resourceCulture); } }
        internal static string ProjectionMethodProjectionGrid { get { return ResourceManager.GetString("ProjectionMethodProjectionGrid", resourceCulture); } }
        internal static string ProjectionMethodSnakeGrid { get { return ResourceManager.GetString("ProjectionMethodSnakeGrid", resourceCulture); } }
        internal static string ProjectionMethodNorthEastGrid { get { return ResourceManager.GetString("ProjectionMethodNorthEastGrid", resourceCulture); } }
        internal static string AxisOrientationUndefined { get { return ResourceManager.GetString("AxisOrientationUndefined", resourceCulture); } }
        internal static string AxisOrientationNorthEast { get { return ResourceManager.GetString("AxisOrientationNorthEast", resourceCulture); } }
        internal static string AxisOrientationSouthWest { get { return ResourceManager.GetString("AxisOrientationSouthWest", resourceCulture); } }
        internal static string AxisOrientationNorthWest { get { return ResourceManager.GetString("AxisOrientationNorthWest", resourceCulture); } }
        internal static string AxisOrientationSouthEast { get { return ResourceManager.GetString("AxisOrientationSouthEast", resourceCulture); } }
        internal static string DenmarkAreaUndefined { get { return ResourceManager.GetString("DenmarkAreaUndefined", resourceCulture); } }
        internal static string DenmarkAreaJutland { get { return ResourceManager.GetString("DenmarkAreaJutland", resourceCulture); } }
        internal static string DenmarkAreaZealand { get { return ResourceManager.GetString("DenmarkAreaZealand", resourceCulture); } }
        internal static string DenmarkAreaBornholm { get { return ResourceManager.GetString("DenmarkAreaBornholm", resourceCulture); } }
        internal static string GeoidMethodNoGeoid { get { return ResourceManager.GetString("GeoidMethodNoGeoid", resourceCulture); } }
        internal static string GeoidMethodGrid { get { return ResourceManager.GetString("GeoidMethodGrid", resourceCulture); } }
        internal static string GeoidMethodCalibrated { get { return ResourceManager.GetString("GeoidMethodCalibrated", resourceCulture); } }
        internal static string DatumMethodNoneDefined { get { return ResourceManager.GetString("DatumMethodNoneDefined", resourceCulture); } }
        internal static string DatumMethodMolodensky { get { return ResourceManager.GetString("DatumMethodMolodensky", resourceCulture); } }
        internal static string DatumMethodSevenParameter { get { return ResourceManager.GetString("DatumMethodSevenParameter", resourceCulture); } }
        internal static string DatumMethodMultipleRegression { get { return ResourceManager.GetString("DatumMethodMultipleRegression", resourceCulture); } }
        internal static string DatumMethodGrid { get { return ResourceManager.GetString("DatumMethodGrid", resourceCulture); } }
        internal static string DatumMethodRtcm { get { return ResourceManager.GetString("DatumMethodRtcm", resourceCulture); } }
        internal static string DatumMethodTimeDependent { get { return ResourceManager.GetString("DatumMethodTimeDependent", resourceCulture); } }
    }
}
