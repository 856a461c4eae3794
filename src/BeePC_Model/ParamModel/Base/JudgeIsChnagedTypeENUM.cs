/*
 * Selects when a change check runs: on change, on apply, or on close.
 */
namespace BeePC_Model.ParamModel.Base
{
    public enum JudgeIsChnagedTypeENUM
    {
        Change,
        Apply,
        Close,
    }
}
