namespace BeePC_Model.RevitUICommand._04_DistributeReinforcement
{
    /// <summary>
    /// 布置封边钢筋。阳台板附加箍筋（BeePCComponentSymbol_BalconyFloor_Hooping）以 using static 引用本类，
    /// 但不使用其中任何成员，故本类没有成员
    /// </summary>
    public static class EdgeReinforcementCreator
    {
    }
}
