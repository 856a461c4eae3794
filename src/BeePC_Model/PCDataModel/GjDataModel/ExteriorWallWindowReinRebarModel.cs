/*
 * Models window reinforcing rebars that are placed as a pair. The constructor reads eleven named
 * family parameters into fields. GetSpecialLineRebar gets the bar direction by turning the
 * parent's X axis about its Y axis by Angle and puts two centres half the spacing either side of
 * Location. It hands each centre to CreateSLRebar, which fills in the length, out-lengths,
 * diameter, grade and bend angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.BaseRaberData;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public  class ExteriorWallWindowReinRebarModel:FSGjDataModel
    {
        private double _outerLeafThickness;
        private double _angle2;
        private double _disToBan;
        private double _angle;
        private double _rebarRLength;
        private double _rebarLLength;
        private double _rebarLength;
        private double _rebarDia;
        private double _rebarSpac;
        private double _rebarVolume;
        private string _rebarLevel;
        private XYZ _rebarVec;

        public string RebarLevel => _rebarLevel;

        public XYZ RebarVec => _rebarVec;

        public double OuterLeafThickness => _outerLeafThickness;
        /// <summary>
        /// 角度2
        /// </summary>
        public double Angle2 => _angle2;
        /// <summary>
        /// 距内叶板距离
        /// </summary>
        public double DisToBan => _disToBan;
        /// <summary>
        /// 角度
        /// </summary>
        public double Angle => _angle;

        /// <summary>
        /// 钢筋右侧长度
        /// </summary>
        public double RebarRLength => _rebarRLength;
        /// <summary>
        /// 钢筋左侧长度
        /// </summary>
        public double RebarLLength => _rebarLLength;

        /// <summary>
        /// 钢筋总长
        /// </summary>
        public double RebarLength => _rebarLength;

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double RebarDia => _rebarDia;

        /// <summary>
        /// 钢筋间距
        /// </summary>
        public double RebarSpac => _rebarSpac;
        /// <summary>
        /// 钢筋放量
        /// </summary>
        public double RebarVolume => _rebarVolume;

        /// <summary>
        /// Every lookup takes the first parameter of that name. A missing one leaves its field at
        /// 0, or the grade at null. Only Angle, the three lengths, the diameter, the spacing and
        /// the grade feed the rebars built below.
        /// </summary>
        public ExteriorWallWindowReinRebarModel(FamilyInstance instance):base(instance)
        {
            var pra = instance.GetParameters("外叶板厚度").FirstOrDefault();
            if (pra != null)
            {
                _outerLeafThickness = pra.AsDouble();
            }
            pra = instance.GetParameters("角度2").FirstOrDefault();
            if (pra != null)
            {
                _angle2 = pra.AsDouble();
            }
            pra = instance.GetParameters("距内叶板距离").FirstOrDefault();
            if (pra != null)
            {
                _disToBan = pra.AsDouble();
            }
            pra = instance.GetParameters("角度").FirstOrDefault();
            if (pra != null)
            {
                _angle = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋右侧长度").FirstOrDefault();
            if (pra != null)
            {
                _rebarRLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋左侧长度").FirstOrDefault();
            if (pra != null)
            {
                _rebarLLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋总长").FirstOrDefault();
            if (pra != null)
            {
                _rebarLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋直径").FirstOrDefault();
            if (pra != null)
            {
                _rebarDia = pra.AsDouble();
            }
            pra = instance.GetParameters("两钢筋间的间距").FirstOrDefault();
            if (pra != null)
            {
                _rebarSpac = pra.AsDouble();
            }
            pra = instance.GetParameters("体积").FirstOrDefault();
            if (pra != null)
            {
                _rebarVolume = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋等级").FirstOrDefault();
            if (pra != null)
            {
                _rebarLevel = pra.AsString();
            }
        }

        /// <summary>
        /// Builds one bar of total length RebarLength centred on cenpt along vector, with the left
        /// length as the start out-length and the right length as the end out-length. The degree
        /// test is true only when |Angle| is at most 90°, so SRad is the acute form of the angle.
        /// For example, Angle = 2π/3 (120°) fails the test and gives SRad = π − 2π/3 = π/3, while
        /// Angle = −π/4 gives π/4.
        /// </summary>
        protected   SpecialLineRebar CreateSLRebar(XYZ cenpt,XYZ vector)
        {
            SpecialLineRebar result = new SpecialLineRebar();
           
            result.RaberEp = cenpt + vector * _rebarLength / 2;
            result.RaberSp = cenpt - vector * _rebarLength / 2;
            result.SpOutLength = _rebarLLength;
            result.EpOutLength = _rebarRLength;
            result.Dia = _rebarDia;
            result.RebarLevel = _rebarLevel;

            result.Name = "3";
            if (Math.Abs(180 / Math.PI * _angle) <= 180 - Math.Abs(180 / Math.PI * _angle))
                result.SRad = Math.Abs(_angle);
            else result.SRad = Math.PI - Math.Abs(_angle);
            return result;
        }
        /// <summary>
        /// 获取两个钢筋
        /// </summary>
        /// <returns></returns>
        public List<SpecialLineRebar> GetSpecialLineRebar()
        {
            var resultlist = new List<SpecialLineRebar>();
            // The bar direction is Parent.VecX turned about Parent.VecY by −Angle. leftVector
            // turns that direction a further quarter turn about the same axis, and the pair is
            // spread along it.
            var vector = Transform.CreateRotation(Parent.VecY, -_angle).OfVector(Parent.VecX).Normalize();
            var leftVector = Transform.CreateRotation(Parent.VecY, Math.PI / 2).OfVector(vector).Normalize();
            // The two centres lie half the spacing either side of Location, so a spacing of 0.2
            // puts each 0.1 from it and 0.2 apart. Both bars share the same direction.
            XYZ pt = Location - leftVector * _rebarSpac / 2;

            resultlist.Add(CreateSLRebar(pt,vector));

            pt = Location + leftVector * _rebarSpac / 2;
            resultlist.Add(CreateSLRebar(pt, vector));
            // Always returns exactly two bars, the one on the negative leftVector side first.
            return resultlist;
        }
    }
}
