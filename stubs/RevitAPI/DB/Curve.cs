// Stand-in for the Revit host (Autodesk.Revit.DB): bound curves with their two end points.
namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
        protected XYZ start;
        protected XYZ end;

        public XYZ GetEndPoint(int index)
        {
            return index == 0 ? start : end;
        }
    }

    public class Line : Curve
    {
        public static Line CreateBound(XYZ start, XYZ end)
        {
            return new Line { start = start, end = end };
        }

        public XYZ Direction
        {
            get { return (end - start).Normalize(); }
        }
    }

    public class Arc : Curve
    {
        public XYZ Center { get; private set; }

        /// <summary>Arc through three points: start, end, and a point on the arc between them.</summary>
        public static Arc Create(XYZ start, XYZ end, XYZ pointOnArc)
        {
            XYZ a = start - pointOnArc, b = end - pointOnArc;
            XYZ axb = a.CrossProduct(b);
            XYZ center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(axb) / (2 * axb.DotProduct(axb));
            return new Arc { start = start, end = end, Center = center };
        }
    }
}
