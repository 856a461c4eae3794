/*
 * Describes a sleeve child of a host by origin, outer diameter and height. Unlike the rebar,
 * hooping and lacing children, it derives from the base without an ID, so creating sleeves never
 * advances the shared IDCreator and never shifts the IDs of the rebars made after them.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 套筒：按原点、外径和高度表示
    /// </summary>
    public class BeePCChildEnt_Sleeve : BeePCChildEnt_Base, IBeePCChild_Sleeve
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Sleeve;

        public XYZ Origin { get; private set; }

        /// <summary>
        /// 套筒外径
        /// </summary>
        public double Diameter_OutSide { get; private set; }

        public double Height { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">所属主体</param>
        /// <param name="origin">原点</param>
        /// <param name="diameter_OutSide">外径</param>
        /// <param name="height">高度</param>
        public BeePCChildEnt_Sleeve(IBeePCHost host, XYZ origin, double diameter_OutSide, double height) : base(host)
        {
            Origin = origin;
            Diameter_OutSide = diameter_OutSide;
            Height = height;
        }
    }
}
