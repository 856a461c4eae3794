/*
 * Groups one shape's type, layer, text and curve loop with paired clockwise and anticlockwise
 * angles, each with its own parameter dictionary.
 */
using ShapeMatchModel;
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;


namespace ShapeMatchModel
{
    public class MatchInfo
    {
        public ShapeType TypeShape;
        public String Layouter
        {
            get;
            set;
        }

        public String Text
        {
            get;
            set;
        }

        public List<Curve> CurveLoop
        {
            get;
            set;
        }

        private Dictionary<String, Double> _dicParam;
        /// <summary>
        /// Getter only and created on first read, so callers fill it in place and it is never null;
        /// CurveLoop, by contrast, stays null until assigned.
        /// </summary>
        public Dictionary<String, Double> DicParam
        {
            get
            {
                if (_dicParam == null)
                {
                    _dicParam = new Dictionary<String, Double>();
                }
                return _dicParam;
            }
        }

        private Double _clockwiseAngle;
        public Double ClockwiseAngle
        {
            get { return _clockwiseAngle; }
            set { _clockwiseAngle = value; }
        }

        private Double _anticlockwiseAngle;
        public Double AnticlockwiseAngle
        {
            get { return _anticlockwiseAngle; }
            set { _anticlockwiseAngle = value; }
        }

        /// <summary>
        /// Follows the same lazy pattern as DicParam but is a separate dictionary, so entries added
        /// to one never appear in the other.
        /// </summary>
        private Dictionary<String, Double> _dicAntiParam;
        public Dictionary<String, Double> DicAntiParam
        {
            get
            {
                if (_dicAntiParam == null)
                {
                    _dicAntiParam = new Dictionary<String, Double>();
                }
                return _dicAntiParam;
            }
        }
    }
}
