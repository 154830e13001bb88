<?xml version="1.0" encoding="utf-8"?>
<CSD Version="2">
  <ZoneGroup Name="UTM North" ExportName="UTM" />
  <Zone Name="UTM 31 North" ExportName="UTM31N" GroupName="UTM North" DatumName="WGS 84" DatumMethod="Molodensky" ProjectionMethod="TransverseMercator" CentralLongitude="3" FalseEasting="500000" ScaleFactor="0.9996">
    <Metadata Key="PSE">32631</Metadata>
    <Metadata Key="NSE" />
    <Metadata Key="VSE" />
    <Metadata Key="WKT" />
  </Zone>
  <Zone Name="UTM 32 North" ExportName="UTM32N" GroupName="UTM North" DatumName="WGS 84" DatumMethod="Molodensky" ProjectionMethod="TransverseMercator" CentralLongitude="9" FalseEasting="500000" ScaleFactor="0.9996">
    <Metadata Key="PSE">32632</Metadata>
    <Metadata Key="NSE" />
    <Metadata Key="VSE" />
    <Metadata Key="WKT" />
  </Zone>
  <Zone Name="UTM 33 North" ExportName="UTM33N" GroupName="UTM North" DatumName="WGS 84" DatumMethod="Molodensky" ProjectionMethod="TransverseMercator" CentralLongitude="15" FalseEasting="500000" ScaleFactor="0.9996">
    <Metadata Key="PSE">32633</Metadata>
    <Metadata Key="NSE" />
    <Metadata Key="VSE" />
    <Metadata Key="WKT" />
  </Zone>
  <ZoneGroup Name="Denmark" ExportName="DK" />
  <Zone Name="UTM 32 ETRS89" ExportName="ETRS89UTM32" GroupName="Denmark" DatumName="ETRS89" DatumMethod="SevenParameter" ProjectionMethod="TransverseMercator" CentralLongitude="9" FalseEasting="500000" ScaleFactor="0.9996" ShiftGrid="Shift.SGF" GeoidMethod="Grid" GeoidName="DVR90 Geoid">
    <Metadata Key="PSE">25832</Metadata>
    <Metadata Key="NSE">7416</Metadata>
    <Metadata Key="VSE">5799</Metadata>
    <Metadata Key="WKT" />
  </Zone>
  <Zone Name="System 34 Jylland" ExportName="S34J" GroupName="Denmark" DatumName="ED50" DatumMethod="SevenParameter" ProjectionMethod="Denmark" Area="Jutland">
    <Metadata Key="PSE" />
    <Metadata Key="NSE" />
    <Metadata Key="VSE" />
    <Metadata Key="WKT" />
  </Zone>
  <Site Name="Copenhagen Harbour" ExportName="CPH" GroupName="Denmark" ZoneName="UTM 32 ETRS89" DatumName="ETRS89" DatumMethod="SevenParameter" GeoidUseDefaults="false" GeoidMethod="Calibrated" GeoidName="Harbour Calibration" HasHorizontalAdjustment="true" HorizontalOriginNorth="6175000" HorizontalOriginEast="725000" HorizontalRotation="0.0015" HorizontalTranslationNorth="0.124" HorizontalTranslationEast="-0.087" HorizontalScaleFactor="1.000012" HasLocation="true" Latitude="55.691666666666663" Longitude="12.6" Height="42.5" HasGroundCoordinates="true" GroundScaleFactor="1.0000067" GroundFalseNorthing="6175000" GroundFalseEasting="725000" />
  <Datum Name="WGS 84" ExportName="WGS84" Method="Molodensky" IsDefault="true" EllipsoidName="WGS 84">
    <DatumMetadata Key="LDE">6326</DatumMetadata>
    <DatumMetadata Key="LGE">4326</DatumMetadata>
    <DatumMetadata Key="LCE">4978</DatumMetadata>
    <Metadata Key="DTE" />
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ETRS89" ExportName="ETRS89" Method="SevenParameter" IsDefault="true" EllipsoidName="GRS 1980">
    <DatumMetadata Key="LDE">6258</DatumMetadata>
    <DatumMetadata Key="LGE">4258</DatumMetadata>
    <DatumMetadata Key="LCE">4936</DatumMetadata>
    <Metadata Key="DTE">1149</Metadata>
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ETRS89" ExportName="ETRS89" Method="Grid" EllipsoidName="GRS 1980" LatitudeFileName="Latitude.DGF" LongitudeFileName="Longitude.DGF" HeightFileName="Height.DGF">
    <DatumMetadata Key="LDE">6258</DatumMetadata>
    <DatumMetadata Key="LGE">4258</DatumMetadata>
    <DatumMetadata Key="LCE">4936</DatumMetadata>
    <Metadata Key="DTE" />
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ETRS89" ExportName="ETRS89" Method="Rtcm" EllipsoidName="GRS 1980" FileName="Broadcast.RTD">
    <DatumMetadata Key="LDE">6258</DatumMetadata>
    <DatumMetadata Key="LGE">4258</DatumMetadata>
    <DatumMetadata Key="LCE">4936</DatumMetadata>
    <Metadata Key="DTE" />
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ED50" ExportName="ED50" Method="Molodensky" EllipsoidName="International 1924" TranslationX="-87" TranslationY="-98" TranslationZ="-121">
    <DatumMetadata Key="LDE">6230</DatumMetadata>
    <DatumMetadata Key="LGE">4230</DatumMetadata>
    <DatumMetadata Key="LCE" />
    <Metadata Key="DTE">1133</Metadata>
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ED50" ExportName="ED50" Method="SevenParameter" IsDefault="true" EllipsoidName="International 1924" TranslationX="-81.07" TranslationY="-89.36" TranslationZ="-115.75" RotationX="0.485" RotationY="0.024" RotationZ="0.413" ScaleFactor="-0.54">
    <DatumMetadata Key="LDE">6230</DatumMetadata>
    <DatumMetadata Key="LGE">4230</DatumMetadata>
    <DatumMetadata Key="LCE" />
    <Metadata Key="DTE">1626</Metadata>
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Datum Name="ED50" ExportName="ED50" Method="MultipleRegression" EllipsoidName="International 1924" FileName="Regression.MRP">
    <DatumMetadata Key="LDE">6230</DatumMetadata>
    <DatumMetadata Key="LGE">4230</DatumMetadata>
    <DatumMetadata Key="LCE" />
    <Metadata Key="DTE" />
    <Metadata Key="GDE">6326</Metadata>
    <Metadata Key="GGE">4326</Metadata>
    <Metadata Key="GCE">4978</Metadata>
  </Datum>
  <Ellipsoid Name="WGS 84" ExportName="WGS84" SemiMajorAxis="6378137" SemiMinorAxis="6356752.314245179">
    <Metadata Key="LEE">7030</Metadata>
  </Ellipsoid>
  <Ellipsoid Name="GRS 1980" ExportName="GRS80" SemiMajorAxis="6378137" SemiMinorAxis="6356752.314140356">
    <Metadata Key="LEE">7019</Metadata>
  </Ellipsoid>
  <Ellipsoid Name="International 1924" ExportName="Intl1924" SemiMajorAxis="6378388" SemiMinorAxis="6356911.946127947">
    <Metadata Key="LEE">7022</Metadata>
  </Ellipsoid>
  <GridGeoid Name="DVR90 Geoid" ExportName="DVR90" FileName="Geoid.GGF">
    <Metadata Key="VSE">5799</Metadata>
    <Metadata Key="VDE">5206</Metadata>
  </GridGeoid>
  <CalibratedGeoid Name="Harbour Calibration" ExportName="CPHCAL" OriginX="6175000" OriginY="725000" OriginZ="38.2" TranslationZ="36.45" RotationX="1.8" RotationY="-2.3" ScaleFactor="0" />
</CSD>
