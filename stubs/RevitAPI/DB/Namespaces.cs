// Stand-in for the Revit host: namespaces the add-in imports, with the one enum it uses (StructuralType) and a marker type where it uses nothing.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    /// <summary>Marks the namespace, which the add-in imports but takes nothing from.</summary>
    public static class RevitStandInArchitectureNamespace
    {
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    /// <summary>Marks the namespace, which the add-in imports but takes nothing from.</summary>
    public static class RevitStandInPlumbingNamespace
    {
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    /// <summary>Marks the namespace, which the add-in imports but takes nothing from.</summary>
    public static class RevitStandInMechanicalNamespace
    {
    }
}
