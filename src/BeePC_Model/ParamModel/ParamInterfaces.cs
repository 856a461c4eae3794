using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// Beam crossing mode, part or all.
    /// </summary>
    public enum BeamCrossModeENUM
    {
        Part,
        All
    }

    /// <summary>
    /// Project-level beam settings read when generating beam rebar. BeamType is expected to follow
    /// the project structure system as documented below.
    /// </summary>
    public interface IBeam_Host
    {
        /// <summary>
        /// 梁锚固类型
        /// </summary>
        AnchorageTypeEntCollection AnchorageTypeEnts { get; }
        /// <summary>
        /// 【工程SG】抗震等级
        /// </summary>
        string AseismaticLevel { get; }

        /// <summary>
        /// 【工程设置】结构是否考虑四级抗震
        /// </summary>
        int Anti { get; }

        /// <summary>
        /// 大样库BUG，工程设置结构体系、梁配筋大样参数
        /// 当工程设置中，结构体系为“桁架梁”时，此参数应为2
        /// 当工程设置中，结构体系为“楼板为宽扁梁构造”时，框架梁为座底梁时，此参数应为39，非座底梁参数为40
        /// 当工程设置中，结构体系不为以上两种情况的，应根据梁运据要求赋值
        /// 需要根据工程设置的变化而变化
        /// </summary>
        int BeamType { get; }
        /// <summary>
        /// 梁受扭配筋
        /// 0：不考虑受扭配筋
        /// 1：考虑受扭配筋
        /// </summary>
        int TorsionType { get; }
        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        string ConcreteStrength { get; }
        /// <summary>
        /// 梁的底部配筋率
        /// </summary>
        string Rebar_Bottom_Level { get; }
        /// <summary>
        /// 梁的腰筋筋配筋率
        /// </summary>
        string Rebar_Lumbar_Level { get; }
    }
}
