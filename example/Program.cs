// Stands for Revit: creates the command data, runs LandXMLSurface.Command as Revit does when the user
// picks it, and prints the Result and every topography surface the document then holds.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

ExternalCommandData data = new ExternalCommandData();
string message = "";
// Creating the command data first also creates the active document that the loop below reads back.
Console.WriteLine(new LandXMLSurface.Command().Execute(data, ref message, new ElementSet()));
foreach (TopographySurface surface in data.Application.Application.ActiveDocument.TopographySurfaces)
{
    Console.WriteLine(surface.Points.Count + " points");
    foreach (XYZ point in surface.Points)
    {
        Console.WriteLine(point.X + " " + point.Y + " " + point.Z);
    }
}
