namespace ShapeMatchModel
{
    /// <summary>
    /// 截面形状类型
    /// </summary>
    public enum ShapeType
    {
        Rect,
        Circle
    }
}
