/*
 * Wraps a System.Windows.Point as a mutable floor vertex and keeps the list of BeeFloorLine
 * objects that own it, plus a static move helper and a tolerance-based comparison.
 */
using System.Collections.Generic;
using System.Windows;

namespace BeePC_Model.CaltenoUIModel
{
    public class BeeFloorPoint
    {
        private Point _floorPoint;

        public BeeFloorPoint(Point p)
        {
            this._floorPoint = p;
            this.OwnerLines = new List<BeeFloorLine>();
        }

        public Point FloorPoint
        {
            get
            {
                return _floorPoint;
            }

            set
            {
                this._floorPoint = value;
            }
        }

        public double X
        {
            get
            {
                return this._floorPoint.X;
            }

            set
            {
                // Writes through the field because Point is a struct; assigning X on the copy
                // returned by FloorPoint would not compile.
                this._floorPoint.X = value;
            }
        }

        public double Y
        {
            get
            {
                return this._floorPoint.Y;
            }

            set
            {
                this._floorPoint.Y = value;
            }
        }

        //更新Point
        public static void UpdateData(BeeFloorPoint point, Vector vector)
        {
            if (point == null)
            {
                return;
            }

            // Shifts by the vector, e.g. (10,5) plus (2,-1) gives (12,4); a null point is skipped.
            point.FloorPoint = point.FloorPoint + vector;
        }

        public bool IsAlmostEquelTo(BeeFloorPoint src, double dTol = 0.5)
        {
            // Both axes must differ by strictly less than dTol: with 0.5, (1,1) matches (1.4,1.2)
            // but not (1.5,1).
            if (System.Math.Abs(src.X - this.X) < dTol && System.Math.Abs(src.Y - this.Y) < dTol)
                return true;

            return false;
        }

        public List<BeeFloorLine> OwnerLines
        {
            get;
        }
    }
}
