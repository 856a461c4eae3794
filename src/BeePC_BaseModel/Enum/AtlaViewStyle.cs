/*
 * Drawing view styles with implicit values numbered from zero in declaration order, so inserting
 * or reordering a member shifts the integer of every later one.
 */
namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 图纸视图样式，决定取构件哪一面的轮廓
    /// </summary>
    public enum AtlaViewStyle
    {
        #region 楼梯
        TDB,
        TDC,
        TDG,
        TDH,
        TDI,
        TDK,
        TDL,
        TDM,
        #endregion

        #region 柱（F 取俯视轮廓，L 取侧视轮廓，其余取正视轮廓）
        ColumnBindLeftF,
        ColumnEleftF,
        ColumnElevationF,
        ColumnRightF,
        ColumnOrderF,
        ColumnBindBottomL,
        ColumnRightL,
        ColumnOrderL,
        ColumnBindTopF,
        ColumnTopF,
        ColumnBottomF,
        #endregion
    }
}
