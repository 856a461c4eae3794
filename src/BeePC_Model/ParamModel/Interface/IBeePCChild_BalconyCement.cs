/*
 * Balcony slab child. It holds a settable cube and the dimensions of the slab, flanging, truss
 * rows, edge banding, side beams and floor edges. Type choices are stored as int codes.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_BalconyCement : IBeePCChild
    {
        BeePCCube Cube { get; set; }

        double BalconyWidth { get; set; }
        int BalconyType { get; set; }
        int FlangingType { get; set; }
        double TrussRows { get; set; }
        double BalconyLength { get; set; }
        double BalconyThickness { get; set; }
        double PouringThickness { get; set; }


        /// <summary>
        /// Q1 has separate up and down values for the left side and for the right side.
        /// </summary>
        double LeftQ1_Up { get; set; }
        double LeftQ1_Down { get; set; }
        double RightQ1_Up { get; set; }
        double RightQ1_Down { get; set; }

        double Q3 { get; set; }
        double Q2 { get; set; }
        double Q5 { get; set; }
        double Q6 { get; set; }

        /// <summary>
        /// Edge banding has four corner values plus an overall width, per-side widths and a height.
        /// </summary>
        double TopEdgebandingLeft { get; set; }
        double TopEdgebandingRight { get; set; }
        double BottomEdgebandingLeft { get; set; }
        double BottomEdgebandingRight { get; set; }
        double EdgebandingWidth { get; set; }
        double EdgebandingWidthLeft { get; set; }
        double EdgebandingWidthRight { get; set; }
        double EdgebandingHeight { get; set; }
        double LeftBeamHeight { get; set; }
        double RightBeamHeight { get; set; }
        double BeamHeight { get; set; }
        double BeamWidth { get; set; }
        double FloorEdgeLeft { get; set; }
        double FloorEdgeRight { get; set; }


    }
}
