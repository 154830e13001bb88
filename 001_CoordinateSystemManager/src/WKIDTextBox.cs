/*
 * A text box that accepts only digits and control keys and, when its link is clicked, opens a
 * registry report in the shell for the code typed in it. The WKIDType property picks which kind of
 * entity the report asks for, and the click handler builds the address from that kind plus the
 * current Text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace CoordinateSystemManager
{
    public class WKIDTextBox : LinkTextBox
    {
        public WKIDTextBox() : base()
        {
            this.KeyPress += new KeyPressEventHandler(WKIDTextBox_KeyPress);
            this.LinkClicked += new EventHandler(WKIDTextBox_LinkClicked);
        }

        /// <summary>
        /// The attribute only guides the designer and serialization; it does not set the property's
        /// starting value.
        /// </summary>
        [DefaultValue(CoordinateSystemManager.WKIDTypes.EPSGCoordinateReferenceSystem)]
        public WKIDTypes WKIDType 
        { 
            get; 
            set; 
        }

        void WKIDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking a key handled drops it, so letters, signs and spaces never reach the text,
            // while Backspace and other control keys still work; pasted text is not filtered here.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        void WKIDTextBox_LinkClicked(object sender, EventArgs e)
        {
            // Stays null for any WKIDType without a case below, so the guard further down launches
            // nothing.
            string link = null;
            switch (WKIDType)
            {
                case WKIDTypes.EPSGCoordinateReferenceSystem:
                    // Text goes in as typed, so a box holding 4326 ends the entity identifier with
                    // 4326; an empty box still yields an address.
                    link = string.Format("http://www.epsg-registry.org/report.htm?type=selection&entity=urn:ogc:def:crs:EPSG::{0}&reportDetail=long&style=urn:uuid:report-style:default-with-code&style_name=OGP%20Default%20With%20Code&title=", Text);
                    break;
                case WKIDTypes.EPSGDatum:
                    link = string.Format("http://www.epsg-registry.org/report.htm?type=selection&entity=urn:ogc:def:datum:EPSG::{0}&reportDetail=long&style=urn:uuid:report-style:default-with-code&style_name=OGP%20Default%20With%20Code&title=", Text);
                    break;
                case WKIDTypes.EPSGEllispoid:
                    link = string.Format("http://www.epsg-registry.org/report.htm?type=selection&entity=urn:ogc:def:ellipsoid:EPSG::{0}&reportDetail=long&style=urn:uuid:report-style:default-with-code&style_name=OGP%20Default%20With%20Code&title=", Text);
                    break;
                case WKIDTypes.EPSGCoordinateOperation:
                    link = string.Format("http://www.epsg-registry.org/report.htm?type=selection&entity=urn:ogc:def:coordinateOperation:EPSG::{0}&reportDetail=long&style=urn:uuid:report-style:default-with-code&style_name=OGP%20Default%20With%20Code&title=", Text);
                    break;
            }

            if (!string.IsNullOrEmpty(link))
            {
                System.Diagnostics.Process.Start(link);
            }

        }
    }

}
