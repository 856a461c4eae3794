/*
 * Abstract base for part models, holding a part type, a part name and a Revit document reference.
 */
using BeePC_BaseModel;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// 部件模型的基础类
    /// </summary>
    public abstract class BaseModel
    {
        /// <summary>
        /// The type is stored as an int; the getter casts it back unchecked, so any int value comes
        /// back as that enum value.
        /// </summary>
        private int _gjtype;

        /// <summary>
        /// 部件类型
        /// </summary>
        public GJTypeEume GJType
        {
            get
            {
                
                return (GJTypeEume)_gjtype;
            }
           set{ _gjtype = (int) value; }
        }

        /// <summary>
        /// 部件名称
        /// </summary>
        public string GJName { get; set; }

        public Autodesk.Revit.DB.Document Doc { get; set; }

        /// <summary>
        /// Only derived classes can call this; it sets nothing, so the type starts as 0 and the
        /// name and document start as null.
        /// </summary>
        protected BaseModel()
        {
        }
    }
}
