namespace BeePC_BaseModel
{
    /// <summary>
    /// 参数取值范围常量（毫米），用于 RevitParamProperty.Register_Double 的 minValue/maxValue
    /// </summary>
    public static class ParamConst
    {
        /// <summary>
        /// 最小值 0
        /// </summary>
        public const double Range_Double_MinValue_0 = 0;

        /// <summary>
        /// 可为负的参数的最小值
        /// </summary>
        public const double Range_Double_MinValue2 = -100000;

        /// <summary>
        /// 参数的最大值
        /// </summary>
        public const double Range_Double_MaxValue2 = 100000;
    }
}
