/*
 * Base for shapes, holding only the component type they represent.
 */
using Autodesk.Revit.DB;

namespace ShapeMatchModel
{
    public abstract class Shape
    {
        //构件类型
        public ShapeType TypeShape
        {
            get;
            set;
        }
    }
}
