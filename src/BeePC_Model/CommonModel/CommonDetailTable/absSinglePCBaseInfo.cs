namespace BeePC_Model.CommonModel.CommonDetailTable
{
    /// <summary>
    /// Per-part code, volumes and weight shared by single-part detail schedules.
    /// </summary>
    public abstract class absSinglePCBaseInfo : absBaseTableInfo
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string IdName { get; set; }
        /// <summary>
        /// 混凝土方量
        /// </summary>
        public double ConcreteVolume { get; set; }
        /// <summary>
        /// 构件重量
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// 外页板砼方量
        /// </summary>
        public double OutleafVolume { get; set; }
        /// <summary>
        /// 内页板砼方量
        /// </summary>
        public double InsideVolume { get; set; }
        /// <summary>
        /// 中间保温层方量
        /// </summary>
        public double KeepWramVolume { get; set; }

        protected absSinglePCBaseInfo()
        {
        }
    }
}
