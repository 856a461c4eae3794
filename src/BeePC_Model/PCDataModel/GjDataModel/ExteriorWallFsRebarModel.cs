/*
 * Reads the parameters of an exterior-wall rebar family instance and turns them into a vertical
 * SpecialLineRebar. The constructor fills the private fields once, the properties only return
 * them, and GetLineRaber combines them with the inherited Location. ExteriorWallCurvedRebarModel
 * derives from this class and reads the same values through these properties.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.BaseRaberData;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    public class ExteriorWallFsRebarModel :FSGjDataModel
    {
        private XYZ _rebarVec;
        private double _rebarDisToWall;
        private double _rebarOutWallLength;
        private double _rebarInWallLength;
        private double _rebarDia;
        private double _dbanThinkness;
        private string _rebarLevel;

        public string RebarLevel => _rebarLevel;

        public XYZ RebarVec => _rebarVec;

        public double DbanThinkness => _dbanThinkness;

        /// <summary>
        /// 钢筋距墙边距离
        /// </summary>
        public double RebarDisToWall => _rebarDisToWall;

        /// <summary>
        /// 墙外钢筋长度
        /// </summary>
        public double RebarOutWallLength => _rebarOutWallLength;

        /// <summary>
        /// 墙内钢筋长度
        /// </summary>
        public double RebarInWallLength => _rebarInWallLength;

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double RebarDia => _rebarDia;

        public ExteriorWallFsRebarModel(FamilyInstance instance):base(instance)
        {
            // RebarVec is the cross product of the facing and hand orientations, so it is
            // perpendicular to both.
            _rebarVec = instance.FacingOrientation.CrossProduct(instance.HandOrientation);
            // Parameters are found by name, and the first match is used. A missing parameter
            // leaves its field at 0, or the grade at null.
            var pra = instance.GetParameters("内叶板厚度").FirstOrDefault();
            if (pra!=null)
            {
                _dbanThinkness= pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋距墙边距离").FirstOrDefault();
            if (pra != null)
            {
                _rebarDisToWall = pra.AsDouble();
            }
            pra = instance.GetParameters("墙外钢筋长度").FirstOrDefault();
            if (pra != null)
            {
                _rebarOutWallLength = pra.AsDouble();
            }
            pra = instance.GetParameters("墙内钢筋长度").FirstOrDefault();
            if (pra != null)
            {
                _rebarInWallLength = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋直径").FirstOrDefault();
            if (pra != null)
            {
                _rebarDia = pra.AsDouble();
            }
            pra = instance.GetParameters("钢筋等级").FirstOrDefault();
            if (pra != null)
            {
                _rebarLevel = pra.AsString();
            }
        }
        /// <summary>
        /// 获取实体钢筋
        /// </summary>
        /// <returns></returns>
        public SpecialLineRebar GetLineRaber()
        {
            // Runs along global Z through Location: RaberEp lies RebarInWallLength below and
            // RaberSp lies RebarOutWallLength above. The same two lengths are stored as the end
            // and start out-lengths. With 1.5 in and 0.5 out, the bar is 2 long and Location sits
            // 0.5 from its start.
            var result = new SpecialLineRebar();
            var dvec = Location - Parent.VecY * (DbanThinkness - _rebarDisToWall);
            result.Dia = _rebarDia;
            result.RebarLevel = _rebarLevel;
            result.RaberEp = Location - XYZ.BasisZ * _rebarInWallLength;
            result.RaberSp = Location + XYZ.BasisZ * _rebarOutWallLength;
            result.SpOutLength = _rebarOutWallLength;
            result.EpOutLength = _rebarInWallLength;
            result.Name = "XWJ";
            return result;
        }
    }
}
