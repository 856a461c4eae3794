/*
 * Extends LineRaber with a hook at each end (direction, length and radius), a turn radius and an
 * out length for each end. Clone builds a fresh instance from these values. SameModel narrows the
 * base comparison so that two rebars match only when their out lengths, hook lengths, hook radii
 * and hook directions also agree. DataChangeAssist relies on SameModel to give matching rebars one
 * shared name.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class SpecialLineRebar : LineRaber
    {
        /// <summary>
        /// 起点起始钩方向
        /// </summary>
        public XYZ SHookDir { get; set; } = XYZ.Zero;
        /// <summary>
        /// 起点钩长度
        /// </summary>
        public double SHooklength { get; set; }

        /// <summary>
        /// 起点钩半径
        /// </summary>
        public double SRad { get; set; }

        /// <summary>
        /// 尾点钩方向
        /// </summary>
        public XYZ EHookDir { get; set; } = XYZ.Zero;
        /// <summary>
        /// 尾点钩长度
        /// </summary>
        public double EHooklength { get; set; }
        /// <summary>
        /// 尾点钩的半径
        /// </summary>
        public double ERad { get; set; }

        /// <summary>
        /// 转弯半径
        /// </summary>
        public double TurnRadius { get; set; }
        /// <summary>
        /// SameModel compares this and EpOutLength with the same 0.00328 tolerance it uses for the
        /// hook lengths.
        /// </summary>
        public double SpOutLength { get; set; }
        public double EpOutLength { get; set; }
        /// <summary>
        /// The clone copies RebarLevel, so comparing the copy with SameModel matches the original.
        /// </summary>
        public override object Clone()
        {
            return new SpecialLineRebar()
            {
                Dia = this.Dia,
                Name = Name,
                RebarLevel = this.RebarLevel,
                EHookDir = this.EHookDir,
                EHooklength = this.EHooklength,
                EpOutLength = this.EpOutLength,
                ERad = this.ERad,
                RaberEp = this.RaberEp,
                RaberSp = this.RaberSp,
                SHookDir = this.SHookDir,
                SHooklength = this.SHooklength,
                SpOutLength = this.SpOutLength,
                SRad = this.SRad,
                TurnRadius = this.TurnRadius,
            };
        }

        /// <summary>
        /// Starts from the base result and compares the extra fields only when that result is true,
        /// so a mismatch in the inherited comparison is returned as false without reading obj any
        /// further.
        /// </summary>
        public override bool SameModel(object obj)
        {
            bool result = base.SameModel(obj);
            if (result)
            {
                // The cast is not checked: obj must be a SpecialLineRebar whenever the base
                // comparison passes, because a null t would throw on the next line.
                var t = obj as SpecialLineRebar;
                // Each length and radius must agree within 0.00328, and the hook directions must
                // agree by XYZ.IsAlmostEqualTo at its default tolerance. TurnRadius is not
                // compared, so two rebars that differ only in it count as the same model.
                if (t.EpOutLength.IsAlmostEqualTo(this.EpOutLength, 0.00328) &&
                    t.EHooklength.IsAlmostEqualTo(this.EHooklength, 0.00328) &&
                                      t.SpOutLength.IsAlmostEqualTo(this.SpOutLength, 0.00328) &&
                                      t.SHooklength.IsAlmostEqualTo(this.SHooklength, 0.00328) &&
                                      t.ERad.IsAlmostEqualTo(this.ERad, 0.00328) &&
                                      t.SRad.IsAlmostEqualTo(this.SRad, 0.00328) &&
                                      t.SHookDir.IsAlmostEqualTo(this.SHookDir) &&
                                      t.EHookDir.IsAlmostEqualTo(this.EHookDir))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
