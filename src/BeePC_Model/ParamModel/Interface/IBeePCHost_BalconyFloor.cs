/*
 * Balcony floor host. It exposes its family instance, three settable int options and read-only
 * edge-banding and pouring sizes. Getters each return one kind of child for drawing: slabs, rebar
 * sets, hoopings, trusses, key slots, driplines, dimensions, a level, a face sign, marks, buttons
 * and tips. Many getters take an int type that selects a variant; some default it to 0 and some
 * require it.
 */
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCHost_BalconyFloor : IBeePCHost
    {
        BalconyFloorFamilyInstanceEnt FamilyInstanceEnt { get; }

        /// <summary>
        /// 1:支撑款阳台2:挑板侧边阳台3:挑板正面阳台4:挑板背面阳台
        /// </summary>
        int BalconyType { get; set; }

        /// <summary>
        /// 0：正面+侧面+背面+正视图无封边，1:正面，2:背面，3:正面+背面
        /// </summary>
        int FlangingType { get; set; }

        /// <summary>
        /// 1、2、3桁架排数
        /// </summary>
        int TrussRows { get; set; }

        /// <summary>
        /// These three sizes have no setters, so unlike the int options above they cannot be
        /// changed through this interface.
        /// </summary>
        double EdgebandingHeight { get; }
        double EdgebandingWidth { get; }
        double PouringThickness { get; }

        IBeePCChild_BalconyCement GetBalconyFloor();
        /// <summary>
        /// The front slab getter needs both bool flags, inborderDashed and istopview, on every
        /// call, since neither has a default.
        /// </summary>
        IBeePCChild_BalconyCement_Front GetBalconyFloor_Front(bool inborderDashed, bool istopview);
        IBeePCChild_Flag_Direction GetFlag_Direction();

        /// <summary>
        /// The type parameter defaults to 0, so GetRebars_1() and GetRebars_1(0) are the same call;
        /// C# writes that default into each caller when it is compiled, so changing it here needs
        /// callers rebuilt.
        /// </summary>
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_1(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_3(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_1LR(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_3LR(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_2(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_4(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning();
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_LeftRight();
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_Left(int type = 0);
        IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_Right(int type = 0);
        /// <summary>
        /// Hoopings are returned as IBeePCChild_Hooping_Beam, the same child type the beam host's
        /// GetHoopings uses.
        /// </summary>
        IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Center(int type = 0);
        IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Left(int type = 0);
        IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Right(int type = 0);
        IEnumerable<IBeePCChild_Truss> GetTruss();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlots(int type = 0);
        /// <summary>
        /// Unlike the rebar getters, GetDripline and the three view dimension getters have no
        /// default, so every caller must pass type.
        /// </summary>
        IEnumerable<IBeePCChild_Dripline> GetDripline(int type);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Front(int type);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Side(int type);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Back(int type);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Truss();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Edgebaning_Side();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_Edgebaning_Back();
        /// <summary>
        /// Returns one IBeePCChild_StructureLevel, not a sequence.
        /// </summary>
        IBeePCChild_StructureLevel GetStructureLevels();
        IBeePCChild_FaceSign GetFaceSign();
        /// <summary>
        /// The rebar mark getters are split by view and take no parameters; among the mark getters
        /// only GetEdgebandingMarks_Other takes the type option.
        /// </summary>
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Front();
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Front_Bottom();
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Side();
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Side_3();
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Back();
        IEnumerable<IBeePCChild_Mark> GetRebarMarks_Other();
        IEnumerable<IBeePCChild_Mark> GetEdgebandingMarks_Other(int type = 0);
    
        IEnumerable<IBeePCChild_Button> GetRebarButton(int type);

        
        /// <summary>
        /// 标注
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        IEnumerable<IBeePCChild_TipEx> Get_Tips(int type);

        /// <summary>
        /// Returns a yes or no answer for the given trusses at coordinate y; the caller supplies
        /// the sequence, which can be the result of GetTruss.
        /// </summary>
        bool TrussOverlappingRebar(IEnumerable<IBeePCChild_Truss> list, double y);
    }
}
