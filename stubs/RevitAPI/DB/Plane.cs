// Stand-in for the Revit host (Autodesk.Revit.DB): a plane given by its origin and unit normal.
namespace Autodesk.Revit.DB
{
    public class Plane
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public XYZ Normal { get; }
        public XYZ Origin { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            return new Plane(normal, origin);
        }
    }
}
