/*
 * Reads point coordinates from a fixed LandXML file path and, when at least three were read,
 * creates a Revit topography surface from them. Execute calls ParseLandXMLFile first, which fills
 * the shared pntList field that Execute then reads, so that order is required. Each child node of
 * every Pnts element becomes one XYZ, with its first two values swapped into y and x. The file
 * also defines holder classes for points with an id and for faces of three or four point indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Xml;
using System.IO;
using System.Globalization;

namespace LandXMLSurface
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Automatic)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class Command : IExternalCommand
    {
        /// <summary>
        /// Null until ParseLandXMLFile runs, then rebuilt from empty on each parse.
        /// </summary>
        private List<XYZ> pntList;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {

            Autodesk.Revit.ApplicationServices.Application app = commandData.Application.Application;
            Document doc = app.ActiveDocument;

            // Open and Parse a LandXML File.
            ParseLandXMLFile();

            // NewTopographySurface needs at least three points; with fewer, nothing is created but
            // the command still returns success.
            if (pntList.Count > 2)
            {
                doc.Create.NewTopographySurface(pntList);
            }
            return Result.Succeeded;
        }

        private void ParseLandXMLFile()
        {
            // Create an XmlDocument for the LandXML file to open.

            XmlDocument LandXMLDoc = new XmlDocument();

            // Load the LandXML file.

            LandXMLDoc.Load(@"C:\LandXMLfiles\GSG_features_surfaces_with_volumes.xml");

            // Get all <Pnts> elements from the file.

            XmlNodeList Pnts = LandXMLDoc.GetElementsByTagName("Pnts");
            // Splitting on any mix of spaces, tabs and line breaks, with empty entries removed,
            // accepts coordinate text spread across lines.
            char[] separator = { ' ', '\t', '\r', '\n' };
            // Declared outside the loops, so a point text with fewer than three values reuses the
            // missing coordinates from the previous point, or 0.0 for the first point.
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;

            pntList = new List<XYZ>();

            for (int i = 0; i < Pnts.Count; i++)
            {
                for (int j = 0; j < Pnts[i].ChildNodes.Count; j++)
                {
                    // Tracks the token position within one point (1, 2, 3); tokens after the third
                    // are still read but the switch ignores them.
                    int counter = 1;
                    string[] pntString = Pnts[i].ChildNodes[j].InnerText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    for (int k = 0; k < pntString.Length; k++)
                    {
                        string currentString = pntString[k];
                        switch (counter)
                        {
                            case 1:
                                // LandXML writes northing, easting, elevation.
                                y = double.Parse(currentString, CultureInfo.InvariantCulture);
                                break;
                            case 2:
                                x = double.Parse(currentString, CultureInfo.InvariantCulture);
                                break;
                            case 3:
                                z = double.Parse(currentString, CultureInfo.InvariantCulture);
                                break;
                        }
                        counter++;
                    }
                    // For example, the text "1000.5 2000.25 35" yields XYZ(2000.25, 1000.5, 35).
                    pntList.Add(new XYZ(x, y, z));
                }
            }
        }
    }

    /// <summary>
    /// Class to hold a Parsed LandXml file
    /// </summary>
    class LandXmlParser
    {

        public List<LandPoint> landPoints;
        public List<LandFace> landFaces;

        public LandXmlParser() {
            landPoints = new List<LandPoint>();
            landFaces = new List<LandFace>();
        }
    }

    /// <summary>
    /// Class to hold a point in LandXmlParser class.
    /// </summary>
    class LandPoint
    {

        private double X;
        private double Y;
        private double Z;
        private int Id;

        /// <summary>
        /// Stores a coordinate triple with its identifier; the fields are private and have no
        /// accessors.
        /// </summary>
        public LandPoint(double x, double y, double z, int id) {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Id = id;
        }
    }

    /// <summary>
    /// Class to hold a face in LandXmlParser class.
    /// </summary>
    class LandFace
    {
        /// <summary>
        /// Point4 stays 0 when the three-index constructor is used.
        /// </summary>
        private int Point1;
        private int Point2;
        private int Point3;
        private int Point4;

        public LandFace(int p1, int p2, int p3) {
            this.Point1 = p1;
            this.Point2 = p2;
            this.Point3 = p3;
        }

        public LandFace(int p1, int p2, int p3, int p4) {
            this.Point1 = p1;
            this.Point2 = p2;
            this.Point3 = p3;
            this.Point4 = p4;
        }
    }

}
