using Autodesk.Revit.DB;
using System.Windows;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    // 墙上的门类型
    public partial class WallFamilySymbolEnt_Door
        : WallFamilySymbolEnt, IBeePCHost_Wall_Door, IBeePCHost_Wall, IBeePCHost
    {
        /// <summary>
        /// Values start at 1, so default(WallBodyTypeENUM) is 0 and matches no member. Keep the
        /// explicit numbers fixed if they are stored or serialized as integers, since renumbering
        /// would change meaning.
        /// </summary>
        public enum WallBodyTypeENUM
        {
            /// <summary>
            /// 双开门
            /// </summary>
            TwoBody = 1,
            /// <summary>
            /// 左门
            /// </summary>
            LeftBody = 2,
            /// <summary>
            /// 右门
            /// </summary>
            RightBody = 3,
            /// <summary>
            /// 无门
            /// </summary>
            NoBody = 4,
            /// <summary>
            /// 左把手
            /// </summary>
            LeftHandle = 5,
            /// <summary>
            /// 右把手
            /// </summary>
            RightHandle = 6,
        }
    }
}
