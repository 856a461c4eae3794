/*
 * Describes a straight bar as two endpoints and a diameter, on top of the absSubModel name and
 * rebar level. Adds copying and a test for whether two bars are the same kind.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    /// <summary>
    /// 直线钢筋：起点、终点（内部单位）和直径
    /// </summary>
    public class LineRaber : absSubModel
    {
        /// <summary>
        /// 起点
        /// </summary>
        public XYZ RaberSp { get; set; }

        /// <summary>
        /// 终点
        /// </summary>
        public XYZ RaberEp { get; set; }

        /// <summary>
        /// 直径
        /// </summary>
        public double Dia { get; set; }

        /// <summary>
        /// 复制名称、钢筋层、端点和直径
        /// </summary>
        public virtual object Clone()
        {
            // The XYZ references are reused as they are, and only the listed members are carried
            // over.
            return new LineRaber()
            {
                Name = Name,
                RebarLevel = RebarLevel,
                RaberSp = RaberSp,
                RaberEp = RaberEp,
                Dia = Dia
            };
        }

        /// <summary>
        /// 同钢筋层、直径和长度（容差 0.00328，约 1 mm）即为同一种钢筋
        /// </summary>
        public override bool SameModel(object obj)
        {
            // Position and orientation are ignored: a match needs the base check plus diameter and
            // length within 0.00328. An argument that is not a LineRaber makes other null, so the
            // result is false.
            var other = obj as LineRaber;
            return base.SameModel(obj) && other != null
                && Dia.IsAlmostEqualTo(other.Dia, 0.00328)
                && RaberSp.DistanceTo(RaberEp).IsAlmostEqualTo(other.RaberSp.DistanceTo(other.RaberEp), 0.00328);
        }
    }
}
