/*
 * Builds the back-view outline of an embedded part as four lines forming a rectangle centred on
 * Location, with _width along the parent's VecX and _height vertical. Both sizes come from the
 * family type, so every instance of a type shares them.
 */
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using System.Collections.Generic;
using BeePC_ResourceLibrary.RevitLibrary;
namespace BeePC_Model.PCDataModel.GjDataModel
{
    /// <summary>
    /// 构造柱的预埋筋插筋
    /// </summary>
    public class FsXHModel : FSGjDataModel, IFsProfile
    {
        private double _height;
        private double _width;
        public FsXHModel(FamilyInstance instance) : base(instance)
        {
            _height = RevitExpand.ReadParamers(instance.Symbol, "宽");
            _width = RevitExpand.ReadParamers(instance.Symbol, "长");//只有长方形类型的时候才用这个
        }

        /// <summary>
        /// Front, Left, Right and any other direction leave the list empty; only Back adds curves.
        /// </summary>
        public List<Curve> GetProFileByDir(LookDir lookDir)
        {
            List<Curve> profile = new List<Curve>();
            if (lookDir == LookDir.Back)
            {
                // The loop starts at the lower corner on the -VecX side and goes right, up, left
                // and down. With a _width of 0.2 and a _height of 0.1, the start is 0.1 back along
                // VecX and 0.05 below Location.
                XYZ startpt = Location - XYZ.BasisZ * _height / 2 - Parent.VecX * _width / 2;//起点位置

                XYZ endpt = startpt + Parent.VecX * _width;
                Line topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                startpt = endpt;
                endpt = endpt + XYZ.BasisZ * _height;//往上走 _height
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //往左走
                startpt = endpt;
                endpt = startpt - Parent.VecX * _width;
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                startpt = endpt;
                endpt = endpt - XYZ.BasisZ * _height;//往下走 _height
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);
            }
            else if (lookDir == LookDir.Front)
            {

            }
            else if (lookDir == LookDir.Left)
            {

            }
            else if (lookDir == LookDir.Right)
            {

            }
            return profile;
        }
    }
}
