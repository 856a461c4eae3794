/*
 * Returns the projection graphics style of a named Lines subcategory, creating it with the given
 * color and weight when absent.
 */
using Autodesk.Revit.DB;

namespace BeePC_BraleNo_UI.Assists.ViewAssists
{
    /// <summary>
    /// 画详图的辅助方法
    /// </summary>
    public static class DrawDetailAssists
    {
        /// <summary>
        /// 取名为 <paramref name="name"/> 的线样式（“线”类别的子类别）；文档中没有时按给定颜色和线宽新建，
        /// 文档不在事务中时为新建自开一个事务
        /// </summary>
        public static GraphicsStyle NewCurveGraphicsStyle(Document doc, Color color, int lineWeight, string name)
        {
            Category linesCategory = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            // An existing style is returned as is, and the color and line weight arguments are
            // then ignored.
            if (linesCategory.SubCategories.Contains(name))
            {
                return linesCategory.SubCategories.get_Item(name).GetGraphicsStyle(GraphicsStyleType.Projection);
            }
            if (!doc.IsModifiable)
            {
                // Creating a subcategory needs an open transaction, so the method calls itself
                // inside a new one, where IsModifiable is true; the recursion goes one level deep.
                using (Transaction transaction = new Transaction(doc, name))
                {
                    transaction.Start();
                    GraphicsStyle graphicsStyle = NewCurveGraphicsStyle(doc, color, lineWeight, name);
                    transaction.Commit();
                    return graphicsStyle;
                }
            }
            Category lineStyle = doc.Settings.Categories.NewSubcategory(linesCategory, name);
            lineStyle.LineColor = color;
            lineStyle.SetLineWeight(lineWeight, GraphicsStyleType.Projection);
            return lineStyle.GetGraphicsStyle(GraphicsStyleType.Projection);
        }
    }
}
