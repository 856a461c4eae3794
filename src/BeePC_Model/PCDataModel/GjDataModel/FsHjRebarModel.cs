/*
 * Reads a truss rebar family instance, taking its hand orientation as the rebar vector and the
 * first '桁架长度' parameter as its length; the length stays 0 when the instance has no such
 * parameter.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Linq;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FsHjRebarModel : FSGjDataModel
    {
        private XYZ _rebarVec;
        private double _hjLength;
        public FsHjRebarModel(FamilyInstance instance)
            : base(instance)
        {
            _rebarVec = instance.HandOrientation;
            var x = instance.GetParameters("桁架长度").FirstOrDefault();
            if (x != null)
            {
                _hjLength = x.AsDouble();
            }
        }
        public double HjLength { get { return _hjLength; } }
        public XYZ RebarVec { get { return _rebarVec; } }

    }
}
