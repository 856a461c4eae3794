/*
 * Declares bit-flag enumerations for implicit use kinds, implicit use targets and collection
 * access, plus a plain enumeration of assertion condition types.
 */
using System;

namespace BeePC_Model.Annotations
{
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default combines Access, Assign and InstantiatedWithFixedConstructorSignature, so its value
    /// is 1|2|4 = 7.
    /// </summary>
    Default                                = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access                                 = 1,
    Assign                                 = 2,
    InstantiatedWithFixedConstructorSignature  = 4,
    InstantiatedNoFixedConstructorSignature    = 8
  }

  [Flags]
  public enum ImplicitUseTargetFlags
  {
    Default                                = Itself,
    Itself                                 = 1,
    Members                                = 2,
    WithMembers                            = Itself | Members
  }

  [Flags]
  public enum CollectionAccessType
  {
    None                                   = 0,

    Read                                   = 1,

    ModifyExistingContent                  = 2,

    /// <summary>
    /// The value is 2|4 = 6, so a test for the ModifyExistingContent bit also matches
    /// UpdatedContent.
    /// </summary>
    UpdatedContent                         = ModifyExistingContent | 4
  }

  public enum AssertionConditionType
  {
    IS_TRUE                                = 0,

    IS_FALSE                               = 1,

    IS_NULL                                = 2,

    IS_NOT_NULL                            = 3
  }
}
