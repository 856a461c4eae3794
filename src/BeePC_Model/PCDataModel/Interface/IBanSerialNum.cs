/*
 * Adds to the BanDataModel serial-number contract a basic-similarity comparison, separate from its
 * Compare method.
 */
namespace BeePC_Model.PCDataModel.Interface
{
    public interface IBanSerialNum : IPCSerialNum<BanDataModel>
    {
        /// <summary>
        /// 基本相似板类型比较（三个框都相同则为基本相似类型）
        /// </summary>
        /// <param name="bmodel">待比较构件</param>
        /// <returns>比较结果</returns>
        bool CommomModeCompare(BanDataModel bmodel);

    }
}
