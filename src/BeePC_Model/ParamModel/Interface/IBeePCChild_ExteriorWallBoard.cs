/*
 * Exterior wall board child. It has settable outward offsets on all four sides for both the outer
 * leaf and the insulation layer, the thickness of each, and the upper and lower notch sizes.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_ExteriorWallBoard : IBeePCChild
    {
        double Outerleaf_OutLeft { get; set; }
        double Outerleaf_OutRight { get; set; }
        double Outerleaf_OutUp { get; set; }
        double Outerleaf_OutDown { get; set; }

        double KeepWarm_OutLeft { get; set; }
        double KeepWarm_OutRight { get; set; }
        double KeepWarm_OutUp { get; set; }
        double KeepWarm_OutDown { get; set; }

        /// <summary>
        /// The Qikou values come in up/down pairs for a, b and height.
        /// </summary>
        double Qikou_Upa { get; set; }
        double Qikou_Downa { get; set; }
        double Qikou_Upb { get; set; }
        double Qikou_Downb { get; set; }
        double Qikou_HeightUp { get; set; }
        double Qikou_HeightDown { get; set; }

        double Outerleaf_Thickness { get; set; }
        double KeepWarm_Thickness { get; set; }

    }
}
