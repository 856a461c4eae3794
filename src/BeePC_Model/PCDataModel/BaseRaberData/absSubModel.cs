/*
 * Base for named sub-models; SameModel compares only RebarLevel by string value and needs a
 * non-null absSubModel argument.
 */
namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public abstract class absSubModel
    {
        public string Name { get; set; }
        /// <summary>
        /// 钢筋层，2层，3层
        /// </summary>
        public string RebarLevel { get; set; }

        public virtual bool SameModel(object obj)
        {
            return RebarLevel == (obj as absSubModel).RebarLevel;
        }
    }
}
