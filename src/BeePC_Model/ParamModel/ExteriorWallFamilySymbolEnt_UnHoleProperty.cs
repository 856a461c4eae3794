/*
 * Holds two XML element names for the hole-free exterior wall type; nameof makes each value equal
 * its own field name.
 */
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 无洞口外墙类型实体序列化时的 XML 元素名
    /// </summary>
    public static class ExteriorWallFamilySymbolEnt_UnHoleProperty
    {
        public const string Nut_ElementId = nameof(Nut_ElementId);

        public const string Sling_ElementId = nameof(Sling_ElementId);
    }
}
