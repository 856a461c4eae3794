/*
 * Levels in the child-creator tree: folder, family, or family symbol.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 构件生成器等级模式
    /// </summary>
    public enum ChildCreatorLevelModeENUM
    {
        Folder,
        Family,
        FamilySymbol
    }
}
