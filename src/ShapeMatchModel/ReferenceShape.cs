/*
 * Describes a reference shape as an ordered list of vectors, one per edge, and keeps a reflected
 * copy of that list. Assigning LsVector recomputes the reflected list through a reflection
 * transform held by each instance. DicParamIndex maps parameter names to integer indices.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;

namespace ShapeMatchModel
{
    public class ReferenceShape : Shape
    {
        public ReferenceShape()
        {

        }

        private List<XYZ> _lsVector;

        public List<XYZ> LsVector
        {
            get
            {
                if (_lsVector == null)
                {
                    _lsVector = new List<XYZ>();
                }
                return _lsVector;
            }
            // Only assignment refreshes the mirrored list; items added to the list afterwards are
            // not reflected. Assigning null throws inside TransReflectionVector's loop.
            set
            {
                if (_lsVector == null)
                {
                    _lsVector = new List<XYZ>();
                }
                _lsVector = value;
                //生成镜像后的向量组
                _lsMirroredVector = TransReflectionVector(_lsVector);
            }
        }

        //边数
        public Int32 EdgeCount
        {
            get
            {
                return LsVector.Count;
            }
        }

        private Dictionary<String, Int32> _dicParamIndex;

        public Dictionary<String, Int32> DicParamIndex
        {
            get
            {
                if (_dicParamIndex == null)
                {
                    _dicParamIndex = new Dictionary<String, int>();
                }
                return _dicParamIndex;
            }
            // Assigning null leaves the field null until the next read creates an empty
            // dictionary.
            set
            {
                if (_dicParamIndex == null)
                {
                    _dicParamIndex = new Dictionary<String, int>();
                }
                _dicParamIndex = value;
            }
        }

        /// <summary>
        /// Reflection across the plane that RevitVersionCode.CreatePlane builds from XYZ.BasisY and
        /// XYZ.Zero; it is created once per instance and applied only to vectors.
        /// </summary>
        private Transform _mirrorTran = Transform.CreateReflection(RevitVersionCode.CreatePlane(XYZ.BasisY, XYZ.Zero));

        //镜像向量
        private List<XYZ> _lsMirroredVector;
        /// <summary>
        /// Null until LsVector is assigned, even if LsVector has been read and filled through its
        /// getter.
        /// </summary>
        public List<XYZ> LsMirroredVec
        {
            get { return _lsMirroredVector; }
        }

        /// <summary>
        /// Uses OfVector rather than OfPoint, so only direction is reflected and any translation is
        /// ignored; the result is a new list in the input's order.
        /// </summary>
        protected List<XYZ> TransReflectionVector(List<XYZ> lsVector)
        {
            List<XYZ> lsMirroredVector = new List<XYZ>();
            foreach (XYZ p in lsVector)
            {
                lsMirroredVector.Add(_mirrorTran.OfVector(p));
            }
            return lsMirroredVector;
        }
    }
}
