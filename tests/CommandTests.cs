/*
 * Writes LandXML surfaces to a fixed file path, runs the command the way Revit would, and checks
 * the topography surfaces that end up in the active document. Each test builds its input through
 * Run, which also asserts that the command returns Succeeded.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

public class CommandTests
{
    // Runs the command as Revit does on a LandXML file of the given <Pnts>, one a surface.
    private static Document Run(params string[] pnts)
    {
        string xml = "<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\"><Surfaces>";
        foreach (string p in pnts)
        {
            xml += "<Surface><Definition><Pnts>" + p + "</Pnts></Definition></Surface>";
        }
        File.WriteAllText(@"C:\LandXMLfiles\GSG_features_surfaces_with_volumes.xml", xml + "</Surfaces></LandXML>");
        ExternalCommandData data = new ExternalCommandData();
        string message = "";
        Assert.Equal(Result.Succeeded, new LandXMLSurface.Command().Execute(data, ref message, new ElementSet()));
        return data.Application.Application.ActiveDocument;
    }

    [Fact]
    public void PointsOfEverySurfaceMakeOneTopographySurface()
    {
        // LandXML numbers don't follow the user's culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Document doc = Run("<P id=\"1\"> 1.5  2\n3 </P><P id=\"2\">4 5 6</P>", "<P id=\"3\">7 8 9.25</P><P id=\"4\">10 11 12</P>");
        TopographySurface surface = Assert.Single(doc.TopographySurfaces);
        // The points of both surfaces are merged, and each P's first two numbers are swapped: "1.5
        // 2 3" becomes (2, 1.5, 3). A newline or a double space still separates values, and "9.25"
        // stays 9.25 even under de-DE.
        Assert.Equal(new[] { 2, 1.5, 3, 5, 4, 6, 8, 7, 9.25, 11, 10, 12 }, surface.Points.SelectMany(p => new[] { p.X, p.Y, p.Z }));
    }

    [Fact]
    public void TwoPointsMakeNoSurface()
    {
        // With only two points in total, the document gets no topography surface at all.
        Assert.Empty(Run("<P id=\"1\">1 2 3</P><P id=\"2\">4 5 6</P>").TopographySurfaces);
    }
}
