/*
 * Builds the back-view outline of a foam filling block as a list of Revit curves. Sizes are read
 * from the family type (Symbol), so every instance of one type shares them, while the hand
 * direction comes from the instance. Length and Width are derived from those sizes and drive the
 * outline that GetProFileByDir draws around Location.
 */
using System;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;


namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class FSFillingMaterialModel : FsFillingMaterialBase 
    {

        /// <summary>
        /// 聚苯板中间孔洞半径
        /// </summary>
        public double CenterHoleDia
        {
            get; private set;
        }
        /// <summary>
        /// 聚苯板左半段长度
        /// </summary>
        public double LeftLength
        {
            get; private set;
        }

        /// <summary>
        /// 聚苯板的右半段长度
        /// </summary>
        public double RightLength
        {
            get; private set;
        }
        /// <summary>
        /// 聚苯板上半段长度
        /// </summary>
        public double TopLength
        {
            get; private set;
        }

        /// <summary>
        /// 聚苯板下半段长度
        /// </summary>
        public double DownLength
        {
            get; private set;
        }

        /// <summary>
        /// 转弯半径
        /// </summary>
        public double TrunDia
        {
            get; private set;
        }
        /// <summary>
        /// 手性方向
        /// </summary>
        public XYZ HandDir { get; private set; }

        /// <summary>
        /// 聚苯板留设长度
        /// </summary>
        public override double Length
        {
            // Example: a turn radius of 0.05 with left and right lengths of 0.3 gives 0.7.
            get
            {
                return TrunDia * 2 + RightLength+LeftLength;
            }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public override double Width
        {
            get
            {
                return this.TrunDia * 2 + this.TopLength + this.DownLength;
            }
        }


        public FSFillingMaterialModel(FamilyInstance instance) : base(instance)
        {
            ParamIni(instance);
        }

        /// <summary>
        /// TrunDia and CenterHoleDia are later passed to Arc.Create as radii.
        /// </summary>
        private void ParamIni(FamilyInstance instance)
        {
            var type = instance.Symbol;
            HandDir = instance.HandOrientation;
            CenterHoleDia = RevitExpand.ReadParamers(instance.Symbol, "聚苯板中间孔洞半径");
            LeftLength = RevitExpand.ReadParamers(instance.Symbol, "聚苯板左半段长度");
            RightLength = RevitExpand.ReadParamers(instance.Symbol, "聚苯板右半段长度");
            TopLength = RevitExpand.ReadParamers(instance.Symbol, "聚苯板上半段长度");
            DownLength = RevitExpand.ReadParamers(instance.Symbol, "聚苯板下半段长度");
            TrunDia = RevitExpand.ReadParamers(instance.Symbol, "聚苯板转弯半径");
        }

        /// <summary>
        /// Only LookDir.Back yields curves; any other direction returns an empty list. The outline
        /// is four straight runs joined by quarter arcs of radius TrunDia, centred on Location both
        /// along HandDir and vertically. A separate full circle for the hole follows, so the list
        /// holds nine curves.
        /// </summary>
        public override List<Curve> GetProFileByDir(LookDir lookDir)
        {
            List<Curve> profile = new List<Curve>();
            if (lookDir == LookDir.Back)
            {
                // The start is the left end of the bottom edge: Width/2 below Location and
                // Length/2 minus one radius back along HandDir. This centres the bottom run of
                // Length - 2*TrunDia on Location.
                XYZ startpt = Location - XYZ.BasisZ * Width / 2 - HandDir * (Length/2- TrunDia);//往后移动width/2个距离,起点位置

                //先往左走
                XYZ endpt = startpt + HandDir * (Length - TrunDia * 2);
                Line topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //往上走半圆弧
                Arc arc= Arc.Create(endpt + XYZ.BasisZ * TrunDia, TrunDia, Math.PI * 3 / 2, Math.PI * 2, Parent.VecX, XYZ.BasisZ);
                profile.Add(arc);

                //往上走
                startpt = arc.GetEndPoint(1);
                endpt = startpt + XYZ.BasisZ * (Width - TrunDia * 2);
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //往右走 半圆弧
                arc = Arc.Create(endpt - HandDir * (TrunDia), TrunDia, 0, Math.PI / 2, Parent.VecX, XYZ.BasisZ);
                profile.Add(arc);

                //往右走
                startpt = arc.GetEndPoint(1);
                endpt = startpt - HandDir * (Length - TrunDia * 2);
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //往下走圆弧
                arc = Arc.Create(endpt - XYZ.BasisZ * TrunDia, TrunDia, Math.PI / 2, Math.PI, Parent.VecX, XYZ.BasisZ);
                profile.Add(arc);

                //往下 走
                startpt = arc.GetEndPoint(1);
                endpt = startpt - XYZ.BasisZ * (Width - TrunDia * 2);
                topline = Line.CreateBound(startpt, endpt);
                profile.Add(topline);

                //往左走圆弧
                arc = Arc.Create(endpt + HandDir * TrunDia, TrunDia, Math.PI, Math.PI * 3 / 2, Parent.VecX, XYZ.BasisZ);
                profile.Add(arc);

                //添加孔洞
                double dr = this.CenterHoleDia;
                // The hole is a separate closed circle at Location, not joined to the outer loop.
                arc = Arc.Create(Location, dr, 0, Math.PI * 2, Parent.VecX, XYZ.BasisZ);
                profile.Add(arc);
            }
            return profile;
        }
    }
}
