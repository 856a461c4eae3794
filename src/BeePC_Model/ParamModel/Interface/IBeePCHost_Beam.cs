/*
 * Beam host that extends IBeePCHost and IBeam_Host. It holds a selection of beam rebars set by id
 * and exposes getters for each child kind drawn on a beam. These cover hoopings, upper rebars,
 * lacings, bottom and lumbar rebars by number, key slots, hoists and main lines. It also provides
 * dimensions from each side, a bottom-rebar column count parameter set, a structure level, a
 * direction flag and tip strings.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Attached;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCHost_Beam : IBeePCHost, IBeam_Host
    {
        /// <summary>
        /// The selection is set from a List&lt;int&gt; of ids and read back through the three
        /// Selected_ properties, which use the same IBeamRebar_Bottom_Lumbar type as
        /// IBeePCChild_Rebar_Beam.Rebar.
        /// </summary>
        void SetSelected_BeamRebars(List<int> ids);
        IEnumerable<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar> Selected_BottomRebars { get; }
        IEnumerable<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar> Selected_LumbarRebars { get; }
        IEnumerable<BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar> Selected_YG1Rebars { get; }
        IEnumerable<IBeePCChild_Hooping_Beam> GetHoopings();
        IEnumerable<IBeePCChild_Rebar> GetRebars_Up();
        /// <summary>
        /// Lacings come as one All getter plus numbered getters 0 to 3, bottom rebars as 0 to 3 and
        /// lumbar rebars as 0 to 4, so adding another number means adding a member here and in
        /// every implementation.
        /// </summary>
        IEnumerable<IBeePCChild_Lacing> GetLacingsAll();
        IEnumerable<IBeePCChild_Lacing> GetLacings0();
        IEnumerable<IBeePCChild_Lacing> GetLacings1();
        IEnumerable<IBeePCChild_Lacing> GetLacings2();
        IEnumerable<IBeePCChild_Lacing> GetLacings3();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottoms();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom0();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom1();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom2();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom3();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbars();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar0();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar1();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar2();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar3();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar4();
        /// <summary>
        /// Left and right key slots are sequences, while the top key slot is a single
        /// IBeePCChild_KeySlot.
        /// </summary>
        IEnumerable<IBeePCChild_KeySlot> GetKeySlot_Left();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlot_Right();
        IBeePCChild_KeySlot GetKeySlot_Top();
        IEnumerable<IBeePCChild_Hoist> GetHoists();
        IEnumerable<IBeePCChild_MainBeamLine> GetBeam_MainLines();

        /// <summary>
        /// Dimension getters are grouped by the side named after From, with suffixes for the
        /// feature; only the top part getters take a row index, and only the front left part takes
        /// a y value.
        /// </summary>
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft_Setting();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft_KeySlot();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Section();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Setting();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_KeySlot();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Hooping();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_LeftPart(int rowIndex);
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_RightPart(int rowIndex);
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront_LeftPart(double y);
        /// <summary>
        /// Takes the same kind of int rowIndex as the top part dimension getters and returns one
        /// IBeePCChild_ParamSet.
        /// </summary>
        IBeePCChild_ParamSet GetParam_Rebar_Bottom_ColumnCount(int rowIndex);

        IBeePCChild_StructureLevel GetStructureLevel();
        IBeePCChild_Flag_Direction GetFlag_Direction();
        /// <summary>
        /// GetTips returns plain strings, unlike the balcony host, whose Get_Tips returns
        /// IBeePCChild_TipEx children.
        /// </summary>
        IList<string> GetTips();
    }
}
