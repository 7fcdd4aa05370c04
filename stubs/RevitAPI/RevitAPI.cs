// Stand-in for Autodesk Revit's API (RevitAPI.dll and RevitAPIUI.dll), not Revit itself: only the members
// LandXMLSurface calls, and what Revit's part needs to read back the topography surfaces it made.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Automatic }
    public enum RegenerationOption { Manual }

    public class TransactionAttribute : Attribute
    {
        /// <summary>
        /// This stub ignores the mode. In Revit, Automatic makes Revit open a transaction around
        /// the command and commit it when the command succeeds.
        /// </summary>
        public TransactionAttribute(TransactionMode mode) { }
    }

    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { }
    }
}

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public class TopographySurface
    {
        public IList<XYZ> Points { get; }

        public TopographySurface(IList<XYZ> points)
        {
            Points = new List<XYZ>(points);
        }
    }

    public class Document
    {
        public List<TopographySurface> TopographySurfaces { get; } = new List<TopographySurface>();
        public Creation.Document Create { get; }

        public Document()
        {
            Create = new Creation.Document(this);
        }
    }

    public class ElementSet { }
}

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document doc;

        public Document(DB.Document doc)
        {
            this.doc = doc;
        }

        public DB.TopographySurface NewTopographySurface(IList<DB.XYZ> points)
        {
            DB.TopographySurface surface = new DB.TopographySurface(points);
            doc.TopographySurfaces.Add(surface);
            return surface;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public DB.Document ActiveDocument { get; } = new DB.Document();
    }
}

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Revit's Result also has Failed and Cancelled, but this stub has only Succeeded.
    /// </summary>
    public enum Result { Succeeded }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, DB.ElementSet elements);
    }

    public class UIApplication
    {
        public ApplicationServices.Application Application { get; } = new ApplicationServices.Application();
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; } = new UIApplication();
    }
}
