/*
 * Describes a curved exterior-wall rebar. The base ExteriorWallFsRebarModel constructor reads the
 * shared family parameters first, then this constructor adds the straight-segment length and bend
 * radius. GetSpecialLineRebar turns all of them into a SpecialLineRebar.
 */
using System;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    /// <summary>
    /// 表示外墙中的弧形筋
    /// </summary>
    public class ExteriorWallCurvedRebarModel : ExteriorWallFsRebarModel
    {
        private double _rebarLengthOfss;
        private double _rebarRadiusOfWheel;

        public ExteriorWallCurvedRebarModel(FamilyInstance instance) : base(instance)
        {
            _rebarLengthOfss = RevitExpand.ReadParamers(instance, "钢筋平直段长度");
            _rebarRadiusOfWheel = RevitExpand.ReadParamers(instance, "钢筋转弯半径");
        }

        /// <summary>
        /// 平直段长度
        /// </summary>
        public double RebarLengthOfss => _rebarLengthOfss;

        /// <summary>
        /// 钢筋转弯半径
        /// </summary>
        public double RebarRadiusOfWheel => _rebarRadiusOfWheel;

        /// <summary>
        /// 获取实体钢筋
        /// </summary>
        /// <returns></returns>
        public SpecialLineRebar GetSpecialLineRebar()
        {
            // Runs along global Z through Location: with Location at z=10, an in-wall length of 2
            // and an out-wall length of 1, RaberEp is at z=8 and RaberSp at z=11. SRad is fixed at
            // a quarter turn.
            var result = new SpecialLineRebar()
            {
                Dia = RebarDia,
                RaberEp = Location-XYZ.BasisZ*RebarInWallLength,
                RaberSp = Location+XYZ.BasisZ*RebarOutWallLength,
                TurnRadius = _rebarRadiusOfWheel,
                SHooklength = _rebarLengthOfss,
                SpOutLength = RebarOutWallLength,
                RebarLevel = RebarLevel,
                SRad = Math.PI/2,
                Name = "XWJ1"
            };
            return result;
        }
    }
}
