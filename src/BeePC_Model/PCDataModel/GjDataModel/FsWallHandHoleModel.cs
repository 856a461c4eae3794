/*
 * Describes a wall hand hole as a trapezoid in the plane of Parent.VecX and global Z. It draws the
 * outline for the back view through IFsProfile. The four corner properties are computed from the
 * inherited Location on every read.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FSWallHandHoleModel:FSGjDataModel,IFsProfile
    {
        private double _uplength;
        private double _downlength;
        private double _thinkness;
        private double _height;

        public FSWallHandHoleModel(FamilyInstance instance):base(instance)
        {
            _uplength = instance.ReadParamers("手孔上底面长");
            _downlength = instance.ReadParamers("手孔下底面长");
            _thinkness = instance.ReadParamers("手孔厚度");
            _height = instance.ReadParamers("手孔高度");
        }

        /// <summary>
        /// The bottom edge runs through Location with the lower length, and the top edge lies the
        /// height above with the upper length; both edges are centred. RDPT and RTPT reach across
        /// from the left corners.
        /// </summary>
        public XYZ LTPT => Location+XYZ.BasisZ*_height - Parent.VecX * _uplength / 2;

        public XYZ LDPT => Location  - Parent.VecX * _downlength / 2;

        public XYZ RDPT => LDPT + Parent.VecX * _downlength;

        public XYZ RTPT => LTPT + Parent.VecX * _uplength;

        /// <summary>
        /// Matches only another hand hole that also passes the base test. The four sizes read here
        /// are not compared.
        /// </summary>
        public override bool SameFsGj(FSGjDataModel tagerFs)
        {
            if (!(tagerFs is FSWallHandHoleModel))
            {
                return false;
            }
            return base.SameFsGj(tagerFs);
        }

        public List<Curve> GetProFileByDir(LookDir lookDir)
        {
            List<Curve> linelist = new List<Curve>();
            switch (lookDir)
            {
                case LookDir.Back:
                    // Closed loop right-top, right-bottom, left-bottom, left-top, back to
                    // right-top. The other directions leave the list empty.
                    linelist.Add(Line.CreateBound(RTPT, RDPT));
                    linelist.Add(Line.CreateBound(RDPT, LDPT));
                    linelist.Add(Line.CreateBound(LDPT, LTPT));
                    linelist.Add(Line.CreateBound(LTPT, RTPT));
                    break;
                case LookDir.Front:
                    break;
                case LookDir.Left:
                    break;
                case LookDir.Right:
                    break;
                default:
                    break;
            }
            return linelist;
        }
    }
}
