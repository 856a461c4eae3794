/*
 * Gives the back-view outline of a timber brick as four lines forming a rectangle centred on
 * Location, with Length along the instance's hand direction and Width vertical. Both sizes come
 * from the family type, so all instances of one type share them.
 */
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using System.Collections.Generic;
using BeePC_ResourceLibrary.RevitLibrary;
namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FSWoodBrickModel : FSGjDataModel, IFsProfile
    {
        public double Length
        {
            get; private set;
        }


        public double Width
        {
            get; private set;
        }


        public XYZ HandDir { get; private set; }

        public FSWoodBrickModel(FamilyInstance instance) : base(instance)
        {
            ParamIni(instance);
        }

        private void ParamIni(FamilyInstance instance)
        {
            var type = instance.Symbol;
            HandDir = instance.HandOrientation;
            Length = RevitExpand.ReadParamers(instance.Symbol, "防腐木砖长度");
            Width = RevitExpand.ReadParamers(instance.Symbol, "防腐木砖宽度");
        }


        public List<Curve> GetProFileByDir(LookDir lookDir)
        {

            List<Curve> profile = new List<Curve>();

            // Other look directions return an empty list.
            if (lookDir == LookDir.Back)
            {
                // The loop starts at the lower corner on the +HandDir side and runs up, back along
                // -HandDir, down and forward again. With Length 0.2 and Width 0.1 it starts 0.05
                // below Location and 0.1 along HandDir from it.
                XYZ startpt = this.Location - XYZ.BasisZ * Width / 2 + HandDir * Length / 2;//起点位置

                //先往上走
                XYZ endpt = startpt + XYZ.BasisZ * Width;
                Line topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);
                //往左走
                startpt = endpt;

                endpt = startpt - HandDir * Length;
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //先往下走
                startpt = endpt;
                endpt = startpt - XYZ.BasisZ * Width;
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);
                startpt = endpt;

                endpt = startpt + HandDir * Length;
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

            }
            return profile;
        }
    }
}
